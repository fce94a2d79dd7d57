using System;

namespace SelroLia.Model.Model2D
{
	/// <summary>
	/// Метка на пересечении контуров
	/// </summary>
	/// 
	public class OutlinesIntersection : Object2D
    {
        /// <summary>
        /// Тип метки
        /// </summary>
        public enum Forms
        {
            /// <summary>
            /// Без метки
            /// </summary>
	        None

	        ,/// <summary>
	        /// Полная точка
	        /// </summary>
	        SolidPoint

	        ,/// <summary>
	        /// Пустая точка
	        /// </summary>
	        HollowPoint

	        ,/// <summary>
	        /// Выступ вверх первого контура
	        /// </summary>
	        DetourArc1Left

	        ,/// <summary>
	        /// Выступ вниз первого контура
	        /// </summary>
	        DetourArc1Right

	        ,/// <summary>
	        /// Выступ вверх второго контура
	        /// </summary>
	        DetourArc2Left

	        ,/// <summary>
	        /// Выступ вниз второго контура
	        /// </summary>
	        DetourArc2Right

	        ,/// <summary>
	        /// Разрыв первого контура
	        /// </summary>
	        Break1

	        ,/// <summary>
	        /// Разрыв второго контура
	        /// </summary>
	        Break2

        }
        /// <summary>
        /// The base constructor is called with false here, unlike the Outline subclasses. This type
        /// also pins element 2 of ParametricHandlesPointerArray rather than element 3.
        /// </summary>
        internal OutlinesIntersection( IntPtr Handle ) : base( Handle, false ) { }
        internal unsafe   TFImageIntersection *  repGet { get { unsafe { fixed ( void * ptrs = &ParametricHandlesPointerArray [2] ) { fixed ( void * ptrh = &ObjectHandleArray [0] ) { return ( TFImageIntersection * ) HandleForGet; } } } } }
        internal unsafe   TFImageIntersection *  repSet { get { unsafe { fixed ( void * ptrs = &ParametricHandlesPointerArray [2] ) { fixed ( void * ptrh = &ObjectHandleArray [0] ) { return ( TFImageIntersection * ) HandleForSet; } } } } }

		/// <summary>
		/// Первый контур
		/// </summary>
		 public unsafe Outline Outline1 {
		    // Resolution of the outline index goes through Module1.GetOutlineByIndex using this object's
		    // Document. The null handling for a missing reference is left to that helper.
		    get { unsafe { fixed ( void * ptrs = &ParametricHandlesPointerArray [2] ) { fixed ( void * ptrh = &ObjectHandleArray [0] ) { var doc = Document;                          var val = NativeAPI.get_intersection_outline1 ( (TFImageIntersection *) HandleForGet ); return Module1.GetOutlineByIndex( val, (TFDocument*)doc.GetDocument() ); } } } }
		    // The outline is stored by its document index via Module1.GetIndexOf, after CheckObject
		    // has validated it.
		    set { unsafe { fixed ( void * ptrs = &ParametricHandlesPointerArray [2] ) { fixed ( void * ptrh = &ObjectHandleArray [0] ) { CheckObject( value );                                                NativeAPI.set_intersection_outline1 ( (TFImageIntersection *) HandleForSet, Module1.GetIndexOf( value ) ); } } } }
		}
		/// <summary>
		/// Второй контур
		/// </summary>
		 public unsafe Outline Outline2 {
		    get { unsafe { fixed ( void * ptrs = &ParametricHandlesPointerArray [2] ) { fixed ( void * ptrh = &ObjectHandleArray [0] ) { var doc = Document;                          var val = NativeAPI.get_intersection_outline2 ( (TFImageIntersection *) HandleForGet ); return Module1.GetOutlineByIndex( val, (TFDocument*)doc.GetDocument() ); } } } }
		    set { unsafe { fixed ( void * ptrs = &ParametricHandlesPointerArray [2] ) { fixed ( void * ptrh = &ObjectHandleArray [0] ) { CheckObject( value );                                                NativeAPI.set_intersection_outline2 ( (TFImageIntersection *) HandleForSet, Module1.GetIndexOf( value ) ); } } } }
		}
		/// <summary>
		/// Индекс точки пересечения
		/// </summary>
		 public unsafe int PointIndex {
		    // The native offset is returned widened to int.
		    get { unsafe { fixed ( void * ptrs = &ParametricHandlesPointerArray [2] ) { fixed ( void * ptrh = &ObjectHandleArray [0] ) { return NativeAPI.get_intersection_offset ( (TFImageIntersection *) HandleForGet ); } } } }
		    // The value is cast to short. Indexes outside -32768..32767 wrap; for example, 40000
		    // is stored as -25536.
		    set { unsafe { fixed ( void * ptrs = &ParametricHandlesPointerArray [2] ) { fixed ( void * ptrh = &ObjectHandleArray [0] ) { NativeAPI.set_intersection_offset ( (TFImageIntersection *) HandleForSet, (short)value ); } } } }
		}
		/// <summary>
		/// Тип метки
		/// </summary>
		 public unsafe OutlinesIntersection.Forms Form {
		    // The enum values follow declaration order: None=0, SolidPoint=1, and so on through
		    // Break2=8. The native form values must use the same numbering, because the cast does
		    // no checking.
		    get { unsafe { fixed ( void * ptrs = &ParametricHandlesPointerArray [2] ) { fixed ( void * ptrh = &ObjectHandleArray [0] ) { var val = NativeAPI.get_intersection_form ( (TFImageIntersection *) HandleForGet ); return (OutlinesIntersection.Forms) val; } } } }
		    set { unsafe { fixed ( void * ptrs = &ParametricHandlesPointerArray [2] ) { fixed ( void * ptrh = &ObjectHandleArray [0] ) { NativeAPI.set_intersection_form ( (TFImageIntersection *) HandleForSet, (TFImageIntersection.EForm)value ); } } } }
		}
		/// <summary>
		/// Размер метки
		/// </summary>
		 public unsafe Parameter Size {
			// The setter sends both the literal value and the variable index, so the size can be
			// driven by a parameter variable. This property has no getter.
			set { unsafe { fixed ( void * ptrs = &ParametricHandlesPointerArray [2] ) { fixed ( void * ptrh = &ObjectHandleArray [0] ) { CheckObject( value ); int vari; NativeAPI.set_intersection_size ( (TFImageIntersection *) HandleForSet, (double) value.Value, (int) (vari = value.VarIndex) ); } } } }
		}
		/// <summary>
		/// Толщина линии
		/// </summary>
		 public unsafe Parameter LineWidth {
			// The line width is written the same way as Size, as a value plus a variable index.
			set { unsafe { fixed ( void * ptrs = &ParametricHandlesPointerArray [2] ) { fixed ( void * ptrh = &ObjectHandleArray [0] ) { CheckObject( value ); int vari; NativeAPI.set_intersection_width ( (TFImageIntersection *) HandleForSet, (double) value.Value, (int) (vari = value.VarIndex) ); } } } }
		}
		/// <summary>
		/// Уровень линии
		/// </summary>
		 public unsafe Parameter Level {
			// The level is passed as IntValue truncated to sbyte, so only values from -128 to 127
			// survive unchanged; for example, 200 becomes -56.
			set { unsafe { fixed ( void * ptrs = &ParametricHandlesPointerArray [2] ) { fixed ( void * ptrh = &ObjectHandleArray [0] ) { CheckObject( value ); int vari; NativeAPI.set_intersection_level ( (TFImageIntersection *) HandleForSet, (sbyte) value.IntValue, (int) (vari = value.VarIndex) ); } } } }
		}
	}
 
}
