using System;
using SelroLia.Model.Model3D.Geometry;

namespace SelroLia.Model.Model3D
{
	/// <summary>
	/// 3D path: a wire along which operations such as pipes are built.
	/// </summary>
	public partial class Path3D : Construction3D
	{
		private GeometryData m_pGeometry;

		internal Path3D(IntPtr Handle)
			: base(Handle, false)
		{
		}

		public Path3D(Document document)
			: base(document)
		{
		}

		public override ObjectType GroupType => ObjectType.Path3D;

		public GeometryData Geometry => m_pGeometry ?? (m_pGeometry = new GeometryData(this));

		public class GeometryData
		{
			private readonly Path3D m_pPath;

			internal GeometryData(Path3D path)
			{
				m_pPath = path;
			}

			/// <summary>
			/// The path's wire (method 0: the whole path).
			/// </summary>
			public ModelWire Wire => new ModelWire(m_pPath, IntPtr.Zero);
		}
	}
}
