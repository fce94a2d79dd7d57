/*
 * Holds a Func<object, bool> for a property. It is null until assigned, and nothing here calls it.
 */
using System;

namespace SelroLia.Configuration.Attributes
{
	[AttributeUsage(AttributeTargets.Property)]
	public class CustomDynamicBrowsableAttribute : Attribute
	{
		public CustomDynamicBrowsableAttribute()
		{
		}

		Func<object, bool> _isBrowsable;
		public Func<object, bool> IsBrowsable
		{
			set
			{
				_isBrowsable = value;
			}
			get
			{
				return _isBrowsable;
			}
		}
	}
}
