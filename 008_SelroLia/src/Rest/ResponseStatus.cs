namespace SelroLia.Rest
{
	/// <summary>
	/// The outcome of a REST request handed to a plugin. A response made without a status reports
	/// Success.
	/// </summary>
	public enum ResponseStatus
	{
		Success,
		NoHandler
	}
}
