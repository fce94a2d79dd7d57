/*
 * Exposes the DynamicFragmentEdit page option as a bool stored under a key equal to its name.
 */
namespace SelroLia.Configuration
{
	partial class PageFragments
	{
		/// <summary>Dynamic fragment edit.</summary>
		public bool DynamicFragmentEdit
		{
			get { return GetValue<bool>("DynamicFragmentEdit"); }
			set { SetValue("DynamicFragmentEdit", false, value); }
		}
	}
}
