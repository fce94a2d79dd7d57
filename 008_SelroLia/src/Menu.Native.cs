namespace SelroLia
{
	public sealed partial class Menu
	{
		/// <summary>
		/// Wraps a native menu the host owns, such as a submenu; disposing it leaves the menu alone.
		/// </summary>
		internal unsafe Menu(CMenu* pMenu) : this(NativeInterface.CMenu.HandleOf(pMenu), false)
		{
		}
	}
}
