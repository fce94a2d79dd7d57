/*
 * Wraps a native InstanceSnapshot pointer that is either attached to a ModelObject owner or
 * standalone, and gives managed access to copying, merging, comparing and parsing snapshot data.
 * The small context classes carry the document, proxy object or source element that regenerate,
 * is-really-changed and expression callbacks work against. Every native access goes through
 * GetInfo, which rejects use after the owner or the snapshot itself has been disposed. The
 * snapshot memory is freed only when _autoDelete is set, so wrappers built by the internal
 * constructor never free what they point to.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using SelroLia.Model;
using tftypes;

namespace SelroLia.Model.Structure
{
    /// <summary>
    /// Regenerate context for attributes with type Model.ElementInfoRegenerateContext
    /// </summary>
    public sealed class ElementInfoRegenerateContext
    {
        /// <summary>
        /// These two are set through properties after construction and are null until a caller
        /// assigns them.
        /// </summary>
        private ElementInfo _sourceElementInfo;
        private Element _sourceElement;
        private Document _document;
        private ProxyObject _proxyObj;

        /// <summary>
        /// Each constructor fills only one of document or proxy object, and the other stays null.
        /// </summary>
        public ElementInfoRegenerateContext(Document document)
        {
            _document = document;
        }

        public ElementInfoRegenerateContext(ProxyObject proxyObj)
        {
            _proxyObj = proxyObj;
        }

        public Document Document { get { return _document; } }
        public ProxyObject ProxyObject { get { return _proxyObj; } }
        public ElementInfo SourceElementInfo
        {
            get { return _sourceElementInfo; }
            set { _sourceElementInfo = value; }
        }
        public Element SourceElement
        {
            get { return _sourceElement; }
            set { _sourceElement = value; }
        }
    }

    /// <summary>
    /// IsReallyChanged context for attributes with type Model.ElementInfoIsReallyChangedContext
    /// </summary>
    public sealed class ElementInfoIsReallyChangedContext
    {
        private Document _document;

        public ElementInfoIsReallyChangedContext(Document document)
        {
            _document = document;
        }

        public Document Document { get { return _document; } }
    }

    /// <summary>
    /// GetExpressionResult context for attributes with type Model.ElementInfoGetExpressionResultContext
    /// </summary>
    public sealed class ElementInfoGetExpressionResultContext
    {
        private Document _document;
        private SourceFile _sourceFile;

        public ElementInfoGetExpressionResultContext(SourceFile sourceFile)
        {
            _sourceFile = sourceFile;
        }

        public ElementInfoGetExpressionResultContext(Document document)
        {
            _document = document;
        }

        internal Document Document { get { return _document; } }
    }

    /// <summary>
    /// Системный тип для работы со снимком состояния элемента
    /// </summary>
    public partial class ElementInfo : IDisposable
    {
        /// <summary>
        /// When set, _owner decides both the document and whether the snapshot may still be used;
        /// _associatedDocument is read only when there is no owner.
        /// </summary>
        private ModelObject _owner;
        private Document _associatedDocument;
        /// <summary>
        /// Raw pointer to the native snapshot; _autoDelete decides whether this object frees it.
        /// </summary>
        private IntPtr _instInfo;
        private bool _autoDelete;

        private void Destroy()
        {
            ReleaseInstance();
        }

        private void ReleaseInstance()
        {
            unsafe
            {
                // With _autoDelete false nothing is freed. Zeroing _instInfo afterwards makes a
                // second call do nothing and lets GetInfo detect the released state.
                if (_autoDelete)
                {
                    InstanceSnapshot* ptr = (InstanceSnapshot*)(void*)_instInfo;
                    if (ptr != null)
                    {
                        // DestroySnapshot runs before the memory block itself is released.
                        Module1.DestroySnapshot(ptr);
                        Module1.delete((void*)ptr, 120UL);
                        _instInfo = IntPtr.Zero;
                    }
                }
            }
        }

        /// <summary>
        /// Wraps a snapshot owned elsewhere: _autoDelete is false, so Dispose leaves the native
        /// object alone. A null pointer is rejected at once.
        /// </summary>
        internal unsafe ElementInfo(InstanceSnapshot* info, ModelObject owner)
        {
            _owner = owner;
            _instInfo = (IntPtr)info;
            _autoDelete = false;

            if (_instInfo == IntPtr.Zero)
                throw new NullReferenceException("Can't create ElementInfo by nullptr native object");
        }

        /// <summary>
        /// Checks run in order: same reference, then a null other, then the same native pointer,
        /// then a native content comparison. If exactly one side has a null pointer, the result is
        /// false.
        /// </summary>
        public bool Equals(ElementInfo other)
        {
            unsafe
            {
                if (object.ReferenceEquals(this, other))
                    return true;

                if (other == null)
                    return false;

                InstanceSnapshot* first = GetInfo(false);
                InstanceSnapshot* second = other.GetInfo(false);
                if (first == second)
                    return true;

                if (first != null && second != null)
                    return Module1.SnapshotsEqual(first, second);

                return false;
            }
        }

        /// <summary>
        /// With an owner, the owner's document wins, and a disposed owner yields null even if
        /// _associatedDocument was set. A disposed document also yields null.
        /// </summary>
        public Document AssociatedDocument
        {
            get
            {
                Document doc = null;

                if (_owner != null)
                {
                    if (!_owner.IsDisposed)
                        doc = _owner.Document;
                }
                else
                    doc = _associatedDocument;

                if (doc != null && !doc.IsDisposed)
                    return doc;

                return null;
            }
            set
            {
                // Clearing is refused while an owner exists. A non-null value is stored but is
                // ignored by the getter as long as _owner is set.
                if (value == null && _owner != null)
                    throw new InvalidOperationException("Can't set AssociatedDocument for ElementInfo with ModelObject owner set");

                _associatedDocument = value;
            }
        }

        public ElementInfoValue this[Guid parameterId]
        {
            get
            {
                return GetValue(parameterId);
            }
        }

        /// <summary>
        /// AssociatedDocument may be null here; it is passed into the context as it is.
        /// </summary>
        public string GetExpressionResult(string expression)
        {
            return GetExpressionResult(new ElementInfoGetExpressionResultContext(AssociatedDocument), expression);
        }

        public void CopyDataFromType(ElementType elementType)
        {
            CopyDataFromType(elementType, false);
        }

        public void CopyDataFromType(SourceFile sourceFile, Guid typeId)
        {
            CopyDataFromType(sourceFile, typeId, false);
        }

        /// <summary>
        /// Nothing is copied if the source has no snapshot. The target is fetched with forSet true,
        /// so the owner's set handle is the one that gets checked.
        /// </summary>
        public unsafe void CopyDataFromElementInfo(ElementInfo elementInfo)
        {
            InstanceSnapshot* source = elementInfo.GetInfo(false);
            if (source != null)
                Module1.CopySnapshot(GetInfo(true), source);
        }

        /// <summary>
        /// Unlike CopyDataFromElementInfo, the source pointer is passed on even when it is null,
        /// and isSourceMain goes straight to the native merge.
        /// </summary>
        public unsafe bool MergeDataFrom(ElementInfo sourceElementInfo, bool isSourceMain)
        {
            bool merged;
            {
                InstanceSnapshot* info = sourceElementInfo.GetInfo(false);
                merged = Module1.MergeSnapshots(GetInfo(true), info, isSourceMain);
            }
            return merged;
        }

        /// <summary>
        /// Tries to parse xmlString to ElementInfo
        /// </summary>
        /// <param name="xmlString">Data to parse</param>
        /// <param name="info">Resulting ElementInfo</param>
        /// <returns>True if parse succeded</returns>
        public static bool TryParseXmlString(string xmlString, out ElementInfo info)
        {
            // On a failed parse the out value is null, so callers can test either it or the return
            // value.
            info = new ElementInfo();
            bool result = info.TryParseXmlString(xmlString);
            if (!result)
                info = null;

            return result;
        }

        /// <summary>
        /// forSet chooses which owner handle is tested. An owner with a nonzero handle that is
        /// disposed throws, while an owner whose handle is zero passes. An auto-deleting instance
        /// whose pointer has already been released also throws. Otherwise the stored pointer, which
        /// may be null, is returned.
        /// </summary>
        internal unsafe InstanceSnapshot* GetInfo(bool forSet)
        {
            if (_owner != null)
            {
                bool flag = (!forSet) ? (_owner.HandleForGet != IntPtr.Zero) : (_owner.HandleForSet != IntPtr.Zero);
                if (flag && _owner.IsDisposed)
                {
                    throw new ObjectDisposedException("Owner is disposed");
                }
            }
            if (_autoDelete && _instInfo == IntPtr.Zero)
            {
                throw new ObjectDisposedException("Owner is disposed");
            }
            return (InstanceSnapshot*)(void*)_instInfo;
        }

        /// <summary>
        /// Returns null when there is no live associated document.
        /// </summary>
        internal unsafe CTfw32Doc* GetDoc()
        {
            Document associatedDocument = AssociatedDocument;
            if (associatedDocument != null)
            {
                return associatedDocument.GetDocument();

            }
            return null;
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Both Dispose paths just call ReleaseInstance, so disposing a non-owning ElementInfo
            // frees nothing.
            ReleaseInstance();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
