using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using SelroLia.Model.Model3D.Geometry;

namespace SelroLia.Model.Model3D
{
	unsafe public sealed partial class ExternalOperationCollection
	{
		private Document repDocument;
		private GRTypes repType;
		private int repTypeId;

		public partial class Enumerator
		{
			private CTfw32Doc* repDoc;
			private GRTypes repType;
			private int repTypeId;
			private int repIndex;
			private int repCount;
			private bool repValid;

			/// <summary>
			/// Moves to the next external operation of the enumerator's type id.
			/// </summary>
			public bool MoveNext()
			{
				if (!repValid)
					return false;
				repIndex++;
				return repIndex < repCount;
			}

			/// <summary>
			/// Reads the current number of external operations and starts before the first one.
			/// </summary>
			public void Reset()
			{
				repCount = NativeMethods.ExtOperCount(repDoc, repTypeId);
				repIndex = -1;
				repValid = true;
			}

			public ExternalOperation Current
			{
				get
				{
					if (!repValid || repIndex < 0 || repIndex >= repCount)
						throw new InvalidOperationException();
					return ModelObject.FromHandle((IntPtr)NativeMethods.ExtOperAt(repDoc, repTypeId, repIndex)) as ExternalOperation;
				}
			}
		}
	}

	public partial class Simplification
	{
		private FacesArray m_pFaces;
		private TopolArray m_pTopols;

		/// <summary>
		/// Validates the operation after its arrays change.
		/// </summary>
		internal void Check()
		{
			Regenerate(false);
		}
	}

	public partial class Node3D
	{
		private GeometryData m_pGeometry;

		internal Node3D(Document document) : base(document)
		{
			m_pGeometry = null;
		}

		/// <summary>
		/// Wraps a native node in the class of the way it is set.
		/// </summary>
		internal static unsafe Node3D Create(IntPtr Handle)
		{
			switch (Module1.ShPoint2Dto3DGetDtSetSet((Point2Dto3D*)Handle))
			{
				case Point2Dto3D.t_type_of_set.ps_view: return new WorkplaneNode3D(Handle);
				case Point2Dto3D.t_type_of_set.ps_geometry: return new GeometryNode3D(Handle);
				case Point2Dto3D.t_type_of_set.ps_lcs: return new LCSPoint(Handle);
				case Point2Dto3D.t_type_of_set.ps_of_mass_being_calculated: return new MassCenterNode3D(Handle);
				case Point2Dto3D.t_type_of_set.ps_on_wire: return new OnWirePoint(Handle);
			}
			return new CoordinateNode3D(Handle);
		}

		public partial class GeometryData
		{
			private Node3D m_pNode;
		}
	}

	public partial class WorkplaneNode3D
	{
		private Projection m_pFirstProjection;
		private Projection m_pSecondProjection;

		public partial class Projection
		{
			private WorkplaneNode3D m_pNode3D;
			private bool m_bFirst;

			private void Update()
			{
				m_pNode3D.Regenerate(false);
			}
		}
	}

	public partial class MassCenterNode3D
	{
		private OperationsArray m_pOperations;

		public partial class OperationsArray
		{
			private MassCenterNode3D m_pNode3D;
			private int m_nElement = -1;

			/// <summary>
			/// The number of operations whose mass centre is taken.
			/// </summary>
			public unsafe int Length => NativeMethods.CopyOperGetOperations((CTFObject*)m_pNode3D.HandleForGet).Count;

			public unsafe Operation this[int index] => ModelObject.FromHandle(NativeMethods.CopyOperGetOperations((CTFObject*)m_pNode3D.HandleForGet)[index]) as Operation;
		}
	}

	public partial class OnWirePoint
	{
		public enum ParameterizationType
		{
			ByParameter,
			ByOffset
		}

		/// <summary>
		/// Where the offset along the wire is measured from.
		/// </summary>
		public enum ReferenceType
		{
			FromStart,
			FromEnd,
			FromPoint
		}

		/// <summary>
		/// The wire the point lies on.
		/// </summary>
		public ModelWire Path
		{
			get { return GetParentGeometry(new IntPtr(7601)) as ModelWire; }
			set { SetParentGeometry(new IntPtr(7601), value, new IntPtr(1)); }
		}

