/*
 * A dialog that lists the document's embedded file links so the user can pick one and confirm with
 * OK. LinkInfo copies a link's path, full path and InternalID when it is constructed, so later
 * changes to the link are not seen. The window's InternalID is read from CurrentLink.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using SelroLia.Model;

namespace SelroLia.CAD.Presentation.PropertiesDialog
{
    public class LinkInfo
    {
        public LinkInfo()
        {
            // The parameterless form gives empty paths and a zero InternalID, which is what
            // CurrentLink holds until something assigns it.
            FilePath = string.Empty;
            FullFilePath = string.Empty;
            InternalID = IntPtr.Zero;
        }
        public LinkInfo(FileLink link)
        {
            FilePath = link.FilePath;
            FullFilePath = link.FullFilePath;
            InternalID = link.InternalID;
        }
        public string FilePath { get; set; }
        public string FullFilePath { get; set; }
        public IntPtr InternalID { get; set; }
    }

    /// <summary>
    /// Логика взаимодействия для FileLinkSelectEmbeddedWindow.xaml
    /// </summary>
    public partial class FileLinkSelectEmbeddedWindow : System.Windows.Window
    {
        public IntPtr InternalID { get { return CurrentLink.InternalID; } }
        public LinkInfo CurrentLink { get { return _currentLink; } set{ _currentLink = value; } }
        private LinkInfo _currentLink = new LinkInfo();

        SelroLia.Model.Document _document;

        private ObservableCollection<LinkInfo> _links = null;
        public ObservableCollection<LinkInfo> Links
        {
            get
            {
                // Filled once, from the document's FileLinks, keeping only links that are not
                // empty and are embedded. Links added to the document afterwards do not appear.
                if (_links == null)
                {
                    _links = new ObservableCollection<LinkInfo>();
                    foreach (FileLink link in _document.FileLinks)
                        if(!link.IsEmpty && link.IsEmbedded)
                             _links.Add( new LinkInfo(link));
                }
                return _links;
            }
        }


        public FileLinkSelectEmbeddedWindow(SelroLia.Model.Document document)
        {
            // _document is assigned before InitializeComponent, so Links has a document to read
            // even if it is read while the components are set up.
            _document = document;
            InitializeComponent();

        }

        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult closes a window opened with ShowDialog, and ShowDialog then
            // returns true.
            this.DialogResult = true;
        }
         protected override void OnSourceInitialized(System.EventArgs e)
        {
            IconHelper.RemoveIcon(this);
        }       
        
    }
}
