/*
 * Gives typed access to fragment link and library settings. Each property forwards to GetValue and
 * SetValue under a key equal to its name, with false passed on every write.
 */
namespace SelroLia.Configuration
{
	partial class Fragments
	{
		/// <summary>Frag keep libraries.</summary>
		public bool FragKeepLibraries
		{
			// The four Frag... flags are independent entries, so any combination can be set.
			get { return GetValue<bool>("FragKeepLibraries"); }
			set { SetValue("FragKeepLibraries", false, value); }
		}

		/// <summary>Frag optimize path.</summary>
		public bool FragOptimizePath
		{
			get { return GetValue<bool>("FragOptimizePath"); }
			set { SetValue("FragOptimizePath", false, value); }
		}

		/// <summary>Frag create nodes.</summary>
		public bool FragCreateNodes
		{
			get { return GetValue<bool>("FragCreateNodes"); }
			set { SetValue("FragCreateNodes", false, value); }
		}

		/// <summary>Frag substitute vars.</summary>
		public bool FragSubstituteVars
		{
			get { return GetValue<bool>("FragSubstituteVars"); }
			set { SetValue("FragSubstituteVars", false, value); }
		}

		/// <summary>Frag double click action.</summary>
		public DoubleClickFragAction FragDoubleClickAction
		{
			get { return GetValue<DoubleClickFragAction>("FragDoubleClickAction"); }
			set { SetValue("FragDoubleClickAction", false, value); }
		}

		/// <summary>Update links on open.</summary>
		public UpdateLinks UpdateLinksOnOpen
		{
			// UpdateLinksOnOpen and UpdateLinksOnActivate share the UpdateLinks type but have
			// separate keys, so the two can hold different values.
			get { return GetValue<UpdateLinks>("UpdateLinksOnOpen"); }
			set { SetValue("UpdateLinksOnOpen", false, value); }
		}

		/// <summary>Update links on activate.</summary>
		public UpdateLinks UpdateLinksOnActivate
		{
			get { return GetValue<UpdateLinks>("UpdateLinksOnActivate"); }
			set { SetValue("UpdateLinksOnActivate", false, value); }
		}

		/// <summary>Dont save update links on activate.</summary>
		public bool DontSaveUpdateLinksOnActivate
		{
			// This is an independent bool, and nothing here ties it to the UpdateLinksOnActivate
			// value above.
			get { return GetValue<bool>("DontSaveUpdateLinksOnActivate"); }
			set { SetValue("DontSaveUpdateLinksOnActivate", false, value); }
		}
	}
}
