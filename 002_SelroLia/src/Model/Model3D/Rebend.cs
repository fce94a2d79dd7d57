/*
 * Wraps a native rebend operation and exposes its cylindrical faces as a face array bound to a
 * fixed id.
 */
using System;
using System.Runtime.InteropServices;
using SelroLia.Model.Model3D.Geometry;

namespace SelroLia.Model.Model3D
{
	public class Rebend : Operation
	{
		public override ObjectType GroupType => ObjectType.Rebend;

		/// <summary>
		/// Each access builds a new FacesArray.
		/// </summary>
		public FacesArray CylindricalFaces => new FacesArray(this, (IntPtr)7534);

		/// <summary>
		/// Both pointer accessors throw NullReferenceException instead of returning a null native
		/// pointer.
		/// </summary>
		private unsafe CRebendOper* CRebendOperGet
		{
			get
			{
				CRebendOper* ptr = (CRebendOper*)(void*)HandleForGet;
				if (ptr == null)
				{
					throw new NullReferenceException();
				}
				return ptr;
			}
		}

		private unsafe CRebendOper* CRebendOperSet
		{
			get
			{
				CRebendOper* ptr = (CRebendOper*)(void*)HandleForSet;
				if (ptr == null)
				{
					throw new NullReferenceException();
				}
				return ptr;
			}
		}

		internal Rebend(IntPtr Handle, [MarshalAs(UnmanagedType.U1)] bool fAutoDelete)
			: base(Handle, fAutoDelete)
		{
		}
	}
}
