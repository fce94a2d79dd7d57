/*
 * Holds the electric settings as properties that forward to GetValue and SetValue under keys equal
 * to their names, passing false on every SetValue call.
 */
namespace SelroLia.Configuration
{
	partial class Electric
	{
		/// <summary>Types synchronization mode.</summary>
		public SynchronizationMode TypesSynchronizationMode
		{
			// The mode and the silent flag below are separate keys, so setting the mode does not
			// change IsSynchronizationSilent.
			get { return GetValue<SynchronizationMode>("TypesSynchronizationMode"); }
			set { SetValue("TypesSynchronizationMode", false, value); }
		}

		/// <summary>Is synchronization silent.</summary>
		public bool IsSynchronizationSilent
		{
			get { return GetValue<bool>("IsSynchronizationSilent"); }
			set { SetValue("IsSynchronizationSilent", false, value); }
		}

		/// <summary>Types synchronization path.</summary>
		public string TypesSynchronizationPath
		{
			// The path is stored and returned as a string, with no trimming, normalising or
			// existence check in the property.
			get { return GetValue<string>("TypesSynchronizationPath"); }
			set { SetValue("TypesSynchronizationPath", false, value); }
		}

		/// <summary>Ask on command completion.</summary>
		public bool AskOnCommandCompletion
		{
			get { return GetValue<bool>("AskOnCommandCompletion"); }
			set { SetValue("AskOnCommandCompletion", false, value); }
		}

		/// <summary>Insert products only do cs.</summary>
		public bool InsertProductsOnlyDOCs
		{
			get { return GetValue<bool>("InsertProductsOnlyDOCs"); }
			set { SetValue("InsertProductsOnlyDOCs", false, value); }
		}
	}
}
