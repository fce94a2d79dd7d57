namespace SelroLia.Configuration
{
	public partial class Colors
	{
		/// <summary>
		/// The native colour options.
		/// </summary>
		internal struct __Internal
		{
		}
	}
}
