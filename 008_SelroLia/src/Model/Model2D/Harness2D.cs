/*
 * Wraps a native 2D harness object. It can expose that object as a CTFHarness2D pointer and follow
 * a stored reference to the 3D object that owns it. When no such reference exists, the owner is
 * null.
 */
using System;
using System.Runtime.CompilerServices;

namespace SelroLia.Model.Model2D
{
    public class Harness2D : Object2D
    {
        /// <summary>
        /// This overload passes false for fAddToContainer.
        /// </summary>
        internal Harness2D(IntPtr handle)
            : base(handle, false)
        {
        }

        internal Harness2D(IntPtr Handle, bool fAddToContainer)
            : base(Handle, fAddToContainer)
        {

        }        
        unsafe internal global::CTFHarness2D* GetHarness2D(bool bForSet)
        {
            // bForSet selects the write view (repSet) or the read view (repGet), then casts either
            // one to the harness type.
            return (global::CTFHarness2D*)(bForSet ? (void*)repSet : repGet);
        }
        public unsafe ModelObject OwnerHarness3D
        {
            get
            {
                TFReference.Reference3D2D* pRef = ProcessedObject.GetReference
                    (repGet, TFModel.eOwnerHarness3D);
                // A null reference means no owning 3D harness is recorded, and the property
                // returns null.
                if (pRef != null)
                {
                    // The owner is resolved from the reference with this harness's own pointer
                    // passed in.
                    IntPtr ptrOwner3D = (IntPtr)pRef->get_object((CTFObject*)repGet);
                    ModelObject resultOwner3D = ModelObject.FromHandle(ptrOwner3D);
                    GC.KeepAlive(this);
                    return resultOwner3D;
                }

                GC.KeepAlive(this);
                return null;
            }
        }
        public override ObjectType GroupType
        {
            get
            {
                return ObjectType.Harness2D;
            }
        }
    }
}
