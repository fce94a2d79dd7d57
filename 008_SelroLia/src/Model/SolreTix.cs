/*
 * Wraps native drawing-model objects in managed types, maps native construction codes to enums,
 * and builds and reports plugin errors with the name of their source. Each native-backed member
 * follows the same pattern: it reads HandleForGet (or HandleForSet to change the object), casts it
 * to a native struct pointer, calls into Module1 or NativeMethods, and calls GC.KeepAlive so the
 * managed wrapper cannot be collected while that pointer is in use. Page caches its font style,
 * properties and zones on first access and then reuses them. The construction classes override
 * virtual type members of Construction, and PluginException routes every report through name-based
 * overloads, with "Macros" used when no source is given.
 */
using System;
using System.Runtime.InteropServices;
using SelroLia.Configuration;
using SelroLia.Drawing;
using SelroLia.Model.Model2D;

namespace SelroLia.Model
{
	/// <summary>
	/// Managed view of one native page, built only inside the assembly from a raw handle; every
	/// value it exposes is read live from the native object except the three lazily cached helpers
	/// below.
	/// </summary>
	public sealed class Page : ModelObject
	{
		/// <summary>
		/// Built on first read of FontStyle and reused afterwards, so every caller shares one
		/// instance per Page wrapper.
		/// </summary>
		private Model2D.FontStyle repFontStyle;

		/// <summary>
		/// Built once from the native pointer that mfx returns; its options context is still reset
		/// on every read of Properties.
		/// </summary>
		private PageProperties repProperties;

		/// <summary>
		/// Built on first read of Zones and reused afterwards.
		/// </summary>
		private PageZones repZones;

		/// <summary>
		/// Page number
		/// </summary>
		internal unsafe int Index
		{
			get
			{
				// The handle is cast to a native pointer; the KeepAlive calls after it keep this
				// wrapper reachable until the native call has returned.
				void* num = (void*)HandleForGet;
				GC.KeepAlive(this);
				int result = Module1.pal((STATUS*)num);
				GC.KeepAlive(this);
				return result;
			}
		}

		public override ObjectType GroupType => ObjectType.Page;

		/// <summary>
		/// Page type
		/// </summary>
		public unsafe PageType PageType
		{
			get
			{
				void* num = (void*)HandleForGet;
				PageType result = NativeMethods.GetPageType((STATUS*)num);
				GC.KeepAlive(this);
				return result;
			}
		}

		/// <summary>
		/// Place of the page in the document's page order
		/// </summary>
		public unsafe int Rank
		{
			get
			{
				void* num = (void*)HandleForGet;
				int result = NativeMethods.GetPageRank((STATUS*)num);
				GC.KeepAlive(this);
				return result;
			}
		}

		/// <summary>
		/// Page scale
		/// </summary>
		public unsafe Parameter Scale
		{
			get
			{
				void* num = (void*)HandleForGet;
				// Combines three native reads into one Parameter: the owning document pointer from
				// lip, the scale value and its variable index.
				Parameter result = new Parameter((TFDocument*)Module1.lip((CTFObject*)num), NativeMethods.GetPageScale((STATUS*)num), NativeMethods.GetPageScaleVarIndex((STATUS*)num));
				GC.KeepAlive(this);
				return result;
			}
		}

		public Model2D.FontStyle FontStyle
		{
			get
			{
				if (repFontStyle == null)
				{
					repFontStyle = new Model2D.FontStyle(this);
				}
				return repFontStyle;
			}
		}

