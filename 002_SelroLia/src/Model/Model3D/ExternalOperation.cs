/*
 * Wraps an existing native external 3D operation by its handle and exposes typed pointers to that
 * object for reading and for writing.
 */
using System;

namespace SelroLia.Model.Model3D
{
    unsafe public class ExternalOperation : Operation
    {
        internal ExternalOperation(IntPtr Handle) : base(Handle, false)
        {
        }
        public override ObjectType GroupType
        {
            get { return ObjectType.Ex3DOperation; }
        }
        internal CTF3DExternalObject* repGet => (CTF3DExternalObject*)(void*)HandleForGet;
        internal CTF3DExternalObject* repSet => (CTF3DExternalObject*)(void*)HandleForSet;
    }
}
