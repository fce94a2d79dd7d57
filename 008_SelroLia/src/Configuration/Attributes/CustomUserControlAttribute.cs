using System;

namespace SelroLia.Configuration.Attributes
{
	/// <summary>
	/// Names a custom control for editing the property in the settings editor.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property)]
	public class CustomUserControlAttribute : Attribute
	{
		private string m_UserControl = null;

		/// <summary>Инициализации класса CustomUserControlAttribute аттрибутом и значением пути контрола</summary>
		/// <param name="userControl">Значение пути</param>
		public CustomUserControlAttribute(string userControl)
		{
			// The string is stored as given with no check that it resolves to a control.
			m_UserControl = userControl;
		}

		/// <summary>
		/// Получение контрола
		/// </summary>
		public string UserControl
		{
			get
			{
				return m_UserControl;
			}
			set
			{
				m_UserControl = value;
			}
		}
	}
}
