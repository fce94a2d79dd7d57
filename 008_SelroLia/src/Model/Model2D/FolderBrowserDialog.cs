/*
 * Holds the description, library-name option and selected path for a folder browser dialog. The
 * obsolete ShowDialog forms forward to handle-taking overloads with IntPtr.Zero as the parent.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Forms;

namespace SelroLia.Model.Model2D
{
	public partial class FolderBrowserDialog
	{
		private String selectedPath;
		private String description;
		private Boolean allowLibraryNames;

		/// <summary>
		/// AllowLibraryNames is not set here, so it starts false, the default for a Boolean field.
		/// </summary>
		public FolderBrowserDialog()
		{
			selectedPath = null;
			description = null;
		}

		/// <summary>
		/// Passes the popup position and exclusion rectangle through unchanged.
		/// </summary>
		[Obsolete("Use ShowDialog(System.IntPtr, System.Windows.Point, System.Windows.Rect)")]
		public DialogResult ShowDialog(Point popupMenuPosition, Rect popupMenuExclusionRect)
		{
			return ShowDialog(IntPtr.Zero, popupMenuPosition, popupMenuExclusionRect);
		}

		[Obsolete("Use ShowDialog(System.IntPtr)")]
		public DialogResult ShowDialog()
		{
			return ShowDialog(IntPtr.Zero);
		}

		public
		String SelectedPath
		{
			get { return selectedPath; }
			set { selectedPath = value; }
		}
		public
		String Description
		{
			get { return description; }
			set { description = value; }
		}
		public
		Boolean AllowLibraryNames
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get { return allowLibraryNames; }
			[param: MarshalAs(UnmanagedType.U1)]
			set { allowLibraryNames = value; }
		}
	}

}
