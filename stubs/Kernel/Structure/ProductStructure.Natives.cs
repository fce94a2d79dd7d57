// Stand-in for the host CAD program's native kernel: product structures and their row elements.
// A product structure is an object block of type ProductStruct; its scheme is kept as the XML text the scheme's
// settings are saved to (value "SchemeXml"), and "IsVersion" tells whether it was made for a version. A row element
// is an object block of type RowElement whose value "PS" names its product structure; its cells sit beside the block
// (Host fields "cell:<parameter id>"), each a HostCell. The kernel's own generation of rows from the drawing is not
// rebuilt: rows are the ones added.
using System;
using System.Collections.Generic;
using SelroLia;

namespace ps
{
	internal struct ProductStructure { }

	/// <summary>The report file links of a product structure.</summary>
	internal struct ReportFileLinkCont { }

	/// <summary>Flags of a row element's cell.</summary>
	[Flags]
	internal enum CellFlags
	{
		None = 0,
		/// <summary>The value was set by the user.</summary>
		Set = 1,
		/// <summary>The value was generated.</summary>
		Auto = 2,
	}
}

internal partial struct AssemblyInfo
{
	/// <summary>The product structures of an assembly item (data: the list of product structure blocks).</summary>
	internal struct ProductStructInfo { }
}

/// <summary>What the stand-in keeps for one cell of a row element.</summary>
internal sealed class HostCell
{
	public object Value;
	/// <summary>The text set for the cell; null while the text follows the value.</summary>
	public string Text;
	public ps.CellFlags Flags;
	public IntPtr Variable;
	public IntPtr Unit;
}

internal static unsafe partial class Host
{
	/// <summary>A product structure built by the kernel from a scheme (its settings' XML).</summary>
	internal static ps.ProductStructure* NewProductStructure(CTfw32Doc* doc, string name, string schemeXml)
	{
		CTFObject* obj = NewObject(doc, ObjectType.ProductStruct, 0);
		Obj(obj).Name = name ?? string.Empty;
		Obj(obj).Values["SchemeXml"] = schemeXml ?? string.Empty;
		return (ps.ProductStructure*)obj;
	}
}

internal static unsafe partial class Module1
{
	/// <summary>The rows of a product structure in the order they were added.</summary>
	internal static List<IntPtr> PsGetRows(ps.ProductStructure* pps)
	{
		var rows = new List<IntPtr>();
		foreach (IntPtr row in Host.Objects((CTfw32Doc*)Host.DocOf(pps), ObjectType.RowElement))
			if (Host.Obj((void*)row).Get("PS", IntPtr.Zero) == (IntPtr)pps)
				rows.Add(row);
		return rows;
	}

	internal static CTFObject* PsAddRow(ps.ProductStructure* pps)
	{
		CTFObject* row = Host.NewObject((CTfw32Doc*)Host.DocOf(pps), ObjectType.RowElement, 0);
		Host.Obj(row).Values["PS"] = (IntPtr)pps;
		Host.Obj(row).Values["ID"] = Guid.NewGuid().ToString("D");
		return row;
	}

	internal static Guid PsRowId(CTFObject* row) { return new Guid(Host.Obj(row).Get("ID", Guid.Empty.ToString("D"))); }

	/// <summary>The product structures of an assembly item.</summary>
	internal static List<IntPtr> PsInfoStructures(AssemblyInfo.ProductStructInfo* info) { return Host.Data<List<IntPtr>>(info) ?? new List<IntPtr>(); }

	/// <summary>The cell of the row for the parameter, made on first use when make is set.</summary>
	internal static HostCell PsCell(CTFObject* row, Guid paramId, bool make)
	{
		string key = "cell:" + paramId.ToString("D");
		HostCell cell = Host.Field<HostCell>(row, key);
		if (cell == null && make)
			Host.SetField(row, key, cell = new HostCell());
		return cell;
	}

	/// <summary>The objects a row element was made from (its sources).</summary>
	internal static List<IntPtr> PsRowSources(CTFObject* row) { return Host.FieldList<IntPtr>(row, "sources"); }

	/// <summary>Version groups are the kernel's work over the versions a structure was made for; the stand-in
	/// makes structures for no version, so there are none.</summary>
	internal static SelroLia.Model.Data.ProductStructure.VersionGroupingResult PsGetVersionGroups(ps.ProductStructure* pps, Guid groupingID, SelroLia.Model.Data.ProductStructure.VersionGroupingType type) { return null; }

	/// <summary>Product structure updates are held while the lock count is above zero.</summary>
	internal static void PsLockUpdate(ps.ProductStructure* pps, bool lockUpdate)
	{
		Host.SetField(pps, "updateLocks", Host.Field<int>(pps, "updateLocks") + (lockUpdate ? 1 : -1));
	}
}

namespace SelroLia.Model
{
	public partial class ProductStructure
	{
		static unsafe string hash_info_table_scheme(ps.ProductStructure* pps) { return Host.Obj(pps).Get<string>("SchemeXml", null); }

		static unsafe bool is_version(ps.ProductStructure* pps) { return Host.Obj(pps).Get("IsVersion", false); }

		static unsafe ps.ReportFileLinkCont* get_report_file_link_cont(ps.ProductStructure* pps) { return (ps.ReportFileLinkCont*)pps; }

		static unsafe void report_file_link_cont_add(ps.ReportFileLinkCont* cont, FileLinkRef* link)
		{
			Host.FieldList<IntPtr>(cont, "reportLinks").Add((IntPtr)link);
		}

		static unsafe bool report_file_link_cont_remove(ps.ReportFileLinkCont* cont, FileLinkRef* link)
		{
			return Host.FieldList<IntPtr>(cont, "reportLinks").Remove((IntPtr)link);
		}
	}
}

/// <summary>An undo scope opened for a rich text embedded in a report (data: HostUndoScope).</summary>
internal struct RowElementUndoScope { }

internal sealed class HostUndoScope
{
	public IntPtr Doc;
	public string Name;
}

/// <summary>The kernel's report side of row elements: undo scopes for embedded rich texts.</summary>
internal static unsafe class RowElementReportObtainer
{
	/// <summary>Begins changes in the owner text's document.</summary>
	internal static RowElementUndoScope* CreateUndoChangesScopeForEmbeddedRichText(TFTEXT* ownerText, ParentType slot, TFTEXT* embeddedText)
	{
		var doc = (CTfw32Doc*)Host.DocOf(ownerText);
		Host.BeginChanges(doc);
		return (RowElementUndoScope*)Host.Alloc(8, new HostUndoScope { Doc = (IntPtr)doc });
	}

	internal static bool RegisterUndoAction(RowElementUndoScope* scope, string undoName)
	{
		Host.Data<HostUndoScope>(scope).Name = undoName;
		return true;
	}

	internal static void EndUndoChangesScope(RowElementUndoScope* scope)
	{
		Host.EndChanges((CTfw32Doc*)Host.Data<HostUndoScope>(scope).Doc);
		Host.Free(scope);
	}
}
