using SelroLia.CAD;

namespace SelroLia.Model
{
    /// <summary>
    /// Параметры экспорта в формат DXF3D.
    /// </summary>
    public sealed class ExportToDXF3D : ExportTo3dCommon
    {
        public ExportToDXF3D(Document document) : base(document) { }

        protected override int Format()
        {
            return (int)CTfw32DocExportFormat.TFDEF_DXF3D;
        }
    }
}
