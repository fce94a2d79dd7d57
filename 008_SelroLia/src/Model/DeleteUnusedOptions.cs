namespace SelroLia.Model
{
	/// <summary> Параметры, используемые при очистке документа. </summary>
	public sealed class DeleteUnusedOptions
	{
		private bool delete2dObjects;
		private bool delete3dObjects;
		private bool deletePages;
		private bool deleteVariables;
		private bool deleteActivePageOnly;
		private bool deleteNamed2dObjects;

		/// <summary> Конструктор класса по умолчанию. </summary>
		public DeleteUnusedOptions()
		{
		}

		/// <summary> Получает или устанавливает значение, показывающее, надо ли удалить 2D объекты. </summary>
		public bool Delete2dObjects
		{
			get => delete2dObjects;
			set => delete2dObjects = value;
		}

		/// <summary> Получает или устанавливает значение, показывающее, надо ли удалить 3D объекты. </summary>
		public bool Delete3dObjects
		{
			get => delete3dObjects;
			set => delete3dObjects = value;
		}

		/// <summary> Получает или устанавливает значение, показывающее, надо ли удалить страницы. </summary>
		public bool DeletePages
		{
			get => deletePages;
			set => deletePages = value;
		}

		/// <summary> Получает или устанавливает значение, показывающее, надо ли удалить переменные. </summary>
		public bool DeleteVariables
		{
			get => deleteVariables;
			set => deleteVariables = value;
		}

		/// <summary> Получает или устанавливает значение, показывающее, надо ли анализировать только активную страницу. </summary>
		public bool DeleteActivePageOnly
		{
			get => deleteActivePageOnly;
			set => deleteActivePageOnly = value;
		}

		/// <summary> Получает или устанавливает значение, показывающее, надо ли удалить именованные 2D объекты. </summary>
		public bool DeleteNamed2dObjects
		{
			get => deleteNamed2dObjects;
			set => deleteNamed2dObjects = value;
		}
	}
}
