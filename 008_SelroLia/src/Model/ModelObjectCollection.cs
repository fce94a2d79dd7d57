/*
 * Presents one document's objects of a single type, chosen with a 2D flag, as a read-only
 * ICollection of typed wrappers. Count asks native code on every read. Each enumeration gets a new
 * index-based Enumerator that takes a snapshot of the count on Reset, fetches each object by index
 * and casts its wrapper to T. Add, Remove, Clear, Contains and CopyTo all throw
 * NotSupportedException.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace SelroLia.Model
{
    internal sealed partial class ModelObjectCollection<T> : ICollection<T> where T : ModelObject
    {
        private Document repDocument;
        private ObjectType repType;
        private bool rep2D;

        bool ICollection<T>.IsReadOnly
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // Reports read-only to callers, which matches the NotSupportedException thrown by
                // Add, Remove and Clear.
                return true;
            }
        }

        /// <summary>
        /// Not cached: each read calls native GetObjectCount, so the value follows changes in the
        /// document.
        /// </summary>
        public int Count => GetCountInternal();

        internal ModelObjectCollection(Document document, ObjectType type, [MarshalAs(UnmanagedType.U1)] bool from2d)
        {
            repDocument = document;
            repType = type;
            rep2D = from2d;
        }

        public IEnumerator<T> GetEnumeratorT()
        {
            return new ModelObjectCollection<T>.Enumerator(repDocument, repType, rep2D);
        }

        IEnumerator<T> IEnumerable<T>.GetEnumerator()
        {
            return GetEnumeratorT();
        }

        public IEnumerator GetEnumerator()
        {
            return new ModelObjectCollection<T>.Enumerator(repDocument, repType, rep2D);
        }

        void ICollection<T>.Add(T item)
        {
            throw new NotSupportedException();
        }

        [return: MarshalAs(UnmanagedType.U1)]
        bool ICollection<T>.Remove(T item)
        {
            throw new NotSupportedException();
        }

        void ICollection<T>.Clear()
        {
            throw new NotSupportedException();
        }

        [return: MarshalAs(UnmanagedType.U1)]
        bool ICollection<T>.Contains(T item)
        {
            // Because the type is an ICollection<T>, LINQ Contains is routed here and throws
            // instead of searching.
            throw new NotSupportedException();
        }

        void ICollection<T>.CopyTo(T[] array, int arrayIndex)
        {
            // Library code that copies an ICollection<T> through CopyTo, such as the List<T>
            // constructor, receives this exception.
            throw new NotSupportedException();
        }

        private unsafe int GetCountInternal()
        {
            int result = NativeMethods.GetObjectCount(repDocument.GetDocument(), repType, rep2D);
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Walks the document's objects of one type by index; the count is taken on Reset.
        /// </summary>
        private partial class Enumerator
        {
            /// <summary>
            /// Native document, type, index cursor and validity flag, used the same way as in
            /// ObjectContainer.
            /// </summary>
            private unsafe CTfw32Doc* repDoc;
            private int repType;
            private int repIndex;
            private int repCount;
            private bool f2D;
            private bool repValid;

            public unsafe T CurrentT
            {
                get
                {
                    // Outside a valid position the result is null. A wrapper that is not a T makes
                    // the cast throw InvalidCastException.
                    if (!repValid)
                        return null;
                    return (T)ModelObject.FromHandle(new IntPtr(NativeMethods.GetObjectAt(repDoc, (ObjectType)repType, f2D, repIndex)));
                }
            }

            public T Current => CurrentT;

            [return: MarshalAs(UnmanagedType.U1)]
            public bool MoveNext()
            {
                // The index climbs from -1 and is capped at repCount, so after the end MoveNext
                // keeps returning false without moving further.
                if (repIndex < repCount)
                    repIndex++;
                repValid = repIndex < repCount;
                return repValid;
            }

            public unsafe void Reset()
            {
                // Count snapshot for this walk; the collection's Count may change later while this
                // walk keeps the old bound.
                repCount = NativeMethods.GetObjectCount(repDoc, (ObjectType)repType, f2D);
                repIndex = -1;
                repValid = false;
            }
        }
    }
}
