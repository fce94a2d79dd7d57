using SelroLia.CAD;

namespace SelroLia.Model
{
    /// <summary>
    /// Экспорт в формат gltf
    /// </summary>
    public sealed class ExportToGltf : ExportTo3dCommon
    {
        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="document">Документ</param>
        public ExportToGltf(Document document)
            : base(document)
        {
        }

        #region Overrides

        /// <summary>
        /// Returns the raw export format code the base class passes on; this class and
        /// ExportToGltf2 both map to TFDEF_GLTF.
        /// </summary>
        protected override int Format()
        {
            return (int)CTfw32DocExportFormat.TFDEF_GLTF;
        }

        #endregion
    }
}