		public unsafe FileLink FragmentForNewPageFileLink
		{
			get
			{
				// Maps the native file-link pointer back to a managed FileLink through the shared
				// Container manager, so the caller gets a managed FileLink and not a raw pointer.
				Container manager = Container.Manager;
				void* num = (void*)HandleForGet;
				GC.KeepAlive(this);
				IntPtr num2 = new IntPtr(Module1.pqf((STATUS*)num));
				FileLink fileLink = manager.GetFileLink(num2);
				GC.KeepAlive(this);
				return fileLink;
			}
			set
			{
				void* num = (void*)HandleForGet;
				GC.KeepAlive(this);
				// Compares the document that owns this page with the document that owns the link;
				// a link from any other document throws before anything is written. A null value
				// fails here on value.Ref.
				if ((void*)Module1.lip((CTFObject*)num) != (void*)Module1.omi(value.Ref))
				{
					throw new InvalidOperationException("Can not set FileLink from another document.");
				}
				FileLinkRef* @ref = value.Ref;
				// The ownership check reads through HandleForGet, and only the write itself
				// switches to HandleForSet.
				num = (void*)HandleForSet;
				GC.KeepAlive(this);
				Module1.omh(Module1.pqf((STATUS*)num), @ref);
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Sets whether the page is selected for printing and querying for print
		/// </summary>
		public unsafe bool IsSelectedForPrinting
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				void* num = (void*)HandleForGet;
				GC.KeepAlive(this);
				bool result = Module1.pqe((STATUS*)num);
				GC.KeepAlive(this);
				return result;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				void* num = (void*)HandleForGet;
				GC.KeepAlive(this);
				Module1.pqd((STATUS*)num, value);
			}
		}

		/// <summary>
		/// Sets whether the page is selected for exporting and querying for exporting
		/// </summary>
		public unsafe bool IsSelectedForExporting
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				void* num = (void*)HandleForGet;
				GC.KeepAlive(this);
				bool result = Module1.pqc((STATUS*)num);
				GC.KeepAlive(this);
				return result;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				void* num = (void*)HandleForGet;
				GC.KeepAlive(this);
				Module1.pqb((STATUS*)num, value);
			}
		}

		/// <summary>
		/// The false flag is passed unchanged to ModelObject; pages are only created from handles
		/// inside the assembly.
		/// </summary>
		internal Page(IntPtr Handle)
			: base(Handle, false)
		{
		}

		/// <summary>
		/// Prepare Graphics to draw on the page
		/// </summary>
		public unsafe void PrepareGraphics(Graphics graphics)
		{
			void* num = (void*)HandleForGet;
			GC.KeepAlive(this);
			// Takes the native context out of the managed Graphics and passes it, together with
			// this page, to the native call, so later drawing on that Graphics uses this page's
			// setup.
			NativeGraphicsContext* gC = graphics.GetGC();
			Module1.ppy((STATUS*)num, gC);
			GC.KeepAlive(this);
		}

		public unsafe void UpdateObjectsVisibility()
		{
			// Uses HandleForSet because this call changes the native page rather than only reading
			// it.
			void* num = (void*)HandleForSet;
			GC.KeepAlive(this);
			Module1.ppu((STATUS*)num);
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Page properties
		/// </summary>
		public unsafe SelroLia.Configuration.PageProperties Properties
		{
			get
			{
				STATUS* num;
				if (repProperties == null)
				{
					num = (STATUS*)(void*)HandleForGet;
					GC.KeepAlive(this);
					// The native options pointer is wrapped once; later reads reuse this wrapper.
					repProperties = new SelroLia.Configuration.PageProperties(new IntPtr(Module1.mfx(num)), false);
				}
				// A fresh context tying the options to the current document and this page is
				// applied on every read, even when repProperties is cached, so the returned object
				// always refers to this page.
				SelroLia.Configuration.OptionsContext optionsContext = new SelroLia.Configuration.OptionsContext(Document, (ModelObject)this);
				repProperties.SetContextToOptions(optionsContext);
				GC.KeepAlive(this);
				return repProperties;
			}
		}

		public PageZones Zones
		{
			get
			{
				if (repZones == null)
				{
					repZones = new PageZones(this);
				}
				return repZones;
			}
		}

		/// <summary>
		/// Hands other code in the assembly a raw read pointer. KeepAlive here only lasts until the
		/// return, so any caller must keep the Page reachable for as long as it uses the pointer.
		/// </summary>
		internal unsafe SelroLia.Model.Model2D.STATUS* repGet
		{
			get
			{
				void* num = (void*)HandleForGet;
				GC.KeepAlive(this);
				return (SelroLia.Model.Model2D.STATUS*)num;
			}
		}

		/// <summary>
		/// Write counterpart of repGet; the same rule about keeping the Page alive applies.
		/// </summary>
		internal unsafe SelroLia.Model.Model2D.STATUS* repSet
		{
			get
			{
				void* num = (void*)HandleForSet;
				GC.KeepAlive(this);
				return (SelroLia.Model.Model2D.STATUS*)num;
			}
		}
	}
}
namespace SelroLia.Model.Model2D
{
	public partial class ObjectGeometry : IObjectGeometry, IDisposable
	{
		/// <summary>
		/// Native geometry pointer supplied by the creator; Dispose(true) hands it to
		/// ReleaseGeometry.
		/// </summary>
		private protected unsafe CImageGeometry* mGeometry;

