/*
 * Wraps native 2D point objects as a family of node classes. Create reads the native point's type
 * code and picks the matching subclass. Each subclass reports itself through SubType, while
 * GroupType stays Node for all of them. Reads and writes reach the native KNOT record through
 * repGet and repSet, which cast HandleForGet and HandleForSet, and CopyNode and ProjectionNode
 * view the same handle as other native record types. Constructors that take a Document pass it to
 * the base, and ObjectNode and RelativeNode then check the resulting point's type code before
 * anything else.
 */
using System;
using System.ComponentModel;
using SelroLia.Drawing;
using TFReference;

namespace SelroLia.Model.Model2D
{
	public partial class Node : Object2D, IModelObjectWithLayer
	{
		#region Constructors
		/// <summary>
		/// Wraps an existing native handle and is reached through Create or through the handle
		/// constructors of subclasses.
		/// </summary>
		internal Node( IntPtr Handle )
			: base( Handle, false )
		{
		}
		#endregion

		#region Methods

		/// <summary>
		/// Maps a native point handle to its wrapper type, and a null handle returns null. Codes
		/// with their own case get that subclass, and the long list of copy, mirror, mesh and fill
		/// codes gives CopyNode. Codes whose case only breaks, such as Normal or Tangent, fall out
		/// of the switch to a plain Node. Any code not listed at all goes to RelativeNode.
		/// </summary>
		internal unsafe static Node Create( IntPtr Handle )
		{
			KNOT* knot = (KNOT*)( void* )Handle;
			if( null == knot )
				return null;

			switch( Native.GetPoinType( knot ) )
			{
			case NodeTypeCode.Intersection:
				return new IntersectionNode( Handle );
			case NodeTypeCode.Free:
				return new FreeNode( Handle );
			case NodeTypeCode.NamedFragment:
				return new NamedFragmentNode( Handle );

			// Listing these codes keeps them out of default, so they reach the final return new
			// Node rather than RelativeNode.
			case NodeTypeCode.Projection__Scrapped__0:
			case NodeTypeCode.CoordinateRelativeDirect__Scrapped__0:
			case NodeTypeCode.CoordinateRelativeOrtho__Scrapped__0:
			case NodeTypeCode.NominalGeometry:
				break;
			case NodeTypeCode.Normal:
				break;
			case NodeTypeCode.Tangent:
				break;

			// Although it sits mid-switch, default is taken only when no case label matches, so
			// moving it does not change which codes reach RelativeNode.
			default:
				return new RelativeNode( Handle );

			case NodeTypeCode.Object:
				return new ObjectNode( Handle );
			case NodeTypeCode.Fragment:
				return new FragmentNode( Handle );
			case NodeTypeCode.__3DLine__Scrapped__0:
			case NodeTypeCode.__3DPlane__Scrapped__0:
			case NodeTypeCode.__3DVolume__Scrapped__0:
				break;
			case NodeTypeCode.Projection:
				return new ProjectionNode( Handle );
			case NodeTypeCode.Emanation__Scrapped__0:
				break;
			case NodeTypeCode.Between:
				return new BetweenNode( Handle );
			case NodeTypeCode.FixedPerpendicularNear:
			case NodeTypeCode.FixedPerpendicularMiddle__Scrapped__0:
			case NodeTypeCode.FixedPerpendicularFar__Scrapped__0:
			case NodeTypeCode.FixedTangentNear__Scrapped__0:
			case NodeTypeCode.FixedTangentMiddle__Scrapped__0:
			case NodeTypeCode.FixedTangentFar__Scrapped__0:
			case NodeTypeCode.CrossPerpendicularNear__Scrapped__0:
			case NodeTypeCode.CrossPerpendicularMiddle__Scrapped__0:
			case NodeTypeCode.CrossPerpendicularFar__Scrapped__0:
			case NodeTypeCode.CrossTangentNear__Scrapped__0:
			case NodeTypeCode.CrossTangentMiddle__Scrapped__0:
			case NodeTypeCode.CrossTangentFar__Scrapped__0:
			case NodeTypeCode.FixedPerpendicularLinear__Scrapped__0:
			case NodeTypeCode.FixedTangentLinear__Scrapped__0:
			case NodeTypeCode.PointOfIntersectionElements__Scrapped__0:
			case NodeTypeCode.CopyProjection__Scrapped__0:
			case NodeTypeCode.MagnetProjection__Scrapped__0:
			case NodeTypeCode.Centre__Scrapped__0:
			case NodeTypeCode.BasePointIncline:
			case NodeTypeCode._R__Scrapped__0:
			case NodeTypeCode._R_100000__Scrapped__0:
			case NodeTypeCode.ConstantRadius__Scrapped__0:
			case NodeTypeCode.ConstantValues__Scrapped__0:
			case NodeTypeCode._R_100003__Scrapped__0:
			case NodeTypeCode._R_100004__Scrapped__0:
			case NodeTypeCode._R_100005__Scrapped__0:
			case NodeTypeCode._R_100006__Scrapped__0:
			case NodeTypeCode._R_100007__Scrapped__0:
			case NodeTypeCode._R_100008__Scrapped__0:
			case NodeTypeCode._R_100009__Scrapped__0:
			case NodeTypeCode._R_100010__Scrapped__0:
			case NodeTypeCode._R_100011__Scrapped__0:
			case NodeTypeCode._R_100012__Scrapped__0:
			case NodeTypeCode._R_100013__Scrapped__0:
			case NodeTypeCode._R_100014__Scrapped__0:
			case NodeTypeCode._R_100015__Scrapped__0:
			case NodeTypeCode._R_100016__Scrapped__0:
			case NodeTypeCode._R_100017__Scrapped__0:
			case NodeTypeCode._R_100018__Scrapped__0:
			case NodeTypeCode._R_100019__Scrapped__0:
			case NodeTypeCode._R_100020__Scrapped__0:
			case NodeTypeCode._R_100021__Scrapped__0:
			case NodeTypeCode._R_100022__Scrapped__0:
			case NodeTypeCode._R_100023__Scrapped__0:
			case NodeTypeCode._R_100024__Scrapped__0:
			case NodeTypeCode._R_100025__Scrapped__0:
			case NodeTypeCode._R_100026__Scrapped__0:
			case NodeTypeCode._R_100027__Scrapped__0:
			case NodeTypeCode._R_100028__Scrapped__0:
			case NodeTypeCode.FixedInclineNear__Scrapped__0:
			case NodeTypeCode.FixedInclineMiddle__Scrapped__0:
			case NodeTypeCode.FixedInclineFar__Scrapped__0:
			case NodeTypeCode.PlanarDerivativeFromCenter__Scrapped__0:
			case NodeTypeCode.PlanarDerivativeFromStart__Scrapped__0:
			case NodeTypeCode.PlanarDerivativeFromEnd__Scrapped__0:
			case NodeTypeCode.PointOfArcEnd:
			case NodeTypeCode.PointOfArcStart:
			case NodeTypeCode.ImpulseWaveApex__Scrapped__0:
			case NodeTypeCode.ImpulseWaveStart__Scrapped__0:
			case NodeTypeCode.ImpulseWaveEnd__Scrapped__0:
			case NodeTypeCode.IntersectionPoint__Scrapped__0:
			case NodeTypeCode.BasePoint__Scrapped__0:
			case NodeTypeCode.__2RArcApproximatePoint__Scrapped__0:
			case NodeTypeCode.BasePoint2:
			case NodeTypeCode.BasePoint3:
			case NodeTypeCode.CopyProjectionFixed__Scrapped__0:
			case NodeTypeCode.CopyPlanarDerivative:
			case NodeTypeCode.PlanarCopyNodePoint__Scrapped__0:
			case NodeTypeCode.ObjectChamferFirstIndent__Scrapped__0:
			case NodeTypeCode.ChamferFirstIndent__Scrapped__0:
			case NodeTypeCode.ObjectChamferSecondIndent__Scrapped__0:
			case NodeTypeCode.ChamferSecondIndent__Scrapped__0:
			case NodeTypeCode.ObjectFilletCenter__Scrapped__0:
			case NodeTypeCode.ObjectFilletTangent__Scrapped__0:
			case NodeTypeCode.CopyMeshNodeLinear:
			case NodeTypeCode.CopyMeshNodeGrid:
			case NodeTypeCode.MeshNodeLinear:
			case NodeTypeCode.MeshNodeGrid:
			case NodeTypeCode.Mirror__Scrapped__0:
			case NodeTypeCode.FillPointsLine:
			case NodeTypeCode.FillPointsGrid:
			case NodeTypeCode.MagnetProjectionFixed__Scrapped__0:
			case NodeTypeCode.CopyMagnetProjection__Scrapped__0:
			case NodeTypeCode.MagnetProjectionExternalPoint__Scrapped__0:
			case NodeTypeCode.HarnessSocket:
			case NodeTypeCode.MirrorNewPlane:
			case NodeTypeCode.MirrorSimpleCJI:
			case NodeTypeCode.MirrorPolar:
			case NodeTypeCode.MirrorOrientedCJI:
			case NodeTypeCode.MirrorReorientedCJI:
			case NodeTypeCode.MirrorTransferCJI:
			case NodeTypeCode.MirrorFace:
				return new CopyNode( Handle );
			}
			// Reached only by codes whose case ends in break.
			return new Node( Handle );
		}
		#endregion

