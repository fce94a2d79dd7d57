namespace SelroLia.Model
{
	/// <summary>
	/// A standard column of a bill of materials, in the order of the columns' fixed positions.
	/// </summary>
	public enum StandardBOMItemType
	{
		SectionName,
		Title,
		Designation,
		Material,
		Weight,
		Price,
		Comments,
		Format,
		Zone,
		CageCode,
		Material2,
		Material3,
		Quantity
	}
}
