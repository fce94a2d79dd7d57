using System;
using System.Runtime.InteropServices;
using SelroLia.Model;
using SelroLia.Model.Model2D.ParametricGraphic;
using SelroLia.Model.Model2D.ParametricGraphic.Implementation;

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
    }
}