		#region Properties
		public override ObjectType GroupType
		{
			get { return ObjectType.Node; }
		}

		/// <summary>
		/// Undefined here; every subclass in this file overrides it with its own NodeType.
		/// </summary>
		public virtual NodeType SubType
		{
			get { return NodeType.Undefined; }
		}

		public override Page Page
		{
			get
			{
				return base.Page;
			}
		}
		#endregion

		#region Impl
		/// <summary>
		/// Read view of the native record, cast from HandleForGet. KeepAlive holds this wrapper
		/// reachable until the cast is done.
		/// </summary>
		internal unsafe KNOT* repGet
		{
			get
			{
				KNOT* result = (KNOT*)( void* )HandleForGet;
				GC.KeepAlive( this );
				return result;
			}
		}
		/// <summary>
		/// Write view, cast from HandleForSet. The ObjectNode and RelativeNode constructors use it
		/// to inspect the point just built.
		/// </summary>
		internal unsafe KNOT* repSet
		{
			get
			{
				KNOT* result = (KNOT*)( void* )HandleForSet;
				GC.KeepAlive( this );
				return result;
			}
		}
		#endregion
	}

	public partial class FreeNode : Node
	{
		#region Constructors
		/// <summary>
		/// Sets X and Y from the two Parameters once the base constructor has run with document.
		/// </summary>
		public FreeNode( Document document, Parameter x, Parameter y )
			: base( document )
		{
			X = x;
			Y = y;
		}

