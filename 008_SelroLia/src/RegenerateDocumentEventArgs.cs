/*
 * Describes a document regeneration: whether it is full, whether it covers 3D, and which file-link
 * mode applies. The internal constructor fixes all three, and handlers can only read them.
 */
using System.Runtime.InteropServices;
using SelroLia.Model;

namespace SelroLia
{
	public class RegenerateDocumentEventArgs : DocumentEventArgs
	{
		UpdateFileLinks repUpdateFileLinks;
		bool repFullRegeneration;
		bool repRegeneration3D;

		public bool IsFullRegeneration
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return repFullRegeneration;
			}
		}

		public bool Is3DRegeneration
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return repRegeneration3D;
			}
		}

		public UpdateFileLinks UpdateFileLinksMode
		{
			get
			{
				return repUpdateFileLinks;
			}
		}

		internal RegenerateDocumentEventArgs(Document document, [MarshalAs(UnmanagedType.U1)] bool fullRegeneration, [MarshalAs(UnmanagedType.U1)] bool regeneration3D, UpdateFileLinks update) : base(document)
		{
			repUpdateFileLinks = update;
			repFullRegeneration = fullRegeneration;
			repRegeneration3D = regeneration3D;
		}

		/// <summary>
		/// File-link modes a regeneration can carry; the constructor stores whichever one the
		/// caller passes.
		/// </summary>
		public enum UpdateFileLinks
		{
			None,
			NonActual,
			All
		}
	}
}
