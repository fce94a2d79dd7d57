/*
 * Bitmap export: Export passes the file name unchanged to the shared ExportFile of ExportTo.
 */
namespace SelroLia.Model
{
    /// <summary>
    /// Параметры экспорта в растровый формат.
    /// </summary>
    public sealed class ExportToBitmap : ExportTo
    {
        public ExportToBitmap(Document document) : base(document) { }

        /// <summary>
        /// No format code is overridden here, unlike the 3D exporters.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Export(string fileName) { return ExportFile(fileName); }
    }
}
