/*
 * Holds a Func<object, bool> for a property. It stays null until assigned and is never called
 * here.
 */
using System;

namespace SelroLia.Configuration.Attributes
{
	[AttributeUsage(AttributeTargets.Property)]
	public class CustomDynamicDisabledAttribute : Attribute
	{
		public CustomDynamicDisabledAttribute()
		{
		}

		Func<object, bool> _isDisabled;
		public Func<object, bool> IsDisabled
		{
			set
			{
				_isDisabled = value;
			}
			get
			{
				return _isDisabled;
			}
		}
	}
}