		public FreeNode( Document document )
			: base( document )
		{
		}

		internal FreeNode( IntPtr Handle )
			: base( Handle )
		{
		}
		#endregion

		#region Properties
		public override NodeType SubType
		{
			get { return NodeType.FreeNode; }
		}
		#endregion
	}

	public class IntersectionNode : Node
	{
		#region Constructors
		/// <summary>
		/// Internal only, so outside the assembly an IntersectionNode comes from Create and is not
		/// constructed.
		/// </summary>
		internal IntersectionNode( IntPtr Handle )
			: base( Handle )
		{
		}
		#endregion

		#region Properties
		public override NodeType SubType
		{
			get { return NodeType.IntersectionNode; }
		}
		#endregion
	}

	public partial class ObjectNode : Node
	{
		#region Constructors
		/// <summary>
		/// After the base constructor runs with document, this throws InvalidOperationException
		/// unless the native point behind repSet has type code Object. The check runs before
		/// ParentObject and Index are assigned, so a mismatched point never receives them.
		/// </summary>
		public unsafe ObjectNode( Document document, Object2D parentObject, uint index )
			: base( document )
		{
			KNOT* knot = repSet;
			if( !Native.CheckPointType( knot, NodeTypeCode.Object ) )
				throw new InvalidOperationException( "Invalid node type" );

			ParentObject = parentObject;
			Index = index;
		}

		internal ObjectNode( IntPtr Handle )
			: base( Handle )
		{
		}
		#endregion

		#region Properties
		public override NodeType SubType
		{
			get { return NodeType.ObjectNode; }
		}
		#endregion
	}

	public partial class RelativeNode : Node
	{
		#region Constructors
		/// <summary>
		/// After the base constructor runs, this throws InvalidOperationException unless the point
		/// behind repSet has type code Fragment. The trailing KeepAlive holds this wrapper
		/// reachable through the check.
		/// </summary>
		public unsafe RelativeNode( Document document )
			: base( document )
		{
			KNOT* knot = repSet;
			if( !Native.CheckPointType( knot, NodeTypeCode.Fragment ) )
				throw new InvalidOperationException( "Invalid node type" );
			GC.KeepAlive( this );
		}

