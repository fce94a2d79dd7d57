/*
 * Exposes the 2D rendering flag ShowDebugInfo as a bool stored under its own name.
 */
namespace SelroLia.Configuration
{
	partial class RenderOptions2D
	{
		/// <summary>Show debug info.</summary>
		public bool ShowDebugInfo
		{
			get { return GetValue<bool>("ShowDebugInfo"); }
			set { SetValue("ShowDebugInfo", false, value); }
		}
	}
}
