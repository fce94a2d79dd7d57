/*
 * Wraps a native 3D picture object. It lets callers fix the picture to a workplane and read its
 * coordinate system name, its target LCS and its plane, querying through the Get handle and
 * changing through the Set handle.
 */
using System;
using System.Runtime.InteropServices;

namespace SelroLia.Model.Model3D
{
	public unsafe class Picture3D : Object3D
	{
		internal Picture3D(IntPtr Handle, [In, MarshalAs(UnmanagedType.I1)] bool fAutoDelete) :
			base(Handle, fAutoDelete)
		{
		}

		public void FixByWorkplane(Workplane workplane)
		{
			var hWorkplane = workplane.HandleForGet;
			// The workplane is read through its Get handle, while the picture is changed through
			// its Set handle.
			CPicture_FixByWorkplane(CPictureSet, (EuclideanWorkplane*)hWorkplane);
		}

		public string SourceLCSName
		{
			// Copies the native characters into a new managed string.
			get { return new string(Str_GetChars((ATL.ch*)CPicture_GetLCSystemName(CPictureGet))); }
		}

		public LCS TargetLCS
		{
			get
			{
				// Checks the native LCS pointer for null before mapping it, and returns null when
				// there is none.
				if (CPicture_GetLCSystem(CPictureGet) != null)
					return ModelObject.FromHandle((IntPtr)CPicture_GetLCSystem(CPictureGet)) as LCS;
				return null;
			}
		}

		public Workplane Workplane
		{
			get { return ModelObject.FromHandle((IntPtr)CPicture_GetPlane(CPictureGet)) as Workplane; }
		}

		public override ObjectType GroupType => ObjectType.Picture3D;

		private CPicture* CPictureGet
		{
			get { return (CPicture*)HandleForGet; }
		}

		private CPicture* CPictureSet
		{
			get { return (CPicture*)HandleForSet; }
		}
	}
}
