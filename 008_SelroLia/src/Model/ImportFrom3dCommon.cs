/*
 * Collects the options for importing 3D data into a document: which body kinds and auxiliary
 * objects to bring in, how to heal, sew and simplify geometry, and how to handle units,
 * annotations, layers and product structure. Most options are plain auto-properties whose defaults
 * are fixed in the constructor. The accurate-edge option is the exception: it is stored in a
 * private two-state enum and translated to and from ImportFrom3dOption. A nested Configuration
 * selects the import configuration, either a built-in Type or a custom one by name. The class only
 * stores these settings together with the document it was created for.
 */
using System;
using System.Windows.Forms;
using SelroLia.CAD;
using SelroLia.Command;
using SelroLia.Model.Settings;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SelroLia.Model
{
    public sealed class ImportFrom3dCommon
    {
        /// <summary>
        /// Identifies an import configuration as either a built-in kind or a custom one carrying a
        /// name, in which case _type is Custom. Both constructors are private, so instances come
        /// only from the two Load factories.
        /// </summary>
        public sealed class Configuration
        {
            public enum Type : int
            {
                Default = 0,
                All = 1,
                Custom = 2
            }

            /// <summary>
            /// A null name falls back to the Default type with no name, and any non-null string
            /// becomes a Custom configuration carrying that name.
            /// </summary>
            public static Configuration Load(string name)
            {
                return name switch
                {
                    null => new Configuration(Type.Default),
                    _ => new Configuration(name),
                };
            }

            /// <summary>
            /// Builds from a kind alone, so passing Type.Custom here yields a Custom configuration
            /// whose _name stays null.
            /// </summary>
            public static Configuration Load(Type type)
            {
                return new Configuration(type);
            }

            private Configuration(string name)
            {
                _name = name;
                _type = Type.Custom;
            }

            private Configuration(Type type)
            {
                _type = type;
            }

            internal string _name;
            internal Type _type;
        }

        /// <summary>
        /// The accurate-edge field is first set to Yes and then overwritten through the
        /// CreateAccurateEdges setter, so the effective default is No. Solid, sheet, wire and mesh
        /// bodies and 3D nodes are imported by default, while coordinate systems, planes,
        /// annotations and hidden bodies are not. Configurations, PathToAssemblyFolder,
        /// DefaultAnnotationFontName and DocumentPrototypePath are left null.
        /// </summary>
        public ImportFrom3dCommon(Document document)
        {
            m_document = document;
            m_createAccurateEdges = AccurateEdgeOption.Yes;
            Mode = ImportFrom3dMode.BodySet;
            ImportSolidBodies = true;
            ImportSheetBodies = true;
            ImportWireBodies = true;
            ImportMeshBodies = true;
            Import3DNodes = true;
            ImportCoordinateSystems = false;
            ImportPlanes = false;
            ImportAnotations = false;
            ImportHideBodies = false;
            Sewing = true;
            ImportOnlyFromActiveFilter = true;
            CheckImportGeomerty = false;
            UpdateProductStructure = false;
            AddBodyRecordsInProductStructure = false;
            Heal = ImportFrom3dOption.Auto;
            CreateAccurateEdges = ImportFrom3dOption.No;
            SewTolerance = 0.1;
            ShowDialog = false;
            DefaultUnit = UnitType.None;
            RecognizeAnnotation = true;
            ImportThreads = false;
            ImportLayers = false;
            SimplifyGeometry = true;
            CreateAssociativeLinks = true;
            OverrideAnnotationFont = false;
        }

        /// <summary>
        /// Like every bool option here, this marshals as a one-byte value (U1) when it crosses into
        /// unmanaged code.
        /// </summary>
        public bool ShowDialog
        {
            [param: MarshalAs(UnmanagedType.U1)]
            set;
            [return: MarshalAs(UnmanagedType.U1)]
            get;
        }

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

        public bool ImportMeshBodies
        {
            [param: MarshalAs(UnmanagedType.U1)]
            set;
            [return: MarshalAs(UnmanagedType.U1)]
            get;
        }

        public bool Import3DNodes
        {
            [param: MarshalAs(UnmanagedType.U1)]
            set;
            [return: MarshalAs(UnmanagedType.U1)]
            get;
        }

        public bool ImportCoordinateSystems
        {
            [param: MarshalAs(UnmanagedType.U1)]
            set;
            [return: MarshalAs(UnmanagedType.U1)]
            get;
        }

        public bool ImportPlanes
        {
            [param: MarshalAs(UnmanagedType.U1)]
            set;
            [return: MarshalAs(UnmanagedType.U1)]
            get;
        }

        public bool ImportAnotations
        {
            [param: MarshalAs(UnmanagedType.U1)]
            set;
            [return: MarshalAs(UnmanagedType.U1)]
            get;
        }

        public bool ImportHideBodies
        {
            [param: MarshalAs(UnmanagedType.U1)]
            set;
            [return: MarshalAs(UnmanagedType.U1)]
            get;
        }

        public bool ImportOnlyFromActiveFilter
        {
            [param: MarshalAs(UnmanagedType.U1)]
            set;
            [return: MarshalAs(UnmanagedType.U1)]
            get;
        }

        public bool CheckImportGeomerty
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

        public ImportFrom3dOption Heal { get; set; }

        /// <summary>
        /// Exposes the two-state private field as the three-valued ImportFrom3dOption, so the value
        /// read back can differ from the one written.
        /// </summary>
        public ImportFrom3dOption CreateAccurateEdges
        {
            get
            {
                // The field only ever holds Yes or No, so this getter never returns Auto. The
                // throw arm covers any other value.
                return m_createAccurateEdges switch
                {
                    AccurateEdgeOption.No => ImportFrom3dOption.No,
                    AccurateEdgeOption.Yes => ImportFrom3dOption.Yes,
                    _ => throw new InvalidOperationException("Not supported value of enum"),
                };
            }
            set
            {
                // Auto collapses to No, so setting Auto and then reading gives No. Any value not
                // listed here is ignored and leaves the current setting in place.
                switch (value)
                {
                case ImportFrom3dOption.No:
                case ImportFrom3dOption.Auto:
                    m_createAccurateEdges = AccurateEdgeOption.No;
                    break;
                case ImportFrom3dOption.Yes:
                    m_createAccurateEdges = AccurateEdgeOption.Yes;
                    break;
                }
            }
        }

        public bool Sewing
        {
            [param: MarshalAs(UnmanagedType.U1)]
            set;
            [return: MarshalAs(UnmanagedType.U1)]
            get;
        }

        public double SewTolerance { get; set; }

        public string PathToAssemblyFolder { get; set; }

        public string DefaultAnnotationFontName { get; set; }

        public bool OverrideAnnotationFont
        {
            [param: MarshalAs(UnmanagedType.U1)]
            set;
            [return: MarshalAs(UnmanagedType.U1)]
            get;
        }

        public bool RecognizeAnnotation
        {
            [param: MarshalAs(UnmanagedType.U1)]
            set;
            [return: MarshalAs(UnmanagedType.U1)]
            get;
        }

        public UnitType DefaultUnit { get; set; }

        public string DocumentPrototypePath { get; set; }

        /// <summary>
        /// This is a public field that the constructor does not set, so it stays null until a
        /// caller assigns a configuration, for example one from Configuration.Load.
        /// </summary>
        public Configuration Configurations;

        public bool ImportLayers
        {
            [param: MarshalAs(UnmanagedType.U1)]
            set;
            [return: MarshalAs(UnmanagedType.U1)]
            get;
        }

        public bool SimplifyGeometry
        {
            [param: MarshalAs(UnmanagedType.U1)]
            set;
            [return: MarshalAs(UnmanagedType.U1)]
            get;
        }

        public bool CreateAssociativeLinks
        {
            [param: MarshalAs(UnmanagedType.U1)]
            set;
            [return: MarshalAs(UnmanagedType.U1)]
            get;
        }

        public bool ImportThreads
        {
            [param: MarshalAs(UnmanagedType.U1)]
            set;
            [return: MarshalAs(UnmanagedType.U1)]
            get;
        }

        private AccurateEdgeOption m_createAccurateEdges;

        /// <summary>
        /// This is a public field rather than a property, and the constructor sets it to BodySet.
        /// </summary>
        public ImportFrom3dMode Mode;

        private Document m_document;

        /// <summary>
        /// Private storage for CreateAccurateEdges. It has no Auto member, which is why the setter
        /// folds Auto into No.
        /// </summary>
        private enum AccurateEdgeOption
        {
            Yes,
            No
        }
    }
}
