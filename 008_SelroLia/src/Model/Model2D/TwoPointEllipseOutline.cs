/*
 * Wraps the ELLIPSE_IMAGE record type as an Outline defined by two nodes and a radius. The node
 * properties are read-only: each casts the stored index to int, returns null for a negative index
 * and otherwise resolves it with get_doc_node on the bridge document, casting to Node. The radius
 * is read and written directly as a double.
 */
using System;
using System.Drawing.Drawing2D;

namespace SelroLia.Model.Model2D
{
	/// <summary>
	/// Двухточечный эллипс
	/// </summary>
	/// 
	public class TwoPointEllipseOutline : Outline
    {
        /// <summary>
        /// Internal constructor forwarding the native handle to Outline.
        /// </summary>
        internal TwoPointEllipseOutline( IntPtr Handle ) : base( Handle ) { }
        /// <summary>
        /// Pins the two handle arrays while HandleForGet is cast to ELLIPSE_IMAGE*; repSet does the
        /// same over HandleForSet.
        /// </summary>
        internal unsafe   ELLIPSE_IMAGE *  repGet { get { unsafe { fixed ( void * ptrs = &ParametricHandlesPointerArray [3] ) { fixed ( void * ptrh = &ObjectHandleArray [0] ) { return ( ELLIPSE_IMAGE * ) HandleForGet; } } } } }
        internal unsafe   ELLIPSE_IMAGE *  repSet { get { unsafe { fixed ( void * ptrs = &ParametricHandlesPointerArray [3] ) { fixed ( void * ptrh = &ObjectHandleArray [0] ) { return ( ELLIPSE_IMAGE * ) HandleForSet; } } } } }

		/// <summary>
		/// Первый узел
		/// </summary>
		 public unsafe Node StartNode {
		    // The index is fetched twice, once for the sign check and once for the lookup; index 0
		    // passes the check, and only negative values give null.
		    get { unsafe { fixed ( void * ptrs = &ParametricHandlesPointerArray [3] ) { fixed ( void * ptrh = &ObjectHandleArray [0] ) { if ( (int)( NativeAPI.get_ellipse_first_node ( (ELLIPSE_IMAGE *) HandleForGet ) ) < 0) return null; var doc = NativeAPI.get_bridge_doc   ( (ELLIPSE_IMAGE *) HandleForGet ); var refI = (int)( NativeAPI.get_ellipse_first_node ( (ELLIPSE_IMAGE *) HandleForGet ) ); return ModelObject.FromHandle( (IntPtr) NativeAPI.get_doc_node ( doc, refI ) ) as Node; } } } }
		}
		/// <summary>
		/// Второй узел
		/// </summary>
		 public unsafe Node EndNode {
		    get { unsafe { fixed ( void * ptrs = &ParametricHandlesPointerArray [3] ) { fixed ( void * ptrh = &ObjectHandleArray [0] ) { if ( (int)( NativeAPI.get_ellipse_second_node ( (ELLIPSE_IMAGE *) HandleForGet ) ) < 0) return null; var doc = NativeAPI.get_bridge_doc   ( (ELLIPSE_IMAGE *) HandleForGet ); var refI = (int)( NativeAPI.get_ellipse_second_node ( (ELLIPSE_IMAGE *) HandleForGet ) ); return ModelObject.FromHandle( (IntPtr) NativeAPI.get_doc_node ( doc, refI ) ) as Node; } } } }
		}
		/// <summary>
		/// Радиус
		/// </summary>
		 public unsafe double Radius {
		    get { unsafe { fixed ( void * ptrs = &ParametricHandlesPointerArray [3] ) { fixed ( void * ptrh = &ObjectHandleArray [0] ) { return NativeAPI.get_ellipse_radius ( (ELLIPSE_IMAGE *) HandleForGet ); } } } }
		    set { unsafe { fixed ( void * ptrs = &ParametricHandlesPointerArray [3] ) { fixed ( void * ptrh = &ObjectHandleArray [0] ) { NativeAPI.set_ellipse_radius ( (ELLIPSE_IMAGE *) HandleForSet, (double)value ); } } } }
		}
	}
 
}
