using System.IO.Compression;
using SelroLia.CAD;
using SelroLia.Command;
using SelroLia.Exchange.Export.Rhino;

namespace SelroLia.Model
{
    public sealed class ExportToRhino : ExportTo
    {
        public ExportToRhino(Document document) : base(document)
        {
        }

        /// <summary>
        /// The base class uses this to pick the Rhino export format. No extra options are added.
        /// </summary>
        internal sealed override CTfw32DocExportFormat GetExportFormat()
        {
            return CTfw32DocExportFormat.eOleDocExportFormatRhinoceros;
        }
    }
}
