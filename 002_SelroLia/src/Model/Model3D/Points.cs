using System;
using System.Collections.Generic;

using SelroLia.Model.Model3D.Geometry;

namespace SelroLia.Model.Model3D
{
	/// <summary>
	/// Contains methods for creating native construction elements that are points.
	/// </summary>	
	public partial class Node3D : Construction3D
	{
		/// <summary>
		/// Gets the properties of the construction element's geometry.
		/// </summary>
		public GeometryData Geometry
		{
			get
			{
				// Created on first access and reused, so repeated reads return the same
				// GeometryData.
				if (m_pGeometry == null)
					m_pGeometry = new GeometryData(this);

				return m_pGeometry;
			}
		}

		/// <summary>
		/// Groups element objects into well-defined categories in an object manager.
		/// </summary>
		public override ObjectType GroupType
		{
			get
			{
				return ObjectType.Node3D;
			}
		}

		/// <summary>
		/// Wrapping a handle passes false for auto-delete, so this wrapper does not own the native
		/// object.
		/// </summary>
		internal Node3D(IntPtr Handle) : base(Handle, false)
		{
			m_pGeometry = null;
		}

		/// <summary>
		/// Property to get the handle to the native object of <see cref="Node3D"/> class.
		/// </summary>
		internal unsafe Point2Dto3D* Node3DGet
		{
			get
			{
				return (Point2Dto3D*)ConstructionGet;
			}
		}

		/// <summary>
		/// Property to set the handle to the native object of <see cref="Node3D"/> class.
		/// </summary>
		internal unsafe Point2Dto3D* Node3DSet
		{
			get
			{
				return (Point2Dto3D*)ConstructionSet;
			}
		}

		/// <summary>
		/// Represents an element's geometry.
		/// </summary>
		public partial class GeometryData
		{
			/// <summary>
			/// Gets the axis of curve tangent.
			/// </summary>
			public ModelAxis CurveTangentAxis
			{
				get
				{
					// Each accessor builds a new wrapper from the owning node and a numeric method
					// code; the code alone selects which derived geometry is meant.
					IntPtr method = new IntPtr(5);
					return new ModelAxis (m_pNode, method);
				}
			}

			/// <summary>
			/// Gets the axis of curve normal.
			/// </summary>
			public ModelAxis CurveNormalAxis
			{
				get
				{
					IntPtr method = new IntPtr(6);
					return new ModelAxis (m_pNode, method);
				}
			}

			/// <summary>
			/// Gets the axis of binormal of curve.
			/// </summary>
			public ModelAxis CurveBinormalAxis
			{
				get
				{
					IntPtr method = new IntPtr(7);
					return new ModelAxis (m_pNode, method);
				}
			}

			/// <summary>
			/// Gets the axis of the normal of surface.
			/// </summary>
			public ModelAxis SurfaceNormalAxis
			{
				get
				{
					IntPtr method = new IntPtr(8);
					return new ModelAxis (m_pNode, method);
				}
			}

			/// <summary>
			/// Gets the direction of the curve tangential.
			/// </summary>
			public ModelDirection CurveTangentDirection
			{
				get
				{
					IntPtr method = new IntPtr(1);
					return new ModelDirection (m_pNode, method);
				}
			}

			/// <summary>
			/// Gets the direction inverse tangential direction of the curve. 
			/// </summary>
			public ModelDirection CurveInverseTangentDirection
			{
				get
				{
					// Direction codes are not contiguous: 1 to 4 sit beside 193 to 195.
					IntPtr method = new IntPtr(193);
					return new ModelDirection (m_pNode, method);
				}
			}

			/// <summary>
			/// Gets the direction on the second path of the tangential curve. 
			/// </summary>
			public ModelDirection CurveTangentDirectionOnPathSecond
			{
				get
				{
					IntPtr method = new IntPtr(194);
					return new ModelDirection (m_pNode, method);
				}
			}

			/// <summary>
			/// Gets the reverse direction on the second path of the tangential curve. 
			/// </summary>
			public ModelDirection CurveInverseTangentDirectionOnPathSecond
			{
				get
				{
					IntPtr method = new IntPtr(195);
					return new ModelDirection (m_pNode, method);
				}
			}

