/*
 * Holds seven bool page-format flags, each read through GetValue and written through SetValue with
 * false, under a key equal to its name. No property keeps state of its own, so each read calls
 * GetValue again.
 */
namespace SelroLia.Configuration
{
	partial class NamingRules
	{
		/// <summary>Normal page format.</summary>
		public bool NormalPageFormat
		{
			// Every flag has its own key, so setting one to true does not clear the others. Any
			// number of them, including none, can be true at once.
			get { return GetValue<bool>("NormalPageFormat"); }
			set { SetValue("NormalPageFormat", false, value); }
		}

		/// <summary>Workplane page format.</summary>
		public bool WorkplanePageFormat
		{
			get { return GetValue<bool>("WorkplanePageFormat"); }
			set { SetValue("WorkplanePageFormat", false, value); }
		}

		/// <summary>Dialog page format.</summary>
		public bool DialogPageFormat
		{
			get { return GetValue<bool>("DialogPageFormat"); }
			set { SetValue("DialogPageFormat", false, value); }
		}

		/// <summary>Auxiliary page format.</summary>
		public bool AuxiliaryPageFormat
		{
			get { return GetValue<bool>("AuxiliaryPageFormat"); }
			set { SetValue("AuxiliaryPageFormat", false, value); }
		}

		/// <summary>Text page format.</summary>
		public bool TextPageFormat
		{
			get { return GetValue<bool>("TextPageFormat"); }
			set { SetValue("TextPageFormat", false, value); }
		}

		/// <summary>Bill of materials page format.</summary>
		public bool BillOfMaterialsPageFormat
		{
			get { return GetValue<bool>("BillOfMaterialsPageFormat"); }
			set { SetValue("BillOfMaterialsPageFormat", false, value); }
		}

		/// <summary>Circuit page format.</summary>
		public bool CircuitPageFormat
		{
			get { return GetValue<bool>("CircuitPageFormat"); }
			set { SetValue("CircuitPageFormat", false, value); }
		}
	}
}