		/// <summary>
		/// The base reports Undefined; each geometry subclass below overrides this with its own
		/// kind.
		/// </summary>
		public virtual ObjectGeometryType Type => ObjectGeometryType.Undefined;

		internal unsafe ObjectGeometry(CImageGeometry* newGeometry)
		{
			mGeometry = newGeometry;
		}

		/// <summary>
		/// Only an explicit Dispose releases the native geometry; a call with disposing false does
		/// nothing in this class.
		/// </summary>
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				ReleaseGeometry();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			// Dispose has already released the native geometry, so the finalizer is suppressed.
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
	}
	public partial class LineGeometry : ObjectGeometry
	{
		public override ObjectGeometryType Type => ObjectGeometryType.Line;
	}
	public partial class CircleGeometry : ObjectGeometry
	{
		public override ObjectGeometryType Type => ObjectGeometryType.Circle;
	}
	public partial class CircleArcGeometry : ObjectGeometry
	{
		public override ObjectGeometryType Type => ObjectGeometryType.CircleArc;
	}
	public partial class EllipseGeometry : ObjectGeometry
	{
		public override ObjectGeometryType Type => ObjectGeometryType.Ellipse;
	}
	public partial class EllipseArcGeometry : ObjectGeometry
	{
		public override ObjectGeometryType Type => ObjectGeometryType.EllipseArc;
	}
	public partial class PolylineGeometry : ObjectGeometry
	{
		public override ObjectGeometryType Type => ObjectGeometryType.Polyline;

		/// <summary>
		/// Returns six doubles per approximating arc, filled by GetThreePoints, or null when X and
		/// Y differ in length or no approximation is returned. An approximation with zero arcs
		/// gives an empty array.
		/// </summary>
		public static double[] GetCircleArcApproximationByArray(double[] X, double[] Y, double accuracy)
		{
			if (X.Length != Y.Length)
			{
				return null;
			}
			CircleArcGeometry[] circleArcApproximation = GetCircleArcApproximation(X, Y, accuracy);
			if (circleArcApproximation == null)
			{
				return null;
			}
			int num2 = circleArcApproximation.Length;
			double[] array = new double[num2 * 6];
			int num3 = 0;
			if (0 < num2)
			{
				// num4 starts at 4 so that num4-4 through num4+1 cover one block of six slots:
				// indices 0–5 for the first arc and 6–11 for the second, with num4 then at 10.
				int num4 = 4;
				do
				{
					circleArcApproximation[num3].GetThreePoints(ref array[num4 - 4], ref array[num4 - 3], ref array[num4 - 2], ref array[num4 - 1], ref array[num4], ref array[num4 + 1]);
					num3++;
					num4 += 6;
				}
				while (num3 < circleArcApproximation.Length);
			}
			return array;
		}
	}
	public partial class Construction : Object2D, IModelObjectWithLayer
	{
		/// <summary>
		/// Base for all construction kinds. Its virtual members return Undefined or null until a
		/// subclass overrides them.
		/// </summary>
		public override ObjectType GroupType => ObjectType.Construction;

		public virtual ConstructionType SubType => ConstructionType.Undefined;

		/// <summary>
		/// Overridden only to return the base page unchanged.
		/// </summary>
		public override Page Page => base.Page;

		public virtual ObjectGeometryType GeometryType => ObjectGeometryType.Undefined;

		/// <summary>
		/// Returns null unless a subclass supplies geometry. Offset, symmetry and spline
		/// constructions do not override it, so they return null here.
		/// </summary>
		public virtual ObjectGeometry ConstructionGeometry => null;

