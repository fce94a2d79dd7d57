/*
 * Exposes the arrow and sign settings of one knot of a 2D object, identified by its parent object
 * and an index copied at creation. Every member first asks GetArrow for native arrow data and
 * falls back when it is null: getters return an empty string, 0, true or null, and setters do
 * nothing. Size values are wrapped as Parameter objects pairing a value with a variable index.
 */
namespace SelroLia.Model.Model2D
{
	/// <summary>
	/// Список концевых точек для осевых
	/// </summary>
	public partial class ObjectKnotList
	{
        private Object2D _parentObject;
        private int _index;

        /// <summary>
        /// The index is copied out of nodeIndex here, so later changes at that address are not
        /// seen; nodeIndex must point to a readable int.
        /// </summary>
        internal unsafe ObjectKnotList( Object2D parent, int* nodeIndex )
        {
            _parentObject   = parent;
            _index          = *nodeIndex;
        }
        /// <summary>
        /// Factory forwarding to the internal constructor.
        /// </summary>
        internal static unsafe ObjectKnotList Create( Object2D parent, int* nodeIndex )
        {
            return new ObjectKnotList( parent, nodeIndex );
        }

		/// <summary>
		/// Использует параметр размера
		/// </summary>
		public unsafe bool IsUsingSizeParameter()
        {
            // Without arrow data the answer is true; with it, true only when the smoothing radius
            // is exactly 0.
            var data = GetArrow();
            if ( data != null )
                return     data->GetSmoothingRad() == 0;

            return true;
        }

		/// <summary>
		/// Текст над линией
		/// </summary>
		public unsafe string TextAboveTheLine {
		    // Copies the native character buffer into a new managed string; the result is empty
		    // when there is no arrow.
		    get { unsafe { var data = GetArrow(); if ( data != null ) return new string( ( (NativeCharBuffer *) data->get_text_sign_above().GetBuffer() )->get_ptr() ); else return ""; } }
		    set { unsafe { var data = GetArrow(); if ( data != null ) data->set_text_sign_above( value ); } }
		}
		/// <summary>
		/// Текст под линией
		/// </summary>
		public unsafe string TextUnderTheLine {
		    get { unsafe { var data = GetArrow(); if ( data != null ) return new string( ( (NativeCharBuffer *) data->get_text_sign_under().GetBuffer() )->get_ptr() ); else return ""; } }
		    set { unsafe { var data = GetArrow(); if ( data != null ) data->set_text_sign_under( value ); } }
		}
		/// <summary>
		/// Тип знака
		/// </summary>
		public unsafe int SignType {
		    get { unsafe { var data = GetArrow(); if ( data != null ) return ( int ) data->get_sign_type(); else return 0; } }
		    set { unsafe { var data = GetArrow(); if ( data != null ) data->SetSignType( (TFArrowSignType) value ); } }
		}
		/// <summary>
		/// Тип стрелки
		/// </summary>
		public unsafe int ArrowheadType {
		    get { unsafe { var data = GetArrow(); if ( data != null ) return data->GetArrowheadType(); else return 0; } }
		    set { unsafe { var data = GetArrow(); if ( data != null ) data->SetArrowheadType( value ); } }
		}
		/// <summary>
		/// Размер стрелки
		/// </summary>
		public unsafe Parameter ArrowheadSize {
			// The out variable receives the variable index, and the Parameter is bound to what
			// Module1.lsn returns for the parent object's get-side handle.
			get { unsafe { var data = GetArrow(); if (data != null) { int vari; var value0 = data->GetArrowheadSize(     out vari); return new Parameter(Module1.lsn((CTFObject*)_parentObject.HandleForGet), value0, vari); } return null; } }
			set { unsafe { var data = GetArrow(); if (data != null) { int vari; var value0 = value.Value; vari = value.VarIndex; data->SetArrowheadSize(      value0, vari); } } }
		}
		/// <summary>
		/// Ширина стрелки
		/// </summary>
		public unsafe Parameter ArrowheadWidth {
			set { unsafe { var data = GetArrow(); if (data != null) { int vari; var value0 = value.Value; vari = value.VarIndex; data->SetArrowheadSize(      value0, vari); } } }
		}
		/// <summary>
		/// Высота стрелки
		/// </summary>
		public unsafe Parameter ArrowheadHeight {
			get { unsafe { var data = GetArrow(); if (data != null) { int vari; var value0 = data->GetArrowheadHeight(   out vari); return new Parameter(Module1.lsn((CTFObject*)_parentObject.HandleForGet), value0, vari); } return null; } }
			set { unsafe { var data = GetArrow(); if (data != null) { int vari; var value0 = value.Value; vari = value.VarIndex; data->SetArrowheadHeight( value0, vari); } } }
		}
	}
}
