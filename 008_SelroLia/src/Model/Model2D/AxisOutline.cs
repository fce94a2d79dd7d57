/*
 * Wraps a native axis-border record as an Outline whose four references, two source outlines and
 * two limiting outlines, are stored natively as document indices. Each getter reads an index
 * through the get-side handle, returns null when it is negative, and otherwise resolves it through
 * the bridge document into a ModelObject cast to Outline. Each setter validates the new outline
 * with CheckObject, takes the index from that outline's own native record and writes it through
 * the set-side handle, so reads and writes use different handles.
 */
using System;

namespace SelroLia.Model.Model2D
{
	/// <summary>
	/// Осевая линия
	/// </summary>
	/// 
	public class AxisOutline : Outline
	{
        /// <summary>
        /// Internal constructor taking an existing native handle, passed unchanged to Outline.
        /// </summary>
        internal AxisOutline( IntPtr Handle ) : base( Handle ) { }
        /// <summary>
        /// Typed view of the get-side handle: the fixed blocks pin ParametricHandlesPointerArray[3]
        /// and ObjectHandleArray[0] while HandleForGet is read and cast to IMAGE_AXIS_BORDER*.
        /// </summary>
        internal unsafe   IMAGE_AXIS_BORDER *  repGet { get { unsafe { fixed ( void * ptrs = &ParametricHandlesPointerArray [3] ) { fixed ( void * ptrh = &ObjectHandleArray [0] ) { return ( IMAGE_AXIS_BORDER * ) HandleForGet; } } } } }
        /// <summary>
        /// Same cast applied to HandleForSet; the setters use this side, the getters the other.
        /// </summary>
        internal unsafe   IMAGE_AXIS_BORDER *  repSet { get { unsafe { fixed ( void * ptrs = &ParametricHandlesPointerArray [3] ) { fixed ( void * ptrh = &ObjectHandleArray [0] ) { return ( IMAGE_AXIS_BORDER * ) HandleForSet; } } } } }

		/// <summary>
		/// Подтип объекта
		/// </summary>
		 public override OutlineType SubType { get { unsafe { return OutlineType.AxisOutline;}}}
		/// <summary>
		/// Первый исходный контур
		/// </summary>
		 public unsafe Outline Source1Outline {
		    // Any negative index, such as -1, means no source is set and yields null; an index
		    // such as 4 is looked up with get_doc_object on the bridge document, and the 'as' cast
		    // gives null if that object is not an Outline. The index is read twice, before and
		    // after fetching the document.
		    get { unsafe { fixed ( void * ptrs = &ParametricHandlesPointerArray [3] ) { fixed ( void * ptrh = &ObjectHandleArray [0] ) { var thisP = ( IMAGE_AXIS_BORDER * ) HandleForGet; if ( NativeAPI.get_axis_border_source1 ( thisP ) < 0) return null; var doc = NativeAPI.get_bridge_doc      ( thisP ); var refI = NativeAPI.get_axis_border_source1 ( (IMAGE_AXIS_BORDER *) HandleForGet ); return ModelObject.FromHandle( (IntPtr) NativeAPI.get_doc_object ( doc, refI ) )                   as Outline; } } } }
		    // CheckObject runs before value is dereferenced; the stored reference is the index
		    // that value reports from its own native record, not a pointer.
		    set { unsafe { fixed ( void * ptrs = &ParametricHandlesPointerArray [3] ) { fixed ( void * ptrh = &ObjectHandleArray [0] ) { CheckObject( value );                                          var thisP = ( IMAGE_AXIS_BORDER * ) HandleForSet; var refI = value.repGet->IndexOf();                    NativeAPI.set_axis_border_source1 ( thisP, refI); } } } }
		}
		/// <summary>
		/// Второй исходный контур
		/// </summary>
		 public unsafe Outline Source2Outline {
		    get { unsafe { fixed ( void * ptrs = &ParametricHandlesPointerArray [3] ) { fixed ( void * ptrh = &ObjectHandleArray [0] ) { var thisP = ( IMAGE_AXIS_BORDER * ) HandleForGet; if ( NativeAPI.get_axis_border_source2 ( thisP ) < 0) return null; var doc = NativeAPI.get_bridge_doc      ( thisP ); var refI = NativeAPI.get_axis_border_source2 ( (IMAGE_AXIS_BORDER *) HandleForGet ); return ModelObject.FromHandle( (IntPtr) NativeAPI.get_doc_object ( doc, refI ) )                   as Outline; } } } }
		    set { unsafe { fixed ( void * ptrs = &ParametricHandlesPointerArray [3] ) { fixed ( void * ptrh = &ObjectHandleArray [0] ) { CheckObject( value );                                          var thisP = ( IMAGE_AXIS_BORDER * ) HandleForSet; var refI = value.repGet->IndexOf();                    NativeAPI.set_axis_border_source2 ( thisP, refI); } } } }
		}
		/// <summary>
		/// Первая сторона ограничения
		/// </summary>
		 public unsafe Outline Limit1Outline {
		    // Same index-to-outline pattern as the sources, using the border1 accessors.
		    get { unsafe { fixed ( void * ptrs = &ParametricHandlesPointerArray [3] ) { fixed ( void * ptrh = &ObjectHandleArray [0] ) { var thisP = ( IMAGE_AXIS_BORDER * ) HandleForGet; if ( NativeAPI.get_axis_border_border1 ( thisP ) < 0) return null; var doc = NativeAPI.get_bridge_doc      ( thisP ); var refI = NativeAPI.get_axis_border_border1 ( (IMAGE_AXIS_BORDER *) HandleForGet ); return ModelObject.FromHandle( (IntPtr) NativeAPI.get_doc_object ( doc, refI ) )                   as Outline; } } } }
		    set { unsafe { fixed ( void * ptrs = &ParametricHandlesPointerArray [3] ) { fixed ( void * ptrh = &ObjectHandleArray [0] ) { CheckObject( value );                                          var thisP = ( IMAGE_AXIS_BORDER * ) HandleForSet; var refI = value.repGet->IndexOf();                    NativeAPI.set_axis_border_border1 ( thisP, refI); } } } }
		}
		/// <summary>
		/// Вторая сторона ограничения
		/// </summary>
		 public unsafe Outline Limit2Outline {
		    get { unsafe { fixed ( void * ptrs = &ParametricHandlesPointerArray [3] ) { fixed ( void * ptrh = &ObjectHandleArray [0] ) { var thisP = ( IMAGE_AXIS_BORDER * ) HandleForGet; if ( NativeAPI.get_axis_border_border2 ( thisP ) < 0) return null; var doc = NativeAPI.get_bridge_doc      ( thisP ); var refI = NativeAPI.get_axis_border_border2 ( (IMAGE_AXIS_BORDER *) HandleForGet ); return ModelObject.FromHandle( (IntPtr) NativeAPI.get_doc_object ( doc, refI ) )                   as Outline; } } } }
		    set { unsafe { fixed ( void * ptrs = &ParametricHandlesPointerArray [3] ) { fixed ( void * ptrh = &ObjectHandleArray [0] ) { CheckObject( value );                                          var thisP = ( IMAGE_AXIS_BORDER * ) HandleForSet; var refI = value.repGet->IndexOf();                    NativeAPI.set_axis_border_border2 ( thisP, refI); } } } }
		}
	}
 
}
