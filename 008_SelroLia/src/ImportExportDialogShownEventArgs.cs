/*
 * Carries the native import/export arguments and lets handlers hand back an imported document.
 */
using System;
using SelroLia.Model;

namespace SelroLia
{
	public unsafe partial class ImportExportDialogShownEventArgs : DocumentEventArgs
	{
		internal ImportExportArgs* repInternalArgs;
		internal Document repImportedDocument;

		internal ImportExportDialogShownEventArgs(Document document, IntPtr args) : base(document)
		{
			repInternalArgs = (ImportExportArgs*)args.ToPointer();
		}

		/// <summary>
		/// Kept only as a misspelled alias that returns FilterId.
		/// </summary>
		[Obsolete("Use FilterId")]
		public int FileterID
		{
			get
			{
				return FilterId;
			}
		}

		public void SetImportedDocument(Document document)
		{
			// Each call replaces any document stored by an earlier call.
			repImportedDocument = document;
		}
	}
}
