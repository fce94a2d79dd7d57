/*
 * Wraps a native elliptic-arc record as an Outline whose center and arc point are node references
 * held as document indices. Getters turn a negative index into null and otherwise look the index
 * up with get_doc_node on the bridge document, returning the wrapper cast to Node; setters
 * validate the node and store the index it reports.
 */
using System;
using System.Drawing.Drawing2D;

namespace SelroLia.Model.Model2D
{
	/// <summary>
	/// Эллиптическая дуга
	/// </summary>
	/// 
	public class EllipseArcOutline : Outline
    {
        /// <summary>
        /// Internal constructor forwarding the native handle to Outline.
        /// </summary>
        internal EllipseArcOutline( IntPtr Handle ) : base( Handle ) { }
        /// <summary>
        /// Pins the two handle arrays while HandleForGet is cast to ELLIPSE_ARC_IMAGE*; repSet does
        /// the same over HandleForSet.
        /// </summary>
        internal unsafe   ELLIPSE_ARC_IMAGE *  repGet { get { unsafe { fixed ( void * ptrs = &ParametricHandlesPointerArray [3] ) { fixed ( void * ptrh = &ObjectHandleArray [0] ) { return ( ELLIPSE_ARC_IMAGE * ) HandleForGet; } } } } }
        internal unsafe   ELLIPSE_ARC_IMAGE *  repSet { get { unsafe { fixed ( void * ptrs = &ParametricHandlesPointerArray [3] ) { fixed ( void * ptrh = &ObjectHandleArray [0] ) { return ( ELLIPSE_ARC_IMAGE * ) HandleForSet; } } } } }

		/// <summary>
		/// Центр
		/// </summary>
		 public unsafe Node CenterNode {
		    // Example: index -1 gives null; index 3 is fetched as node 3 of the bridge document,
		    // and a wrapper that is not a Node also gives null.
		    get { unsafe { fixed ( void * ptrs = &ParametricHandlesPointerArray [3] ) { fixed ( void * ptrh = &ObjectHandleArray [0] ) { var thisP = ( ELLIPSE_ARC_IMAGE * ) HandleForGet; if ( NativeAPI.get_ellipse_arc_center ( thisP ) < 0) return null; var doc = NativeAPI.get_bridge_doc   ( thisP ); var refI = NativeAPI.get_ellipse_arc_center ( (ELLIPSE_ARC_IMAGE *) HandleForGet ); return ModelObject.FromHandle( (IntPtr) NativeAPI.get_doc_node ( doc, refI ) ) as Node; } } } }
		    set { unsafe { fixed ( void * ptrs = &ParametricHandlesPointerArray [3] ) { fixed ( void * ptrh = &ObjectHandleArray [0] ) { CheckObject( value );                                       var thisP = ( ELLIPSE_ARC_IMAGE * ) HandleForSet; var refI = value.repGet->IndexOf();                 NativeAPI.set_ellipse_arc_center ( thisP, refI); } } } }
		}
		/// <summary>
		/// Арка
		/// </summary>
		 public unsafe Node ArcNode {
		    get { unsafe { fixed ( void * ptrs = &ParametricHandlesPointerArray [3] ) { fixed ( void * ptrh = &ObjectHandleArray [0] ) { var thisP = ( ELLIPSE_ARC_IMAGE * ) HandleForGet; if ( NativeAPI.get_ellipse_arc_point ( thisP ) < 0) return null; var doc = NativeAPI.get_bridge_doc    ( thisP ); var refI = NativeAPI.get_ellipse_arc_point ( (ELLIPSE_ARC_IMAGE *) HandleForGet ); return ModelObject.FromHandle( (IntPtr) NativeAPI.get_doc_node ( doc, refI ) ) as Node; } } } }
		    // As for CenterNode, the node's own index is written, here through
		    // set_ellipse_arc_point.
		    set { unsafe { fixed ( void * ptrs = &ParametricHandlesPointerArray [3] ) { fixed ( void * ptrh = &ObjectHandleArray [0] ) { CheckObject( value );                                       var thisP = ( ELLIPSE_ARC_IMAGE * ) HandleForSet; var refI = value.repGet->IndexOf();                 NativeAPI.set_ellipse_arc_point ( thisP, refI); } } } }
		}
	}
 
}
