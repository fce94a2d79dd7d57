// Stand-in for the host CAD program's native kernel (absent here): an export writes the named file with the stand-in's
// own plain content (the format and the document's objects); it renders or converts nothing.
using System;
using System.IO;
using System.Text;

namespace SelroLia.CAD
{
	/// <summary>The native document export formats.</summary>
	internal enum CTfw32DocExportFormat
	{
		TFDEF_GLTF,
		TFDEF_GRB,
		TFDEF_SVG,
		eExportFileFormat_WMF,
		eOleDocExportFormatIfc,
		eOleDocExportFormatRhinoceros,
		TFDEF_STL,
		TFDEF_PARASOLID,
		TFDEF_DXF3D,
		TFDEF_VRML,
		TFDEF_INVENTOR,
	}
}

/// <summary>The native facet parameter kind; Default is the custom tolerances (FacetType.Custom).</summary>
internal enum FacetParamType
{
	Default = 16,
}

internal enum eTFD_GRB_TemplateGeometryStore
{
	eTFD_GRBTGS_FeatureTree,
	eTFD_GRBTGS_Brep,
	eTFD_GRBTGS_Mesh,
}

internal static unsafe partial class Module1
{
	/// <summary>Fills the native export options: the first int of the block is the format.</summary>
	internal static void pcy(SelroLia.ExportImport.ExportOptions* options, SelroLia.CAD.CTfw32DocExportFormat format)
	{
		*(int*)options = (int)format;
	}

	/// <summary>Writes the document to fileName with the given options; false when the file cannot be written.</summary>
	internal static bool ExportDocument(CTfw32Doc* doc, string fileName, SelroLia.ExportImport.ExportOptions* options)
	{
		HostDoc d = Host.Doc(doc);
		if (d == null || string.IsNullOrEmpty(fileName))
			return false;
		var text = new StringBuilder();
		text.AppendLine("SelroLia stand-in export");
		text.AppendLine("format=" + (SelroLia.CAD.CTfw32DocExportFormat)(*(int*)options));
		text.AppendLine("document=" + d.FileName);
		foreach (IntPtr obj in d.Objects)
		{
			HostObj o = Host.Obj((void*)obj);
			text.AppendLine(o.Type + " " + o.Id + " " + o.Name);
		}
		try
		{
			File.WriteAllText(fileName, text.ToString());
			return true;
		}
		catch (IOException)
		{
			return false;
		}
		catch (UnauthorizedAccessException)
		{
			return false;
		}
	}
}
