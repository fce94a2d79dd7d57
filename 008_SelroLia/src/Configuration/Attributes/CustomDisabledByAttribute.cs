/*
 * Links a property to another property named by a string. It also holds a reverse flag that only a
 * constructor can set, since IsReverse has no setter.
 */
using System;

namespace SelroLia.Configuration.Attributes
{
	[AttributeUsage(AttributeTargets.Property)]
	public class CustomDisabledByAttribute : Attribute
	{
		private string m_PropertyName;
		private bool m_isReverse;

		/// <summary>
		/// Инициализации класса CustomDisabledByAttribute аттрибутом 
		/// </summary>
		public CustomDisabledByAttribute(string propertyName, bool reverse)
			: this(propertyName)
		{
			// This runs after the chained constructor has set the flag to false, so the passed
			// value wins.
			m_isReverse = reverse;
		}

		/// <summary>
		/// Инициализации класса CustomDisabledByAttribute аттрибутом 
		/// </summary>
		public CustomDisabledByAttribute(string propertyName)
		{
			m_isReverse = false;
			m_PropertyName = propertyName;
		}

		public string PropertyName
		{
			get
			{
				return m_PropertyName;
			}
			set
			{
				m_PropertyName = value;
			}
		}

		public bool IsReverse
		{
			get
			{
				return m_isReverse;
			}
		}

	}
}
