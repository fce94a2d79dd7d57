/*
 * Marks a property with one boolean Browsable flag, set by the constructor and changeable later
 * through the property.
 */
using System;

namespace SelroLia.Configuration.Attributes
{
	[AttributeUsage(AttributeTargets.Property)]
	public class CustomBrowsableTreeAttribute : Attribute
	{
		private bool m_browsable;

		public CustomBrowsableTreeAttribute(bool browsable)
		{
			this.Browsable = browsable;
		}

		public bool Browsable
		{
			get { return m_browsable; }
			set { m_browsable = value; }
		}
	}
}
