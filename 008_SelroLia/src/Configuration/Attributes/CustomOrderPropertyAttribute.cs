using System;

namespace SelroLia.Configuration.Attributes
{
	/// <summary>
	/// Аттрибут сортировки
	/// </summary>
	[System.AttributeUsage(System.AttributeTargets.Property)]
	public class CustomOrderPropertyAttribute : System.Attribute
	{
		private int m_order;
		private UsageContextEnum m_UsageContext;

		/// <summary>
		/// Инициализации класса CustomOrderPropertyAttribute аттрибутами порядка сортировки и местом расположения
		/// </summary>
		/// <param name="order">Значение порядка сортировки</param>
		/// <param name="usageContext">Тип сортировки</param>
		public CustomOrderPropertyAttribute(int order, UsageContextEnum usageContext)
		{
			Order = order;
			UsageContext = usageContext;
		}

		/// <summary>
		/// Инициализации класса CustomOrderPropertyAttribute аттрибутом порядка сортировки
		/// </summary>
		/// <param name="order">Значение порядка сортировки</param>
		public CustomOrderPropertyAttribute(int order)
		{
			Order = order;
			// The one-argument overload applies the order only in categorized view.
			UsageContext = UsageContextEnum.Categorized;
		}

		/// <summary>
		/// Порядок сортировки
		/// </summary>
		public int Order
		{
			get
			{
				return m_order;
			}
			set
			{
				m_order = value;
			}
		}

		/// <summary>
		/// Перечислитель позиций для сортировки
		/// </summary>
		public UsageContextEnum UsageContext
		{
			get
			{
				return m_UsageContext;
			}
			set
			{
				m_UsageContext = value;
			}
		}

		public enum UsageContextEnum
		{
			/// <summary>
			/// Сортировка алфавиту
			/// </summary>
			Alphabetical,
			/// <summary>
			/// Сортировка по категориям
			/// </summary>
			Categorized,
			/// <summary>
			/// Сортировка вобщем виде
			/// </summary>
			Both,
		}
	}

	/// <summary>
	/// AllowMultiple lets one class list an order for each of its categories.
	/// </summary>
	[System.AttributeUsage(System.AttributeTargets.Class, AllowMultiple = true)]
	public class CustomCategoryOrderAttribute : System.Attribute
	{
		private int order;
		private string categoryName;

		public CustomCategoryOrderAttribute(string categoryName, int order)
		{
			Order = order;
			CategoryName = categoryName;
		}

		public int Order
		{
			set { order = value; }
			get { return order; }
		}
		public string CategoryName
		{
			set { categoryName = value; }
			get { return categoryName; }
		}
	}
}
