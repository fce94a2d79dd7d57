/*
 * Managed wrappers over native contour segments, one subclass per segment kind, each keeping the
 * raw handle and a typed pointer view of it. Create reads the native type tag, picks the subclass
 * and then records the owning contour. Segments made through the internal constructors alone keep
 * a null contour.
 */
using System;

namespace SelroLia.Model.Model2D
{
	public class ContourSegment
	{
		/// <summary>
		/// Raw native segment handle; each subclass reads this same handle as its own native struct
		/// type in its repGet.
		/// </summary>
		protected IntPtr m_Handle;
		protected Contour m_Contour;

		internal ContourSegment(IntPtr Handle)
		{
			m_Handle = Handle;
			m_Contour = null;
		}

		/// <summary>
		/// Wraps a segment in the class of its kind, bound to the contour it belongs to.
		/// </summary>
		internal static unsafe ContourSegment Create(IntPtr Handle, Contour contour)
		{
			ContourSegment result;
			// The tag is read through the generic segment type before any subclass exists, so
			// every kind must be readable as CONT_LIN.
			switch (((CONT_LIN*)Handle)->GetType_())
			{
			case CONT_LIN_TYPE.Arc: result = new ArcContourSegment(Handle); break;
			case CONT_LIN_TYPE.Circle: result = new CircleContourSegment(Handle); break;
			case CONT_LIN_TYPE.Polyline: result = new PolylineContourSegment(Handle); break;
			case CONT_LIN_TYPE.Construction: result = new ConstructionContourSegment(Handle); break;
			case CONT_LIN_TYPE.Outline: result = new OutlineContourSegment(Handle); break;
			// Any tag not matched above falls back to a line segment.
			default: result = new LineContourSegment(Handle); break;
			}
			// The contour is set after construction because the subclass constructors take only
			// the handle.
			result.m_Contour = contour;
			return result;
		}

		internal unsafe CONT_LIN* repGet
		{
			get
			{
				var _result = (CONT_LIN*)m_Handle;
				// KeepAlive keeps this wrapper reachable until the handle has been read into the
				// pointer.
				GC.KeepAlive(this);
				return _result;
			}
		}
	}

	public class ArcContourSegment : ContourSegment
	{
		internal ArcContourSegment(IntPtr Handle)
			: base(Handle)
		{
		}
		/// <summary>
		/// Hides the base repGet inside this class and gives the same handle typed as an arc
		/// segment; the other subclasses do the same for their kinds.
		/// </summary>
		private unsafe ARC_CONT_LIN* repGet
		{
			get
			{
				var _result = (ARC_CONT_LIN*)m_Handle;
				GC.KeepAlive(this);
				return _result;
			}
		}
	}
	public class LineContourSegment : ContourSegment
	{
		internal LineContourSegment(IntPtr Handle)
			: base(Handle)
		{
		}

		private unsafe LINE_CONT_LIN* repGet
		{
			get
			{
				var _result = (LINE_CONT_LIN*)m_Handle;
				GC.KeepAlive(this);
				return _result;
			}
		}
	}

	public class PolylineContourSegment : ContourSegment
	{
		internal PolylineContourSegment(IntPtr Handle)
			: base(Handle)
		{
		}

		private unsafe POLYLINE_CONT_LIN* repGet
		{
			get
			{
				var _result = (POLYLINE_CONT_LIN*)m_Handle;
				GC.KeepAlive(this);
				return _result;
			}
		}
	}

	public class CircleContourSegment : ContourSegment
	{
		internal CircleContourSegment(IntPtr Handle)
			: base(Handle)
		{
		}
		private unsafe CIRCLE_CONT_LIN* repGet
		{
			get
			{
				var _result = (CIRCLE_CONT_LIN*)m_Handle;
				GC.KeepAlive(this);
				return _result;
			}

		}
	}
	
	public class ConstructionContourSegment : ContourSegment
	{
		internal ConstructionContourSegment(IntPtr Handle)
			: base(Handle)
		{
		}
		private unsafe CONSTRUCTION_CONT_LIN* repGet
		{
			get
			{
				var _result = (CONSTRUCTION_CONT_LIN*)m_Handle;
				GC.KeepAlive(this);
				return _result;
			}
		}
	}

	public class OutlineContourSegment : ContourSegment
	{
		internal OutlineContourSegment(IntPtr Handle)
			: base(Handle)
		{
		}
		private unsafe IMAGE_CONT_LIN* repGet
		{
			get
			{
				var _result = (IMAGE_CONT_LIN*)m_Handle;
				GC.KeepAlive(this);
				return _result;
			}

		}
	}
}
