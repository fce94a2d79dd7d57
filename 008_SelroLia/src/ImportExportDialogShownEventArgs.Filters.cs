using System;

namespace SelroLia
{
	public unsafe partial class ImportExportDialogShownEventArgs
	{
		/// <summary>
		/// The id of the file filter the user chose in the dialog.
		/// </summary>
		public int FilterId
		{
			get
			{
				int result = NativeApi.GetImportExportFilterId(repInternalArgs);
				GC.KeepAlive(this);
				return result;
			}
		}
	}
}
