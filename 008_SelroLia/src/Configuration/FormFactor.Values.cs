/*
 * Exposes one string setting, read and written under the key FormFactorName.
 */
namespace SelroLia.Configuration
{
	partial class FormFactor
	{
		/// <summary>Form factor name.</summary>
		public string FormFactorName
		{
			get { return GetValue<string>("FormFactorName"); }
			set { SetValue("FormFactorName", false, value); }
		}
	}
}
