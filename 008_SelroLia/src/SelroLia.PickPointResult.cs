using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace SelroLia
{
	/// <summary>
	/// <para lang="ru">Результат выбора точки</para>
	/// </summary>
	public sealed class PickPointResult
	{
		/// <summary>
		/// <para lang="ru">Флаг, указывающий, что результат действительный</para>
		/// </summary>
		[MarshalAs(UnmanagedType.U1)]
		private bool	m_Result;
		/// <summary>
		/// <para lang="ru">X-координата курсора</para>
		/// </summary>
		private Int32	m_nX;
		/// <summary>
		/// <para lang="ru">Y-координата курсора</para>
		/// </summary>
		private Int32	m_nY;
		/// <summary>
		/// <para lang="ru">Координаты выбранной точки в MM_PAPER</para>
		/// </summary>
		private SelroLia.Drawing.Point m_Point;
		/// <summary>
		/// <para lang="ru">Нажатая клавиша</para>
		/// </summary>
		private KeyCode		m_Key;
		/// <summary>
		/// <para lang="ru">Вид модели, в объект которого попала точка</para>
		/// </summary>
		private SelroLia.Model.View m_View;
		/// <summary>
		/// <para lang="ru">Объект модели, в который попала точка</para>
		/// </summary>
		private SelroLia.Model.ModelObject	m_SelectedObject;

		/// <summary>
		/// Builds a result with only the validity flag set; the key starts as keyUndefined and the
		/// cursor coordinates as zero.
		/// </summary>
		internal PickPointResult (
			[MarshalAs(UnmanagedType.U1)]
			bool	result	// [in] Результат выбора
			)
		{
			m_Result = result;
			m_Key = KeyCode.keyUndefined;
			m_nX = 0;
			m_nY = 0;
			m_View = null;
		}

		/// <summary>
		/// Builds an invalid result; callers fill the remaining fields through the setters.
		/// </summary>
		internal PickPointResult ()
		{
			m_Result = false;
			m_Key = KeyCode.keyUndefined;
			m_nX = 0;
			m_nY = 0;
			m_View = null;
		}

		/// <summary>
		/// <para lang="ru">Указывает, что результат действительный</para>
		/// </summary>
		public bool IsOK
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return m_Result;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				m_Result = value;
			}
		}

		/// <summary>
		/// <para lang="ru">X-координата курсора</para>
		/// </summary>
		public Int32 X
		{
			get
			{
				return m_nX;
			}
			set
			{
				m_nX = value;
			}
		}

		/// <summary>
		/// <para lang="ru">Y-координата курсора</para>
		/// </summary>
		public Int32 Y
		{
			get
			{
				return m_nY;
			}
			set
			{
				m_nY = value;
			}
		}

		/// <summary>
		/// <para lang="ru">Координаты точки</para>
		/// </summary>
		public System.Drawing.Point Point
		{
			get
			{
				// Cursor coordinates are packed as they stand, with no conversion between units.
				System.Drawing.Point	res = new System.Drawing.Point (m_nX, m_nY);
				GC.KeepAlive (this);
				return res;
			}
		}

		/// <summary>
		/// <para lang="ru">Координаты точки модели</para>
		/// </summary>
		public SelroLia.Drawing.Point ModelPoint
		{
			get
			{
				// With no view there is no page scale, so the origin is returned instead of a
				// computed point.
				if (m_View == null)
				{
					SelroLia.Drawing.Point	pt = new SelroLia.Drawing.Point ();
					pt.X = 0.0;
					pt.Y = 0.0;
					GC.KeepAlive (this);
					return pt;
				}
				SelroLia.Model.Page	page = m_View.Page;
				// A view detached from a page also has no scale, so the origin is returned here
				// too.
				if (page == null)
				{
					SelroLia.Drawing.Point	pt = new SelroLia.Drawing.Point ();
					pt.X = 0.0;
					pt.Y = 0.0;
					GC.KeepAlive (this);
					return pt;
				}
				SelroLia.Drawing.Point	pt1 = new SelroLia.Drawing.Point ();
				// Converts paper coordinates to model coordinates by dividing by the page scale; a
				// paper X of 50 at scale 2 gives a model X of 25.
				pt1.Y = m_Point.Y / page.Scale.Value;
				pt1.X = m_Point.X / page.Scale.Value;
				GC.KeepAlive (this);
				return pt1;
			}
		}

		/// <summary>
		/// <para lang="ru">Координаты точки в MM_PAPER</para>
		/// </summary>
		public SelroLia.Drawing.Point PaperPoint
		{
			get
			{
				return m_Point;
			}
			set
			{
				m_Point = value;
			}
		}

		/// <summary>
		/// <para lang="ru">Нажатая клавиша</para>
		/// </summary>
		public KeyCode Key
		{
			get
			{
				return m_Key;
			}
			set
			{
				m_Key = value;
			}
		}

		/// <summary>
		/// <para lang="ru">Вид модели, в объект которого попала точка</para>
		/// </summary>
		public SelroLia.Model.View View
		{
			get
			{
				return m_View;
			}
			set
			{
				m_View = value;
			}
		}

		/// <summary>
		/// <para lang="ru">Объект модели, в который попала точка</para>
		/// </summary>
		public SelroLia.Model.ModelObject SelectedObject
		{
			get
			{
				return m_SelectedObject;
			}
			set
			{
				m_SelectedObject = value;
			}
		}
	}
}
