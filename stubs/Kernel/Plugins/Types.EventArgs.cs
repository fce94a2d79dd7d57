// Stand-in for the host CAD program's native kernel: the data blocks its events hand to the plugins'
// event arguments. A block keeps what the host or the plugin puts in it and gives it back.
using System;
using System.Collections.Generic;
using SelroLia;

/// <summary>The arguments of a full regeneration, as the event arguments keep them.</summary>
internal struct FullRegenerationArgs { }

internal struct AlterColorSelectArgs { }

/// <summary>The help window about to open: the topic the host will show.</summary>
internal unsafe struct HelpWindowOpening
{
	void* m_topic;

	internal void* Get() { return m_topic; }

	internal void Set(void* topic) { m_topic = topic; }
}

/// <summary>The path of a file dropped on a view.</summary>
internal unsafe struct CFragmentPath
{
	char* m_path;

	internal char* GetPath() { return m_path; }
}

/// <summary>The import/export dialog: its file filters and the filter the user chose.</summary>
internal struct ImportExportArgs { }

/// <summary>What the stand-in keeps for an import/export dialog.</summary>
internal sealed class HostImportExport
{
	public List<ShowingImportExportDialogEventArgs.Item> Filters = new List<ShowingImportExportDialogEventArgs.Item>();
	public int FilterId;
}

internal static unsafe partial class NativeApi
{
	internal static void AddImportExportFilter(ImportExportArgs* args, string filter, int filterId, string description, string group)
	{
		Host.Data<HostImportExport>(args).Filters.Add(new ShowingImportExportDialogEventArgs.Item(filter, filterId, description, group));
	}

	internal static int GetImportExportFilterId(ImportExportArgs* args) { return Host.Data<HostImportExport>(args).FilterId; }
}
