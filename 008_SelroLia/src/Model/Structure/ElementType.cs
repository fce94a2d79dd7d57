/*
 * Wraps a structure element type. It gives read and write access through repGet and repSet as a
 * native type record, parameter values by system name or Guid, and a subtype test that compares by
 * the other type's UID.
 */
using System;
using System.Runtime.InteropServices;

namespace SelroLia.Model.Structure
{
    public partial class ElementType : ModelObject
    {
        internal ElementType(IntPtr Handle) : base(Handle, false)
        {
        }

        internal unsafe tftypes.DocType* GetDocType([MarshalAs(UnmanagedType.U1)] bool bForSet)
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
            return (tftypes.DocType*)_rep;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool IsSubtypeOf(ElementType type)
        {
            // A null type throws NullReferenceException; otherwise the test is handed to the Guid
            // overload with the type's UID.
            if (type == null)
            {
                throw new NullReferenceException("null type isn't supported");
            }
            Guid id = type.UID;
            bool result = IsSubtypeOf(id);
            GC.KeepAlive(this);
            return result;
        }

        public TypeValue this[string parameterSystemName] => GetValue(parameterSystemName);

        public TypeValue this[Guid parameterId] => GetValue(parameterId);

        public override ObjectType GroupType => ObjectType.StructureElementType;
    }
}
