namespace SelroLia.Model
{
	/// <summary> Параметры копирования объектов. </summary>
	public sealed class CopyObjectsOptions
	{
		private Page targetPage;
		private SelroLia.Drawing.AffineMap affineMap;
		private bool replaceVariablesByName;
		private bool replaceVariablesByExpression;

		/// <summary> Конструктор без параметра. </summary>
		public CopyObjectsOptions()
		{
			// Both variable replacement modes are on by default.
			replaceVariablesByName = true;
			replaceVariablesByExpression = true;
			// Built from three zeros, so objects are copied with that map unless another one is
			// set.
			affineMap = new SelroLia.Drawing.AffineMap(0d, 0d, 0d);
		}

		/// <summary> Получает или устанавливает страницу, на которую надо скопировать объекты. </summary>
		public Page TargetPage
		{
			// Null until set.
			get => targetPage;
			set => targetPage = value;
		}

		/// <summary> Получает или устанавливает матрицу преобразования, применённую ко всем объектам. </summary>
		public SelroLia.Drawing.AffineMap AffineMap
		{
			get => affineMap;
			set => affineMap = value;
		}

		/// <summary> Получает или устанавливает значение, показывающее, надо ли заменять переменные их копиями. </summary>
		public bool ReplaceVariablesByName
		{
			get => replaceVariablesByName;
			set => replaceVariablesByName = value;
		}

		/// <summary> Получает или устанавливает значение, показывающее, надо ли заменять переменные выражениями. </summary>
		public bool ReplaceVariablesByExpression
		{
			get => replaceVariablesByExpression;
			set => replaceVariablesByExpression = value;
		}
	}
}
