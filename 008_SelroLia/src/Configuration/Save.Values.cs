/*
 * Exposes save options: a BackupMode enum, an auto save flag and an int time, each stored under
 * its property name.
 */
namespace SelroLia.Configuration
{
	partial class Save
	{
		/// <summary>Create backup.</summary>
		public BackupMode CreateBackup
		{
			get { return GetValue<BackupMode>("CreateBackup"); }
			set { SetValue("CreateBackup", false, value); }
		}

		/// <summary>Auto save.</summary>
		public bool AutoSave
		{
			get { return GetValue<bool>("AutoSave"); }
			set { SetValue("AutoSave", false, value); }
		}

		/// <summary>Auto save time.</summary>
		public int AutoSaveTime
		{
			// AutoSaveTime is set on its own, independent of AutoSave.
			get { return GetValue<int>("AutoSaveTime"); }
			set { SetValue("AutoSaveTime", false, value); }
		}
	}
}
