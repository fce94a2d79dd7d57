using SelroLia.CAD;
using CTfw32DocExportFormat = SelroLia.CAD.CTfw32DocExportFormat;

namespace SelroLia.Model
{
	public class ExportToGRB : ExportTo
    {
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Export(string fileName) { return ExportFile(fileName); }

        /// <summary>
        /// Each value is tied to the native geometry store enum, so casting between the two keeps
        /// the same meaning.
        /// </summary>
        public enum GeometryStoreType
        {
            /// <summary>
            /// Данные выгружаются в состояние без построенных объекто, в памяти будет находится только дерево.
            /// </summary>
            FeatureTree = eTFD_GRB_TemplateGeometryStore.eTFD_GRBTGS_FeatureTree,

            /// <summary>
            /// Данные выгружаются только с Brep (b-rep geometry - Brep объекиы, с которыми работает ядро геометрии).
            /// Для экспорта необходимо предварительно выполнить построение
            /// </summary>
            Brep = eTFD_GRB_TemplateGeometryStore.eTFD_GRBTGS_Brep,

            /// <summary>
            /// Данные выгружаются поциент mesh (полигональная сетка представляющая геометрию объекта, Mesh-объекты, с которыми работает помощник построения Mesh (SelroLiaCAD.exe)).
            /// Для экспорта необходимо предварительно выполнить построение
            /// </summary>
            Mesh = eTFD_GRB_TemplateGeometryStore.eTFD_GRBTGS_Mesh
        }

        /// <summary>
        /// Defaults to the feature tree only, the one choice that needs no prior build of Brep or
        /// mesh.
        /// </summary>
        GeometryStoreType m_GeometryStore = GeometryStoreType.FeatureTree;

        /// <summary>
        /// Задает, какие данные будут выгружены.
        /// </summary>
        public GeometryStoreType GeometryStore
        {
            get
            {
                return m_GeometryStore;
            }
            set
            {
                m_GeometryStore = value;
            }
        }

		public ExportToGRB(Document document)
			: base(document)
		{
		}

        /// <summary>
        /// Returns the GRB format code used to pick the native exporter.
        /// </summary>
        internal override CTfw32DocExportFormat GetExportFormat()
        {
            return CTfw32DocExportFormat.TFDEF_GRB;
        }

        /// <summary>
        /// Сцена(группа объекотов), которая будет выгружена после выполнения загрузки
        /// </summary>
        public ModelObject UserScene { get; set; }

        /// <summary>
        /// Write-only from outside; the value is kept here and only code inside this class can read
        /// it.
        /// </summary>
        FacetParameters _facetParams = null;
        public FacetParameters FacetParameters
        {
            set
            {
                _facetParams = value;
            }
        }
	}

}
