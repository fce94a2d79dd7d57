namespace SelroLia.Configuration
{
	partial class Compatibility
	{
		/// <summary>Use variables in db search.</summary>
		public bool UseVariablesInDbSearch
		{
			get { return GetValue<bool>("UseVariablesInDbSearch"); }
			set { SetValue("UseVariablesInDbSearch", false, value); }
		}

		/// <summary>Sync fragments with do cs.</summary>
		public bool SyncFragmentsWithDOCs
		{
			get { return GetValue<bool>("SyncFragmentsWithDOCs"); }
			set { SetValue("SyncFragmentsWithDOCs", false, value); }
		}
	}
}
