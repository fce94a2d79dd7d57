/*
 * Wraps one int setting, read and written under the key Value.
 */
namespace SelroLia.Configuration
{
	partial class IntWrap
	{
		/// <summary>Value.</summary>
		public int Value
		{
			get { return GetValue<int>("Value"); }
			set { SetValue("Value", false, value); }
		}
	}
}
