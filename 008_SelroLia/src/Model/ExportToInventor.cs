/*
 * Picks the Inventor format for the shared 3D export path.
 */
using SelroLia.CAD;

namespace SelroLia.Model
{
    /// <summary>
    /// Параметры экспорта в формат Inventor.
    /// </summary>
    public sealed class ExportToInventor : ExportTo3dCommon
    {
        public ExportToInventor(Document document) : base(document) { }

        /// <summary>
        /// ExportTo3dCommon.GetExportFormat casts this code back to the native enum.
        /// </summary>
        protected override int Format()
        {
            return (int)CTfw32DocExportFormat.TFDEF_INVENTOR;
        }
    }
}
