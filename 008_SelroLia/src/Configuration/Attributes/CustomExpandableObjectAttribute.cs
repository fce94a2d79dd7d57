using System;

namespace SelroLia.Configuration.Attributes
{
	/// <summary>
	/// Аттрибут создания дерева
	/// </summary>
	[AttributeUsage(AttributeTargets.Property)]
	public class CustomExpandableObjectAttribute : Attribute
	{
		/// <summary>
		/// Инициализации класса CustomExpandableObjectAttribute аттрибутом 
		/// </summary>
		public CustomExpandableObjectAttribute()
		{

		}
	}
}
