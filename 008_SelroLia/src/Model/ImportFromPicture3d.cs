/*
 * Holds the options for importing a 3D picture: whether to show a dialog, off by default, and the
 * default unit, which starts at UnitType.None. The document given to the constructor is kept in a
 * private field with no accessor.
 */
using SelroLia.CAD;
using SelroLia.Command;
using SelroLia.Model.Settings;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SelroLia.Model
{
    public sealed class ImportFromPicture3d
    {
        public ImportFromPicture3d(Document document)
        {
            DefaultUnit = UnitType.None;
            ShowDialog = false;
            m_document = document;
        }

        public bool ShowDialog
        {
            [param: MarshalAs(UnmanagedType.U1)]
            set;
            [return: MarshalAs(UnmanagedType.U1)]
            get;
        }

        public UnitType DefaultUnit { get; set; }

        private Document m_document;
    }
}
