namespace SelroLia.Model
{
	/// <summary>
	/// When a reference table reloads its source; the values match the native TFDBUpdateMode.
	/// </summary>
	public enum DatabaseUpdateMode
	{
		Manually,
		Automatically,
	}
}
