/*
 * Wraps a structure element and exposes its source fragment, its externality, its parameter values
 * by system name or Guid, and link operations. Reads go through the repGet object pointer and
 * writes through repSet, each reinterpreted as a native document instance. The convenience methods
 * here only pack their arguments into parameter objects or fixed flags and forward them to
 * overloads that take those values.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace SelroLia.Model.Structure
{
    public partial class Element : ModelObject
    {
        internal Element(IntPtr Handle) : base(Handle, false)
        {
        }

        /// <summary>
        /// bForSet picks the write pointer repSet instead of the read pointer repGet; both are
        /// reinterpreted as a DocInstance.
        /// </summary>
        internal unsafe tftypes.DocInstance* GetInstance([MarshalAs(UnmanagedType.U1)] bool bForSet)
        {
            CTFObject* _rep;
            if (!bForSet)
            {
                _rep = repGet;
            }
            else
            {
                _rep = repSet;
            }
            return (tftypes.DocInstance*)_rep;
        }

        public unsafe SelroLia.Model.Model2D.Fragment SourceFragment
        {
            get 
            {
                // Asks native code for the fragment of this instance and wraps the result as a
                // Fragment.
                SelroLia.Model.Model2D.Fragment val = Module1.ModelObjectFromPointer<SelroLia.Model.Model2D.Fragment>((CTFObject*)Module1.GetFragmentOfInstance((tftypes.DocInstance*)this.repGet));
                GC.KeepAlive(this);
                return val;
            }
        }

        public unsafe ExternalMode External
        {
            get
            {
                tftypes.Externality externality = Module1.GetInstanceExternality((tftypes.DocInstance*)this.repGet);
                GC.KeepAlive(this);
                // The numeric cast relies on ExternalMode and tftypes.Externality sharing their
                // values.
                return (ExternalMode)externality;
            }
            set
            {
                // The setter writes through repSet, while the getter reads through repGet.
                Module1.SetInstanceExternality((tftypes.DocInstance*)this.repSet, (tftypes.Externality)value);
                GC.KeepAlive(this);
            }
        }

        public void CopyValuesFrom(SourceFile sourceFile, Guid protoypeId, CopyValuesMode mode)
        {
            // The prototype overload bundles the file, the prototype id and the mode; the element
            // overload below bundles the source element and the mode.
            PrototypeCopyValuesParameters p = new PrototypeCopyValuesParameters
            {
                SourceFile = sourceFile,
                PrototypeId = protoypeId,
                Mode = mode
            };
            this.CopyValuesFrom(p);
        }

        public void CopyValuesFrom(Element sourceElement, CopyValuesMode mode)
        {
            ElementCopyValuesParameters p = new ElementCopyValuesParameters
            {
                SourceElement = sourceElement,
                Mode = mode
            };
            this.CopyValuesFrom(p);
        }

        public ElementValue this[string parameterSystemName] => GetValue(parameterSystemName);

        public ElementValue this[Guid parameterId] => GetValue(parameterId);

        public IEnumerable<LinkedObjectInfo> GetLinkedObjects()
        {
            return this.GetLinkedObjects(false);
        }

        public IEnumerable<LinkDescriptor> GetAddableLinks(ModelObject obj)
        {
            bool? forward = null;
            return this.GetAddableLinks(obj, forward);
        }

        public void DeleteLinkToObject(LinkedObjectInfo obj)
        {
            // DeleteLinkToObject and DetachLinkedObject differ only in the flag they pass to
            // deleteLinkToObject: false here, true for detach.
            this.deleteLinkToObject(obj, false);
        }

        public void DetachLinkedObject(LinkedObjectInfo obj)
        {
            this.deleteLinkToObject(obj, true);
        }

        public override ObjectType GroupType => ObjectType.StructureElement;
    }
}
