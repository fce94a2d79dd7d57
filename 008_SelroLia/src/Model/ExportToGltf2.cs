/*
 * Holds glTF export options for a facet-based exporter and reports TFDEF_GLTF as its format. The
 * five option flags are plain backing fields behind pass-through properties, and the constructor
 * fixes their defaults. View and Scenarios are not set by the constructor and keep whatever a
 * caller assigns.
 */
using SelroLia.CAD;
using CTfw32DocExportFormat = SelroLia.CAD.CTfw32DocExportFormat;

namespace SelroLia.Model
{
	public sealed class ExportToGltf2 : ExportToFacet
	{
        private bool archive;
        private bool exportModelEdges;
        private bool exportMaterials;
        private bool exportDecorations;
        private bool exportSections;

        public bool Archive
        {
            get { return archive; }
            set { archive = value; }
        }

        public bool ExportModelEdges
        {
            get { return exportModelEdges; }
            set { exportModelEdges = value; }
        }

        public bool ExportMaterials
        {
            get { return exportMaterials; }
            set { exportMaterials = value; }
        }

        public bool ExportDecorations
        {
            get { return exportDecorations; }
            set { exportDecorations = value; }
        }

        public bool ExportSections
        {
            get { return exportSections; }
            set { exportSections = value; }
        }

        public ViewCameraParameters View { get; set; }
        /// <summary>
        /// A public field, not a property, so callers assign it directly.
        /// </summary>
        public ScenarioExport Scenarios;

        /// <summary>
        /// Defaults: model edges are exported, while archiving, materials, decorations and sections
        /// stay off until set.
        /// </summary>
        public ExportToGltf2(Document document) : base(document)
        {
            archive = false;
            exportModelEdges = true;
            exportMaterials = false;
            exportDecorations = false;
            exportSections = false;
        }

        internal override CTfw32DocExportFormat GetExportFormat()
        {
            return CTfw32DocExportFormat.TFDEF_GLTF;
        }

    }
}
