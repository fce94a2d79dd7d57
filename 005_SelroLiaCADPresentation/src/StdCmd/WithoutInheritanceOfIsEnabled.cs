using System.Windows;
using System.Windows.Controls;

namespace SelroLia.CAD.Presentation.StdCmd
{
	/// <summary>
	/// A button that stays enabled when its parent is disabled (its own IsEnabled and its command
	/// still count), e.g. the expand button of a read-only ObjectSelectControl.
	/// </summary>
	public class ButtonWithoutInheritanceOfIsEnabled : Button
	{
		static ButtonWithoutInheritanceOfIsEnabled()
		{
			IsEnabledProperty.OverrideMetadata( typeof( ButtonWithoutInheritanceOfIsEnabled ),
				new UIPropertyMetadata( true, null, ( d, value ) => (bool)value && ( (ButtonWithoutInheritanceOfIsEnabled)d ).IsEnabledCore ) );
		}
	}

	/// <summary>
	/// A border that stays enabled when its parent is disabled, e.g. the resizer of ObjectSelectControl.
	/// </summary>
	public class BorderWithoutInheritanceOfIsEnabled : Border
	{
		static BorderWithoutInheritanceOfIsEnabled()
		{
			IsEnabledProperty.OverrideMetadata( typeof( BorderWithoutInheritanceOfIsEnabled ),
				new UIPropertyMetadata( true, null, ( d, value ) => value ) );
		}
	}
}
