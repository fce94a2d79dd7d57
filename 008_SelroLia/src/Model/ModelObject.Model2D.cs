using System;

namespace SelroLia.Model
{
    public abstract partial class ModelObject
    {
        /// <summary>
        /// Pinned by the 2D wrappers around their native calls: slots for the parametric handles
        /// of a native object and for the object handle itself.
        /// </summary>
        internal static readonly IntPtr[] ParametricHandlesPointerArray = new IntPtr[4];

        internal static readonly IntPtr[] ObjectHandleArray = new IntPtr[1];

        /// <summary>
        /// The native style of the object, read through the read handle.
        /// </summary>
        internal unsafe IntPtr styleForGet
        {
            get
            {
                IntPtr result = (IntPtr)NativeMethods.GetObjectStyle((CTFObject*)(void*)HandleForGet);
                GC.KeepAlive(this);
                return result;
            }
        }

        /// <summary>
        /// The native style of the object, read through the write handle.
        /// </summary>
        internal unsafe IntPtr styleForSet
        {
            get
            {
                IntPtr result = (IntPtr)NativeMethods.GetObjectStyle((CTFObject*)(void*)HandleForSet);
                GC.KeepAlive(this);
                return result;
            }
        }

        /// <summary>
        /// Gives the object the document's default style.
        /// </summary>
        internal unsafe void CreateDefaultStyle(Document document)
        {
            NativeMethods.CreateDefaultStyle((CTFObject*)(void*)HandleForSet, document == null ? null : document.GetDocument());
            GC.KeepAlive(this);
        }
    }
}
