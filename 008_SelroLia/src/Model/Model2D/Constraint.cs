/*
 * Wraps a native sketch constraint as a managed 2D model object and creates new ones. Each public
 * factory fixes a ConstraintType and forwards to CreateUnary or CreateBinary. CreateUnary calls
 * CreateBinary with a null second object, so every creation ends in one native call, and the
 * returned pointer is wrapped through ModelObject.FromHandle. The Layer property converts between
 * the constraint's stored layer number and a Layer wrapper, in both directions. Raw pointers are
 * taken through repGet for reading and repSet for writing.
 */
using System;
using System.Runtime.CompilerServices;

namespace SelroLia.Model.Model2D
{
    /// <summary>
    /// A constraint on one or two sketch objects. Both constructors are internal, so callers get
    /// instances from the static factories or from ModelObject.FromHandle.
    /// </summary>
    public class Constraint : Object2D, IModelObjectWithLayer
    {
        #region Автоматически сгенерировано

        internal Constraint(IntPtr Handle, bool fAddToContainer)
        : base(Handle, fAddToContainer)
        { }

        /// <summary>
        /// Wraps an existing handle and passes false for fAddToContainer, so the object is not
        /// added to a container.
        /// </summary>
        internal Constraint(IntPtr Handle)
            : base(Handle, false)
        { }

        unsafe internal SketchConstraint* repGet
        {
            get
            {
                IntPtr r = HandleForGet;
                // Keeps this wrapper reachable until its handle has been read, so it cannot be
                // collected while the raw pointer taken from it is still about to be used.
                GC.KeepAlive(this);
                return (SketchConstraint*)(void*)r;
            }
        }
        /// <summary>
        /// Gives the same pointer type as repGet but through HandleForSet. The Layer setter
        /// likewise uses HandleForSet when it writes.
        /// </summary>
        unsafe internal SketchConstraint* repSet
        {
            get
            {
                IntPtr r = HandleForSet;
                GC.KeepAlive(this);
                return (SketchConstraint*)(void*)r;
            }
        }
        public override ObjectType GroupType
        {
            get
            {
                // The same value for every instance, whatever its ConstraintType.
                return ObjectType.SketchConstraint;
            }
        }

        #endregion
        
        #region Создание ограничений
        
        /// <summary>
        /// These single-object factories pass Undefined as the point, so the constraint applies to
        /// the whole object. Among them, only CreateFixed takes an explicit point.
        /// </summary>
        public static Constraint CreateHorizontal(Document iDoc, Object2D iObject)
        {
            return CreateUnary(iDoc, ConstraintType.HORIZONTAL, iObject, ConstraintPointType.Undefined);
        }
         
        public static Constraint CreateVertical(Document iDoc, Object2D iObject)
        {
            return CreateUnary(iDoc, ConstraintType.VERTICAL, iObject, ConstraintPointType.Undefined);
        }
  
        public static Constraint CreateFixed(Document iDoc, Object2D iObject, ConstraintPointType iPoint)
        {
            return CreateUnary(iDoc, ConstraintType.FIXED, iObject, iPoint);
        }
  
        public static Constraint CreateFixedLength(Document iDoc, Object2D iObject)
        {
            return CreateUnary(iDoc, ConstraintType.FIXED_LENGTH, iObject, ConstraintPointType.Undefined);
        }
  
        public static Constraint CreateFixedAngle(Document iDoc, Object2D iObject)
        {
            return CreateUnary(iDoc, ConstraintType.FIXED_ANGLE, iObject, ConstraintPointType.Undefined);
        }

        /// <summary>
        /// These two-object factories pass Undefined for both points. Coincident and the two Align
        /// factories below take an explicit point on each object instead.
        /// </summary>
        public static Constraint CreateConcentric(Document iDoc, Object2D iObject1, Object2D iObject2)
        {
            return CreateBinary(iDoc, ConstraintType.CONCENTRIC, iObject1, ConstraintPointType.Undefined, 
                iObject2, ConstraintPointType.Undefined);
        }
    
        public static Constraint CreateParallel(Document iDoc, Object2D iObject1, Object2D iObject2)
        {
            return CreateBinary(iDoc, ConstraintType.PARALLEL, iObject1, ConstraintPointType.Undefined, 
                iObject2, ConstraintPointType.Undefined);
        }
    
        public static Constraint CreatePerpendicular(Document iDoc, Object2D iObject1, Object2D iObject2)
        {
            return CreateBinary(iDoc, ConstraintType.PERPENDICULAR, iObject1, ConstraintPointType.Undefined, 
                iObject2, ConstraintPointType.Undefined);
        }
   
        public static Constraint CreateTangent(Document iDoc, Object2D iObject1, Object2D iObject2)
        {
            return CreateBinary(iDoc, ConstraintType.TANGENT, iObject1, ConstraintPointType.Undefined, iObject2, 
                ConstraintPointType.Undefined);
        }

