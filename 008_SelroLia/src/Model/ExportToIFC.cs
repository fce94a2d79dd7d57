/*
 * Holds the IFC-specific export options for a document and plugs the IFC format into the shared
 * ExportTo base. Export hands the file name to the inherited ExportFile. GetExportFormat reports
 * the IFC format value to the base class. The colour, faceting, weld, picture and simplification
 * settings are plain properties whose defaults are fixed in the constructor.
 */
using SelroLia.CAD;
using SelroLia.Command;
using SelroLia.Model.Settings;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SelroLia.Model
{
    public sealed class ExportToIFC : ExportTo
    {
        /// <summary>
        /// The U1 attribute marshals the result as a one-byte boolean when it crosses into
        /// unmanaged code; the bool properties below use the same marshalling.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Export(string fileName) { return ExportFile(fileName); }

        /// <summary>
        /// Defaults are diffuse colours and polygonal faceting, with welds and pictures exported
        /// and the model left unsimplified.
        /// </summary>
        public ExportToIFC(Document document) : base(document)
        {
            ColorType = IfcExportColorType.Diffuse;
            PolygonalFaceting = true;
            ExportWelds = true;
            ExportPictures = true;
            SimplifyModel = false;
        }

        public IfcExportColorType ColorType { get; set; }

        public bool PolygonalFaceting
        {
            [param: MarshalAs(UnmanagedType.U1)]
            set;
            [return: MarshalAs(UnmanagedType.U1)]
            get;
        }

        public bool ExportWelds
        {
            [param: MarshalAs(UnmanagedType.U1)]
            set;
            [return: MarshalAs(UnmanagedType.U1)]
            get;
        }

        public bool ExportPictures
        {
            [param: MarshalAs(UnmanagedType.U1)]
            set;
            [return: MarshalAs(UnmanagedType.U1)]
            get;
        }

        public bool SimplifyModel
        {
            [param: MarshalAs(UnmanagedType.U1)]
            set;
            [return: MarshalAs(UnmanagedType.U1)]
            get;
        }

        internal sealed override CTfw32DocExportFormat GetExportFormat()
        {
            return CTfw32DocExportFormat.eOleDocExportFormatIfc;
        }
    }
}
