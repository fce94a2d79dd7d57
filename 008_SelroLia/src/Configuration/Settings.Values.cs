/*
 * Exposes typed properties for five small settings groups: the dynamic toolbar, snap entries,
 * folders, startup and a string wrapper. Every property reads with GetValue under a key equal to
 * its own name and writes with SetValue, passing that key, false and the new value.
 */
namespace SelroLia.Configuration
{
	partial class DynamicToolbar
	{
		/// <summary>Use dynamic toolbar.</summary>
		public bool UseDynamicToolbar
		{
			get { return GetValue<bool>("UseDynamicToolbar"); }
			set { SetValue("UseDynamicToolbar", false, value); }
		}

		/// <summary>Use transparency.</summary>
		public bool UseTransparency
		{
			get { return GetValue<bool>("UseTransparency"); }
			set { SetValue("UseTransparency", false, value); }
		}

		/// <summary>Dont hide.</summary>
		public bool DontHide
		{
			get { return GetValue<bool>("DontHide"); }
			set { SetValue("DontHide", false, value); }
		}

		/// <summary>Hot distance.</summary>
		public int HotDistance
		{
			// HotDistance is an int with no range check in these accessors.
			get { return GetValue<int>("HotDistance"); }
			set { SetValue("HotDistance", false, value); }
		}
	}

	partial class SnapInfo
	{
		/// <summary>Enabled.</summary>
		public bool Enabled
		{
			// SnapInfo has two values, a flag and an int Priority. These accessors put no order or
			// range on Priority.
			get { return GetValue<bool>("Enabled"); }
			set { SetValue("Enabled", false, value); }
		}

		/// <summary>Priority.</summary>
		public int Priority
		{
			get { return GetValue<int>("Priority"); }
			set { SetValue("Priority", false, value); }
		}
	}

	partial class Folders
	{
		/// <summary>Folder of the structure element types.</summary>
		public string StructureElementTypesFolder
		{
			// The folder is kept as a plain string, and the accessors neither check nor normalize
			// the path.
			get { return GetValue<string>("StructureElementTypesFolder"); }
			set { SetValue("StructureElementTypesFolder", false, value); }
		}
	}

	partial class Start
	{
		/// <summary>Show startup dlg.</summary>
		public bool ShowStartupDlg
		{
			get { return GetValue<bool>("ShowStartupDlg"); }
			set { SetValue("ShowStartupDlg", false, value); }
		}

		/// <summary>Docs startup dlg uid.</summary>
		public string DocsStartupDlgUid
		{
			// DocsStartupDlgUid is stored as a string and is not parsed into any id type here.
			get { return GetValue<string>("DocsStartupDlgUid"); }
			set { SetValue("DocsStartupDlgUid", false, value); }
		}

		/// <summary>Startup dlg source.</summary>
		public StartupSource StartupDlgSource
		{
			// StartupDlgSource is read as the StartupSource enum.
			get { return GetValue<StartupSource>("StartupDlgSource"); }
			set { SetValue("StartupDlgSource", false, value); }
		}

		/// <summary>Close startup page after open document.</summary>
		public bool CloseStartupPageAfterOpenDocument
		{
			get { return GetValue<bool>("CloseStartupPageAfterOpenDocument"); }
			set { SetValue("CloseStartupPageAfterOpenDocument", false, value); }
		}

		/// <summary>Load files on start.</summary>
		public bool LoadFilesOnStart
		{
			get { return GetValue<bool>("LoadFilesOnStart"); }
			set { SetValue("LoadFilesOnStart", false, value); }
		}

		/// <summary>Block document macros.</summary>
		public bool BlockDocumentMacros
		{
			get { return GetValue<bool>("BlockDocumentMacros"); }
			set { SetValue("BlockDocumentMacros", false, value); }
		}

		/// <summary>Max mru.</summary>
		public int MaxMRU
		{
			// MaxMRU is a plain int, and nothing here keeps it non-negative.
			get { return GetValue<int>("MaxMRU"); }
			set { SetValue("MaxMRU", false, value); }
		}

		/// <summary>Start as server.</summary>
		public bool StartAsServer
		{
			get { return GetValue<bool>("StartAsServer"); }
			set { SetValue("StartAsServer", false, value); }
		}
	}

	partial class StringWrap
	{
		/// <summary>Value.</summary>
		public string Value
		{
			// StringWrap holds a single string under the key "Value", which this property reads
			// and assigns.
			get { return GetValue<string>("Value"); }
			set { SetValue("Value", false, value); }
		}
	}
}
