namespace SelroLia.Model
{
	/// <summary>
	/// Result of ending or applying the changes made to a document.
	/// </summary>
	public enum ChangesResult
	{
		/// <summary>The changes were applied.</summary>
		Success = 0,
		/// <summary>The changes could not be applied (for instance no change was in progress).</summary>
		UndefinedError,
	}
}
