namespace SelroLia.Model
{
	/// <summary> Параметры удаления объекта. </summary>
	public sealed class DeleteOptions
	{
		private bool silent;
		private bool disableMacrosSmartFragments;
		private bool deletePageObjects;
		private bool deleteObjectsOnLayer;
		private bool exclude;

		/// <summary> Конструктор, с указанием параметра удаления объекта без запросов. </summary>
		public DeleteOptions(bool silent)
		{
			// Only the flags set here and in the setters differ from false; unset flags keep the
			// bool default.
			this.silent = silent;
			exclude = false;
			disableMacrosSmartFragments = false;
		}

		/// <summary> Конструктор без параметра. </summary>
		public DeleteOptions()
		{
			// The silent flag keeps its default of false, so deletion may ask the user.
			exclude = false;
		}

		/// <summary> Получает или устанавливает значение, показывающее, надо ли работать без запросов. </summary>
		public bool Silent
		{
			get => silent;
			set => silent = value;
		}

		/// <summary> Получает или устанавливает значение, показывающее, надо ли удалять макроссылку, макроэлемент или смартфрагмент. </summary>
		public bool DisableMacrosSmartFragments
		{
			get => disableMacrosSmartFragments;
			set => disableMacrosSmartFragments = value;
		}

		/// <summary> Получает или устанавливает значение, показывающее, надо ли удалять объекты на странице. </summary>
		public bool DeletePageObjects
		{
			get => deletePageObjects;
			set => deletePageObjects = value;
		}

		/// <summary> Получает или устанавливает значение, показывающее надо ли удалять объекты на слое. </summary>
		public bool DeleteObjectsOnLayer
		{
			get => deleteObjectsOnLayer;
			set => deleteObjectsOnLayer = value;
		}

		/// <summary> Получает или устанавливает значение, показывающее, надо ли исключить объекты, вместо удаления. </summary>
		public bool Exclude
		{
			get => exclude;
			set => exclude = value;
		}
	}
}
