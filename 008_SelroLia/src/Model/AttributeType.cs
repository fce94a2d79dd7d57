namespace SelroLia.Model
{
	/// <summary>
	/// Тип атрибута.
	/// </summary>
	public enum AttributeType
	{
		Real,
		Text,
		Int,
	}
}
