using System;

namespace SelroLia.Configuration.Attributes
{
	/// <summary>
	/// Тип значения настройки
	/// </summary>
	public enum SettingsValueType
	{
		Bool
	}

	/// <summary>
	/// Аттрибут типа значения настройки
	/// </summary>
	[AttributeUsage(AttributeTargets.Property)]
	public class TypeAttribute : Attribute
	{
		private SettingsValueType m_type;

		public TypeAttribute(SettingsValueType type)
		{
			m_type = type;
		}

		public SettingsValueType Type
		{
			get
			{
				return m_type;
			}
		}
	}
}
