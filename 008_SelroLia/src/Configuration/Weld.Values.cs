/*
 * A single path string kept in the native options under UserWeldTypeSourcePath; unset reads as
 * null.
 */
namespace SelroLia.Configuration
{
	partial class Weld
	{
		/// <summary>User weld type source path.</summary>
		public string UserWeldTypeSourcePath
		{
			get { return GetValue<string>("UserWeldTypeSourcePath"); }
			set { SetValue("UserWeldTypeSourcePath", false, value); }
		}
	}
}
