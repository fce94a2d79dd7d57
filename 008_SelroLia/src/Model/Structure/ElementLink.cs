/*
 * Wraps a link between two model objects in the structure and gives its left and right ends and a
 * validity check. Reads and writes use the repGet and repSet pointers as a native link instance,
 * and the ends are resolved by GetModelObject, with true for the left end and false for the right.
 */
using System;
using System.Runtime.InteropServices;

namespace SelroLia.Model.Structure
{
    public partial class ElementLink : ModelObject
    {
        internal ElementLink(IntPtr Handle) : base(Handle, false)
        {
        }

        /// <summary>
        /// bForSet selects repSet for changes and repGet for reads.
        /// </summary>
        internal unsafe tftypes.DocLinkInstance* GetLinkInstance([MarshalAs(UnmanagedType.U1)] bool bForSet)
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
            return (tftypes.DocLinkInstance*)_rep;
        }

        public ModelObject LeftObject => GetModelObject(true);

        public ModelObject RightObject => GetModelObject(false);

        public bool IsValidLink
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool result;
                // All three lookups run on every call, and any null result makes the link invalid;
                // for example, a link whose right end no longer resolves reports false.
                if (this.LinkDescriptor != null && this.GetModelObject(true) != null && this.GetModelObject(false) != null)
                {
                    result = true;
                }
                else
                {
                    result = false;
                }
                return result;
            }
        }

        public override ObjectType GroupType => ObjectType.StructureElementLink;
    }
}
