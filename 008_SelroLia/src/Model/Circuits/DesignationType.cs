namespace SelroLia
{
	/// <summary>
	/// Тип обозначения линии связи.
	/// </summary>
	public enum DesignationType
	{
		/// <summary>
		/// Имя сигнала.
		/// </summary>
		Signal,
		/// <summary>
		/// Имя цепи.
		/// </summary>
		Chain
	}
}
