/*
 * Exposes six settings of the Annotations group: the inscription standard and the view naming type
 * as enums, the other four as bools. Each getter reads GetValue with the property's name as key,
 * and each setter writes SetValue with the same key and false.
 */
namespace SelroLia.Configuration
{
	partial class Annotations
	{
		/// <summary>Standard.</summary>
		public InscriptionStandard Standard
		{
			get { return GetValue<InscriptionStandard>("Standard"); }
			set { SetValue("Standard", false, value); }
		}

		/// <summary>Fast text.</summary>
		public bool FastText
		{
			get { return GetValue<bool>("FastText"); }
			set { SetValue("FastText", false, value); }
		}

		/// <summary>Auto view naming.</summary>
		public AutoViewNamingType AutoViewNaming
		{
			get { return GetValue<AutoViewNamingType>("AutoViewNaming"); }
			set { SetValue("AutoViewNaming", false, value); }
		}

		/// <summary>Auto view naming reverse order.</summary>
		public bool AutoViewNamingReverseOrder
		{
			// AutoViewNamingReverseOrder is a key of its own, not part of AutoViewNaming, so the
			// two are read and set separately.
			get { return GetValue<bool>("AutoViewNamingReverseOrder"); }
			set { SetValue("AutoViewNamingReverseOrder", false, value); }
		}

		/// <summary>Auto view scale.</summary>
		public bool AutoViewScale
		{
			// AutoViewScale and AutoViewAngle (below) are independent bool keys; setting one
			// leaves the other's key untouched.
			get { return GetValue<bool>("AutoViewScale"); }
			set { SetValue("AutoViewScale", false, value); }
		}

		/// <summary>Auto view angle.</summary>
		public bool AutoViewAngle
		{
			get { return GetValue<bool>("AutoViewAngle"); }
			set { SetValue("AutoViewAngle", false, value); }
		}
	}
}