			/// <summary>
			/// Gets the direction of the normal of the curve.
			/// </summary>
			public ModelDirection CurveNormalDirection
			{
				get
				{
					IntPtr method = new IntPtr(2);
					return new ModelDirection (m_pNode, method);
				}
			}

			/// <summary>
			/// Gets the direction of binormal of curve.
			/// </summary>
			public ModelDirection CurveBinormalDirection
			{
				get
				{
					IntPtr method = new IntPtr(3);
					return new ModelDirection (m_pNode, method);
				}
			}

			/// <summary>
			/// Gets the direction of the normal of the surface.
			/// </summary>
			public ModelDirection SurfaceNormalDirection
			{
				get
				{
					IntPtr method = new IntPtr(4);
					return new ModelDirection (m_pNode, method);
				}
			}

			/// <summary>
			/// Gets the normal plane of the curve's tangential.
			/// </summary>
			public ModelPlane CurveTangentNormalPlane
			{
				get
				{
					IntPtr method = new IntPtr(9);
					return new ModelPlane (m_pNode, method);
				}
			}

			/// <summary>
			/// Gets the tangential binormal plane.
			/// </summary>
			public ModelPlane CurveTangentBinormalPlane
			{
				get
				{
					IntPtr method = new IntPtr(10);
					return new ModelPlane (m_pNode, method);
				}
			}

			/// <summary>
			/// Gets normal plane of curve binormal.
			/// </summary>
			public ModelPlane CurveNormalBinormalPlane
			{
				get
				{
					IntPtr method = new IntPtr(11);
					return new ModelPlane (m_pNode, method);
				}
			}

			/// <summary>
			/// Gets the tangential plane of the first principal direction.
			/// </summary>
			public ModelPlane TangentPlaneFirstPrincipalDirection
			{
				get
				{
					IntPtr method = new IntPtr(12);
					return new ModelPlane (m_pNode, method);
				}
			}

			/// <summary>
			/// Gets the tangential plane of the second principal direction.
			/// </summary>
			public ModelPlane TangentPlaneSecondPrincipalDirection
			{
				get
				{
					IntPtr method = new IntPtr(13);
					return new ModelPlane (m_pNode, method);
				}
			}
			/// <summary>
			/// Gets the point.
			/// </summary>
			public ModelPoint3D Point
			{
				get
				{
					IntPtr method = new IntPtr(14);
					return new ModelPoint3D (m_pNode, method);
				}
			}

			internal GeometryData(Node3D node)
			{
				m_pNode = node;
			}
		}
	}

	/// <summary>
	/// Represents a coordinate point.
	/// </summary>
	public class CoordinateNode3D : Node3D
	{
		/// <summary>
		/// Initializes the new instance of the <see cref="CoordinateNode3D"/> class.
		/// </summary>
		/// <param name="document"> The parent document. </param>
		public CoordinateNode3D(Document document) : base(document)
		{
			unsafe
			{
				// The set type chosen here decides how the native point is defined; each subclass
				// constructor picks its own.
				Module1.ShPoint2Dto3DSetDtSetSet(Node3DSet, Point2Dto3D.t_type_of_set.ps_coord);
			}
		}

		internal CoordinateNode3D(IntPtr Handle) : base(Handle) { }

		/// <summary>
		/// Gets or sets the X point.
		/// </summary>
		public Parameter X
		{
			get
			{
				IntPtr method = new IntPtr(7616);
				// X, Y and Z use codes 7616 to 7618; the same codes are reused by GeometryNode3D
				// and LCSPoint.
				return GetParameter(method, 0);
			}

			set
			{
				IntPtr method = new IntPtr(7616);
				SetParameter(method, (Parameter)value);
			}
		}

		/// <summary>
		/// Gets or sets the Y point.
		/// </summary>
		public Parameter Y
		{
			get
			{
				IntPtr method = new IntPtr(7617);
				return GetParameter(method, 0);
			}

			set
			{
				IntPtr method = new IntPtr(7617);
				SetParameter(method, (Parameter)value);
			}
		}

		/// <summary>
		/// Gets or sets the Z point.
		/// </summary>
		public Parameter Z
		{
			get
			{
				IntPtr method = new IntPtr(7618);
				return GetParameter(method, 0);
			}

			set
			{
				IntPtr method = new IntPtr(7618);
				SetParameter(method, (Parameter)value);
			}
		}
	}