        public static Constraint CreateEqualRadius(Document iDoc, Object2D iObject1, Object2D iObject2)
        {
            return CreateBinary(iDoc, ConstraintType.EQUAL_RADIUS, iObject1, ConstraintPointType.Undefined, 
                iObject2, ConstraintPointType.Undefined);
        }

        public static Constraint CreateEqualLength(Document iDoc, Object2D iObject1, Object2D iObject2)
        {
            return CreateBinary(iDoc, ConstraintType.EQUAL_LENGTH, iObject1, ConstraintPointType.Undefined, 
                iObject2, ConstraintPointType.Undefined);
        }
 
        public static Constraint CreateCollinear(Document iDoc, Object2D iObject1, Object2D iObject2)
        {
            return CreateBinary(iDoc, ConstraintType.COLLINEAR, iObject1, ConstraintPointType.Undefined, 
                iObject2, ConstraintPointType.Undefined);
        }
    
        public static Constraint CreateCoincident(Document iDoc, Object2D iObject1, 
            ConstraintPointType iPoint1, Object2D iObject2, ConstraintPointType iPoint2)
        {
            // Both point arguments are passed on unchanged, so the caller chooses which point of
            // each object is tied.
            return CreateBinary(iDoc, ConstraintType.COINCIDENT, iObject1, iPoint1, iObject2, iPoint2);
        }
     
        public static Constraint CreateAlignHorizontal(Document iDoc, Object2D iObject1, 
            ConstraintPointType iPoint1, Object2D iObject2, ConstraintPointType iPoint2)
        {
            return CreateBinary(iDoc, ConstraintType.ALIGN_H, iObject1, iPoint1, iObject2, iPoint2);
        }

        public static Constraint CreateAlignVertical(Document iDoc, Object2D iObject1, 
            ConstraintPointType iPoint1, Object2D iObject2, ConstraintPointType iPoint2)
        {
            return CreateBinary(iDoc, ConstraintType.ALIGN_V, iObject1, iPoint1, iObject2, iPoint2);
        }
        /// <summary>
        /// A constraint on one object (or one point of it).
        /// </summary>
        static Constraint CreateUnary(Document iDoc, ConstraintType iType, Object2D iObject, ConstraintPointType iPoint)
        {
            // A null object with Undefined in the second slot tells CreateBinary that this is a
            // single-object constraint.
            return CreateBinary(iDoc, iType, iObject, iPoint, null, ConstraintPointType.Undefined);
        }

        /// <summary>
        /// Makes the native constraint of the type between the two objects (or their points) in the
        /// document; the second object is null for a single-object constraint.
        /// </summary>
        static unsafe Constraint CreateBinary(Document iDoc, ConstraintType iType, Object2D iObject1,
            ConstraintPointType iPoint1, Object2D iObject2, ConstraintPointType iPoint2)
        {
            // Both objects go through the document's CheckObject before any native pointer is
            // taken. On the unary path, iObject2 is null here.
            iDoc.CheckObject(iObject1);
            iDoc.CheckObject(iObject2);
            // iObject1 must be non-null because its repGet is read directly. A null iObject2
            // becomes a null native pointer.
            SketchConstraint* r = TFSketchConstraints.Create(iDoc.GetDocument(), iType, iObject1.repGet, iPoint1,
                iObject2 != null ? iObject2.repGet : null, iPoint2);
            // The as-cast gives null, rather than throwing, if the wrapper made for the new handle
            // is not a Constraint.
            Constraint o = ModelObject.FromHandle((IntPtr)r) as Constraint;
            // Keeps the document wrapper alive until after the native call that used the pointer
            // from GetDocument.
            GC.KeepAlive(iDoc);
            return o;
        }
        #endregion
        

        
        unsafe public virtual Layer Layer
        {
            get
            {
                SketchConstraint* r = (SketchConstraint*)(void*)HandleForGet;
                GC.KeepAlive(this);
                // Gets the native document from the constraint pointer. The layer number read next
                // is looked up within that document.
                TFDocument* obj = Module1.lsn((CTFObject*)r);
                int nLayer = SketchConstraint.get_nLayer(r);
                // Turns the stored layer number back into a layer object. The as-cast gives null
                // if the result is not a Layer.
                Layer o = ModelObject.FromHandle((IntPtr)TFSketchConstraints.GetSummaryLayerSourceObj(obj, nLayer)) as Layer;
                GC.KeepAlive(this);
                return o;
            }

            set
            {
                // The new layer is checked before its number is stored. value must be non-null,
                // because value.repGet is read below.
                CheckObject(value);

                SketchConstraint* r = (SketchConstraint*)(void*)HandleForSet;
                GC.KeepAlive(this);
                // Only the layer number is stored, found from the layer's native pointer. The
                // getter reverses this lookup.
                SketchConstraint.set_nLayer(r, TFSketchConstraints.FindLayerNumberByObject(value.repGet));
                GC.KeepAlive(this);
            }
        }
    }
}
