/*
 * Exposes one scale preset as a string Name and a double Value, each stored under its property
 * name.
 */
namespace SelroLia.Configuration
{
	partial class ScalePreset
	{
		/// <summary>Name.</summary>
		public string Name
		{
			get { return GetValue<string>("Name"); }
			set { SetValue("Name", false, value); }
		}

		/// <summary>Value.</summary>
		public double Value
		{
			get { return GetValue<double>("Value"); }
			set { SetValue("Value", false, value); }
		}
	}
}
