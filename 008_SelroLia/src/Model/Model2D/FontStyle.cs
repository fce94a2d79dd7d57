/*
 * Exposes the font part of an owning model object's native style. Every read goes through the
 * owner's styleForGet pointer and every write through styleForSet, with each setting addressed by
 * a key string such as "size" or "tilt". Numeric settings travel as Parameter values that carry
 * both a literal value and a variable index. The font name can instead be bound to a Variable.
 * Each accessor ends with GC.KeepAlive(this), so this wrapper and the owner it references stay
 * reachable until the native call returns.
 */
using System;
using tfmdl;

namespace SelroLia.Model.Model2D
{
	public class FontStyle
	{
		private ModelObject m_Owner;

		internal FontStyle(ModelObject Owner)
		{
			m_Owner = Owner;
		}

		/// <summary>Имя шрифта</summary>
		public unsafe string FontName
		{
			get
			{
				string result = NativeMethods.GetStyleFontName((BASIC_STYLE*)m_Owner.styleForGet);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				NativeMethods.SetStyleFontName((BASIC_STYLE*)m_Owner.styleForSet, value);
				GC.KeepAlive(this);
			}
		}

		/// <summary>Переменная, задающая имя шрифта; null, если имя задано явно</summary>
		public unsafe Variable FontNameVariable
		{
			get
			{
				// Asks the style for the variable index stored under "fontName", resolves it to a
				// native formula pointer and wraps that pointer as a Variable. A null pointer
				// yields null.
				FORMULA* formula = Module1.mgh(Module1.lsn((CTFObject*)(void*)m_Owner.HandleForGet), NativeMethods.GetStyleVarIndex((BASIC_STYLE*)m_Owner.styleForGet, "fontName"));
				Variable result = formula != null ? (Variable)ModelObject.FromHandle((IntPtr)formula) : null;
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				// Assigning null unbinds the name by sending value 0 with variable index -1.
				NativeMethods.SetStyleParameter((BASIC_STYLE*)m_Owner.styleForSet, "fontName", 0, value != null ? value.VarIndex : -1);
				GC.KeepAlive(this);
			}
		}

		/// <summary>Размер шрифта</summary>
		public Parameter Size
		{
			get { return GetParameter("size"); }
			set { SetParameter("size", value); }
		}

		/// <summary>Межстрочный интервал</summary>
		public Parameter Interval
		{
			get { return GetParameter("interval"); }
			set { SetParameter("interval", value); }
		}

		/// <summary>Наклон символов</summary>
		public Parameter Tilt
		{
			get { return GetParameter("tilt"); }
			set { SetParameter("tilt", value); }
		}

		/// <summary>Межсимвольный интервал</summary>
		public Parameter Spacing
		{
			get { return GetParameter("spacing"); }
			set { SetParameter("spacing", value); }
		}

		/// <summary>Растяжение символов</summary>
		public Parameter Extension
		{
			get { return GetParameter("extension"); }
			set { SetParameter("extension", value); }
		}

		/// <summary>Толщина линий шрифта</summary>
		public Parameter LineWidth
		{
			get { return GetParameter("lineWidth"); }
			set { SetParameter("lineWidth", value); }
		}

		private unsafe Parameter GetParameter(string name)
		{
			BASIC_STYLE* style = (BASIC_STYLE*)m_Owner.styleForGet;
			Parameter result = new Parameter(Module1.lsn((CTFObject*)(void*)m_Owner.HandleForGet), NativeMethods.GetStyleValue(style, name), NativeMethods.GetStyleVarIndex(style, name));
			GC.KeepAlive(this);
			return result;
		}

		private unsafe void SetParameter(string name, Parameter value)
		{
			// value must not be null, because its Value and VarIndex are read directly.
			NativeMethods.SetStyleParameter((BASIC_STYLE*)m_Owner.styleForSet, name, value.Value, value.VarIndex);
			GC.KeepAlive(this);
		}
	}
}