		public unsafe bool IsFixedPosition
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				void* num = (void*)HandleForGet;
				GC.KeepAlive(this);
				// Reads through HandleForGet while the setter writes through HandleForSet; the
				// IsFixedPositionLocked pair below follows the same split.
				bool result = Module1.qmt((SelectableObject*)num);
				GC.KeepAlive(this);
				return result;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				void* num = (void*)HandleForSet;
				GC.KeepAlive(this);
				Module1.qmu((SelectableObject*)num, value);
				GC.KeepAlive(this);
			}
		}

		public unsafe bool IsFixedPositionLocked
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				void* num = (void*)HandleForGet;
				GC.KeepAlive(this);
				bool result = Module1.qmr((SelectableObject*)num);
				GC.KeepAlive(this);
				return result;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				void* num = (void*)HandleForSet;
				GC.KeepAlive(this);
				Module1.qms((SelectableObject*)num, value);
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Raw DRAW pointer for other code in the assembly; the caller must keep this object alive
		/// while using it.
		/// </summary>
		internal unsafe SelroLia.Model.Model2D.DRAW* repGet
		{
			get
			{
				void* num = (void*)HandleForGet;
				GC.KeepAlive(this);
				return (SelroLia.Model.Model2D.DRAW*)num;
			}
		}

		internal unsafe SelroLia.Model.Model2D.DRAW* repSet
		{
			get
			{
				void* num = (void*)HandleForSet;
				GC.KeepAlive(this);
				return (SelroLia.Model.Model2D.DRAW*)num;
			}
		}

		internal Construction(IntPtr Handle)
			: base(Handle, false)
		{
		}
	}
	public partial class LineConstruction : Construction
	{
		public override ConstructionType SubType => ConstructionType.LineConstruction;

		public unsafe LineTypes LineType
		{
			get
			{
				// The native code is shifted down by 1, so code 1 maps to Horizontal and code 15
				// to PerpendicularThroughNode. Codes 16 to 18 (cases 15–17) have no case and
				// return Undefined, so code 19 (case 18) maps to OnAngleThroughNode, and code 24
				// maps to ThoughNodeTangentToPolyline. Code 0 and any circle or ellipse code fall
				// to the default.
				switch (Module1.qmx(repGet) - 1)
				{
				case 0:
					return LineTypes.Horizontal;
				case 1:
					return LineTypes.Vertical;
				case 2:
					return LineTypes.Parallel;
				case 3:
					return LineTypes.OnAngleToLineThroughNode;
				case 4:
					return LineTypes.TangentToCircle;
				case 5:
					return LineTypes.ThroughNodes;
				case 6:
					return LineTypes.TangentToCircles;
				case 7:
					return LineTypes.Symmetric;
				case 8:
					return LineTypes.AxisOfLines;
				case 9:
					return LineTypes.TangentToCircleOnAngle;
				case 10:
					return LineTypes.ParallelThroughNode;
				case 11:
					return LineTypes.ParallelTangentToCircle;
				case 12:
					return LineTypes.HorizontalThroughNode;
				case 13:
					return LineTypes.VerticalThroughNode;
				case 14:
					return LineTypes.PerpendicularThroughNode;
				case 18:
					return LineTypes.OnAngleThroughNode;
				case 19:
					return LineTypes.DividingNodes;
				case 20:
					return LineTypes.ThoughNodeTangentToEllipse;
				case 21:
					return LineTypes.ParallelTangentToEllipse;
				case 22:
					return LineTypes.ParallelTangentToPolyline;
				case 23:
					return LineTypes.ThoughNodeTangentToPolyline;
				default:
					return LineTypes.Undefined;
				}
			}
		}

		public override ObjectGeometryType GeometryType => ObjectGeometryType.Line;

		public override ObjectGeometry ConstructionGeometry => LineConstructionGeometry;

		/// <summary>
		/// Public constructor that builds a new construction in the given document, unlike the
		/// handle-based one below.
		/// </summary>
		public LineConstruction(Document document)
			: base(document)
		{
		}

		internal LineConstruction(IntPtr Handle)
			: base(Handle)
		{
		}
	}
	public partial class CircleConstruction : Construction
	{
		public override ConstructionType SubType => ConstructionType.CircleConstruction;

		public override ObjectGeometryType GeometryType => ObjectGeometryType.Circle;

		public override ObjectGeometry ConstructionGeometry => CircleConstructionGeometry;

		public unsafe CircleTypes CircleType
		{
			get
			{
				// Circle codes start at 101: code 101 maps to CenterAndRadius and 113 to TwoNodes.
				// Codes 114 to 116 return Undefined, 117 maps to Offset and 133 to Outline. Codes
				// 134 to 136 return Undefined again, 137 maps to CenterAndEllipse, and every other
				// code returns Undefined.
				switch (Module1.qmx(repGet) - 101)
				{
				case 0:
					return CircleTypes.CenterAndRadius;
				case 1:
					return CircleTypes.TangentToLineAndNode;
				case 2:
					return CircleTypes.TangentToCircleAndNode;
				case 3:
					return CircleTypes.TangentToTwoLines;
				case 4:
					return CircleTypes.TangentToCircleAndLine;
				case 5:
					return CircleTypes.TangentToTwoCircles;
				case 6:
					return CircleTypes.TangentToThreeLines;
				case 7:
					return CircleTypes.ThreeNodes;
				case 8:
					return CircleTypes.Symmetric;
				case 9:
					return CircleTypes.CenterAndNode;
				case 10:
					return CircleTypes.CenterAndLine;
				case 11:
					return CircleTypes.CenterAndCircle;
				case 12:
					return CircleTypes.TwoNodes;
				case 16:
					return CircleTypes.Offset;
				case 17:
					return CircleTypes.TwoNodesTangentToLine;
				case 18:
					return CircleTypes.NodeTangentToTwoLines;
				case 19:
					return CircleTypes.TwoNodesTangentToCircle;
				case 20:
					return CircleTypes.NodeTangentToLineAndCircle;
				case 21:
					return CircleTypes.NodeTangentToTwoCircles;
				case 22:
					return CircleTypes.TangentToTwoLinesAndCircle;
				case 23:
					return CircleTypes.TangentToLineAndTwoCircles;
				case 24:
					return CircleTypes.TangentToThreeCircles;
				case 25:
					return CircleTypes.TangentToLineAndPolyline;
				case 26:
					return CircleTypes.TangentToCircleAndPolyline;
				case 27:
					return CircleTypes.TangentToTwoPolylines;
				case 28:
					return CircleTypes.TangentToLineAndEllipse;
				case 29:
					return CircleTypes.TangentToCircleAndEllipse;
				case 30:
					return CircleTypes.TangentToEllipseAndPolyline;
				case 31:
					return CircleTypes.TangentToTwoEllipses;
				case 32:
					return CircleTypes.Outline;
				case 36:
					return CircleTypes.CenterAndEllipse;
				default:
					return CircleTypes.Undefined;
				}
			}
		}

		public CircleConstruction(Document document)
			: base(document)
		{
		}

		internal CircleConstruction(IntPtr Handle)
			: base(Handle)
		{
		}
	}
	public partial class EllipseConstruction : Construction
	{
		public override ConstructionType SubType => ConstructionType.EllipseConstruction;

		public override ObjectGeometryType GeometryType => ObjectGeometryType.Ellipse;

		public override ObjectGeometry ConstructionGeometry => EllipseConstructionGeometry;

		public unsafe EllipseTypes EllipseType
		{
			get
			{
				// Ellipse codes start at 201: code 201 maps to CenterAndTwoNodes and 207 to
				// CenterAndLineAndNode. Code 208 returns Undefined, 209 to 212 follow the cases
				// below, 213 to 216 return Undefined and 217 maps to Outline.
				switch (Module1.qmx(repGet) - 201)
				{
				case 0:
					return EllipseTypes.CenterAndTwoNodes;
				case 1:
					return EllipseTypes.CenterAndNodeAndRadius;
				case 2:
					return EllipseTypes.ThreeNodes;
				case 3:
					return EllipseTypes.TwoNodesAndRadius;
				case 4:
					return EllipseTypes.CenterAndNodeAndLine;
				case 5:
					return EllipseTypes.TwoNodesAndLine;
				case 6:
					return EllipseTypes.CenterAndLineAndNode;
				case 8:
					return EllipseTypes.CircleAndNode;
				case 9:
					return EllipseTypes.CircleAndLine;
				case 10:
					return EllipseTypes.NodeAndTwoLines;
				case 11:
					return EllipseTypes.CenterAndLineAndRadius;
				case 16:
					return EllipseTypes.Outline;
				default:
					return EllipseTypes.Undefined;
				}
			}
		}

		public EllipseConstruction(Document document)
			: base(document)
		{
		}

		internal EllipseConstruction(IntPtr Handle)
			: base(Handle)
		{
		}
	}
	public partial class PathConstruction : Construction
	{
		public override ConstructionType SubType => ConstructionType.PathConstruction;

		public override ObjectGeometryType GeometryType => ObjectGeometryType.Polyline;

		public override ObjectGeometry ConstructionGeometry => PolylineConstructionGeometry;

		/// <summary>
		/// Hides the base repGet and returns the handle typed as DRAW_PATH, so code using a
		/// PathConstruction receives the path-specific pointer type.
		/// </summary>
		internal unsafe SelroLia.Model.Model2D.DRAW_PATH* repGet
		{
			get
			{
				void* num = (void*)HandleForGet;
				GC.KeepAlive(this);
				return (SelroLia.Model.Model2D.DRAW_PATH*)num;
			}
		}

		internal unsafe SelroLia.Model.Model2D.DRAW_PATH* repSet
		{
			get
			{
				void* num = (void*)HandleForSet;
				GC.KeepAlive(this);
				return (SelroLia.Model.Model2D.DRAW_PATH*)num;
			}
		}
	}
	public partial class CopyConstruction : Construction
	{
		public override ConstructionType SubType => ConstructionType.CopyConstruction;

		public override ObjectGeometryType GeometryType
		{
			get
			{
				// A copy has no geometry kind of its own; it reports its Source's kind, or
				// Undefined when there is no Source.
				if (Source == null)
				{
					return ObjectGeometryType.Undefined;
				}
				ObjectGeometryType geometryType = Source.GeometryType;
				GC.KeepAlive(this);
				return geometryType;
			}
		}

		internal unsafe SelroLia.Model.Model2D.COPY_DRAW* repGet
		{
			get
			{
				void* num = (void*)HandleForGet;
				GC.KeepAlive(this);
				return (SelroLia.Model.Model2D.COPY_DRAW*)num;
			}
		}

		internal unsafe SelroLia.Model.Model2D.COPY_DRAW* repSet
		{
			get
			{
				void* num = (void*)HandleForSet;
				GC.KeepAlive(this);
				return (SelroLia.Model.Model2D.COPY_DRAW*)num;
			}
		}

		internal CopyConstruction(IntPtr Handle)
			: base(Handle)
		{
		}
	}
	/// <summary>
	/// Not partial, so the whole class is here. It reports Polyline geometry, inherits a null
	/// ConstructionGeometry, and can only be created from a native handle inside the assembly.
	/// </summary>
	public class OffsetConstruction : Construction
	{
		public override ConstructionType SubType => ConstructionType.OffsetConstruction;

		public override ObjectGeometryType GeometryType => ObjectGeometryType.Polyline;

		/// <summary>
		/// Typed DRAW_POLYLINE read pointer; the caller keeps this object alive while using it.
		/// </summary>
		internal unsafe SelroLia.Model.Model2D.DRAW_POLYLINE* repGet
		{
			get
			{
				void* num = (void*)HandleForGet;
				GC.KeepAlive(this);
				return (SelroLia.Model.Model2D.DRAW_POLYLINE*)num;
			}
		}

		internal unsafe SelroLia.Model.Model2D.DRAW_POLYLINE* repSet
		{
			get
			{
				void* num = (void*)HandleForSet;
				GC.KeepAlive(this);
				return (SelroLia.Model.Model2D.DRAW_POLYLINE*)num;
			}
		}

		internal OffsetConstruction(IntPtr Handle)
			: base(Handle)
		{
		}
	}
	/// <summary>
	/// Like OffsetConstruction: a complete class that reports Polyline geometry, returns null
	/// ConstructionGeometry and has only a handle-based internal constructor.
	/// </summary>
	public class SymmetryConstruction : Construction
	{
		public override ConstructionType SubType => ConstructionType.SymmetryConstruction;

		public override ObjectGeometryType GeometryType => ObjectGeometryType.Polyline;

		internal unsafe SelroLia.Model.Model2D.DRAW_POLYLINE* repGet
		{
			get
			{
				void* num = (void*)HandleForGet;
				GC.KeepAlive(this);
				return (SelroLia.Model.Model2D.DRAW_POLYLINE*)num;
			}
		}

		internal unsafe SelroLia.Model.Model2D.DRAW_POLYLINE* repSet
		{
			get
			{
				void* num = (void*)HandleForSet;
				GC.KeepAlive(this);
				return (SelroLia.Model.Model2D.DRAW_POLYLINE*)num;
			}
		}

		internal SymmetryConstruction(IntPtr Handle)
			: base(Handle)
		{
		}
	}
	/// <summary>
	/// Also complete as shown. It reports Polyline geometry while its native record is typed
	/// DRAW_SPLINE, and its ConstructionGeometry is the base null.
	/// </summary>
	public class SplineConstruction : Construction
	{
		public override ConstructionType SubType => ConstructionType.SplineConstruction;

		public override ObjectGeometryType GeometryType => ObjectGeometryType.Polyline;

		internal unsafe SelroLia.Model.Model2D.DRAW_SPLINE* repGet
		{
			get
			{
				void* num = (void*)HandleForGet;
				GC.KeepAlive(this);
				return (SelroLia.Model.Model2D.DRAW_SPLINE*)num;
			}
		}

		internal unsafe SelroLia.Model.Model2D.DRAW_SPLINE* repSet
		{
			get
			{
				void* num = (void*)HandleForSet;
				GC.KeepAlive(this);
				return (SelroLia.Model.Model2D.DRAW_SPLINE*)num;
			}
		}

		internal SplineConstruction(IntPtr Handle)
			: base(Handle)
		{
		}
	}
	public partial class FunctionConstruction : Construction
	{
		/// <summary>
		/// The enum values run from 0 to 3 in the order shown.
		/// </summary>
		public enum FunctionType
		{
			Plain = 0,
			Parametric = 1,
			Polar = 2,
			Polarparametric = 3
		}

		/// <summary>
		/// Held only in managed memory; the FirstTerm accessors read and write this field and never
		/// touch the native object.
		/// </summary>
		internal string repTerm1;

		internal string repTerm2;

		/// <summary>
		/// Like the two term fields, this is a managed field with no native call in its accessors.
		/// </summary>
		internal string repFunctionName;

		public override ConstructionType SubType => ConstructionType.FunctionConstruction;

		public override ObjectGeometryType GeometryType => ObjectGeometryType.Polyline;

		public string FunctionName
		{
			get
			{
				return repFunctionName;
			}
			set
			{
				repFunctionName = value;
			}
		}

		public string FirstTerm
		{
			get
			{
				return repTerm1;
			}
			set
			{
				repTerm1 = value;
			}
		}

		public string SecondTerm
		{
			get
			{
				return repTerm2;
			}
			set
			{
				repTerm2 = value;
			}
		}

		public unsafe bool ConvertToSpline
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				void* num = (void*)HandleForGet;
				GC.KeepAlive(this);
				// Unlike the term and name properties, this flag lives in the native object and is
				// read through the DRAW_FUNCTION pointer.
				bool result = Module1.qkk((DRAW_FUNCTION*)num);
				GC.KeepAlive(this);
				return result;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				// The setter writes through the write handle, like the IsFixedPosition setter.
				void* num = (void*)HandleForSet;
				GC.KeepAlive(this);
				Module1.qkl((DRAW_FUNCTION*)num, value);
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Typed DRAW_FUNCTION pointers for other code in the assembly; the same lifetime rule as
		/// the other repGet and repSet members applies.
		/// </summary>
		internal unsafe SelroLia.Model.Model2D.DRAW_FUNCTION* repGet
		{
			get
			{
				void* num = (void*)HandleForGet;
				GC.KeepAlive(this);
				return (SelroLia.Model.Model2D.DRAW_FUNCTION*)num;
			}
		}

		internal unsafe SelroLia.Model.Model2D.DRAW_FUNCTION* repSet
		{
			get
			{
				void* num = (void*)HandleForSet;
				GC.KeepAlive(this);
				return (SelroLia.Model.Model2D.DRAW_FUNCTION*)num;
			}
		}
	}
}
namespace SelroLia
{
	/// <summary>
	/// Represents an error that has occured in plugin.
	/// </summary>
	public partial class PluginException : Exception
	{
		/// <summary>
		/// Name of the plugin or factory given at construction; an empty or null value turns off
		/// the Message prefix.
		/// </summary>
		private string repAppName;

