/*
 * User, company, license and support-form path strings, each read and written under its own name
 * in the native options; an unset string reads as null and a disposed group throws.
 */
namespace SelroLia.Configuration
{
	partial class User
	{
		/// <summary>User name.</summary>
		public string UserName
		{
			get { return GetValue<string>("UserName"); }
			set { SetValue("UserName", false, value); }
		}

		/// <summary>Company name.</summary>
		public string CompanyName
		{
			get { return GetValue<string>("CompanyName"); }
			set { SetValue("CompanyName", false, value); }
		}

		/// <summary>License.</summary>
		public string License
		{
			get { return GetValue<string>("License"); }
			set { SetValue("License", false, value); }
		}

		/// <summary>Technical support form path.</summary>
		public string TechnicalSupportFormPath
		{
			get { return GetValue<string>("TechnicalSupportFormPath"); }
			set { SetValue("TechnicalSupportFormPath", false, value); }
		}
	}
}
