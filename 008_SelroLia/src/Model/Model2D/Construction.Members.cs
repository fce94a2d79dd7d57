using System;

namespace SelroLia.Model.Model2D
{
	public partial class ObjectGeometry
	{
		private protected ObjectGeometry()
		{
		}

		/// <summary>
		/// Wraps native geometry in the class of its kind; the wrapper owns the geometry.
		/// </summary>
		internal static unsafe ObjectGeometry Create(CImageGeometry* geometry)
		{
			ObjectGeometry result;
			switch (Native.GetGeometryType(geometry))
			{
			case ObjectGeometryType.Line: result = new LineGeometry(); break;
			case ObjectGeometryType.Circle: result = new CircleGeometry(); break;
			case ObjectGeometryType.CircleArc: result = new CircleArcGeometry(); break;
			case ObjectGeometryType.Ellipse: result = new EllipseGeometry(); break;
			case ObjectGeometryType.EllipseArc: result = new EllipseArcGeometry(); break;
			case ObjectGeometryType.Polyline: result = new PolylineGeometry(); break;
			default: result = new ObjectGeometry(); break;
			}
			result.mGeometry = geometry;
			return result;
		}

		private unsafe void ReleaseGeometry()
		{
			Native.ReleaseGeometry(mGeometry);
			mGeometry = null;
		}
	}

	public partial class CircleArcGeometry
	{
		/// <summary>
		/// The start, middle and end points of the arc.
		/// </summary>
		public unsafe void GetThreePoints(ref double x1, ref double y1, ref double x2, ref double y2, ref double x3, ref double y3)
		{
			double[] points = Native.GetGeometryPoints(mGeometry);
			x1 = points[0]; y1 = points[1];
			x2 = points[2]; y2 = points[3];
			x3 = points[4]; y3 = points[5];
			GC.KeepAlive(this);
		}
	}

	public partial class PolylineGeometry
	{
		/// <summary>
		/// Approximates the polyline through the points by circle arcs within the accuracy.
		/// </summary>
		public static unsafe CircleArcGeometry[] GetCircleArcApproximation(double[] X, double[] Y, double accuracy)
		{
			CImageGeometry*[] arcs = Native.ApproximateByArcs(X, Y, accuracy);
			if (arcs == null)
				return null;
			CircleArcGeometry[] result = new CircleArcGeometry[arcs.Length];
			for (int i = 0; i < arcs.Length; i++)
				result[i] = (CircleArcGeometry)ObjectGeometry.Create(arcs[i]);
			return result;
		}
	}

	public partial class Construction
	{
		/// <summary>
		/// Makes a new native construction in the document.
		/// </summary>
		internal unsafe Construction(Document document)
			: base(document)
		{
			Native.SetConstructionType((CTFObject*)(void*)HandleForGet, SubType);
		}

		/// <summary>
		/// Picks the managed wrapper class from the native construction family; a null handle yields null.
		/// </summary>
		internal static unsafe Construction Create(IntPtr Handle)
		{
			CTFObject* construction = (CTFObject*)(void*)Handle;
			if (null == construction)
				return null;

			switch (Native.GetConstructionType(construction))
			{
			case ConstructionType.LineConstruction: return new LineConstruction(Handle);
			case ConstructionType.CircleConstruction: return new CircleConstruction(Handle);
			case ConstructionType.EllipseConstruction: return new EllipseConstruction(Handle);
			case ConstructionType.PathConstruction: return new PathConstruction(Handle);
			case ConstructionType.CopyConstruction: return new CopyConstruction(Handle);
			case ConstructionType.OffsetConstruction: return new OffsetConstruction(Handle);
			case ConstructionType.SymmetryConstruction: return new SymmetryConstruction(Handle);
			case ConstructionType.SplineConstruction: return new SplineConstruction(Handle);
			case ConstructionType.FunctionConstruction: return new FunctionConstruction(Handle);
			}
			return new Construction(Handle);
		}

		/// <summary>
		/// Index of the construction in its document.
		/// </summary>
		internal int Index
		{
			get { return Module1.GetIndexOf(this); }
		}

		/// <summary>
		/// The native geometry of the construction wrapped in the class of its kind, or null.
		/// </summary>
		private protected unsafe ObjectGeometry GetConstructionGeometry()
		{
			CImageGeometry* geometry = Native.GetConstructionGeometry((CTFObject*)(void*)HandleForGet);
			GC.KeepAlive(this);
			return geometry != null ? ObjectGeometry.Create(geometry) : null;
		}
	}

	public partial class LineConstruction
	{
		internal ObjectGeometry LineConstructionGeometry => GetConstructionGeometry();
	}

	public partial class CircleConstruction
	{
		internal ObjectGeometry CircleConstructionGeometry => GetConstructionGeometry();
	}

	public partial class EllipseConstruction
	{
		internal ObjectGeometry EllipseConstructionGeometry => GetConstructionGeometry();
	}

	public partial class PathConstruction
	{
		internal PathConstruction(IntPtr Handle)
			: base(Handle)
		{
		}

		internal ObjectGeometry PolylineConstructionGeometry => GetConstructionGeometry();
	}

	public partial class CopyConstruction
	{
		/// <summary>
		/// The construction this one copies, or null.
		/// </summary>
		public unsafe Construction Source
		{
			get
			{
				Construction result = ModelObject.FromHandle((IntPtr)repGet->GetSource()) as Construction;
				GC.KeepAlive(this);
				return result;
			}
		}
	}

	public partial class FunctionConstruction
	{
		internal FunctionConstruction(IntPtr Handle)
			: base(Handle)
		{
		}
	}
}
