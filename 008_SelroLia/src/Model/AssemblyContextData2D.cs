namespace SelroLia.Model
{
	/// <summary> Набор данных, относящийся к контексту сборки. </summary>
	public class AssemblyContextData2D : AssemblyContextData
	{
		#region AssemblyContextData2D constructors

		/// <summary> Создает новый экземпляр класса AssemblyContextData2D. </summary>
		public AssemblyContextData2D(Document document) : base(document)
		{
		}

		#endregion // AssemblyContextData2D constructors
	}
}