		public override string Message
		{
			get
			{
				string result;
				// With a name, the text becomes a quoted-name header plus the base message. For
				// example, name Draw and message Bad give: Error occured in application "Draw":
				// followed by a newline and Bad.
				if (!string.IsNullOrEmpty(repAppName))
				{
					string message = base.Message;
					string text = "\":\n";
					result = "Error occured in application \"" + repAppName + text + message;
				}
				else
				{
					result = base.Message;
				}
				return result;
			}
		}

		public PluginException(PluginFactory factory, string message, Exception innerException)
			: base(message, innerException)
		{
			// Reads factory.Name directly, so a null factory throws here; the same holds for the
			// plugin constructors below.
			repAppName = factory.Name;
		}

		public PluginException(PluginFactory factory, string message)
			: base(message)
		{
			repAppName = factory.Name;
		}

		public PluginException(Plugin plugin, string message, Exception innerException)
			: base(message, innerException)
		{
			repAppName = plugin.Name;
		}

		public PluginException(Plugin plugin, string message)
			: base(message)
		{
			repAppName = plugin.Name;
		}

		/// <summary>
		/// A null exception is not reported as such: the call falls through to ReportUnknownError
		/// for the same factory. A null factory is reported under the name "Macros".
		/// </summary>
		internal static void ReportError(PluginFactory factory, Exception e)
		{
			if (e != null)
			{
				string appName;
				if (factory == null)
				{
					appName = "Macros";
				}
				else
				{
					appName = factory.Name;
				}
				ReportError(appName, e);
			}
			else
			{
				ReportUnknownError(factory);
			}
		}

