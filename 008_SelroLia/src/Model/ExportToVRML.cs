using SelroLia.CAD;

namespace SelroLia.Model
{
    /// <summary>
    /// Параметры экспорта в формат VRML.
    /// </summary>
    public sealed class ExportToVRML : ExportTo3dCommon
    {
        public ExportToVRML(Document document) : base(document) { }

        protected override int Format()
        {
            return (int)CTfw32DocExportFormat.TFDEF_VRML;
        }
    }
}
