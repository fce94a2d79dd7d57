using SelroLia.CAD;

namespace SelroLia.Model
{
    /// <summary>
    /// Параметры экспорта в формат STL.
    /// </summary>
    public sealed class ExportToSTL : ExportTo3dCommon
    {
        public ExportToSTL(Document document) : base(document) { }

        protected override int Format()
        {
            return (int)CTfw32DocExportFormat.TFDEF_STL;
        }
    }
}
