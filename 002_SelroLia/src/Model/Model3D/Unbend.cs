/*
 * Wraps a native unbend operation and exposes its cylindrical faces and one parameter.
 */
using System;
using System.Runtime.InteropServices;
using SelroLia.Model.Model3D.Geometry;

namespace SelroLia.Model.Model3D
{
	public class Unbend : Operation
	{
		public override ObjectType GroupType => ObjectType.Unbend;

		/// <summary>
		/// Uses id 7530, which differs from the 7534 that Rebend uses for its cylindrical faces
		/// list.
		/// </summary>
		public FacesArray CylindricalFaces => new FacesArray(this, (IntPtr)7530);

		private unsafe CUnbendOper* CUnbendOperGet
		{
			get
			{
				CUnbendOper* ptr = (CUnbendOper*)(void*)HandleForGet;
				if (ptr == null)
				{
					throw new NullReferenceException();
				}
				return ptr;
			}
		}

		private unsafe CUnbendOper* CUnbendOperSet
		{
			get
			{
				CUnbendOper* ptr = (CUnbendOper*)(void*)HandleForSet;
				if (ptr == null)
				{
					throw new NullReferenceException();
				}
				return ptr;
			}
		}

		/// <summary>
		/// Reads the parameter with the same id, 7512, as Bend.NLF, but through the unbend read
		/// pointer.
		/// </summary>
		public unsafe Parameter NLF => AuxGetParam.aux_Get_Parameter((IntPtr)(void*)CUnbendOperGet, 7512);

		internal Unbend(IntPtr Handle, [MarshalAs(UnmanagedType.U1)] bool fAutoDelete)
			: base(Handle, fAutoDelete)
		{
		}
	}
}
