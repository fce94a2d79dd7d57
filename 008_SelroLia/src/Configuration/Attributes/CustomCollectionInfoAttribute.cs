using System;

namespace SelroLia.Configuration.Attributes
{
	/// <summary>
	/// Аттрибут пополнения списка
	/// </summary>
	[AttributeUsage(AttributeTargets.Property)]
	public class CustomCollectionInfoAttribute : Attribute
	{
		private Type m_Type;
		private string m_TemplateName;
		private bool m_PropListVisible;

		/// <summary>
		/// Инициализации класса CustomCollectionInfoAttribute аттрибутом
		/// </summary>
		/// <param name="type">Тип</param>
		/// <param name="templateName">Имя для сохранения</param>
		public CustomCollectionInfoAttribute(Type type, string templateName, bool propListVisible)
		{
			m_Type = type;
			m_TemplateName = templateName;
			m_PropListVisible = propListVisible;
		}

		/// <summary>
		/// Получение типа
		/// </summary>
		public Type Type
		{
			get
			{
				return m_Type;
			}
			set
			{
				m_Type = value;
			}
		}

		/// <summary>
		/// Получение имени для перезаписи
		/// </summary>
		public string TemplateName
		{
			get
			{
				return m_TemplateName;
			}
			set
			{
				m_TemplateName = value;
			}
		}

		public bool PropListVisible
		{
			get
			{
				return m_PropListVisible;
			}
			set
			{
				m_PropListVisible = value;
			}
		}
	}
}