	/// <summary>
	/// Represents an intersection point of workplanes.
	/// </summary>
	public partial class WorkplaneNode3D : Node3D
	{
		/// <summary>
		/// Initializes the new instance of the <see cref="WorkplaneNode3D"/> class.
		/// </summary>
		/// <param name="document"> The parent document. </param>
		public WorkplaneNode3D(Document document) : base(document)
		{
			unsafe
			{
				Module1.ShPoint2Dto3DSetDtSetSet(Node3DSet, Point2Dto3D.t_type_of_set.ps_view);
			}
		}

		internal WorkplaneNode3D(IntPtr Handle) : base(Handle) { }

		/// <summary>
		/// Gets first projection.
		/// </summary>
		public Projection FirstProjection
		{
			get
			{
				// Projections are created lazily and cached; the flag picks the first or second
				// workplane and node parent slots.
				if (m_pFirstProjection == null)
					m_pFirstProjection = new Projection(this, true);
				return m_pFirstProjection;
			}
		}

		/// <summary>
		/// Gets second projection.
		/// </summary>
		public Projection SecondProjection
		{
			get
			{
				if (m_pSecondProjection == null)
					m_pSecondProjection = new Projection(this, false);
				return m_pSecondProjection;
			}
		}

		/// <summary>
		/// Contains the workspace and node data for designing a projection.
		/// </summary>
		public partial class Projection
		{
			/// <summary>
			/// Gets or sets the workspace.
			/// </summary>
			public WorkSurface WorkSurface
			{
				get 
				{
					// The getter passes the parent type as its only argument, while the setter
					// passes it as the object argument and 1 as the type.
					ParentType type = m_bFirst ? ParentType.paWpsur1 : ParentType.paWpsur2;
					IntPtr pType = new IntPtr((int)type);
					return m_pNode3D.GetParent(pType) as WorkSurface;
				}

				set
				{
					IntPtr pType = new IntPtr(1);
					ParentType type = m_bFirst ? ParentType.paWpsur1 : ParentType.paWpsur2;
					IntPtr pObject = new IntPtr((int)type);
					m_pNode3D.SetParent(pObject, value, pType);
					// The node is updated after every parent change so the new parent takes
					// effect.
					Update();
				}
			}

			/// <summary>
			/// Gets or sets a link to the node.
			/// </summary>
			public SelroLia.Model.Model2D.Node Node
			{
				get
				{
					ParentType type = m_bFirst ? ParentType.paWpnod1 : ParentType.paWpnod2;
					IntPtr pType = new IntPtr((int)type);
					return m_pNode3D.GetParent(pType) as SelroLia.Model.Model2D.Node;
				}

				set
				{
					IntPtr pType = new IntPtr(1);
					ParentType type = m_bFirst ? ParentType.paWpnod1 : ParentType.paWpnod2;
					IntPtr pObject = new IntPtr((int)type);
					m_pNode3D.SetParent(pObject, value, pType);
					Update();
				}
			}

			internal Projection(WorkplaneNode3D point, bool bFirst)
			{
				m_pNode3D = point;
				m_bFirst = bFirst;
			}
		}
	}

	/// <summary>
	/// Represents all the properties applied to the parameters of a 
	/// node (point). Represents the intersection point of curves, loops of 
	/// curves or faces in regard to the specified base point.
	/// </summary>
	public class GeometryNode3D : Node3D
	{
		/// <summary>
		/// Initializes the new instance of the <see cref="GeometryNode3D"/> class.
		/// </summary>
		/// <param name="document"> The parent document. </param>
		public GeometryNode3D(Document document) : base(document)
		{
			unsafe
			{
				Module1.ShPoint2Dto3DSetDtSetSet(Node3DSet, Point2Dto3D.t_type_of_set.ps_geometry);
			}
		}

		internal GeometryNode3D(IntPtr Handle) : base(Handle) { }

		/// <summary>
		/// Gets or sets the base point.
		/// </summary>
		public ModelPoint3D BasePoint
		{
			get 
			{
				IntPtr method = new IntPtr(7614);
				return GetParentGeometry(method) as ModelPoint3D;
			}

			set
			{
				IntPtr pType = new IntPtr(1);
				IntPtr pMethod = new IntPtr(7614);
				// Unlike ReferencePoint on OnWirePoint, null is passed straight through without a
				// clear call.
				SetParentGeometry(pMethod, value, pType);
			}
		}

