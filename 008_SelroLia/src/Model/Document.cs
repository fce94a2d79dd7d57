/*
 * Wraps native document walks as .NET enumerators over model objects and views. ObjectEnumerator
 * holds one native walk position, created from the document, and steps it object by object,
 * optionally keeping only 2D drawing objects. Because it is its own enumerable, every foreach over
 * one instance shares that position. Views gives out a fresh Enumerator for each foreach; it
 * starts from the document's first view position and keeps or skips each view by whether it is 3D.
 * ObjectContainer instead reads a per-type object count on Reset and fetches each object by index,
 * so its bound stays fixed until the next Reset.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace SelroLia.Model
{
    /// <summary>Этот класс устарел и будет удалён. Используйте соответствующие методы кадного класса 'Document' </summary>
    [Obsolete("This class is obsolete and will be removed. Please use corresponding 'Document' class methods")]
    public sealed partial class ObjectEnumerator : IEnumerable, IEnumerator, IDisposable
    {
        /// <summary>
        /// Object found by the last MoveNext; null before the first step, after Reset and once the
        /// walk has run out.
        /// </summary>
        private ModelObject repCurrent;

        /// <summary>
        /// Native document the walk runs over; it is taken once in the constructor and never
        /// refreshed.
        /// </summary>
        private unsafe CTfw32Doc* repDoc;

        /// <summary>
        /// Native walk state created by NewNextObjectRef and freed by ReleasePosition, which sets
        /// it back to null.
        /// </summary>
        private unsafe void* repPosition;

        internal unsafe ObjectEnumerator(Document document)
        {
            this.repDoc = document.GetDocument();
            // The walk is created with ObjectType.Undefined; the only filtering this class adds is
            // the 2D check in MoveNext.
            this.repPosition = Module1.NewNextObjectRef(this.repDoc, ObjectType.Undefined);
            this.repCurrent = null;
        }

        /// <summary>
        /// With false only the 2D drawing objects are walked.
        /// </summary>
        internal unsafe ObjectEnumerator(Document document, [MarshalAs(UnmanagedType.U1)] bool all)
            : this(document)
        {
            // Stored inverted: all true keeps every wrapped object, all false keeps only Object2D
            // instances.
            this.repOnly2D = !all;
        }

        /// <summary>
        /// Defaults to false, so the one-argument constructor keeps every object that has a
        /// wrapper.
        /// </summary>
        private bool repOnly2D;

        public IEnumerator GetEnumerator()
        {
            // Returns the same instance, so the walk position is shared: a second foreach goes on
            // from where the first stopped unless Reset is called in between.
            return this;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool MoveNext()
        {
            // Cleared first so that a walk that runs out returns false and leaves Current null.
            this.repCurrent = null;
            TFDocument.GetNextObjectRef* walk = (TFDocument.GetNextObjectRef*)this.repPosition;
            // Objects that get no wrapper from FromHandle, or that fail the 2D filter, are skipped
            // rather than ending the walk; the loop ends only when NextObjectRef returns null.
            for (CTFObject* pObject = Module1.NextObjectRef(walk); pObject != null; pObject = Module1.NextObjectRef(walk))
            {
                ModelObject obj = ModelObject.FromHandle(new IntPtr(pObject));
                if (obj != null && (!this.repOnly2D || obj is SelroLia.Model.Model2D.Object2D))
                {
                    this.repCurrent = obj;
                    break;
                }
            }
            return this.repCurrent != null;
        }

        public Object Current => repCurrent;

        public unsafe void Reset()
        {
            // Rewinds the existing native walk instead of creating a new one, so the position made
            // in the constructor is reused.
            Module1.ResetNextObjectRef((TFDocument.GetNextObjectRef*)this.repPosition);
            this.repCurrent = null;
        }

        private unsafe void ReleasePosition()
        {
            // The null check makes a second release do nothing; the position is disposed, its
            // memory is freed, and then the field is cleared.
            void* position = this.repPosition;
            if (position != null)
            {
                TFDocument.GetNextObjectRef* ptr = (TFDocument.GetNextObjectRef*)position;
                Module1.DisposeNextObjectRef(ptr);
                Module1.delete((void*)ptr, 72uL);
                this.repPosition = null;
            }
        }

        protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Native memory is released only on the explicit path; with disposing false nothing is
            // freed.
            if (disposing)
            {
                ReleasePosition();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
    public sealed partial class Views : IEnumerable<View>
    {
        private Document repDoc;

        /// <summary>
        /// Which kinds of view the enumerators return: the two-argument constructor sets exactly
        /// one flag, the one-argument constructor sets both.
        /// </summary>
        private bool rep2D;

        private bool rep3D;

        public Views(Document document, [MarshalAs(UnmanagedType.U1)] bool only2D)
        {
            repDoc = document;
            rep2D = only2D;
            rep3D = !only2D;
        }

        public Views(Document document)
        {
            repDoc = document;
            rep2D = true;
            rep3D = true;
        }

        public IEnumerator<View> GetEnumerator()
        {
            // Each call returns a new enumerator with its own position, so repeated or nested
            // loops over one Views do not disturb each other.
            return new Enumerator(repDoc, rep2D, rep3D);
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return new Enumerator(repDoc, rep2D, rep3D);
        }

        private partial class Enumerator : IEnumerator<View>
        {
            private View repCurrent;

            private Document repDoc;

            private unsafe __POSITION* repPosition;

            private bool rep2D;

            private bool rep3D;

            public View Current => repCurrent;

            Object IEnumerator.Current => repCurrent;

            public unsafe Enumerator(Document document, [MarshalAs(UnmanagedType.U1)] bool enum2D, [MarshalAs(UnmanagedType.U1)] bool enum3D)
            {
                repDoc = document;
                rep2D = enum2D;
                rep3D = enum3D;
                repPosition = NativeMethods.GetFirstViewPosition(document.GetDocument());
            }

            [return: MarshalAs(UnmanagedType.U1)]
            public unsafe bool MoveNext()
            {
                repCurrent = null;
                CTfw32Doc* doc = repDoc.GetDocument();
                // GetNextView moves repPosition forward through ref, and a null position marks the
                // end. With only2D true (rep3D false), a 3D view is stepped over and the loop
                // continues until a 2D view or the end.
                while (repPosition != null)
                {
                    CTFView* view = NativeMethods.GetNextView(doc, ref repPosition);
                    if (NativeMethods.IsView3D(view) ? rep3D : rep2D)
                    {
                        // The native view is mapped to its .NET View through the global
                        // Container.Manager.
                        repCurrent = Container.Manager.GetView(view);
                        break;
                    }
                }
                return repCurrent != null;
            }

            public unsafe void Reset()
            {
                // Rewinds by taking a new first position from the document; nothing is freed here.
                repPosition = NativeMethods.GetFirstViewPosition(repDoc.GetDocument());
                repCurrent = null;
            }

            private void Cleanup()
            {
                ((IDisposable)this).Dispose();
            }

            [HandleProcessCorruptedStateExceptions]
            protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
            {
                if (!disposing)
                {
                    Cleanup();
                }
            }

            public void Dispose()
            {
                Dispose(true);
                GC.SuppressFinalize(this);
                GC.KeepAlive(this);
            }
        }
    }
    public sealed partial class ObjectContainer : IEnumerable, IEnumerator
    {
        private unsafe CTfw32Doc* repDoc;
        private int repType;
        /// <summary>
        /// Cursor state: repIndex runs from -1 up to repCount, and repValid says whether repIndex
        /// names an object.
        /// </summary>
        private int repIndex;
        private int repCount;
        private bool f2D;
        private bool repValid;
        private bool Body;
        private uint[] _pages;
        /// <summary><para>Конструктор контейнера объектов модели, принадлежащих документу</para></summary>
        /// <param name="Doc">Документ возвращаемых объектов</param>
        /// <param name="Type">Тип возвращаемых объектов</param>
        /// <param name="from2d"><see langword="false"/> - возвращаются объекты из 3D моделей, <see langword="true"/> - возвращаются объекты из 2D чертежей</param>
        internal unsafe ObjectContainer(Document Doc, ObjectType Type, [MarshalAs(UnmanagedType.U1)] bool from2d)
        {
            IntPtr handle = Doc.Handle;
            // The document's Handle is reinterpreted as the native document pointer.
            this.repDoc = (CTfw32Doc*)(void*)handle;
            this.repType = (int)Type;
            this.repIndex = -1;
            this.repCount = 0;
            this.f2D = from2d;
            this.repValid = false;
            // Reset reads the first object count, so a new container is ready for MoveNext even
            // without a GetEnumerator call.
            Reset();
        }
        public IEnumerator GetEnumerator()
        {
            // Rereads the count and rewinds, then returns this instance. Each foreach therefore
            // restarts from the first object, but two loops over one container share the cursor.
            Reset();
            return this;
        }

        public unsafe Object Current
        {
            get
            {
                // Before the first MoveNext and after the end, Current is null instead of
                // throwing.
                if (!this.repValid)
                    return null;
                // The object is fetched from native code on every read and not cached; its wrapper
                // comes from FromHandle.
                return ModelObject.FromHandle(new IntPtr(NativeMethods.GetObjectAt(this.repDoc, (ObjectType)this.repType, this.f2D, this.repIndex)));
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool MoveNext()
        {
            // The index stops at repCount. With a count of 3, calls move it from -1 to 0, 1 and 2
            // (true), then to 3 (false), and later calls stay at 3 and keep returning false.
            if (this.repIndex < this.repCount)
                this.repIndex++;
            this.repValid = this.repIndex < this.repCount;
            return this.repValid;
        }

        public unsafe void Reset()
        {
            // The count is a snapshot: objects of this type added or removed afterwards are not
            // reflected until the next Reset.
            this.repCount = NativeMethods.GetObjectCount(this.repDoc, (ObjectType)this.repType, this.f2D);
            this.repIndex = -1;
            this.repValid = false;
        }
    }
}
