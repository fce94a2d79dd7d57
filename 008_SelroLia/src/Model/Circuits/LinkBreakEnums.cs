namespace SelroLia.Model.Circuits
{
	/// <summary>
	/// Нумерация разрывов мультилинии на взаимной выноске.
	/// </summary>
	public enum LinkBreakNumerationTypes
	{
		Numbers,
		Letters,
		Address,
		LatinLetters,
		Empty,
		AddressHorizontal
	}

	/// <summary>
	/// Формат обозначения страницы на взаимной выноске.
	/// </summary>
	public enum LinkBreakPageFormats
	{
		Page,
		Brackets,
		Slash,
		No
	}
}