		/// <summary>
		/// Gets or sets the X point.
		/// </summary>
		public Parameter X
		{
			get
			{
				IntPtr method = new IntPtr(7616);
				return GetParameter(method, 0);
			}

			set
			{
				IntPtr method = new IntPtr(7616);
				SetParameter(method, (Parameter)value);
			}
		}

		/// <summary>
		/// Gets or sets the Y point.
		/// </summary>
		public Parameter Y
		{
			get
			{
				IntPtr method = new IntPtr(7617);
				return GetParameter(method, 0);
			}

			set
			{
				IntPtr method = new IntPtr(7617);
				SetParameter(method, (Parameter)value);
			}
		}

		/// <summary>
		/// Gets or sets the Z point.
		/// </summary>
		public Parameter Z
		{
			get
			{
				IntPtr method = new IntPtr(7618);
				return GetParameter(method, 0);
			}

			set
			{
				IntPtr method = new IntPtr(7618);
				SetParameter(method, (Parameter)value);
			}
		}
	}

	/// <summary>
	/// A point defined specifically in regard to a particular LCS (local coordinate system).
	/// </summary>
	public class LCSPoint : Node3D
	{
		/// <summary>
		/// Initializes the new instance of the <see cref="LCSPoint"/> class.
		/// </summary>
		/// <param name="document"> The parent document. </param>
		public LCSPoint(Document document) : base(document)
		{ 
			unsafe
			{
				Module1.ShPoint2Dto3DSetDtSetSet(Node3DSet, Point2Dto3D.t_type_of_set.ps_lcs);
			}
		}

		internal LCSPoint(IntPtr Handle) : base(Handle) { }

		/// <summary>
		/// Gets or sets the LCS (local coordinate system).
		/// </summary>
		public LCS LCS
		{
			get
			{
				IntPtr method = new IntPtr(7615);
				return GetParent(method) as LCS;
			}
			set
			{
				IntPtr pType = new IntPtr(1);
				IntPtr pMethod = new IntPtr(7615);
				SetParent(pMethod, value, pType);	
			}
		}

		/// <summary>
		/// Gets or sets the X point.
		/// </summary>
		public Parameter X
		{
			get
			{
				IntPtr method = new IntPtr(7616);
				return GetParameter(method, 0);
			}

			set
			{
				IntPtr method = new IntPtr(7616);
				SetParameter(method, (Parameter)value);
			}
		}

		/// <summary>
		/// Gets or sets the Y point.
		/// </summary>
		public Parameter Y
		{
			get
			{
				IntPtr method = new IntPtr(7617);
				return GetParameter(method, 0);
			}

			set
			{
				IntPtr method = new IntPtr(7617);
				SetParameter(method, (Parameter)value);
			}
		}

		/// <summary>
		/// Gets or sets the Z point.
		/// </summary>
		public Parameter Z
		{
			get
			{
				IntPtr method = new IntPtr(7618);
				return GetParameter(method, 0);
			}

			set
			{
				IntPtr method = new IntPtr(7618);
				SetParameter(method, (Parameter)value);
			}
		}
	}

	/// <summary>
	/// Contains methods for working with points, which mass center are being calculated.
	/// </summary>
	public partial class MassCenterNode3D : Node3D
	{
		/// <summary>
		/// Initializes the new instance of the <see cref="MassCenterNode3D"/> class.
		/// </summary>
		/// <param name="document"> The parent document. </param>
		public unsafe MassCenterNode3D(Document document) : base(document)
		{
			// The operations array is built lazily on first use.
			m_pOperations = null;
			Module1.ShPoint2Dto3DSetDtSetSet(Node3DSet, Point2Dto3D.t_type_of_set.ps_of_mass_being_calculated);
		}

		internal MassCenterNode3D(IntPtr Handle) : base(Handle) 
		{
			m_pOperations = null;
		}

		/// <summary>
		/// Gets the array of operations.
		/// </summary>
		public OperationsArray Operations
		{
			get
			{
				if (m_pOperations == null)
					m_pOperations = new OperationsArray(this);
				return m_pOperations;
			}
		}

