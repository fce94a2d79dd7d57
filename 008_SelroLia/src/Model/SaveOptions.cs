namespace SelroLia.Model
{
	/// <summary> Параметры сохранения документа. </summary>
	public sealed class SaveOptions
	{
		private bool showNomenclatureDialog;

		/// <summary> Конструктор без параметра. </summary>
		public SaveOptions()
		{
			// The nomenclature dialog shows by default; set false for unattended saves.
			showNomenclatureDialog = true;
		}

		/// <summary> Получает или устанавливает значение, показывающее, надо ли показывать диалог внесения номенклатуры. </summary>
		public bool ShowNomenclatureDialog
		{
			get => showNomenclatureDialog;
			set => showNomenclatureDialog = value;
		}
	}
}
