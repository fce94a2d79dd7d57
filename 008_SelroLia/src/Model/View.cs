using System;

namespace SelroLia.Model
{
    /// <summary>
    /// A window of a document. The manager keeps one wrapper per native view until the view is
    /// destroyed.
    /// </summary>
    public sealed partial class View
    {
        private unsafe CTFView* repView;

        private unsafe View(CTFView* view)
        {
            repView = view;
        }

        internal static unsafe View Create(IntPtr handle)
        {
            return handle != IntPtr.Zero ? new View((CTFView*)handle) : null;
        }

        internal unsafe IntPtr Handle
        {
            get { return new IntPtr(repView); }
        }

        internal unsafe void Detach()
        {
            repView = null;
        }

        public unsafe Document Document
        {
            get
            {
                Document document = Container.Manager.GetDocument(NativeApi.GetViewDocument(repView));
                GC.KeepAlive(this);
                return document;
            }
        }

        /// <summary>
        /// The page the view shows.
        /// </summary>
        public unsafe Page Page
        {
            get
            {
                Page page = (Page)ModelObject.FromHandle(new IntPtr(NativeApi.GetViewPage(repView)));
                GC.KeepAlive(this);
                return page;
            }
        }

        public unsafe SelroLia.Drawing.Graphics Graphics
        {
            get
            {
                SelroLia.Drawing.Graphics graphics = Container.Manager.GetGraphics(NativeApi.GetViewGraphics(repView));
                GC.KeepAlive(this);
                return graphics;
            }
        }

        /// <summary>
        /// The object at a point of the view that passes the filter, or null.
        /// </summary>
        internal unsafe ModelObject Select(int x, int y, void* filter, bool mark)
        {
            ModelObject result = Container.Manager.GetObject(NativeApi.SelectObject(repView, x, y, (CSearchFilter*)filter, mark));
            GC.KeepAlive(this);
            return result;
        }
    }
}
