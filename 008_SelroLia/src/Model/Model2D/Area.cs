using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace SelroLia.Model.Model2D
{
	/// <summary>
	/// Закрашенная область.
	/// </summary>
	public partial class Area : Object2D, IDisposable, IModelObjectWithLayer
	{
		/// <summary>
		/// A native contour list owned by this area; it is null until filled and is freed only by
		/// Dispose(true).
		/// </summary>
		internal unsafe ContourList* m_pContourList;

		internal unsafe Area(IntPtr handle)
			:
			base(handle, false)
		{
			m_pContourList = null;
		}

		internal unsafe Area(IntPtr handle, bool fAddToContainer)
			:
			base(handle, fAddToContainer)
		{
			m_pContourList = null;
		}

		private unsafe void OnDisposed()
		{
			// The list is emptied before its memory is freed, and the field is set to null
			// afterwards so a second Dispose does nothing.
			if (m_pContourList != null)
			{
				CONTOUR_LIST_dispose(m_pContourList);
				delete(m_pContourList);
			}
			m_pContourList = null;

		}

		#region Properties

		/// <summary>
		/// Тип объекта
		/// </summary>
		public override ObjectType GroupType
		{
			get { return ObjectType.Area; }
		}

		/// <summary>
		/// Определяет страницу чертежа, к которой принадлежит объект.
		/// </summary>
		public override Page Page
		{
			get
			{
				return base.Page;
			}
		}

		/// <summary>
		/// Определяет слой, на котором расположен объект.
		/// </summary>
		public unsafe Parameter Level
		{
			get
			{
				var _fo_pPar = Area_get_style(repGet);
				// An area with no style reports no layer (null), and setting the layer then does
				// nothing.
				if (_fo_pPar == null)
				{
					GC.KeepAlive(this);
					return null;
				}

				var _result = new Parameter(Module1.lsn((CTFObject*)repGet), getLayerLineID(_fo_pPar), getLayerLineType(_fo_pPar));
				GC.KeepAlive(this);
				return _result;
			}
			set
			{
				// CheckObject validates the value before anything is written.
				CheckObject(value);

				var _fo_pPar = Area_get_style(repSet);
				if (_fo_pPar == null)
				{
					GC.KeepAlive(this);
					return;
				}

				// The layer is stored from the parameter's IntValue and VarIndex.
				setLayerInfo(_fo_pPar, (value as Parameter).IntValue, (value as Parameter).VarIndex);

				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Определяет стиля заливки объекта.
		/// </summary>
		public unsafe AreaFillStyle FillStyle
		{
			get
			{
				BASIC_STYLE* _fo_pPar = Area_get_style(repGet);
				if (_fo_pPar == null)
				{
					GC.KeepAlive(this);
					// An area with no style reports Profile, the same as any code other than 4, 5
					// or 6.
					return AreaFillStyle.Profile;
				}

				int cycl;
				cycl = getFillStyle(_fo_pPar);

				// Native codes: 4 is Hatch, 5 is Fill, 6 is Pattern; every other code maps to
				// Profile.
				switch (cycl)
				{
					case 4:
						GC.KeepAlive(this);
						return AreaFillStyle.Hatch;
					case 5:
						GC.KeepAlive(this);
						return AreaFillStyle.Fill;
					case 6:
						GC.KeepAlive(this);
						return AreaFillStyle.Pattern;
					default:
						GC.KeepAlive(this);
						return AreaFillStyle.Profile;
				}
			}
		}

		/// <summary>
		/// Определяет, перекрывает ли заливка под областью все векторы и заливки, лежащие под ней.
		/// </summary>
		public unsafe bool EraseBackground
		{
			get
			{
				var _result = Area_is_erase_background(repGet);
				GC.KeepAlive(this);
				return _result;
			}
			set
			{
				Area_erase_background(repSet, value);
				GC.KeepAlive(this);
			}
		}

		#endregion

		#region Pointers

		/// <summary>
		/// Reads go through HandleForGet and writes through HandleForSet; keep getters on repGet.
		/// </summary>
		internal unsafe AREA* repGet
		{
			get
			{
				var _result = (AREA*)HandleForGet;
				GC.KeepAlive(this);
				return _result;
			}
		}

		internal unsafe AREA* repSet
		{
			get
			{
				var _result = (AREA*)HandleForSet;
				GC.KeepAlive(this);
				return _result;
			}

		}

		#endregion

		#region Methods

		/// <summary>
		/// Определяет наличие/отсутствие контура с опциями по умолчанию
		/// </summary>
		/// <param name="x">X координата точки</param>
		/// <param name="y">Y координата точки</param>
		/// <returns>Возвращает "истина", если точка принадлежит контуру. Иначе "ложь"</returns>
		public bool FindContour(double x, double y)
		{
			// A null options argument means the default contour search options.
			return FindContour(x, y, null);
		}

		/// <summary>
		/// Обводка области
		/// </summary>
		public unsafe bool Outline
		{
			get
			{
				// Outline is true exactly when the native outline pointer is not null.
				if (Area_get_outline(repGet) == null)
				{
					GC.KeepAlive(this);
					return false;
				}

				return true;
			}
		}
		#endregion

		#region Obsolete

		/// <summary>
		/// Задает размер обводки области
		/// </summary>
		[Obsolete("Use OutlineWidth")]
		public Parameter Width
		{
			set
			{
				OutlineWidth = value;
			}
		}

		#endregion

		#region IDisposable

        /// <summary>
        /// The contour list is released only on an explicit Dispose; there is no finalizer path
        /// that frees it.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
                OnDisposed();
        }

        public void Dispose()
        {
            Dispose(true);
            // Finalization is suppressed after disposal.
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
        #endregion
    }
}
