/*
 * Exposes four settings of the AltDimension group, one bool and three enum-typed values. Each
 * getter reads through GetValue<T> and each setter writes through SetValue with false, both under
 * a key equal to the property's own name.
 */
namespace SelroLia.Configuration
{
	partial class AltDimension
	{
		/// <summary>Dual.</summary>
		public bool Dual
		{
			get { return GetValue<bool>("Dual"); }
			set { SetValue("Dual", false, value); }
		}

		/// <summary>Dual location.</summary>
		public DualLocationType DualLocation
		{
			get { return GetValue<DualLocationType>("DualLocation"); }
			set { SetValue("DualLocation", false, value); }
		}

		/// <summary>Units.</summary>
		public Units Units
		{
			get { return GetValue<Units>("Units"); }
			// Units is read back as the Units enum type, so the stored value must be readable as
			// that enum.
			set { SetValue("Units", false, value); }
		}

		/// <summary>Separator.</summary>
		public SeparatorType Separator
		{
			get { return GetValue<SeparatorType>("Separator"); }
			set { SetValue("Separator", false, value); }
		}
	}
}
