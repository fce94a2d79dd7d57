using System;

namespace SelroLia.Model.Model3D
{
	/// <summary>
	/// Drawing view built from the 3D model. Its options are read through ProjectionGet and written
	/// through ProjectionSet.
	/// </summary>
	unsafe public partial class Projection : Object3D
	{
		internal Projection(IntPtr Handle)
			: base(Handle, false)
		{
		}

		public Projection(Document document, Page page)
			: base(document, page)
		{
		}

		public Projection(Document document)
			: base(document)
		{
		}

		public override ObjectType GroupType => ObjectType.Projection;

		private protected CViewData* ProjectionGet
		{
			get { return (CViewData*)HandleForGet; }
		}

		private protected CViewData* ProjectionSet
		{
			get { return (CViewData*)HandleForSet; }
		}
	}

	/// <summary>
	/// Section of the 3D model.
	/// </summary>
	public partial class Section3D : Object3D
	{
		internal Section3D(IntPtr Handle)
			: base(Handle, false)
		{
		}

		public override ObjectType GroupType => ObjectType.Section;
	}
}
