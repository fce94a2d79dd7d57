/*
 * Simplification operation wrapper. It points at a target operation, builds two topology arrays
 * over that target on first use, and toggles three option bits in one native flag set. Both arrays
 * forward every change event to Check, so any edit through Faces or Topols leads to the same
 * revalidation. Changing Operation drops both cached arrays so they are rebuilt on the next
 * access.
 */
using System;

namespace SelroLia.Model.Model3D
{
    unsafe public partial class Simplification : Operation
    {
        internal Simplification(IntPtr Handle) : base(Handle, false)
        {
            // The arrays start unbuilt, and the Faces and Topols getters create them on first use.
            m_pFaces = null;
            m_pTopols = null;
        }

        // Methods - Class Simplification - Property Operation.get_Value
        public Operation Operation
        {
            get
            {
                // A null native result means no target operation is set, and the getter then
                // returns null.
                Operation3DBase* pOperation = Module1.lce((CTFSimplifyOper*)(void*)HandleForGet);
                if (pOperation != null) return (Operation)ModelObject.FromHandle((IntPtr)(void*)pOperation);
                else return null;
            }
            set
            {
                // The new value must not be null, because its handle is read directly.
                Module1.lcd((CTFSimplifyOper*)(void*)HandleForSet, (Operation3DBase*)(void*)value.HandleForGet);
                // The cached arrays belong to the previous target, so they are cleared here and
                // rebuilt on the next Faces or Topols read.
                m_pFaces = null;
                m_pTopols = null;
            }
        }

        // Methods - Class Simplification - Property Faces.get_Value
        public FacesArray Faces
        {
            get
            {
                if (m_pFaces == null == true)
                {
                    // The array is built once per target and then reused. Handlers are attached
                    // only here, so each array carries exactly one set of subscriptions.
                    m_pFaces = new FacesArray(this, new IntPtr(17402));

                    m_pFaces.m_TopolArrayAfterDeleteAll += EvTopolArrayAfterDeleteAll;
                    m_pFaces.m_TopolArrayAfterSet += EvTopolArrayAfterSet;
                    m_pFaces.m_TopolArrayAfterInsert += EvTopolArrayAfterInsert;
                    m_pFaces.m_TopolArrayAfterAdd += EvTopolArrayAfterAdd;
                    m_pFaces.m_TopolArrayAfterDelete += EvTopolArrayAfterDelete;
                }
                return m_pFaces;
            }
        }

        // Methods - Class Simplification - Property Topols.get_Value
        public TopolArray Topols
        {
            get
            {
                if (m_pTopols == null)
                {
                    // This follows the same lazy pattern as Faces but uses its own array id, and
                    // both arrays share the same handlers.
                    m_pTopols = new TopolArray(this, new IntPtr(17401));

                    m_pTopols.m_TopolArrayAfterDeleteAll += EvTopolArrayAfterDeleteAll;
                    m_pTopols.m_TopolArrayAfterSet += EvTopolArrayAfterSet;
                    m_pTopols.m_TopolArrayAfterInsert += EvTopolArrayAfterInsert;
                    m_pTopols.m_TopolArrayAfterAdd += EvTopolArrayAfterAdd;
                    m_pTopols.m_TopolArrayAfterDelete += EvTopolArrayAfterDelete;
                }
                return m_pTopols;
            }
        }

        public override ObjectType GroupType
        {
            get { return ObjectType.Simplification; }
        }

        // Properties - Class Simplification
        public bool DeleteRedundant
        {
            // The three options are separate bits in one flag set: Local is 1, DeleteRedundant 2
            // and SimplifyGeometry 4. Setting one leaves the others unchanged, so setting Local to
            // true and then SimplifyGeometry to true leaves bits 1 and 4 set.
            get => NativeMethods.IsFlagSet((CTFObject*)(void*)HandleForGet, (ParentType)17403, 2);

            set
            {
                if (value == true)
                    NativeMethods.SetFlag((CTFObject*)(void*)HandleForSet, (ParentType)17403, 2);
                else
                    NativeMethods.ClearFlag((CTFObject*)(void*)HandleForSet, (ParentType)17403, 2);
            }
        }

        // Properties - Class Simplification
        public bool SimplifyGeometry
        {
            get => NativeMethods.IsFlagSet((CTFObject*)(void*)HandleForGet, (ParentType)17403, 4);

            set
            {
                if (value == true)
                    NativeMethods.SetFlag((CTFObject*)(void*)HandleForSet, (ParentType)17403, 4);
                else
                    NativeMethods.ClearFlag((CTFObject*)(void*)HandleForSet, (ParentType)17403, 4);
            }
        }

        // Properties - Class Simplification
        public bool Local
        {
            get => NativeMethods.IsFlagSet((CTFObject*)(void*)HandleForGet, (ParentType)17403, 1);

            set
            {
                if (value == true)
                    NativeMethods.SetFlag((CTFObject*)(void*)HandleForSet, (ParentType)17403, 1);
                else
                    NativeMethods.ClearFlag((CTFObject*)(void*)HandleForSet, (ParentType)17403, 1);
            }
        }

        // Events - Class Simplification
        internal void EvTopolArrayAfterDeleteAll()
        {
            // All five handlers ignore their arguments and only call Check, so it does not matter
            // what changed, only that a change happened.
            Check();
        }

        // Events - Class Simplification
        internal void EvTopolArrayAfterDelete(int A_0)
        {
            Check();
        }

        // Events - Class Simplification
        internal void EvTopolArrayAfterSet(int A_0, SelroLia.Model.Model3D.Geometry.ModelTopol A_1)
        {
            Check();
        }

        // Events - Class Simplification
        internal void EvTopolArrayAfterInsert(int A_0, SelroLia.Model.Model3D.Geometry.ModelTopol A_1)
        {
            Check();
        }

        // Events - Class Simplification
        internal void EvTopolArrayAfterAdd(SelroLia.Model.Model3D.Geometry.ModelTopol A_0)
        {
            Check();
        }
    }
}
