using System.Collections.Generic;

namespace SelroLia.Model
{
	/// <summary> Параметры внесения сборки в номенклатуру. </summary>
	public sealed class SaveInNomenclatureOptions
	{
		private bool recursive;
		private bool showDialog;
		/// <summary>
		/// Nullable so that null can stand for leaving the choice unset, distinct from true and
		/// false.
		/// </summary>
		private bool? autoCheckIn;
		/// <summary>
		/// Null when not set; no node list is supplied by default.
		/// </summary>
		private IReadOnlyCollection<ProductStructure> productStructures;

		/// <summary> Конструктор. </summary>
		/// <param name="recursive"> Признак записи вложенных сборочных единиц на каждом уровне иерархии. </param>
		public SaveInNomenclatureOptions(bool recursive)
		{
			// ShowDialog is not set here and starts false.
			this.recursive = recursive;
		}

		/// <summary> Получает или устанавливает признак записи вложенных сборочных единиц на каждом уровне иерархии. </summary>
		public bool Recursive
		{
			get => recursive;
			set => recursive = value;
		}

		/// <summary> Получает или устанавливает значение, показывающее, надо ли показывать диалог внесения номенклатуры. </summary>
		public bool ShowDialog
		{
			get => showDialog;
			set => showDialog = value;
		}

		/// <summary> Получает или устанавливает значение, показывающее, надо ли автоматически помещать созданную сборку на изменение. </summary>
		public bool? AutoCheckIn
		{
			get => autoCheckIn;
			set => autoCheckIn = value;
		}

		/// <summary> Получает или устанавливает список узлов дерева состава, для которых выполняется операция внесения. </summary>
		public IReadOnlyCollection<ProductStructure> ProductStructures
		{
			get => productStructures;
			set => productStructures = value;
		}
	}
}
