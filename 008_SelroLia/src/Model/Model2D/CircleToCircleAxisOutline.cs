/*
 * Wraps a native circle-to-circle axis record as an Outline with a line-state selector and two
 * source outlines. The state moves between the CircleToCircleAxisType enum and the native
 * LineState by plain integer casts, so the values 1, 2 and 3 must match on both sides. Source
 * references are stored as document indices: getters map a negative index to null and resolve the
 * rest through the bridge document, while setters validate the outline and write its own index.
 */
using System;

namespace SelroLia.Model.Model2D
{
	/// <summary>
	/// Осевая линия концентричных окружностей
	/// </summary>
	/// 
	public class CircleToCircleAxisOutline : Outline
	{
        /// <summary>
        /// Тип осевой
        /// </summary>
        public enum CircleToCircleAxisType
        {
            /// <summary>
            /// Горизонтальная
            /// </summary>
            HorzLine  = 1,
            /// <summary>
            /// Вертикальная (первый набор ссылок)
            /// </summary>
            VertLine1 = 2,
            /// <summary>
            /// Вертикальная (второй набор ссылок)
            /// </summary>
            VertLine2 = 3,
        }
        /// <summary>
        /// Internal constructor; the native handle is passed unchanged to Outline.
        /// </summary>
        internal CircleToCircleAxisOutline( IntPtr Handle ) : base( Handle ) { }
        /// <summary>
        /// Pins element 3 of ParametricHandlesPointerArray and element 0 of ObjectHandleArray while
        /// HandleForGet is read and cast to IMAGE_AXIS_CIRCLE_TO_CIRCLE*.
        /// </summary>
        internal unsafe   IMAGE_AXIS_CIRCLE_TO_CIRCLE *  repGet { get { unsafe { fixed ( void * ptrs = &ParametricHandlesPointerArray [3] ) { fixed ( void * ptrh = &ObjectHandleArray [0] ) { return ( IMAGE_AXIS_CIRCLE_TO_CIRCLE * ) HandleForGet; } } } } }
        /// <summary>
        /// Same cast over HandleForSet, the handle used by every setter in this class.
        /// </summary>
        internal unsafe   IMAGE_AXIS_CIRCLE_TO_CIRCLE *  repSet { get { unsafe { fixed ( void * ptrs = &ParametricHandlesPointerArray [3] ) { fixed ( void * ptrh = &ObjectHandleArray [0] ) { return ( IMAGE_AXIS_CIRCLE_TO_CIRCLE * ) HandleForSet; } } } } }

		/// <summary>
		/// Подтип объекта
		/// </summary>
		 public override OutlineType SubType { get { unsafe { return OutlineType.CircleToCircleAxisOutline;}}}
		/// <summary>
		/// Тип осевой
		/// </summary>
		 public unsafe CircleToCircleAxisType AxisType {
		    // No range check: a native state of 2 comes back as VertLine1, while a value outside 1
		    // to 3, including 0, is returned as an unnamed enum value.
		    get { unsafe { fixed ( void * ptrs = &ParametricHandlesPointerArray [3] ) { fixed ( void * ptrh = &ObjectHandleArray [0] ) { var thisP = ( IMAGE_AXIS_CIRCLE_TO_CIRCLE * ) HandleForGet; var val = NativeAPI.get_circle_axis_line_state( thisP ); return (CircleToCircleAxisType) val; } } } }
		    // The enum is cast straight to LineState, so VertLine2 is written as 3.
		    set { unsafe { fixed ( void * ptrs = &ParametricHandlesPointerArray [3] ) { fixed ( void * ptrh = &ObjectHandleArray [0] ) { var thisP = ( IMAGE_AXIS_CIRCLE_TO_CIRCLE * ) HandleForSet; NativeAPI.set_circle_axis_line_state( thisP, (IMAGE_AXIS_CIRCLE_TO_CIRCLE.LineState) value ); } } } }
		}
		/// <summary>
		/// Первый исходный контур
		/// </summary>
		 public unsafe Outline Source1Outline {
		    // A negative stored index returns null; otherwise, for example with index 7,
		    // get_doc_object on the bridge document yields the handle, and the 'as' cast turns a
		    // non-Outline object into null.
		    get { unsafe { fixed ( void * ptrs = &ParametricHandlesPointerArray [3] ) { fixed ( void * ptrh = &ObjectHandleArray [0] ) { var thisP = ( IMAGE_AXIS_CIRCLE_TO_CIRCLE * ) HandleForGet; if ( NativeAPI.get_circle_axis_source1 ( thisP ) < 0) return null; var doc = NativeAPI.get_bridge_doc      ( thisP ); var refI = NativeAPI.get_circle_axis_source1 ( (IMAGE_AXIS_CIRCLE_TO_CIRCLE *) HandleForGet ); return ModelObject.FromHandle( (IntPtr) NativeAPI.get_doc_object ( doc, refI ) )                                 as Outline; } } } }
		    // CheckObject runs before value.repGet is dereferenced; the outline's own index
		    // becomes the stored reference.
		    set { unsafe { fixed ( void * ptrs = &ParametricHandlesPointerArray [3] ) { fixed ( void * ptrh = &ObjectHandleArray [0] ) { CheckObject( value );                                                            var thisP = ( IMAGE_AXIS_CIRCLE_TO_CIRCLE * ) HandleForSet; var refI = value.repGet->IndexOf();                                     NativeAPI.set_circle_axis_source1 ( thisP, refI); } } } }
		}
		/// <summary>
		/// Второй исходный контур
		/// </summary>
		 public unsafe Outline Source2Outline {
		    get { unsafe { fixed ( void * ptrs = &ParametricHandlesPointerArray [3] ) { fixed ( void * ptrh = &ObjectHandleArray [0] ) { var thisP = ( IMAGE_AXIS_CIRCLE_TO_CIRCLE * ) HandleForGet; if ( NativeAPI.get_circle_axis_source2 ( thisP ) < 0) return null; var doc = NativeAPI.get_bridge_doc      ( thisP ); var refI = NativeAPI.get_circle_axis_source2 ( (IMAGE_AXIS_CIRCLE_TO_CIRCLE *) HandleForGet ); return ModelObject.FromHandle( (IntPtr) NativeAPI.get_doc_object ( doc, refI ) )                                 as Outline; } } } }
		    set { unsafe { fixed ( void * ptrs = &ParametricHandlesPointerArray [3] ) { fixed ( void * ptrh = &ObjectHandleArray [0] ) { CheckObject( value );                                                            var thisP = ( IMAGE_AXIS_CIRCLE_TO_CIRCLE * ) HandleForSet; var refI = value.repGet->IndexOf();                                     NativeAPI.set_circle_axis_source2 ( thisP, refI); } } } }
		}
	}
 
}
