/*
 * Wraps native CTFObject pointers in managed model classes so callers can read and change objects
 * of a document. ModelObject keeps the raw pointer in repHandle. Reads go through HandleForGet,
 * which throws once the wrapper is detached. Writes go through HandleForSet, which first tells the
 * native side the object is changing. Create picks the wrapper class from the native type, while
 * FromHandle returns the wrapper the Container.Manager holds for a pointer. Members that call
 * native code end with GC.KeepAlive, so the wrapper stays reachable until the call has returned.
 * ParentObject and ParentObjects copy an object's parents into a managed list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Web;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Converters;
using System.Windows.Threading;
using System.Xml.Serialization;
using SelroLia;
using SelroLia.Model;
using SelroLia.Model.Model2D;
using SelroLia.Model.Model3D;
using SelroLia.Model.PropertyManagement;
using SelroLia.Model.Structure;

namespace SelroLia.Model
{
    /// <summary>
    /// One parent of a model object, paired with the type code the native side reports for that
    /// link; both values are fixed once constructed.
    /// </summary>
    public sealed class ParentObject
    {
        ModelObject m_Object;

        /// <summary>
        /// Type code as returned through the out parameter of NativeMethods.GetParent, stored
        /// without translation.
        /// </summary>
        int m_Type;

        internal ParentObject(ModelObject @object, int type)
        {
            this.m_Object = @object;
            this.m_Type = type;
        }

        public ModelObject Object
        {
            get
            {
                return this.m_Object;
            }
        }

        public int Type
        {
            get
            {
                return this.m_Type;
            }
        }
    }

    /// <summary>
    /// Snapshot of an object's parents taken once, in the constructor; later native changes are not
    /// reflected, so read Parents again to see them.
    /// </summary>
    public sealed class ParentObjects : System.Collections.Generic.IEnumerable<ParentObject>
    {
        System.Collections.Generic.List<ParentObject> _array;

        /// <summary>
        /// Takes the parents of the object from the native side, each with its reference type.
        /// </summary>
        internal ParentObjects(ModelObject @object)
        {
            this._array = new System.Collections.Generic.List<ParentObject>();
            unsafe
            {
                // The handle comes from HandleForGet, so a detached object throws
                // ObjectDisposedException before any native call is made.
                CTFObject* pObject = (CTFObject*)(void*)@object.HandleForGet;
                // The count is read once and parents are requested by index 0 to count-1 in native
                // order; a count of 3 asks for indices 0, 1 and 2, and a count of 0 leaves the
                // list empty.
                int count = NativeMethods.GetParentCount(pObject);
                for (int i = 0; i < count; i++)
                {
                    int type;
                    CTFObject* pParent = NativeMethods.GetParent(pObject, i, out type);
                    // The parent pointer is mapped through FromHandle, so a null parent pointer is
                    // stored as an entry whose Object is null rather than being skipped.
                    this._array.Add(new ParentObject(ModelObject.FromHandle(new IntPtr(pParent)), type));
                }
            }
            // Keeps the source wrapper reachable until every native call on its pointer inside the
            // loop has finished.
            GC.KeepAlive(@object);
        }

        public System.Collections.Generic.IEnumerator<ParentObject> GetEnumerator()
        {
            // The list is filled only in the constructor and never changed afterwards, so the
            // enumerator cannot be invalidated by later edits.
            var enumerator = (System.Collections.Generic.IEnumerator<ParentObject>)this._array.GetEnumerator();
            GC.KeepAlive(this);
            return enumerator;
        }

        /// <summary>
        /// Non-generic enumerator over the same list, used by the explicit IEnumerable
        /// implementation below.
        /// </summary>
        protected System.Collections.IEnumerator GetEnumeratorBase()
        {
            var enumerator = (System.Collections.IEnumerator)this._array.GetEnumerator();
            GC.KeepAlive(this);
            return enumerator;
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this.GetEnumeratorBase();
        }
    }

    public abstract partial class ModelObject : System.ICloneable, System.IComparable
    {
        /// <summary>
        /// Raw native pointer. IntPtr.Zero marks a detached wrapper: Detach sets it, HandleForGet
        /// rejects it, and IsDisposed and IsDetached test for it. CreateStyle reads this field
        /// directly.
        /// </summary>
        internal IntPtr repHandle;

        /// <summary>
        /// Wraps an existing native object. With fAddToContainer the wrapper registers itself in the
        /// manager's object map, so FromHandle gives back this instance for the handle.
        /// </summary>
        internal ModelObject(IntPtr Handle, [MarshalAs(UnmanagedType.U1)] bool fAddToContainer)
        {
            // The handle is stored without any check; a zero handle yields a wrapper that is
            // already detached.
            this.repHandle = Handle;
            if (fAddToContainer)
                Container.Manager.AddObject(this);
        }

        /// <summary>
        /// Creates a new native object of this wrapper's group type in the document and registers
        /// the wrapper for it.
        /// </summary>
        internal ModelObject(Document document)
        {
            unsafe
            {
                // GroupType is virtual and is called here from the base constructor, so the
                // override runs before the derived constructor body and must not depend on fields
                // the derived class sets. The base value is ObjectType.Undefined.
                CTFObject* pObject = NativeMethods.NewObject(document.GetDocument(), this.GroupType);
                this.repHandle = new IntPtr(pObject);
                // Registered right after creation, so lookups of this pointer through the manager
                // can find this wrapper.
                Container.Manager.AddObject(this);
            }
            // Keeps the document wrapper reachable until NewObject has used its native document
            // pointer.
            GC.KeepAlive(document);
        }

        /// <summary>
        /// The handle for reading. A detached wrapper throws ObjectDisposedException.
        /// </summary>
        internal IntPtr HandleForGet
        {
            get
            {
                // The field is copied to a local once, so the zero check and the returned value
                // always refer to the same pointer.
                IntPtr handle = this.repHandle;
                if (handle == IntPtr.Zero)
                    throw new ObjectDisposedException(this.GetType().FullName);
                return handle;
            }
        }

        /// <summary>
        /// The handle for writing: the same pointer, after the native side has been told the object
        /// is about to change.
        /// </summary>
        internal IntPtr HandleForSet
        {
            get
            {
                IntPtr handle = this.HandleForGet;
                unsafe
                {
                    // Every access to HandleForSet raises this notification before the caller's
                    // native write. Setters therefore fetch the target with HandleForSet and fetch
                    // argument objects only with HandleForGet.
                    NativeMethods.ObjectChanging((CTFObject*)handle);
                }
                return handle;
            }
        }

        /// <summary>
        /// Chooses the wrapper class by the native object's type; a null handle or an unknown type
        /// gives null.
        /// </summary>
        internal static ModelObject Create(IntPtr Handle)
        {
            unsafe
            {
                CTFObject* pObject = (CTFObject*)Handle;
                // A null handle returns null before the native type is queried.
                if (pObject == null)
                    return null;

                // Some types are built with a constructor and others through the class's static
                // Create. Several 3D constructors get false as a second argument. Any type not
                // listed falls through to the null at the end.
                switch (NativeMethods.GetObjectType(pObject))
                {
                    case ObjectType.Variable: return new Variable(Handle);
                    case ObjectType.Page: return new Page(Handle);
                    case ObjectType.Layer: return new Layer(Handle);
                    case ObjectType.Node: return Node.Create(Handle);
                    case ObjectType.Construction: return Construction.Create(Handle);
                    case ObjectType.Outline: return Outline.Create(Handle);
                    case ObjectType.DrawingView: return new DrawingView(Handle);
                    case ObjectType.Text: return Text.Create(Handle);
                    case ObjectType.Dimension: return Dimension.Create(Handle);
                    case ObjectType.Database: return Database.Create(Handle);
                    case ObjectType.LeaderNote: return LeaderNote.Create(Handle);
                    case ObjectType.RoughnessSymbol: return RoughnessSymbol.Create(Handle);
                    case ObjectType.Formlimits: return Formlimits.Create(Handle);
                    case ObjectType.FormlimitsSymbol: return Formlimits.Create(Handle);
                    case ObjectType.Picture: return new Picture(Handle);
                    case ObjectType.Area: return new SelroLia.Model.Model2D.Area(Handle);
                    case ObjectType.FixingVector: return new SelroLia.Model.Model2D.FixingVector(Handle);
                    case ObjectType.Copy: return SelroLia.Model.Model2D.CopyOperation.Create(Handle);
                    case ObjectType.SketchConstraint: return new SelroLia.Model.Model2D.Constraint(Handle);
                    case ObjectType.GraphLaw: return new SelroLia.Model.Model2D.GraphLaw(Handle);
                    case ObjectType.Harness2D: return new SelroLia.Model.Model2D.Harness2D(Handle);
                    case ObjectType.External: return new SelroLia.Model.Model2D.ExternalObject(Handle);
                    case ObjectType.Control: return SelroLia.Model.Model2D.Control.Create(Handle);
                    case ObjectType.ViewSymbol: return ViewSymbol.Create(Handle);
                    case ObjectType.Fragment: return new Fragment(Handle);
                    case ObjectType.Weld: return new Weld(Handle);
                    case ObjectType.WeldType: return new WeldType(Handle);
                    case ObjectType.ModelRepresentation: return new ModelRepresentation(Handle);
                    case ObjectType.ModelObjectGroup: return new ModelObjectGroup(Handle);
                    case ObjectType.ProductStruct: return new ProductStructure(Handle);
                    case ObjectType.RowElement: return new RowElement(Handle);
                    case ObjectType.StructureElement: return new Element(Handle);
                    case ObjectType.StructureElementType: return new ElementType(Handle);
                    case ObjectType.StructureElementLink: return new ElementLink(Handle);
                    case ObjectType.StructureElementLinkDescriptor: return new LinkDescriptor(Handle);
                    case ObjectType.CircuitLink: return new Circuits.Link(Handle);
                    case ObjectType.CircuitLinksGroup: return new Circuits.LinksGroup(Handle);
                    case ObjectType.CircuitBus: return new Circuits.Bus(Handle);
                    case ObjectType.CircuitMultiLink: return new Circuits.MultiLink(Handle);
                    case ObjectType.CircuitMultiLinksGroup: return new Circuits.MultiLinksGroup(Handle);
                    case ObjectType.CircuitLinkSymbol: return new Circuits.LinkSymbol(Handle);
                    case ObjectType.Node3D: return SelroLia.Model.Model3D.Node3D.Create(Handle);
                    case ObjectType.Path3D: return new SelroLia.Model.Model3D.Path3D(Handle);
                    case ObjectType.Profile: return SelroLia.Model.Model3D.Profile.Create(Handle);
                    case ObjectType.Workplane: return new SelroLia.Model.Model3D.Workplane(Handle);
                    case ObjectType.WorkSurface: return new SelroLia.Model.Model3D.WorkSurface(Handle);
                    case ObjectType.SpatialWorkSurface: return SelroLia.Model.Model3D.SpatialWorkSurface.Create(Handle);
                    case ObjectType.LCS: return SelroLia.Model.Model3D.LCS.Create(Handle);
                    case ObjectType.Operation: return new SelroLia.Model.Model3D.Operation(Handle, false);
                    case ObjectType.Projection: return SelroLia.Model.Model3D.Projection.Create(Handle);
                    case ObjectType.Section: return new SelroLia.Model.Model3D.Section3D(Handle);
                    case ObjectType.Fragment3D: return new SelroLia.Model.Model3D.Fragment3D(Handle, false);
                    case ObjectType.Picture3D: return new SelroLia.Model.Model3D.Picture3D(Handle, false);
                    case ObjectType.Pipe: return new SelroLia.Model.Model3D.Pipe(Handle);
                    case ObjectType.CutOperation: return new SelroLia.Model.Model3D.CutOperation(Handle);
                    case ObjectType.Simplification: return new SelroLia.Model.Model3D.Simplification(Handle);
                    case ObjectType.Separation: return new SelroLia.Model.Model3D.Separation(Handle, false);
                    case ObjectType.SymmetryOperation: return new SelroLia.Model.Model3D.SymmetryOperation(Handle, false);
                    case ObjectType.SymmetryOperation2: return new SelroLia.Model.Model3D.SymmetryOperation2(Handle, false);
                    case ObjectType.CopyOperation: return new SelroLia.Model.Model3D.CopyOperation(Handle, false);
                    case ObjectType.CopyOperation2: return new SelroLia.Model.Model3D.CopyOperation2(Handle, false);
                    case ObjectType.Ex3DOperation: return new SelroLia.Model.Model3D.ExternalOperation(Handle);
                    case ObjectType.SheetMetalPart: return new SelroLia.Model.Model3D.SheetMetalPart(Handle, false);
                    case ObjectType.SheetMetalFeature: return new SelroLia.Model.Model3D.SheetMetalFeature(Handle, false);
                    case ObjectType.Bend: return new SelroLia.Model.Model3D.Bend(Handle, false);
                    case ObjectType.Unbend: return new SelroLia.Model.Model3D.Unbend(Handle, false);
                    case ObjectType.Rebend: return new SelroLia.Model.Model3D.Rebend(Handle, false);
                    // Face, Edge, Loop and Vertex all share the TopolReference wrapper class.
                    case ObjectType.Face:
                    case ObjectType.Edge:
                    case ObjectType.Loop:
                    case ObjectType.Vertex: return new SelroLia.Model.Model3D.Geometry.TopolReference(Handle);
                }
                // Reached for any native type that has no case above; callers must be ready to
                // receive null.
                return null;
            }
        }

        /// <summary>
        /// The native object's identifier inside its document.
        /// </summary>
        public ObjectId ObjectId
        {
            get
            {
                unsafe
                {
                    // Wraps the native identifier in ObjectId, which CompareTo uses to order
                    // objects.
                    ObjectId result = new ObjectId(NativeMethods.GetObjectId((CTFObject*)this.HandleForGet));
                    GC.KeepAlive(this);
                    return result;
                }
            }
        }

        public virtual string Name
        {
            get
            {
                unsafe
                {
                    string result = NativeMethods.GetObjectName((CTFObject*)this.HandleForGet);
                    GC.KeepAlive(this);
                    return result;
                }
            }
            set
            {
                unsafe
                {
                    // Uses HandleForSet, so the change notification is sent before the name is
                    // written.
                    NativeMethods.SetObjectName((CTFObject*)this.HandleForSet, value);
                    GC.KeepAlive(this);
                }
            }
        }

        /// <summary>
        /// The page the object lies on, or null for an object that lies on none.
        /// </summary>
        public virtual Page Page
        {
            get
            {
                unsafe
                {
                    // The result of FromHandle is cast to Page. A null page pointer gives null,
                    // and a registered object that is not a Page throws InvalidCastException.
                    Page result = (Page)FromHandle(new IntPtr(NativeMethods.GetObjectPage((CTFObject*)this.HandleForGet)));
                    GC.KeepAlive(this);
                    return result;
                }
            }
            set
            {
                unsafe
                {
                    // A null value passes a null page pointer. A detached page throws here, before
                    // this object is notified, because this line runs before HandleForSet.
                    CTFObject* pPage = value != null ? (CTFObject*)value.HandleForGet : null;
                    NativeMethods.SetObjectPage((CTFObject*)this.HandleForSet, pPage);
                    GC.KeepAlive(this);
                }
            }
        }

        public virtual bool Visible
        {
            // The bool is marshalled as a single byte.
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                unsafe
                {
                    // Visible is the inverse of the native "Hidden" flag: Hidden true gives
                    // Visible false.
                    bool result = NativeMethods.GetObjectFlag((CTFObject*)this.HandleForGet, "Hidden") == false;
                    GC.KeepAlive(this);
                    return result;
                }
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                unsafe
                {
                    // Stores the inverse of value, so setting Visible to false sets Hidden to
                    // true.
                    NativeMethods.SetObjectFlag((CTFObject*)this.HandleForSet, "Hidden", !value);
                    GC.KeepAlive(this);
                }
            }
        }

        /// <summary>
        /// The object's position among the document's objects.
        /// </summary>
        public int Index
        {
            get
            {
                unsafe
                {
                    int result = NativeMethods.GetObjectIndex((CTFObject*)this.HandleForGet);
                    GC.KeepAlive(this);
                    return result;
                }
            }
        }

        public virtual int Color
        {
            get
            {
                unsafe
                {
                    int result = NativeMethods.GetObjectColor((CTFObject*)this.HandleForGet);
                    GC.KeepAlive(this);
                    return result;
                }
            }
            set
            {
                unsafe
                {
                    // The integer colour is passed to the native side unchanged.
                    NativeMethods.SetObjectColor((CTFObject*)this.HandleForSet, value);
                    GC.KeepAlive(this);
                }
            }
        }

        /// <summary>
        /// A new native object copying this one in the same document, wrapped by its own class.
        /// </summary>
        public virtual object Clone()
        {
            unsafe
            {
                // The native clone is wrapped through FromHandle and returned as object, so
                // callers must cast it; a null clone pointer gives null.
                ModelObject result = FromHandle(new IntPtr(NativeMethods.CloneObject((CTFObject*)this.HandleForGet)));
                GC.KeepAlive(this);
                return result;
            }
        }

        /// <summary>
        /// Returns null for a null pointer. Otherwise it returns whatever the manager maps the
        /// pointer to, cast to ModelObject.
        /// </summary>
        internal static ModelObject FromHandle(IntPtr handle)
        {
            unsafe
            {
                CTFObject* pObj = (CTFObject*)handle.ToPointer();
                if (null != pObj)
                {
                    return (ModelObject)Container.Manager.GetObject(pObj);
                }
                return null;
            }
        }

        /// <summary>
        /// Virtual, so a subclass can supply a different handle for selection; the base simply
        /// returns HandleForGet.
        /// </summary>
        internal virtual IntPtr HandleForSelection
        {
            get
            {
                return this.HandleForGet;
            }
        }

        /// <summary>
        /// Only clears the field and does not touch the native object. Afterwards, HandleForGet and
        /// every member that relies on it throw ObjectDisposedException.
        /// </summary>
        internal void Detach()
        {
            this.repHandle = IntPtr.Zero;
        }

        /// <summary>
        /// Tests the same condition as IsDisposed.
        /// </summary>
        internal bool IsDetached()
        {
            bool result = (this.repHandle == IntPtr.Zero);
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Overridable hooks with neutral defaults: Complete succeeds, the change callbacks do
        /// nothing, and objects are not temporary.
        /// </summary>
        protected virtual bool Complete()
        {
            return true;
        }

        protected virtual void OnEndChanges()
        {
        }

        protected virtual void OnCancelChanges()
        {
        }

        protected virtual bool IsTemporaryObject()
        {
            return false;
        }

        /// <summary>
        /// Internal forwarders let other code in the assembly invoke the protected virtual hooks,
        /// with any override applied.
        /// </summary>
        internal bool CompleteInternal()
        {
            return this.Complete();
        }

        internal void OnEndChangesInternal()
        {
            this.OnEndChanges();
        }

        internal void OnCancelChangesInternal()
        {
            this.OnCancelChanges();
        }

        internal bool IsTemporaryObjectInternal()
        {
            return this.IsTemporaryObject();
        }

        /// <summary>
        /// Asks the other Measure overload for all values and returns the first whose Name equals
        /// valueName using case-sensitive ordinal comparison. It returns null when none matches.
        /// </summary>
        public static SelroLia.Model.Measure.Value Measure(ObjectArray objects, string valueName, ModelObject lcs)
        {
            foreach (SelroLia.Model.Measure.Value value in Measure(objects, lcs))
            {
                if (value.Name == valueName)
                {
                    return value;
                }
            }
            return null;
        }

        public Document Document
        {
            get
            {
                unsafe
                {
                    CTFObject* thisObjectHandle = (CTFObject*)this.HandleForGet;
                    if (null == thisObjectHandle)
                    {
                        GC.KeepAlive(this);
                        return null;
                    }
                    Container container = Container.Manager;
                    // The native document pointer from Module1.lip is mapped to its Document
                    // wrapper through the container.
                    CTfw32Doc* pDocument = Module1.lip(thisObjectHandle);
                    Document result = container.GetDocument(pDocument);
                    GC.KeepAlive(this);
                    return result;
                }
            }
        }

        /// <summary>
        /// The base returns Undefined. The Document constructor passes this value to
        /// NativeMethods.NewObject, and IsKindOf compares against it.
        /// </summary>
        public virtual ObjectType GroupType
        {
            get
            {
                return ObjectType.Undefined;
            }
        }

        /// <summary>
        /// Exact equality on GroupType, with no hierarchy: a class that does not override GroupType
        /// matches only ObjectType.Undefined.
        /// </summary>
        public bool IsKindOf(ObjectType type)
        {
            return this.GroupType == type;
        }

        /// <summary>
        /// Describes a link to an object, held as the target object, a uint bit mask of states and
        /// three flags that default to false.
        /// </summary>
        public class Reference
        {
            bool _allowDelete;

            bool _ignoreAllowDeteteForOneChild;

            bool _deleteParentObjects;

            /// <summary>
            /// The values are distinct bits meant to be OR-ed into the states mask; for example,
            /// NotMark | NotShowInTree gives 0x18.
            /// </summary>
            public enum ReferenceStates
            {
                SupplementalInformation = 0x1,
                NotMark = 0x8,
                NotShowInTree = 0x10,
                NotCheckChanged = 0x20,
            }

            ModelObject m_pObject;
            uint m_nStates;


            /// <summary>
            /// A reference with states only; Object stays null.
            /// </summary>
            public Reference(uint states)
            {
                this.m_pObject = null;
                this.m_nStates = states;
            }

            public Reference(ModelObject @object, uint states)
            {
                this.m_pObject = @object;
                this.m_nStates = states;
            }

            public Reference(ModelObject @object)
            {
                this.m_pObject = @object;
                this.m_nStates = 0;
            }

            public ModelObject Object
            {
                get
                {
                    return this.m_pObject;
                }
            }

            public uint States
            {
                get
                {
                    return this.m_nStates;
                }
            }

            /// <summary>
            /// Lets a ModelObject be passed wherever a Reference is expected, with states 0. A null
            /// object converts to a Reference whose Object is null.
            /// </summary>
            public static implicit operator ModelObject.Reference(ModelObject @object)
            {
                return new ModelObject.Reference(@object);
            }

            public bool AllowDelete
            {
                get
                {
                    return this._allowDelete;
                }
                set
                {
                    this._allowDelete = value;
                }
            }

            public bool IgnoreAllowDeteteForOneChild
            {
                get
                {
                    return this._ignoreAllowDeteteForOneChild;
                }
                set
                {
                    this._ignoreAllowDeteteForOneChild = value;
                }
            }

            public bool DeleteParentObjects
            {
                get
                {
                    return this._deleteParentObjects;
                }
                set
                {
                    this._deleteParentObjects = value;
                }
            }
        }

        /// <summary>
        /// Both indices default to 0; the three-argument overload does the work.
        /// </summary>
        public virtual void SetReference(int id, ModelObject.Reference reference)
        {
            this.SetReference(id, reference, new ModelObject.ArrayIndices(0, 0));
        }

        public virtual ModelObject GetReference(int id)
        {
            return this.GetReference(id, new ModelObject.ArrayIndices(0, 0));
        }

        public void SetFileLinkReference(int id, FileLink link)
        {
            this.SetFileLinkReference(id, link, new ModelObject.ArrayIndices(0, 0));
        }

        public FileLink GetFileLinkReference(int id)
        {
            return this.GetFileLinkReference(id, new ModelObject.ArrayIndices(0, 0));
        }

        /// <summary>
        /// Pair of uint indices. The single-index form sets Index2 to 0, and the implicit
        /// conversion from uint makes passing 3u equivalent to new ArrayIndices(3, 0).
        /// </summary>
        public class ArrayIndices
        {
            uint m_nIndex1;
            uint m_nIndex2;

            public ArrayIndices(uint index1, uint index2)
            {
                this.m_nIndex1 = index1;
                this.m_nIndex2 = index2;
            }

            public ArrayIndices(uint index)
            {
                this.m_nIndex1 = index;
                this.m_nIndex2 = 0;
            }

            public uint Index1
            {
                get
                {
                    return this.m_nIndex1;
                }
            }

            public uint Index2
            {
                get
                {
                    return this.m_nIndex2;
                }
            }

            public static implicit operator ModelObject.ArrayIndices(uint index)
            {
                return new ModelObject.ArrayIndices(index);
            }
        }

        /// <summary>
        /// Each call creates a new ModelAttributes bound to this object.
        /// </summary>
        public ModelAttributes GetAttributes()
        {
            return new ModelAttributes(this);
        }

        [Obsolete("This property is obsolete and will be removed. Please use 'GetAttributes' method.")]
        public ModelObjectAttributes Attributes
        {
            get
            {
                return new ModelObjectAttributes(this);
            }
        }

        /// <summary>
        /// Each access builds a new ParentObjects, making a fresh round of native calls; keep the
        /// result if you iterate more than once.
        /// </summary>
        public ParentObjects Parents
        {
            get
            {
                return new ParentObjects(this);
            }
        }

        [Obsolete("This property is obsolete and will be removed. Please use 'Visible' property.")]
        public bool IsVisible
        {
            get
            {
                return this.Visible;
            }
        }

        public ModelObjectGroup ModelObjectGroup
        {
            get
            {
                unsafe
                {
                    // The pointer returned by Module1.plr is looked up in the manager and cast to
                    // ModelObjectGroup; a non-group result throws InvalidCastException.
                    tf2d.ElementGroup* pObject = Module1.plr((CTFObject*)(void*)(IntPtr)this.HandleForGet, false);
                    ModelObjectGroup result = (ModelObjectGroup)Container.Manager.GetObject((CTFObject*)pObject);
                    GC.KeepAlive(this);
                    return result;
                }
            }
        }

        public virtual int CompareTo(object other)
        {
            // Orders objects by ObjectId. A non-ModelObject argument throws InvalidCastException,
            // and null throws NullReferenceException when its ObjectId is read.
            int result = this.ObjectId.CompareTo(((ModelObject)other).ObjectId);
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Each of the three null checks throws InvalidOperationException with the same message id.
        /// Because repHandle is read directly, a detached object gets that exception instead of
        /// ObjectDisposedException.
        /// </summary>
        protected IntPtr CreateStyle(IntPtr styleHandle, IntPtr keyHandle)
        {
            unsafe
            {
                CTFObject* pObject = (CTFObject*)this.repHandle;
                if (pObject == null)
                {
                    throw new InvalidOperationException(Module1.gcTFGetMessage(40705));
                }
                BASIC_STYLE* pStyle = (BASIC_STYLE*)styleHandle;
                if (pStyle == null)
                {
                    throw new InvalidOperationException(Module1.gcTFGetMessage(40705));
                }
                ParentInfo* pKey = (ParentInfo*)keyHandle;
                if (pKey == null)
                {
                    throw new InvalidOperationException(Module1.gcTFGetMessage(40705));
                }
                CTfw32Doc* pDocument = Module1.lip(pObject);
                if (pDocument != null)
                {
                    // A style is created only if the document exists, an undo manager is returned
                    // and Module1.loh accepts it. In every other case execution falls to the final
                    // exception.
                    UndoManager* pUndoManager = Module1.lqt(pDocument, false);
                    if (pUndoManager != null && Module1.loh(pUndoManager))
                    {
                        BASIC_STYLE* pRet = Module1.lqh(pUndoManager, pObject, pStyle, pKey);
                        // The result counts as valid only if it is non-null and Module1.pot
                        // returns a value of zero or more; otherwise a different message is
                        // thrown.
                        if (pRet != null && Module1.pot(pRet) >= 0)
                        {
                            IntPtr result = new IntPtr((void*)pRet);
                            GC.KeepAlive(this);
                            return result;
                        }
                        throw new InvalidOperationException(Module1.gcTFGetMessage(40704));
                    }
                }
                throw new InvalidOperationException(Module1.gcTFGetMessage(40706));
            }
        }

        /// <summary>
        /// Typed pointer form of HandleForGet, with the same detached check.
        /// </summary>
        internal unsafe CTFObject* repGet
        {
            get
            {
                CTFObject* result = (CTFObject*)(void*)(IntPtr)this.HandleForGet;
                GC.KeepAlive(this);
                return result;
            }
        }

        /// <summary>
        /// Typed pointer form of HandleForSet, so reading it sends the change notification.
        /// </summary>
        internal unsafe CTFObject* repSet
        {
            get
            {
                CTFObject* result = (CTFObject*)(void*)(IntPtr)this.HandleForSet;
                GC.KeepAlive(this);
                return result;
            }
        }

        internal void CheckObject(Parameter @object)
        {
            unsafe
            {
                // Forwards to the owning Document; if Document is null this throws
                // NullReferenceException.
                this.Document.CheckParameter(@object);
            }
            GC.KeepAlive(this);
        }

        internal void CheckObject(ModelObject @object)
        {
            unsafe
            {
                this.Document.CheckObject(@object);
            }
            GC.KeepAlive(this);
        }

        [Obsolete("This method is obsolete and will be removed. Please use 'GetRealProperty' method.")]
        public double GetRealProp(string prop, ref bool exist)
        {
            unsafe
            {
                // Looks the property up with its unit. Module1.pmf then converts the value using
                // the unit, the object and the document, the same way GetRealProperty does.
                RealProperty pStruRealProperty = this.GetRealPropertyWithUnit(prop);
                if (pStruRealProperty != null)
                {
                    exist = true;
                    CTfw32Doc* pDocument = Module1.lip((CTFObject*)(void*)(IntPtr)this.HandleForGet);
                    CTFObject* pObject = (CTFObject*)(void*)(IntPtr)this.HandleForGet;
                    tftypes.Unit* pU = pStruRealProperty.GetUnit();
                    double dValueReal = pStruRealProperty.Value;
                    double result = Module1.pmf(dValueReal, pU, pObject, pDocument);
                    GC.KeepAlive(this);
                    return result;
                }
                // A missing property sets exist to false and returns 0.0, so the return value
                // alone cannot tell a missing property from a zero value.
                exist = false;
                GC.KeepAlive(this);
                return 0.0;
            }
        }

        [Obsolete("This method is obsolete and will be removed. Please use 'GetTextProperty' method.")]
        public string GetTextProp(string prop, ref bool exist)
        {
            unsafe
            {
                string text = this.GetTextProperty(prop);
                if (text != null)
                {
                    exist = true;
                    GC.KeepAlive(this);
                    return text;
                }
                // A missing property returns string.Empty rather than null, so callers need exist
                // to tell it apart from an empty text.
                exist = false;
                return string.Empty;
            }
        }

        /// <summary>
        /// True once Detach has cleared the handle.
        /// </summary>
        public bool IsDisposed
        {
            get
            {
                bool result = (this.repHandle == IntPtr.Zero);
                GC.KeepAlive(this);
                return result;
            }
        }

        /// <summary>
        /// Returns null when the property is missing; otherwise it returns the value converted with
        /// Module1.pmf.
        /// </summary>
        public double? GetRealProperty(string propertyName)
        {
            unsafe
            {
                double? result = null;
                RealProperty pStruRealProperty = this.GetRealPropertyWithUnit(propertyName);
                if (pStruRealProperty != null)
                {
                    CTfw32Doc* pDocument = Module1.lip((CTFObject*)(void*)(IntPtr)this.HandleForGet);
                    CTFObject* pObject = (CTFObject*)(void*)(IntPtr)this.HandleForGet;
                    tftypes.Unit* pU = pStruRealProperty.GetUnit();
                    double dValueReal = pStruRealProperty.Value;
                    result = new double?(Module1.pmf(dValueReal, pU, pObject, pDocument));
                }
                GC.KeepAlive(this);
                return result;
            }
        }

        public double? GetRelation(ModelObject other, string relationName)
        {
            unsafe
            {
                double? result = null;
                RealProperty value = this.GetRelationWithUnit(other, relationName);
                if (value != null)
                {
                    // Unlike GetRealProperty, the relation value is returned as stored, without a
                    // pmf conversion.
                    result = new double?(value.Value);
                }
                GC.KeepAlive(this);
                return result;
            }
        }
    }
}
