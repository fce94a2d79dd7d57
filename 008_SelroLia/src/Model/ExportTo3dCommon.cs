using SelroLia.CAD;

namespace SelroLia.Model
{
    /// <summary>
    /// Общие параметры экспорта 3D модели; формат задаёт наследник через Format().
    /// </summary>
    public abstract class ExportTo3dCommon : ExportTo
    {
        protected ExportTo3dCommon(Document document) : base(document) { }

        /// <summary>
        /// The raw export format code; minus one, as ExportTo, when a subclass names none.
        /// </summary>
        protected virtual int Format()
        {
            return -1;
        }

        internal override CTfw32DocExportFormat GetExportFormat()
        {
            return (CTfw32DocExportFormat)Format();
        }

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Export(string fileName) { return ExportFile(fileName); }
    }
}
