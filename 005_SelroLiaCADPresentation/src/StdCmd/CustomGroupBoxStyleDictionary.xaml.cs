/*
 * A resource dictionary whose XAML supplies the group box style stored under the key that
 * GroupBoxStyleKey returns.
 */
using System.Windows;

namespace SelroLia.CAD.Presentation.StdCmd
{
	public partial class CustomGroupBoxStyleDictionary : ResourceDictionary
	{
		public static object GroupBoxStyleKey => "GroupBoxWithSmartBorderStyle";

		public CustomGroupBoxStyleDictionary()
		{
			InitializeComponent();
		}
	}
}
