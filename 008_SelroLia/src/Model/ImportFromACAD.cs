/*
 * Holds the options for importing an AutoCAD drawing: which kinds of 3D data to convert (points to
 * nodes, lines to paths, meshes to pictures, bodies and surfaces), whether to keep widths, scale
 * view lines and explode blocks, and whether to create a new document. It keeps the document it
 * was created for and exposes it to code in the same assembly through Document.
 */
using System.Windows.Forms;
using SelroLia.CAD;
using SelroLia.Command;
using SelroLia.Model.Settings;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SelroLia.Model
{
    public sealed class ImportFromACAD
    {
        /// <summary>
        /// Only CreateNewDocument gets a default (true). Every other bool starts false, and
        /// ImportGeometryMode starts at the enum's zero value.
        /// </summary>
        public ImportFromACAD(Document document)
        {
            CreateNewDocument = true;
            m_document = document;
        }

        public bool CreateNewDocument
        {
            [param: MarshalAs(UnmanagedType.U1)]
            set;
            [return: MarshalAs(UnmanagedType.U1)]
            get;
        }

        public ImportACADGeometryMode ImportGeometryMode { get; set; }

        public bool ImportPoints3DToNodes3D
        {
            [param: MarshalAs(UnmanagedType.U1)]
            set;
            [return: MarshalAs(UnmanagedType.U1)]
            get;
        }

        public bool ImportLines3DToPaths3D
        {
            [param: MarshalAs(UnmanagedType.U1)]
            set;
            [return: MarshalAs(UnmanagedType.U1)]
            get;
        }

        public bool ImportMeshes3DToPictures3D
        {
            [param: MarshalAs(UnmanagedType.U1)]
            set;
            [return: MarshalAs(UnmanagedType.U1)]
            get;
        }

        public bool ImportBodiesAndSurfaces
        {
            [param: MarshalAs(UnmanagedType.U1)]
            set;
            [return: MarshalAs(UnmanagedType.U1)]
            get;
        }

        public bool ImportWidth
        {
            [param: MarshalAs(UnmanagedType.U1)]
            set;
            [return: MarshalAs(UnmanagedType.U1)]
            get;
        }

        public bool ScaleViewLines
        {
            [param: MarshalAs(UnmanagedType.U1)]
            set;
            [return: MarshalAs(UnmanagedType.U1)]
            get;
        }

        public bool ExplodeBlocks
        {
            [param: MarshalAs(UnmanagedType.U1)]
            set;
            [return: MarshalAs(UnmanagedType.U1)]
            get;
        }

        /// <summary>
        /// Read-only, because the document is fixed at construction.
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
