namespace SelroLia.Model
{
    /// <summary>
    /// Общие параметры экспорта в форматы ACAD (DWG, DXF, DXB).
    /// </summary>
    public abstract class ExportToACAD : ExportTo
    {
        internal ExportToACAD(Document document) : base(document) { }

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Export(string fileName) { return ExportFile(fileName); }
    }
}