		internal RelativeNode( IntPtr Handle )
			: base( Handle )
		{
		}
		#endregion

		#region Properties
		public override NodeType SubType
		{
			get { return NodeType.RelativeNode; }
		}

		/// <summary>
		/// Getter-only exposure of ParamX; no setter is offered here.
		/// </summary>
		public Parameter ParameterX
		{
			get { return ParamX; }
		}

		public Parameter ParameterY
		{
			get { return ParamY; }
		}
		#endregion
	}

	public class CopyNode : Node
	{
		#region Constructors
		/// <summary>
		/// Reached from Create for the copy, mirror, mesh, fill and other codes listed just before
		/// its return.
		/// </summary>
		internal CopyNode( IntPtr Handle )
			: base( Handle )
		{
		}
		#endregion

		#region Properties
		public override NodeType SubType
		{
			get { return NodeType.CopyNode; }
		}
		#endregion

		#region Impl
		/// <summary>
		/// Hides Node.repGet. Through a CopyNode reference the same handle reads as COPY_KNOT*,
		/// while through a Node reference it still reads as KNOT*.
		/// </summary>
		internal unsafe COPY_KNOT* repGet
		{
			get
			{
				COPY_KNOT* result = (COPY_KNOT*)( void* )HandleForGet;
				GC.KeepAlive( this );
				return result;
			}
		}
		/// <summary>
		/// Hides Node.repSet in the same way for writes.
		/// </summary>
		internal unsafe COPY_KNOT* repSet
		{
			get
			{
				COPY_KNOT* result = (COPY_KNOT*)( void* )HandleForSet;
				GC.KeepAlive( this );
				return result;
			}
		}
		#endregion
	}

	public class ProjectionNode : Node
	{
		#region Constructors
		internal ProjectionNode( IntPtr Handle )
			: base( Handle )
		{
		}
		#endregion

		#region Properties
		public override NodeType SubType
		{
			get { return NodeType.ProjectionNode; }
		}

		/// <summary>
		/// Follows the knot, then its WorkPlane reference, then that reference's pObject, and
		/// returns null as soon as any link is null. Otherwise the container's manager maps the
		/// native object to its ModelObject. KeepAlive runs on every return path, so the wrapper
		/// outlives the pointer reads.
		/// </summary>
		public unsafe ModelObject Workplane
		{
			get
			{
				PROJECTION_KNOT* knot = (PROJECTION_KNOT*)( void* )HandleForSet;
				if( null == knot )
				{
					GC.KeepAlive( this );
					return null;
				}

				Reference3D2D* wpRef = knot->GetMonoObject<Reference3D2D>( ParentType.WorkPlane );
				if( null == wpRef )
				{
					GC.KeepAlive( this );
					return null;
				}

				CTFObject* wp = wpRef->pObject;
				ModelObject wpObj;
				if( null != wp )
					wpObj = Container.Manager.GetObject( wp );
				else
					wpObj = null;

				GC.KeepAlive( this );
				return wpObj;
			}
		}

		/// <summary>
		/// Same chain as Workplane, but through the ProjectedObject reference.
		/// </summary>
		public unsafe ModelObject ProjectedObject
		{
			get
			{
				PROJECTION_KNOT* knot = (PROJECTION_KNOT*)( void* )HandleForSet;
				if( null == knot )
				{
					GC.KeepAlive( this );
					return null;
				}

				Reference3D2D* projRef = knot->GetMonoObject<Reference3D2D>( ParentType.ProjectedObject );
				if( null == projRef )
				{
					GC.KeepAlive( this );
					return null;
				}

				CTFObject* obj = projRef->pObject;
				ModelObject projObj;
				if( null != obj )
					projObj = Container.Manager.GetObject( obj );
				else
					projObj = null;

				GC.KeepAlive( this );
				return projObj;
			}
		}
		#endregion
	}

	public class BetweenNode : Node
	{
		#region Constructors
		/// <summary>
		/// Within this file only Create builds it, for NodeTypeCode.Between.
		/// </summary>
		internal BetweenNode( IntPtr Handle )
			: base( Handle )
		{
		}
		#endregion

		#region Properties
		public override NodeType SubType
		{
			get { return NodeType.BetweenNode; }
		}
		#endregion
	}
}
