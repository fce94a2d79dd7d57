/*
 * Enumerates model objects of one object type through a document's native handle; the constructor
 * resets the cursor and calls Reset, and disposal frees nothing.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace SelroLia.Model
{
    internal sealed partial class ModelObjectCollection<T> : ICollection<T> where T : ModelObject
    {
        private partial class Enumerator : IEnumerator<T>
        {
            public object Current => CurrentT;

            public unsafe Enumerator(Document document, ObjectType type, bool from2d) {
                nint handle = document.Handle;
                // Reinterprets the document handle as a pointer to the native document structure.
                repDoc = (CTfw32Doc*)(void*)(IntPtr)handle;
                repType = (int)type;
                // An index of -1 marks no current element yet.
                repIndex = -1;
                repCount = 0;
                f2D = from2d;
                repValid = false;
                Reset();
            }

            protected virtual void Dispose(bool disposing) {
            }

            public void Dispose() {
                // Dispose(bool) is empty, so this call only suppresses finalization.
                Dispose(true);
                GC.SuppressFinalize(this);
            }
        }
    }
}
