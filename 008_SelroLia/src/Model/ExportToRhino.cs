/*
 * Selects the Rhinoceros format for the shared ExportTo base and adds no options of its own, so
 * Export just passes the file name to the inherited ExportFile and GetExportFormat returns the
 * Rhinoceros value.
 */
using System.IO.Compression;
using SelroLia.CAD;
using SelroLia.Command;

namespace SelroLia.Model
{
    public sealed class ExportToRhino : ExportTo
    {
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Export(string fileName) { return ExportFile(fileName); }

        public ExportToRhino(Document document) : base(document)
        {
        }

        internal sealed override CTfw32DocExportFormat GetExportFormat()
        {
            return CTfw32DocExportFormat.eOleDocExportFormatRhinoceros;
        }
    }
}