		/// <summary>
		/// Same routing as the exception overload: a null message becomes an unknown-error report,
		/// and a null factory becomes "Macros".
		/// </summary>
		internal static void ReportError(PluginFactory factory, string message)
		{
			if (message != null)
			{
				string appName;
				if (factory == null)
				{
					appName = "Macros";
				}
				else
				{
					appName = factory.Name;
				}
				ReportError(appName, message);
			}
			else
			{
				ReportUnknownError(factory);
			}
		}

		internal static void ReportError(Command.ICustomCommand command, Exception e)
		{
			if (e != null)
			{
				string appName;
				if (command == null)
				{
					appName = "Macros";
				}
				else
				{
					// Commands are named by DisplayNameForError rather than Name.
					appName = command.DisplayNameForError;
				}
				ReportError(appName, e);
			}
			else
			{
				ReportUnknownError(command);
			}
		}

		/// <summary>
		/// Plugin variant of the same routing: a null exception becomes an unknown-error report and
		/// a null plugin becomes "Macros".
		/// </summary>
		internal static void ReportError(Plugin plugin, Exception e)
		{
			if (e != null)
			{
				string appName;
				if (plugin == null)
				{
					appName = "Macros";
				}
				else
				{
					appName = plugin.Name;
				}
				ReportError(appName, e);
			}
			else
			{
				ReportUnknownError(plugin);
			}
		}

