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
