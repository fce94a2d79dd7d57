/*
 * Gives typed access to fixture set settings through GetValue and SetValue calls keyed by each
 * property's name, with false passed on every SetValue call.
 */
namespace SelroLia.Configuration
{
	partial class FixtureSets
	{
		/// <summary>Top operand color.</summary>
		public int TopOperandColor
		{
			// The three operand colors are plain ints under separate keys. The property neither
			// splits nor checks them, so any int is stored as given.
			get { return GetValue<int>("TopOperandColor"); }
			set { SetValue("TopOperandColor", false, value); }
		}

		/// <summary>Middle operand color.</summary>
		public int MiddleOperandColor
		{
			get { return GetValue<int>("MiddleOperandColor"); }
			set { SetValue("MiddleOperandColor", false, value); }
		}

		/// <summary>Bottom operand color.</summary>
		public int BottomOperandColor
		{
			get { return GetValue<int>("BottomOperandColor"); }
			set { SetValue("BottomOperandColor", false, value); }
		}

		/// <summary>Fixing point minimum distance.</summary>
		public double FixingPointMinimumDistance
		{
			get { return GetValue<double>("FixingPointMinimumDistance"); }
			set { SetValue("FixingPointMinimumDistance", false, value); }
		}

		/// <summary>Fixing point counter GUID.</summary>
		public string FixingPointCounterGUID
		{
			// The identifier is kept as a string rather than a Guid, so nothing here parses it or
			// checks its format.
			get { return GetValue<string>("FixingPointCounterGUID"); }
			set { SetValue("FixingPointCounterGUID", false, value); }
		}

		/// <summary>Fixture set bundle prototype path.</summary>
		public string FixtureSetBundlePrototypePath
		{
			get { return GetValue<string>("FixtureSetBundlePrototypePath"); }
			set { SetValue("FixtureSetBundlePrototypePath", false, value); }
		}
	}
}
