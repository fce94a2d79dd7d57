/*
 * Declares an abstract export base that only forwards the document to ExportTo, and the RGP
 * exporter on top of it. The RGP exporter delegates Export to ExportFile and exposes three plain
 * auto-property settings.
 */
using SelroLia.CAD;

namespace SelroLia.Model
{
    /// <summary>
    /// Экспорт в формат RGP/Визуальная модель
    /// </summary>
    public abstract class ExportWithApplication : ExportTo
    {
        protected ExportWithApplication(Document document) : base(document) { }
    }
    
    public sealed class ExportToRGP : ExportWithApplication
    {
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Export(string fileName) { return ExportFile(fileName); }

        public ExportToRGP(Document document) : base(document) { }

        public bool ExportParametricLinks { get; set; }
        public bool ExportInBinaryFormat { get; set; }
        public string AssemblyPath { get; set; }
    }
}
