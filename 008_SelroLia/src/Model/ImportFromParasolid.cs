/*
 * Holds the options for importing Parasolid data into a document: the import format, which body
 * kinds to take, geometry checking and healing, product-structure updates, and a target layer,
 * UUID and destination folder. The constructor fixes the defaults, and the document is exposed
 * read-only to internal code.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using SelroLia.CAD;
using SelroLia.Command;
using SelroLia.Model.Settings;

namespace SelroLia.Model
{
    public sealed class ImportFromParasolid
    {
        /// <summary>
        /// Defaults are the assembly format, with solid, sheet and wire bodies imported and
        /// geometry checked, and no product-structure updates or healing. Layer, UUID and
        /// DestinationFolder are not set here and stay null until assigned.
        /// </summary>
        public ImportFromParasolid(Document document)
        {
            ImportFormat = ImportParasolidFormat.Assembly;
            ImportSolidBodies = true;
            ImportSheetBodies = true;
            ImportWireBodies = true;
            CheckGeometry = true;
            UpdateProductStructure = false;
            AddBodyRecordsInProductStructure = false;
            HealGeometry = false;
            m_document = document;
        }

        public Layer Layer { get; set; }

        public string UUID { get; set; }

        public ImportParasolidFormat ImportFormat { get; set; }

        /// <summary>
        /// As with the other flags, U1 marshals each bool as a single byte for unmanaged callers.
        /// </summary>
        public bool ImportSolidBodies
        {
            [param: MarshalAs(UnmanagedType.U1)]
            set;
            [return: MarshalAs(UnmanagedType.U1)]
            get;
        }

        public bool ImportSheetBodies
        {
            [param: MarshalAs(UnmanagedType.U1)]
            set;
            [return: MarshalAs(UnmanagedType.U1)]
            get;
        }

        public bool ImportWireBodies
        {
            [param: MarshalAs(UnmanagedType.U1)]
            set;
            [return: MarshalAs(UnmanagedType.U1)]
            get;
        }

        public bool CheckGeometry
        {
            [param: MarshalAs(UnmanagedType.U1)]
            set;
            [return: MarshalAs(UnmanagedType.U1)]
            get;
        }

        public bool UpdateProductStructure
        {
            [param: MarshalAs(UnmanagedType.U1)]
            set;
            [return: MarshalAs(UnmanagedType.U1)]
            get;
        }

        public bool AddBodyRecordsInProductStructure
        {
            [param: MarshalAs(UnmanagedType.U1)]
            set;
            [return: MarshalAs(UnmanagedType.U1)]
            get;
        }

        public bool HealGeometry
        {
            [param: MarshalAs(UnmanagedType.U1)]
            set;
            [return: MarshalAs(UnmanagedType.U1)]
            get;
        }

        public string DestinationFolder { get; set; }

        /// <summary>
        /// The document cannot be replaced after construction.
        /// </summary>
        internal Document Document
        {
            get
            {
                return m_document;
            }
        }

        private Document m_document;
    }
}
