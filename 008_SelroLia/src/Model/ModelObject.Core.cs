/*
 * Wraps native per-object references, file-link references, real and text properties, and
 * relations. Each setter casts the write handle and each getter the read handle, then calls the
 * native method and converts the pointer it returns into a managed wrapper. GC.KeepAlive(this)
 * runs after each native call. Indices pick a slot by Index1 and Index2 in the array stored under
 * the id.
 */
using System;
using System.Runtime.InteropServices;

namespace SelroLia.Model
{
    public abstract partial class ModelObject
    {
        /// <summary>
        /// Sets the reference with the given id at a place of the reference array.
        /// </summary>
        public virtual void SetReference(int id, ModelObject.Reference reference, ModelObject.ArrayIndices indices)
        {
            unsafe
            {
                // A null reference, or one without an object, passes a null target. The target is
                // read through its read handle because it is only pointed at, not changed.
                CTFObject* pTarget = reference != null && reference.Object != null ? (CTFObject*)(void*)reference.Object.HandleForGet : null;
                // States default to 0 when no reference is given.
                uint states = reference != null ? reference.States : 0;
                NativeMethods.SetObjectReference((CTFObject*)(void*)this.HandleForSet, id, indices.Index1, indices.Index2, pTarget, states);
            }
            // Keeps this object reachable until the native call has finished, so its handle cannot
            // be released while the raw pointer is still in use.
            GC.KeepAlive(this);
        }

        public virtual ModelObject GetReference(int id, ModelObject.ArrayIndices indices)
        {
            unsafe
            {
                CTFObject* pTarget = NativeMethods.GetObjectReference((CTFObject*)(void*)this.HandleForGet, id, indices.Index1, indices.Index2);
                // The returned native pointer is mapped back to its managed wrapper through
                // FromHandle.
                ModelObject result = ModelObject.FromHandle(new IntPtr(pTarget));
                GC.KeepAlive(this);
                return result;
            }
        }

        public void SetFileLinkReference(int id, FileLink link, ModelObject.ArrayIndices indices)
        {
            unsafe
            {
                // A null link passes a null pointer in place of a file link.
                FileLinkRef* pLink = link != null ? link.Ref : null;
                NativeMethods.SetObjectFileLinkReference((CTFObject*)(void*)this.HandleForSet, id, indices.Index1, indices.Index2, pLink);
            }
            GC.KeepAlive(this);
        }

        public FileLink GetFileLinkReference(int id, ModelObject.ArrayIndices indices)
        {
            unsafe
            {
                FileLinkRef* pLink = NativeMethods.GetObjectFileLinkReference((CTFObject*)(void*)this.HandleForGet, id, indices.Index1, indices.Index2);
                // The raw link pointer is resolved into a managed FileLink by the container's
                // manager.
                FileLink result = Container.Manager.GetFileLink(new IntPtr(pLink));
                GC.KeepAlive(this);
                return result;
            }
        }

        /// <summary>
        /// The named real property with its unit, or null when the object has no such property.
        /// </summary>
        internal RealProperty GetRealPropertyWithUnit(string propertyName)
        {
            unsafe
            {
                double value;
                tftypes.Unit* pUnit;
                RealProperty result = null;
                // The result stays null when the native call reports no such property. pUnit is
                // only used when the call succeeds.
                if (NativeMethods.GetObjectRealProperty((CTFObject*)(void*)this.HandleForGet, propertyName, out value, out pUnit))
                    result = new RealProperty(value, pUnit);
                GC.KeepAlive(this);
                return result;
            }
        }

        /// <summary>
        /// The named text property, or null when the object has no such property.
        /// </summary>
        public string GetTextProperty(string propertyName)
        {
            unsafe
            {
                string result = NativeMethods.GetObjectTextProperty((CTFObject*)(void*)this.HandleForGet, propertyName);
                GC.KeepAlive(this);
                return result;
            }
        }

        /// <summary>
        /// The named relation to another object with its unit, or null when there is none.
        /// </summary>
        internal RealProperty GetRelationWithUnit(ModelObject other, string relationName)
        {
            unsafe
            {
                double value;
                tftypes.Unit* pUnit;
                RealProperty result = null;
                // The other object is read through its read handle, and the relation's value and
                // unit come back together.
                if (NativeMethods.GetObjectRelation((CTFObject*)(void*)this.HandleForGet, (CTFObject*)(void*)other.HandleForGet, relationName, out value, out pUnit))
                    result = new RealProperty(value, pUnit);
                GC.KeepAlive(this);
                return result;
            }
        }
    }
}
