namespace SelroLia.Model
{
	/// <summary>
	/// The kind of a document table, as Database.SubType reports it.
	/// </summary>
	public enum DatabaseType
	{
		Undefined,
		Internal,
		Reference,
		DOCsReference,
	}
}