		internal static void ReportError(Plugin plugin, string message)
		{
			if (message != null)
			{
				string appName;
				if (plugin == null)
				{
					appName = "Macros";
				}
				else
				{
					appName = plugin.Name;
				}
				ReportError(appName, message);
			}
			else
			{
				ReportUnknownError(plugin);
			}
		}

		public void ReportError()
		{
			// Reports this exception under the stored name, passing the name and the exception,
			// not the prefixed Message, to the name-based overload.
			ReportError(repAppName, this);
		}

		/// <summary>
		/// Every ReportUnknownError overload resolves its source to a name, with "Macros" for null,
		/// and forwards to the name-based overload.
		/// </summary>
		internal static void ReportUnknownError(Command.ICustomCommand command)
		{
			string appName;
			if (command == null)
			{
				appName = "Macros";
			}
			else
			{
				appName = command.DisplayNameForError;
			}
			ReportUnknownError(appName);
		}

		internal static void ReportUnknownError(PluginFactory factory)
		{
			string appName;
			if (factory == null)
			{
				appName = "Macros";
			}
			else
			{
				appName = factory.Name;
			}
			ReportUnknownError(appName);
		}

		internal static void ReportUnknownError(Plugin plugin)
		{
			string appName;
			if (plugin == null)
			{
				appName = "Macros";
			}
			else
			{
				appName = plugin.Name;
			}
			ReportUnknownError(appName);
		}
	}
}
