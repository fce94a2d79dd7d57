/*
 * Exposes the page color options as typed properties. Each one reads with GetValue under a key
 * equal to the property name and writes with SetValue under that same key, with false as the
 * middle argument.
 */
namespace SelroLia.Configuration
{
	partial class PageColors
	{
		/// <summary>One color.</summary>
		public bool OneColor
		{
			// Reading OneColor calls GetValue<bool>("OneColor"). Assigning true calls
			// SetValue("OneColor", false, true).
			get { return GetValue<bool>("OneColor"); }
			set { SetValue("OneColor", false, value); }
		}

		/// <summary>Color.</summary>
		public int Color
		{
			// Colors are read and stored as plain int values, and these accessors do no
			// conversion.
			get { return GetValue<int>("Color"); }
			set { SetValue("Color", false, value); }
		}

		/// <summary>Set colors.</summary>
		public bool SetColors
		{
			get { return GetValue<bool>("SetColors"); }
			set { SetValue("SetColors", false, value); }
		}

		/// <summary>Background color.</summary>
		public int BackgroundColor
		{
			get { return GetValue<int>("BackgroundColor"); }
			set { SetValue("BackgroundColor", false, value); }
		}

		/// <summary>Same color.</summary>
		public int SameColor
		{
			get { return GetValue<int>("SameColor"); }
			set { SetValue("SameColor", false, value); }
		}

		/// <summary>Construction color.</summary>
		public int ConstructionColor
		{
			get { return GetValue<int>("ConstructionColor"); }
			set { SetValue("ConstructionColor", false, value); }
		}

		/// <summary>Node color.</summary>
		public int NodeColor
		{
			get { return GetValue<int>("NodeColor"); }
			set { SetValue("NodeColor", false, value); }
		}

		/// <summary>Grid color.</summary>
		public int GridColor
		{
			get { return GetValue<int>("GridColor"); }
			set { SetValue("GridColor", false, value); }
		}

		/// <summary>Border color.</summary>
		public int BorderColor
		{
			get { return GetValue<int>("BorderColor"); }
			set { SetValue("BorderColor", false, value); }
		}

		/// <summary>Format background.</summary>
		public FormatBackgroundType FormatBackground
		{
			// The GetValue type argument sets the result type. Here it is FormatBackgroundType
			// rather than int as for the colors above.
			get { return GetValue<FormatBackgroundType>("FormatBackground"); }
			set { SetValue("FormatBackground", false, value); }
		}
	}
}
