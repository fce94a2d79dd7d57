namespace SelroLia.Model
{
	/// <summary>
	/// The value type of a table column.
	/// </summary>
	public enum DatabaseColumnType
	{
		DBInt,
		DBReal,
		DBText,
		DBUnknown,
	}
}
