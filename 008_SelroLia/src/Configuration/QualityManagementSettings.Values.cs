/*
 * Exposes quality management options for scripts: a folder and a default script as strings, and a
 * flag for loading that script on start, all keyed by property name.
 */
namespace SelroLia.Configuration
{
	partial class QualityManagement
	{
		/// <summary>Scripts folder.</summary>
		public string ScriptsFolder
		{
			get { return GetValue<string>("ScriptsFolder"); }
			set { SetValue("ScriptsFolder", false, value); }
		}

		/// <summary>Default script.</summary>
		public string DefaultScript
		{
			get { return GetValue<string>("DefaultScript"); }
			set { SetValue("DefaultScript", false, value); }
		}

		/// <summary>Load default script on start.</summary>
		public bool LoadDefaultScriptOnStart
		{
			get { return GetValue<bool>("LoadDefaultScriptOnStart"); }
			set { SetValue("LoadDefaultScriptOnStart", false, value); }
		}
	}
}
