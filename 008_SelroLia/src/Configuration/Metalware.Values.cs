/*
 * Holds metalware settings: an enum beam view plus a format string and four prefix strings, each
 * read and written through GetValue and SetValue under its own name.
 */
namespace SelroLia.Configuration
{
	partial class Metalware
	{
		/// <summary>Beam view.</summary>
		public MetalwareBeamViewType BeamView
		{
			get { return GetValue<MetalwareBeamViewType>("BeamView"); }
			set { SetValue("BeamView", false, value); }
		}

		/// <summary>Fixing point id format.</summary>
		public string FixingPointIDFormat
		{
			// The format string is stored as given, and nothing here checks that it is a valid
			// format.
			get { return GetValue<string>("FixingPointIDFormat"); }
			set { SetValue("FixingPointIDFormat", false, value); }
		}

		/// <summary>Fixing point prefix.</summary>
		public string FixingPointPrefix
		{
			// The four point prefixes use separate keys, and these setters do not prevent
			// identical or empty prefixes.
			get { return GetValue<string>("FixingPointPrefix"); }
			set { SetValue("FixingPointPrefix", false, value); }
		}

		/// <summary>Welding point prefix.</summary>
		public string WeldingPointPrefix
		{
			get { return GetValue<string>("WeldingPointPrefix"); }
			set { SetValue("WeldingPointPrefix", false, value); }
		}

		/// <summary>Soldering point prefix.</summary>
		public string SolderingPointPrefix
		{
			get { return GetValue<string>("SolderingPointPrefix"); }
			set { SetValue("SolderingPointPrefix", false, value); }
		}

		/// <summary>Gluing point prefix.</summary>
		public string GluingPointPrefix
		{
			get { return GetValue<string>("GluingPointPrefix"); }
			set { SetValue("GluingPointPrefix", false, value); }
		}
	}
}
