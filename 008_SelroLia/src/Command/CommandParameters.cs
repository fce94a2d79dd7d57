/*
 * A mutable settings holder for one command: a prompt, two description texts, several icon sources
 * (a nullable Guid, a small and a large Icon, a Stream or a Bitmap) and an internal flag. Each
 * value is exposed through a plain get/set property with no checks or conversion.
 */
using System;
using System.IO;
using System.Drawing;
using System.Runtime.InteropServices;
using SelroLia.CAD.Strings;

#pragma warning disable 1591

namespace SelroLia.Command
{
	public sealed class CommandParameters
	{
		private string prompt;
		private string description;
		private string extendedDescription;
		private Guid? iconID;
		private Icon smallIcon;
		private Icon largeIcon;
		private Stream icon;
		private Bitmap bitmap;
		/// <summary>
		/// Written with @ because internal is a C# keyword; it is read and written only through
		/// IsInternal.
		/// </summary>
		private bool @internal;

		public string Prompt
		{
			get => prompt;
			set => prompt = value;
		}
		public string Description
		{
			get => description;
			set => description = value;
		}
		public string ExtendedDescription
		{
			get => extendedDescription;
			set => extendedDescription = value;
		}
		public Guid? IconID
		{
			get => iconID;
			set => iconID = value;
		}
		public Icon SmallIcon
		{
			get => smallIcon;
			set => smallIcon = value;
		}
		public Icon LargeIcon
		{
			get => largeIcon;
			set => largeIcon = value;
		}
		public Stream IconStream
		{
			get => icon;
			set => icon = value;
		}
		public Bitmap Bitmap
		{
			get => bitmap;
			set => bitmap = value;
		}
		public bool IsInternal
		{
			get => @internal;
			set => @internal = value;
		}

		/// <summary>
		/// Only the flag is set, to false, which matches its default value; every reference field
		/// and IconID start as null.
		/// </summary>
		public CommandParameters()
		{
			@internal = false;
		}
	}
}
