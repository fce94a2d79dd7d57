/*
 * Wraps a structure link descriptor, exposing its native record through repGet for reads and
 * repSet for writes, and reports its group type.
 */
using System;
using System.Runtime.InteropServices;

namespace SelroLia.Model.Structure
{
    public class LinkDescriptor : ModelObject
    {
        internal LinkDescriptor(IntPtr Handle) : base(Handle, false)
        {
        }

        /// <summary>
        /// Same read/write pointer selection as the other structure wrappers, cast to DocLink.
        /// </summary>
        internal unsafe tftypes.DocLink* GetDocLink([MarshalAs(UnmanagedType.U1)] bool bForSet)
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
            return (tftypes.DocLink*)_rep;
        }

        public override ObjectType GroupType => ObjectType.StructureElementLinkDescriptor;
    }
}
