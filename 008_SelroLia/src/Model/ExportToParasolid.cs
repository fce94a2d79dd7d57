/*
 * Picks the Parasolid format for the shared 3D export path.
 */
using SelroLia.CAD;

namespace SelroLia.Model
{
    /// <summary>
    /// Параметры экспорта в формат Parasolid.
    /// </summary>
    public sealed class ExportToParasolid : ExportTo3dCommon
    {
        public ExportToParasolid(Document document) : base(document) { }

        /// <summary>
        /// Overrides the base's minus one, so GetExportFormat yields the Parasolid code.
        /// </summary>
        protected override int Format()
        {
            return (int)CTfw32DocExportFormat.TFDEF_PARASOLID;
        }
    }
}
