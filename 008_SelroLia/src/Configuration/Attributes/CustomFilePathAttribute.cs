using System;

namespace SelroLia.Configuration.Attributes
{
	/// <summary>
	/// Supplies the starting folder, file filter and dialog title for a file path property in the
	/// settings editor.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property)]
	public class CustomFilePathAttribute : Attribute
	{
		private string m_InitialDirectory = null;
		private string m_Title = null;
		private string m_Filter = null;

		/// <summary>Инициализации класса CustomFilePathAttribute аттрибутом и значением
		/// пути по умолчанию</summary>
		/// <param name="initialDirectory">Значение пути</param>
		/// <param name="filter">Фильтр файлов</param>
		/// <param name="title">Заголовок</param>
		public CustomFilePathAttribute(string initialDirectory, string filter, string title)
		{
			this.m_InitialDirectory = initialDirectory;
			this.m_Filter = filter;
			this.m_Title = title;
		}

		/// <summary>
		/// Получение начального пути
		/// </summary>
		public string InitialDirectory
		{
			get
			{
				return m_InitialDirectory;
			}
			set
			{
				m_InitialDirectory = value;
			}
		}

		/// <summary>
		/// Получение фильтра для поиска файлов
		/// </summary>
		public string Filter
		{
			get
			{
				return m_Filter;
			}
			set
			{
				m_Filter = value;
			}
		}

		/// <summary>
		/// Получение заголовка
		/// </summary>
		public string Title
		{
			get
			{
				return m_Title;
			}
			set
			{
				m_Title = value;
			}
		}
	}
}
