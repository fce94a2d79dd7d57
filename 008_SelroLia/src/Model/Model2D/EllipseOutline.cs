/*
 * Wraps a native ellipse record as an Outline exposing two read-only node references and a radius
 * that can be read and written. Node getters cast the native index to int, map negative values to
 * null and resolve the rest with get_doc_node on the bridge document; the radius goes straight to
 * and from the native record as a double.
 */
using System;
using System.Drawing.Drawing2D;
using System.Drawing;

namespace SelroLia.Model.Model2D
{
	/// <summary>
	/// Эллипс
	/// </summary>
	/// 
	public class EllipseOutline : Outline
    {
        /// <summary>
        /// Internal constructor forwarding the native handle to Outline.
        /// </summary>
        internal EllipseOutline( IntPtr Handle ) : base( Handle ) { }
        /// <summary>
        /// Pins the two handle arrays while HandleForGet is cast to ELLIPSE_IMAGE*; repSet does the
        /// same over HandleForSet.
        /// </summary>
        internal unsafe   ELLIPSE_IMAGE *  repGet { get { unsafe { fixed ( void * ptrs = &ParametricHandlesPointerArray [3] ) { fixed ( void * ptrh = &ObjectHandleArray [0] ) { return ( ELLIPSE_IMAGE * ) HandleForGet; } } } } }
        internal unsafe   ELLIPSE_IMAGE *  repSet { get { unsafe { fixed ( void * ptrs = &ParametricHandlesPointerArray [3] ) { fixed ( void * ptrh = &ObjectHandleArray [0] ) { return ( ELLIPSE_IMAGE * ) HandleForSet; } } } } }

		/// <summary>
		/// Центр эллипса
		/// </summary>
		 public unsafe Node CenterNode {
		    // The native index is converted to int before the sign check. It is
		    // fetched twice, once for the check and once for the lookup.
		    get { unsafe { fixed ( void * ptrs = &ParametricHandlesPointerArray [3] ) { fixed ( void * ptrh = &ObjectHandleArray [0] ) { if ( (int)( NativeAPI.get_ellipse_center ( (ELLIPSE_IMAGE *) HandleForGet ) ) < 0) return null; var doc = NativeAPI.get_bridge_doc   ( (ELLIPSE_IMAGE *) HandleForGet ); var refI = (int)( NativeAPI.get_ellipse_center ( (ELLIPSE_IMAGE *) HandleForGet ) ); return ModelObject.FromHandle( (IntPtr) NativeAPI.get_doc_node ( doc, refI ) ) as Node; } } } }
		}
		/// <summary>
		/// Указывающий узел
		/// </summary>
		 public unsafe Node Point {
		    // Same lookup for the pointing node through get_ellipse_point; a negative index such
		    // as -1 returns null.
		    get { unsafe { fixed ( void * ptrs = &ParametricHandlesPointerArray [3] ) { fixed ( void * ptrh = &ObjectHandleArray [0] ) { if ( (int)( NativeAPI.get_ellipse_point ( (ELLIPSE_IMAGE *) HandleForGet ) ) < 0) return null; var doc = NativeAPI.get_bridge_doc   ( (ELLIPSE_IMAGE *) HandleForGet ); var refI = (int)( NativeAPI.get_ellipse_point ( (ELLIPSE_IMAGE *) HandleForGet ) ); return ModelObject.FromHandle( (IntPtr) NativeAPI.get_doc_node ( doc, refI ) ) as Node; } } } }
		}
		/// <summary>
		/// Радиус
		/// </summary>
		 public unsafe double Radius {
		    get { unsafe { fixed ( void * ptrs = &ParametricHandlesPointerArray [3] ) { fixed ( void * ptrh = &ObjectHandleArray [0] ) { return NativeAPI.get_ellipse_radius ( (ELLIPSE_IMAGE *) HandleForGet ); } } } }
		    // The value is passed through unchanged, with no range check on this side.
		    set { unsafe { fixed ( void * ptrs = &ParametricHandlesPointerArray [3] ) { fixed ( void * ptrh = &ObjectHandleArray [0] ) { NativeAPI.set_ellipse_radius ( (ELLIPSE_IMAGE *) HandleForSet, (double)value ); } } } }
		}
	}
 
}
