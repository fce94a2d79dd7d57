/*
 * Wraps a native sheet metal part operation and exposes its contours as a ContoursArray bound to a
 * fixed id.
 */
using System;
using System.Runtime.InteropServices;
using SelroLia.Model.Model3D.Geometry;

namespace SelroLia.Model.Model3D
{
	public class SheetMetalPart : Operation
	{
		public override ObjectType GroupType => ObjectType.SheetMetalPart;

		/// <summary>
		/// Each access builds a new ContoursArray over this operation.
		/// </summary>
		public ContoursArray Profiles => new ContoursArray(this, (IntPtr)8017);

		/// <summary>
		/// Both pointer accessors throw NullReferenceException when the handle is null.
		/// </summary>
		private unsafe SheetPartOper* SheetPartOperGet
		{
			get
			{
				SheetPartOper* ptr = (SheetPartOper*)(void*)HandleForGet;
				if (ptr == null)
				{
					throw new NullReferenceException();
				}
				return ptr;
			}
		}

		private unsafe SheetPartOper* SheetPartOperSet
		{
			get
			{
				SheetPartOper* ptr = (SheetPartOper*)(void*)HandleForSet;
				if (ptr == null)
				{
					throw new NullReferenceException();
				}
				return ptr;
			}
		}

		internal SheetMetalPart(IntPtr Handle, [MarshalAs(UnmanagedType.U1)] bool fAutoDelete)
			: base(Handle, fAutoDelete)
		{
		}
	}
}
