using System.Collections.Generic;

namespace SelroLia.Model
{
	/// <summary> Параметры печати. </summary>
	public sealed class PrintOptions
	{
		/// <summary>
		/// Zero when not set.
		/// </summary>
		private nint ownerWindowHandle;
		private List<Page> pages;
		private View view;

		/// <summary> Дескриптор окна владельца. </summary>
		public nint OwnerWindowHandle
		{
			get => ownerWindowHandle;
			set => ownerWindowHandle = value;
		}

		/// <summary> Получает список страниц, которые будут распечатаны. </summary>
		/// <remarks> Если список не задан, будет распечатана текущая страница. </remarks>
		public List<Page> Pages
		{
			// Null means only the current page is printed.
			get => pages;
			set => pages = value;
		}

		/// <summary> Получает или устанавливает вид, который будет распечатан. </summary>
		/// <remarks> При установке вида, значение свойства <see cref="Pages" /> не учитывается. </remarks>
		public View View
		{
			// When a view is set, Pages is ignored.
			get => view;
			set => view = value;
		}

		/// <summary> Конструктор без параметра. </summary>
		public PrintOptions()
		{
		}
	}
}
