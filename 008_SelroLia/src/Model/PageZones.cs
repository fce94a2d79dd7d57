/*
 * Holds the page it was created for and can be constructed only internally.
 */
namespace SelroLia.Model
{
	public class PageZones
	{
		private Page repPage;

		internal PageZones(Page page)
		{
			repPage = page;
		}
	}
}
