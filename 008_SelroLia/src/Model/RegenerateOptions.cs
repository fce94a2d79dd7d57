namespace SelroLia.Model
{
	/// <summary> Параметры регенерации документа. </summary>
	public sealed class RegenerateOptions
	{
		private bool full;
		private bool projections;
		private bool updateAllLinks;
		private bool updateProductStructures;
		private bool updateBillOfMaterials;
		private bool updateDrawingViews;
		private bool updateSymbols;
		private bool notifyPlugins;
		private bool syncFragmentsWithDOCs;
		private bool preferExistingDOCsAssemblyTree;
		private bool updateConstructions;

		/// <summary> Конструктор без параметра. </summary>
		public RegenerateOptions()
		{
			// Defaults: a partial regeneration that rebuilds projections but leaves external links
			// alone; every other flag starts false.
			full = false;
			projections = true;
			updateAllLinks = false;
		}

		/// <summary> Получает или устанавливает значение, показывающее, надо ли произвести полную регенерацию. </summary>
		public bool Full
		{
			get => full;
			set => full = value;
		}

		/// <summary> Получает или устанавливает значение, показывающее, надо ли перестраивать ассоциативные виды. </summary>
		public bool Projections
		{
			get => projections;
			set => projections = value;
		}

		/// <summary> Получает или устанавливает значение, показывающее, надо ли обновлять все корректные связи с внешними документами. </summary>
		public bool UpdateAllLinks
		{
			get => updateAllLinks;
			set => updateAllLinks = value;
		}

		/// <summary> Получает или устанавливает значение, показывающее, надо ли обновлять состав сборок. </summary>
		public bool UpdateProductStructures
		{
			get => updateProductStructures;
			set => updateProductStructures = value;
		}

		/// <summary> Получает или устанавливает значение, показывающее, надо ли обновлять данные спецификаций сборок. </summary>
		public bool UpdateBillOfMaterials
		{
			get => updateBillOfMaterials;
			set => updateBillOfMaterials = value;
		}

		/// <summary> Получает или устанавливает значение, показывающее, надо ли перестраивать ассоциативные и развёрнутые чертёжные виды. </summary>
		public bool UpdateDrawingViews
		{
			get => updateDrawingViews;
			set => updateDrawingViews = value;
		}

		/// <summary> Получает или устанавливает значение, показывающее, надо ли обновлять символы. </summary>
		public bool UpdateSymbols
		{
			get => updateSymbols;
			set => updateSymbols = value;
		}

		/// <summary> Получает или устанавливает значение, показывающее, надо ли извещать плагины об обновлении объектов. </summary>
		public bool NotifyPlugins
		{
			get => notifyPlugins;
			set => notifyPlugins = value;
		}

		/// <summary> Получает или устанавливает значение, показывающее, надо ли синхронизировать фрагменты, хранящиеся в Базе Данных, с моделями в документе. </summary>
		public bool SyncFragmentsWithDOCs
		{
			get => syncFragmentsWithDOCs;
			set => syncFragmentsWithDOCs = value;
		}

		/// <summary> Получает или устанавливает признак использования существующих данных состава при формировании состава изделия, хранящегося в Базе Данных. </summary>
		public bool PreferExistingDOCsAssemblyTree
		{
			get => preferExistingDOCsAssemblyTree;
			set => preferExistingDOCsAssemblyTree = value;
		}

		/// <summary> Получает или устанавливает значение, показывающее, надо ли перестраивать виды и сечения с конструкторскими линиями. </summary>
		public bool UpdateConstructions
		{
			get => updateConstructions;
			set => updateConstructions = value;
		}
	}
}
