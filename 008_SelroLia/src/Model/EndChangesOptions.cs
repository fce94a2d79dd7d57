namespace SelroLia.Model
{
	/// <summary> Параметры закрытия транзакции. </summary>
	public sealed class EndChangesOptions
	{
		private bool unconditionally;
		private bool regenerate;
		private bool merge;
		private bool showLastErrorDialog;

		/// <summary> Конструктор без параметра. </summary>
		public EndChangesOptions()
		{
			// Regeneration after closing the transaction is on by default; the other three flags
			// start false.
			regenerate = true;
		}

		/// <summary> Получает или устанавливает значение, показывающее, надо ли закрыть транзакцию без проверки на её состояние. </summary>
		public bool Unconditionally
		{
			get => unconditionally;
			set => unconditionally = value;
		}

		/// <summary> Получает или устанавливает значение, показывающее, надо ли регенерировать документ после транзакции. </summary>
		public bool Regenerate
		{
			get => regenerate;
			set => regenerate = value;
		}

		/// <summary> Получает или устанавливает значение, показывающее, надо ли производить поиск объекта, находящегося в конфликте, в вышележащих состояниях. </summary>
		public bool Merge
		{
			get => merge;
			set => merge = value;
		}

		/// <summary> Получает или устанавливает значение, показывающее, надо ли показывать ошибки последней регенерации. </summary>
		public bool ShowLastErrorDialog
		{
			get => showLastErrorDialog;
			set => showLastErrorDialog = value;
		}
	}
}
