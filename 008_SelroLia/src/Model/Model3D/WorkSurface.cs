using System;

namespace SelroLia.Model.Model3D
{
	/// <summary>
	/// Surface on which 2D sketches are drawn and mapped into the 3D model.
	/// </summary>
	public partial class WorkSurface : Construction3D
	{
		internal WorkSurface(IntPtr Handle)
			: base(Handle, false)
		{
		}

		internal WorkSurface(Document document)
			: base(document)
		{
		}

		internal WorkSurface(Document document, Page page)
			: base(document, page)
		{
		}

		public override ObjectType GroupType => ObjectType.WorkSurface;
	}

	/// <summary>
	/// Flat work surface (work plane).
	/// </summary>
	public partial class Workplane : WorkSurface
	{
		internal Workplane(IntPtr Handle)
			: base(Handle)
		{
		}

		public override ObjectType GroupType => ObjectType.Workplane;
	}
}