		public unsafe ReferenceType Reference
		{
			get { return (ReferenceType)NativeMethods.GetObjectInt((CTFObject*)HandleForGet, 7603); }
			set { NativeMethods.SetObjectInt((CTFObject*)HandleForSet, 7603, (int)value); }
		}
	}

	public abstract partial class SpatialWorkSurface
	{
		private GeometryData m_pGeometry;

		private protected SpatialWorkSurface(Document Doc, Page page) : base(Doc, page)
		{
			m_pGeometry = null;
		}

		private protected SpatialWorkSurface(Document Doc) : base(Doc)
		{
			m_pGeometry = null;
		}

		public partial class GeometryData
		{
			private SpatialWorkSurface m_pSurface;
		}
	}

	public partial class Profile
	{
		private protected Profile(Document Doc)
			: base(Doc)
		{
			m_pGeometry = null;
			m_pThickness = null;
			m_pConvertToSpline = null;
		}

		/// <summary>
		/// Wraps a native profile in the class of its type; the profiles that keep no type of their own
		/// (face, area, text, copy) read as sketch profiles.
		/// </summary>
		internal static unsafe Profile Create(IntPtr Handle)
		{
			switch (Profile2Dto3D.get_Type((Profile2Dto3D*)Handle))
			{
				case Profile2Dto3D.ProfileType.CONVOLUTION_PROFILE: return new ConvolutionProfile(Handle);
				case Profile2Dto3D.ProfileType.LINE_SURFACE_PROFILE: return new LineSurfaceDevelopmentProfile(Handle);
				case Profile2Dto3D.ProfileType.CYLINDER_PROFILE: return new CylinderDevelopmentProfile(Handle);
				case Profile2Dto3D.ProfileType.CONE_PROFILE: return new ConeDevelopmentProfile(Handle);
				case Profile2Dto3D.ProfileType.SURFACE_SET_PROFILE: return new SurfaceSetDevelopmentProfile(Handle);
				case Profile2Dto3D.ProfileType.PROJECTION_PROFILE: return new ProjectionProfile(Handle);
			}
			return new SketchProfile(Handle);
		}
	}

	public partial class LCS
	{
		/// <summary>
		/// Wraps a native coordinate system: one set by points, an imported one, or a plain one.
		/// </summary>
		internal static unsafe LCS Create(IntPtr Handle)
		{
			switch (Module1.LCSystem2Dto3DGetType((LCSystem2Dto3D*)Handle))
			{
				case LCSystem2Dto3D.e_LCSType.type_lsc_points: return new PointsLCS(Handle, false);
				case LCSystem2Dto3D.e_LCSType.type_lsc_imported: return new ImportedLCS(Handle, false);
			}
			return new LCS(Handle, false);
		}
	}

	public partial class Projection
	{
		/// <summary>
		/// Wraps a native drawing view: a section view, a view of its kind (non-standard, by elements), or a simple one.
		/// </summary>
		internal static unsafe Projection Create(IntPtr Handle)
		{
			if (NativeMethods.IsSectionView((CTFObject*)Handle))
				return new ProjectionWithSection(Handle);
			switch ((CViewData.ViewKind)NativeMethods.GetObjectSubType((CTFObject*)Handle))
			{
				case CViewData.ViewKind.NonStandard: return new NonStandardProjection(Handle);
				case CViewData.ViewKind.Element: return new ElementProjection(Handle);
			}
			return new SimpleDrawingProjection(Handle);
		}
	}

	public partial class FacetScene
	{
		public partial class BodyInfo
		{
			private Object3D _object;
		}

		/// <summary>
		/// One mesh info per body of the scene's context.
		/// </summary>
		private unsafe void initMeshInfos()
		{
			var geoms = new List<MeshInfo>();
			std.NativeBlock24Item128* context = __Interop.Facet.C3DRI_Lib.get_context(_scene);
			uint count = __Interop.NativeBlock24Item128.NativeBlock24Item128_Lib.body_count(context);
			for (uint i = 0; i < count; i++)
				geoms.Add(new MeshInfo(this, i));
			_geoms = geoms;
		}
	}

	/// <summary>
	/// One clash found between facet bodies.
	/// </summary>
	public class FacetClashData
	{
	}
}