	#region OperationsArray
		/// <summary>
		/// Provides enumerator capabilities over the values of the <see cref="MassCenterNode3D"/> operations parameter.
		/// </summary>
		public partial class OperationsArray : System.Collections.IEnumerator, System.Collections.IEnumerable
		{
			#region implementation of the IEnumerable
			/// <summary>
			/// Returns enumerator by which all the operations can be traversed. 
			/// This is necessary for using this class in the foreach constructs.
			/// </summary>
			/// <returns> Enumerator. </returns>
			public virtual System.Collections.IEnumerator GetEnumerator()
			{
				// The collection returns itself as its enumerator, so two loops over it at once
				// share one position.
				Reset();
				return this;
			}

			#endregion

			#region implementation of the IEnumerator
			/// <summary>
			/// Gets the current operation.
			/// </summary>
			public virtual object Current
			{
				get
				{
					return this[m_nElement];
				}
			}
			
			/// <summary>
			/// Advances to the next operation.
			/// </summary>
			/// <returns> True if a next operation exists; otherwise false. </returns>
			public virtual bool MoveNext()
			{
				// The position starts at -1 after Reset; the first call moves it to 0 and succeeds
				// only if Length is above 0.
				return ++m_nElement >= 0 && m_nElement < Length;
			}

			/// <summary>
			/// Resets the current position.
			/// </summary>
			public virtual void Reset()
			{
				m_nElement = -1;
			}

			#endregion

			internal OperationsArray(MassCenterNode3D pObject)
			{
				m_pNode3D = pObject;
			}
		}
	#endregion
	}

	/// <summary>
	/// Represents the reference point on a 3D wire or plane curve.
	/// </summary>
	public partial class OnWirePoint : Node3D
	{
		/// <summary>
		/// Initializes the new instance of the <see cref="OnWirePoint"/> class.
		/// </summary>
		/// <param name="document"> The parent document. </param>
		public OnWirePoint(Document document) : base(document)
		{ 
			unsafe
			{
				Module1.ShPoint2Dto3DSetDtSetSet(Node3DSet, Point2Dto3D.t_type_of_set.ps_on_wire);
			}
		}
	
		internal OnWirePoint(IntPtr Handle) : base(Handle) { }

		/// <summary>
		/// Gets or sets the reference point. 
		/// </summary>
		public ModelPoint3D ReferencePoint
		{
			get
			{
				IntPtr method = new IntPtr(7600);
				return GetParentGeometry(method) as ModelPoint3D;
			}

			set
			{
				// Reference comparison so only a true null clears the parent geometry.
				if ((object)value != null)
				{
					IntPtr pType = new IntPtr(1);
					IntPtr pMethod = new IntPtr(7600);
					SetParentGeometry(pMethod, value, pType);
				}
				else
				{
					IntPtr pMethod = new IntPtr(7600);
					ClearParentGeometry(pMethod);
				}				
			}
		}

		/// <summary>
		/// Gets or sets the way a parameter is defined, by parameter or offset.
		/// </summary>
		public ParameterizationType Parameterization
		{
			get
			{
				unsafe
				{
					// False from the native flag means by parameter and true means by offset.
					bool fMode = Module1.ShPoint2Dto3DGetDt2Set1(Node3DGet);
					if (!fMode)
						return ParameterizationType.ByParameter; // by parameter

					return ParameterizationType.ByOffset; // by offset
				}
			}

			set
			{
				unsafe
				{
					// The mode is written only when it differs from the current one.
					if (Parameterization != value)
						Module1.ShPoint2Dto3DSetD(Node3DSet, value == ParameterizationType.ByOffset ? true : false);
				}
			}
		}

		/// <summary>
		/// Gets or sets the parameter.
		/// </summary>
		public Parameter Param
		{
			get
			{
				IntPtr method = new IntPtr(7619);
				// Param and Offset use separate codes, 7619 and 7602; which one applies follows
				// Parameterization.
				return GetParameter(method, 0);
			}

			set
			{
				IntPtr method = new IntPtr(7619);
				SetParameter(method, (Parameter)value);
			}
		}

		/// <summary>
		/// Gets or sets the offset of the alignment line. Offset of the point along the alignment 
		/// line in regard to the OnWirePoint direction.
		/// </summary>
		public Parameter Offset
		{
			get
			{
				IntPtr method = new IntPtr(7602);
				return GetParameter(method, 0);
			}

			set
			{
				IntPtr method = new IntPtr(7602);
				SetParameter(method, (Parameter)value);
			}
		}
	}
}
