/*
 * Exposes the Assembly group's four bool switches and one double, MinBodySize. Each pair reads
 * through GetValue and writes through SetValue with false, keyed by the property's own name.
 */
namespace SelroLia.Configuration
{
	partial class Assembly
	{
		/// <summary>Assembly mode.</summary>
		public bool AssemblyMode
		{
			get { return GetValue<bool>("AssemblyMode"); }
			set { SetValue("AssemblyMode", false, value); }
		}

		/// <summary>Show threads.</summary>
		public bool ShowThreads
		{
			get { return GetValue<bool>("ShowThreads"); }
			set { SetValue("ShowThreads", false, value); }
		}

		/// <summary>Show weld.</summary>
		public bool ShowWeld
		{
			get { return GetValue<bool>("ShowWeld"); }
			set { SetValue("ShowWeld", false, value); }
		}

		/// <summary>Check min size.</summary>
		public bool CheckMinSize
		{
			get { return GetValue<bool>("CheckMinSize"); }
			set { SetValue("CheckMinSize", false, value); }
		}

		/// <summary>Min body size.</summary>
		public double MinBodySize
		{
			// MinBodySize is read as a double; nothing here ties it to CheckMinSize, so the two
			// are set independently.
			get { return GetValue<double>("MinBodySize"); }
			set { SetValue("MinBodySize", false, value); }
		}
	}
}
