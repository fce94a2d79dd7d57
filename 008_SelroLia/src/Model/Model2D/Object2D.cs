using System;
using System.Runtime.InteropServices;
using SelroLia.Model;

namespace SelroLia.Model.Model2D
{
    /// <summary>
    /// Base type for two-dimensional drawing objects, built only inside this assembly.
    /// </summary>
    public class Object2D : ModelObject
    {
        /// <summary>
        /// The flag is marshalled as a one-byte value; construction and container registration are
        /// left to ModelObject.
        /// </summary>
        internal Object2D(IntPtr Handle, [MarshalAs(UnmanagedType.U1)] bool fAddToContainer)
            : base(Handle, fAddToContainer)
        {
        }

        /// <summary>
        /// Makes a new native object of the wrapper's group type in the document.
        /// </summary>
        internal Object2D(Document document)
            : base(document)
        {
        }

        /// <summary>
        /// The native object behind the read handle, as every 2D object is seen by the index lookups.
        /// </summary>
        internal unsafe FlatObject* repGet
        {
            get
            {
                FlatObject* result = (FlatObject*)(void*)HandleForGet;
                GC.KeepAlive(this);
                return result;
            }
        }
    }
}
