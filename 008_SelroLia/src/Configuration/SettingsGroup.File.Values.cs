/*
 * Exposes document-level settings: update and linking flags, profile and parameter names as
 * strings, and a few lower-case values such as name, instanceKeyPath, isWorking and version. Each
 * property reads through GetValue and writes through SetValue with false, using a key string equal
 * to its own name, case included.
 */
namespace SelroLia.Configuration
{
	partial class DocumentSettings
	{
		/// <summary>Auto update nomenclature.</summary>
		public bool AutoUpdateNomenclature
		{
			get { return GetValue<bool>("AutoUpdateNomenclature"); }
			set { SetValue("AutoUpdateNomenclature", false, value); }
		}

		/// <summary>Check file from pdm.</summary>
		public bool CheckFileFromPDM
		{
			get { return GetValue<bool>("CheckFileFromPDM"); }
			set { SetValue("CheckFileFromPDM", false, value); }
		}

		/// <summary>Relations profile.</summary>
		public string RelationsProfile
		{
			// RelationsProfile is a free string, and the accessors do not check that it names
			// anything.
			get { return GetValue<string>("RelationsProfile"); }
			set { SetValue("RelationsProfile", false, value); }
		}

		/// <summary>Material name parameter.</summary>
		public string MaterialNameParameter
		{
			get { return GetValue<string>("MaterialNameParameter"); }
			set { SetValue("MaterialNameParameter", false, value); }
		}

		/// <summary>Load all file links.</summary>
		public bool LoadAllFileLinks
		{
			// Each flag here has its own key, so setting LoadAllFileLinks does not change
			// SyncFragmentsByDefault or AutoSaveSyncedData through these accessors.
			get { return GetValue<bool>("LoadAllFileLinks"); }
			set { SetValue("LoadAllFileLinks", false, value); }
		}

		/// <summary>Sync fragments by default.</summary>
		public bool SyncFragmentsByDefault
		{
			get { return GetValue<bool>("SyncFragmentsByDefault"); }
			set { SetValue("SyncFragmentsByDefault", false, value); }
		}

		/// <summary>Auto save synced data.</summary>
		public bool AutoSaveSyncedData
		{
			get { return GetValue<bool>("AutoSaveSyncedData"); }
			set { SetValue("AutoSaveSyncedData", false, value); }
		}

		/// <summary>Apply adaptive parameters to documents.</summary>
		public bool ApplyAdaptiveParametersToDocuments
		{
			get { return GetValue<bool>("ApplyAdaptiveParametersToDocuments"); }
			set { SetValue("ApplyAdaptiveParametersToDocuments", false, value); }
		}

		/// <summary>Show work session root object.</summary>
		public bool ShowWorkSessionRootObject
		{
			get { return GetValue<bool>("ShowWorkSessionRootObject"); }
			set { SetValue("ShowWorkSessionRootObject", false, value); }
		}

		/// <summary>Name.</summary>
		public string name
		{
			// The key is "name" in lower case, matching the property name exactly.
			get { return GetValue<string>("name"); }
			set { SetValue("name", false, value); }
		}

		/// <summary>Instance key path.</summary>
		public string instanceKeyPath
		{
			get { return GetValue<string>("instanceKeyPath"); }
			set { SetValue("instanceKeyPath", false, value); }
		}

		/// <summary>Is working.</summary>
		public bool isWorking
		{
			// isWorking is stored like any other bool; the accessors do not compute it from
			// document state.
			get { return GetValue<bool>("isWorking"); }
			set { SetValue("isWorking", false, value); }
		}

		/// <summary>Version.</summary>
		public int version
		{
			// version is a plain int, and nothing here compares or increments it.
			get { return GetValue<int>("version"); }
			set { SetValue("version", false, value); }
		}

		/// <summary>Windows shown.</summary>
		public bool WindowsShown
		{
			// WindowsShown uses a capitalized key, unlike the four lower-case properties just
			// before it.
			get { return GetValue<bool>("WindowsShown"); }
			set { SetValue("WindowsShown", false, value); }
		}
	}
}
