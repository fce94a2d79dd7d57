/*
 * Wraps native file link records of documents. FileLink holds a raw link pointer plus a flag that
 * says whether disposing it deletes the native link; each query first passes through a check that
 * throws ObjectDisposedException once the wrapper has been detached. FileLinks walks a document's
 * link table with a native table enumerator that is created lazily, and it wraps each link as a
 * non-owning FileLink, so disposing those wrappers leaves the links in place. The two parameter
 * classes only carry the documents and file paths that describe a link.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace SelroLia.Model
{
    /// <summary>Описывает дополнительные данные при создании внедренных объектов, внешнего связанного документа отличного от 2D-модели, или погашенного внешнего связанного документа</summary>
    public class TempFileLinkParameters
    {
        /// <summary>Документ, к которому будет относиться объект</summary>
        public Document Document { get; set; }

        /// <summary>Путь к файлу с шаблонной информацией для объекта</summary>
        public string Template { get; set; }

        /// <summary>Путь к временному файлу, в котором хранятся данные объекта</summary>
        public string TempName { get; set; }
    }

    /// <summary>Описывает данные необходимые для связывания документов типа 'Чертеж' или 'Схема'.</summary>
    public class BackFileLinkParameters
    {
        /// <summary>Документ, в котором будет создана связь</summary>
        public Document OwnerDocument { get; set; }

        /// <summary>Документ, который будет загружен в виде связи</summary>
        public Document LinkingDocument { get; set; }
    }

    public sealed partial class FileLink : IDisposable
    {
        /// <summary>
        /// Native link pointer; null means detached, and Handle, Ref and every property built on
        /// Ref then throw ObjectDisposedException.
        /// </summary>
        private unsafe FileLinkRef* rep;

        /// <summary>
        /// When true, this wrapper owns the native link and smn deletes it on Dispose; links
        /// produced by the FileLinks enumeration pass false.
        /// </summary>
        private bool repAutoDelete;

        internal unsafe FileLink(IntPtr handle, [MarshalAs(UnmanagedType.U1)] bool fAutoDelete)
        {
            rep = (FileLinkRef*)(void*)handle;
            repAutoDelete = fAutoDelete;
        }

        internal unsafe IntPtr Handle
        {
            get
            {
                FileLinkRef* ptr = rep;
                if (ptr == null)
                {
                    throw new ObjectDisposedException("SelroLia.Model.FileLink");
                }
                IntPtr result = (IntPtr)(void*)ptr;
                GC.KeepAlive(this);
                return result;
            }
        }

        /// <summary>
        /// Returns the typed pointer for native calls, with the same null check as Handle.
        /// </summary>
        internal unsafe FileLinkRef* Ref
        {
            get
            {
                FileLinkRef* ptr = rep;
                if (ptr == null)
                {
                    throw new ObjectDisposedException("SelroLia.Model.FileLink");
                }
                return ptr;
            }
        }

        internal unsafe void Detach()
        {
            // Clearing both fields makes later Dispose calls do nothing and keeps the wrapper from
            // deleting a link it no longer holds.
            rep = null;
            repAutoDelete = false;
        }

        /// <summary>
        /// Does nothing on a detached wrapper or on a link with no replicant leaf; otherwise it
        /// increments the leaf's timestamp.
        /// </summary>
        internal unsafe void MakeActual()
        {
            FileLinkRef* ptr = rep;
            if (ptr != null)
            {
                FileReplicantLeaf* leaf = Module1.FileLinkGetReplicantLeaf(ptr);
                if (leaf != null)
                {
                    Module1.ReplicantLeafIncrementTimestamp(leaf);
                }
            }
            GC.KeepAlive(this);
        }

        public unsafe bool IsEmbedded
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool result = Module1.FileLinkIsEmbedded(Ref);
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe bool IsOriginalFormat
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool result = Module1.FileLinkIsFormatOfOriginal(Ref);
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe IntPtr InternalID
        {
            get
            {
                IntPtr result = (IntPtr)((int)Module1.FileLinkGetRef(Ref));
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe bool IsEmpty
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool result = Module1.FileLinkIsEmpty(Ref);
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe Document Document
        {
            get 
            {
                Container Manager = Container.Manager;
                // The native document the link refers to is mapped to its wrapper through the
                // global Container.Manager.
                CTfw32Doc* ptr = Module1.FileLinkGetDoc(Ref);
                Document result = Manager.GetDocument(ptr);
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe void MakeEmbedded()
        {
            Module1.FileLinkEmbed(Ref, false);
            GC.KeepAlive(this);
        }

        protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                // smn runs only on explicit disposal; with disposing false the native link is left
                // untouched.
                smn();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Releases the native link when this wrapper owns it, and detaches the wrapper.
        /// </summary>
        private unsafe void smn()
        {
            // Detach always runs, so even a non-owning wrapper becomes unusable after Dispose; the
            // native link is deleted only when this wrapper owns it.
            FileLinkRef* ptr = rep;
            if (ptr != null && repAutoDelete)
            {
                NativeMethods.DeleteFileLink(ptr);
            }
            Detach();
        }
    }

    public sealed partial class FileLinks : IEnumerable<FileLink>
    {
        private Document repDoc;

        internal FileLinks(Document document)
        {
            repDoc = document;
        }

        public IEnumerator<FileLink> GetEnumerator()
        {
            // Each foreach gets its own Enumerator, and with it its own native table enumerator.
            return new Enumerator(repDoc);
        }

        protected IEnumerator GetEnumeratorBase()
        {
            return new Enumerator(repDoc);
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumeratorBase();
        }

        private partial class Enumerator : IEnumerator<FileLink>
        {
            private Document repDoc;
            private FileLink repLink;
            /// <summary>
            /// Native table enumerator; null until the first MoveNext creates it, and null again
            /// after Reset or disposal, so the next MoveNext starts a fresh walk from the first
            /// link.
            /// </summary>
            private unsafe void* rep;

            public unsafe Enumerator(Document document)
            {
                repDoc = document;
                repLink = null;
                rep = null;
            }

            FileLink IEnumerator<FileLink>.Current => repLink;

            public Object Current => repLink;

            [return: MarshalAs(UnmanagedType.U1)]
            public unsafe bool MoveNext()
            {
                if (rep == null)
                {
                    rep = Module1.NewFileLinkTableEnumerator(repDoc.GetDocument());
                }
                FileLinkRef* link = Module1.FileLinkTableEnumeratorNext((FileLinkTable.Enumerator*)rep);
                // Each step wraps the link in a new FileLink with fAutoDelete false, so the
                // caller's copy never deletes the table's link. The end of the table gives null,
                // and MoveNext returns false.
                repLink = link != null ? new FileLink(new IntPtr(link), false) : null;
                GC.KeepAlive(this);
                return repLink != null;
            }

            public virtual unsafe void Reset()
            {
                // Disposing the current wrapper detaches it, so a FileLink the caller kept from
                // this walk throws ObjectDisposedException when used afterwards.
                FileLink link = repLink;
                if (link != null)
                {
                    ((IDisposable)link).Dispose();
                    repLink = null;
                }
                void* _rep = rep;
                if (_rep != null)
                {
                    Module1.delete(_rep, 0uL);
                    rep = null;
                }
            }

            private unsafe void ReleaseEnumerator()
            {
                // Detaches the current wrapper the same way Reset does, then disposes the native
                // enumerator before freeing its memory.
                FileLink link = repLink;
                if (link != null)
                {
                    ((IDisposable)link).Dispose();
                    repLink = null;
                }
                void* _rep = rep;
                if (_rep != null)
                {
                    FileLinkTable.Enumerator* handle = (FileLinkTable.Enumerator*)_rep;
                    Module1.DisposeFileLinkTableEnumerator(handle);
                    Module1.delete((void*)handle, 24uL);
                    rep = null;
                }
            }

            private void Cleanup()
            {
                ((IDisposable)this).Dispose();
            }

            [HandleProcessCorruptedStateExceptions]
            protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
            {
                if (disposing)
                {
                    // Explicit disposal releases both the current link wrapper and the native
                    // enumerator.
                    ReleaseEnumerator();
                }
                else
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
}
