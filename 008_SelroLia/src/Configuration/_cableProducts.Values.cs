/*
 * Exposes the cable length settings as typed properties kept under string keys through GetValue
 * and SetValue: a rounding switch with its precision and direction flag, and four allowance
 * values.
 */
namespace SelroLia.Configuration
{
	partial class CableProducts
	{
		/// <summary>Enable length rounding.</summary>
		public bool EnableLengthRounding
		{
			// Each getter and setter repeat the same literal key, so renaming only one of them
			// would make them address different entries.
			get { return GetValue<bool>("EnableLengthRounding"); }
			set { SetValue("EnableLengthRounding", false, value); }
		}

		/// <summary>Rounding precision.</summary>
		public double RoundingPrecision
		{
			// Nothing here checks the range, so zero or negative values pass through unchanged.
			get { return GetValue<double>("RoundingPrecision"); }
			set { SetValue("RoundingPrecision", false, value); }
		}

		/// <summary>Use round up.</summary>
		public bool UseRoundUp
		{
			get { return GetValue<bool>("UseRoundUp"); }
			set { SetValue("UseRoundUp", false, value); }
		}

		/// <summary>Wire allowance.</summary>
		public double WireAllowance
		{
			get { return GetValue<double>("WireAllowance"); }
			set { SetValue("WireAllowance", false, value); }
		}

		/// <summary>Cable allowance.</summary>
		public double CableAllowance
		{
			get { return GetValue<double>("CableAllowance"); }
			set { SetValue("CableAllowance", false, value); }
		}

		/// <summary>Twisted pair allowance.</summary>
		public double TwistedPairAllowance
		{
			get { return GetValue<double>("TwistedPairAllowance"); }
			set { SetValue("TwistedPairAllowance", false, value); }
		}

		/// <summary>Harness inside allowance.</summary>
		public double HarnessInsideAllowance
		{
			get { return GetValue<double>("HarnessInsideAllowance"); }
			set { SetValue("HarnessInsideAllowance", false, value); }
		}
	}
}
