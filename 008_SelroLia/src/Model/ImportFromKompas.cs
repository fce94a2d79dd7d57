/*
 * Holds the options for a Kompas import: only whether to create a new document, which is true by
 * default. It also keeps the document passed at construction, which internal code reads back
 * through Document.
 */
using System.Runtime.InteropServices;
using SelroLia.CAD;
using SelroLia.Command;
using SelroLia.Model.Settings;

namespace SelroLia.Model
{
    public sealed class ImportFromKompas
    {
        public ImportFromKompas(Document document)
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
