/*
 * Folder and database paths plus a hidden-record color, each read and written by name in the
 * native options block.
 */
namespace SelroLia.Configuration
{
	partial class Specification
	{
		/// <summary>BOM sections database.</summary>
		public string BOMSectionsDatabase
		{
			// Path strings are passed through as given; none are checked or normalized here, and
			// an unset one reads as null.
			get { return GetValue<string>("BOMSectionsDatabase"); }
			set { SetValue("BOMSectionsDatabase", false, value); }
		}

		/// <summary>BOM template folder.</summary>
		public string BOMTemplateFolder
		{
			get { return GetValue<string>("BOMTemplateFolder"); }
			set { SetValue("BOMTemplateFolder", false, value); }
		}

		/// <summary>PS scheme folder.</summary>
		public string PSSchemeFolder
		{
			get { return GetValue<string>("PSSchemeFolder"); }
			set { SetValue("PSSchemeFolder", false, value); }
		}

		/// <summary>PS report templates folder.</summary>
		public string PSReportTemplatesFolder
		{
			get { return GetValue<string>("PSReportTemplatesFolder"); }
			set { SetValue("PSReportTemplatesFolder", false, value); }
		}

		/// <summary>BOM hidden records color.</summary>
		public int BOMHiddenRecsColor
		{
			// The color is a plain int, read as 0 when nothing of that type is stored.
			get { return GetValue<int>("BOMHiddenRecsColor"); }
			set { SetValue("BOMHiddenRecsColor", false, value); }
		}
	}
}
