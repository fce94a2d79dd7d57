/*
 * Stores one string identifier for a property. The constructor sets it, Id can replace it later,
 * and null is accepted.
 */
using System;

namespace SelroLia.Configuration.Attributes
{
	/// <summary>
	/// Аттрибут выпадаюего списка, передает идентификатор списка
	/// </summary>
	[AttributeUsage(AttributeTargets.Property)]
	public class CustomValueListIdAttribute : Attribute
	{
		private string _id;
		public CustomValueListIdAttribute(string id)
		{
			Id = id;
		}

		public string Id
		{
			get
			{
				return _id;
			}
			set
			{
				_id = value;
			}
		}
	}

}
