/*
 * Exposes one bool setting, read and written under the key ReadOnlyMode.
 */
namespace SelroLia.Configuration
{
	partial class Open3D
	{
		/// <summary>Read only mode.</summary>
		public bool ReadOnlyMode
		{
			get { return GetValue<bool>("ReadOnlyMode"); }
			set { SetValue("ReadOnlyMode", false, value); }
		}
	}
}
