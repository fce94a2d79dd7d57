/*
 * Stores a short precision value for a property, exactly as the constructor receives it. No range
 * is enforced, so negative values are kept too.
 */
using System;

namespace SelroLia.Configuration.Attributes
{
	[AttributeUsage(AttributeTargets.Property)]
	public class CustomPrecisionAttribute : Attribute
	{
		private short m_Precision;

		/// <summary>Инициализации класса CustomPrecision аттрибутом</summary>
		/// <param name="precision">Количество знаков после запятой</param>
		public CustomPrecisionAttribute(short precision)
		{
			Precision = precision;
		}

		public short Precision
		{
			set
			{
				m_Precision = value;
			}
			get
			{
				return m_Precision;
			}
		}
	}
}
