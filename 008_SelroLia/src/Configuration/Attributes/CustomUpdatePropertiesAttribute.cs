using System;

namespace SelroLia.Configuration.Attributes
{
	/// <summary>
	/// Аттрибут обновления интерфейса
	/// </summary>
	[AttributeUsage(AttributeTargets.Property)]
	public class CustomUpdatePropertiesAttribute : Attribute
	{
		/// <summary>
		/// Инициализации класса CustomUpdatePropertiesAttribute аттрибутом
		/// </summary>
		public CustomUpdatePropertiesAttribute()
		{

		}
	}
}
