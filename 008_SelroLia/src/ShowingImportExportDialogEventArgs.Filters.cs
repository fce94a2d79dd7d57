using System;

namespace SelroLia
{
	public unsafe partial class ShowingImportExportDialogEventArgs
	{
		/// <summary>
		/// Adds a file filter to the dialog with its id, description and group.
		/// </summary>
		public void AddFilter(string filter, int filterID, string description, string group)
		{
			NativeApi.AddImportExportFilter(repInternalArgs, filter, filterID, description, group);
			GC.KeepAlive(this);
		}
	}
}
