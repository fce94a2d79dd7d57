/*
 * Holds two string settings, HChar and VChar, each read and written through GetValue and SetValue
 * under its own name.
 */
namespace SelroLia.Configuration
{
	partial class FirstCharacter
	{
		/// <summary>H char.</summary>
		public string HChar
		{
			get { return GetValue<string>("HChar"); }
			set { SetValue("HChar", false, value); }
		}

		/// <summary>V char.</summary>
		public string VChar
		{
			get { return GetValue<string>("VChar"); }
			set { SetValue("VChar", false, value); }
		}
	}
}
