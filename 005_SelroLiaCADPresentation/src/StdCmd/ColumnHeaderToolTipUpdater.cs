/*
 * Forwards a tooltip from inside a list view column header to the header itself. When this
 * decorator gets a new visual parent, it clears the ToolTip binding on the old immediate parent.
 * It then walks up the visual tree to the nearest GridViewColumnHeader and binds that header's
 * ToolTip to this decorator's ParentToolTip.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;

namespace SelroLia.CAD.Presentation.StdCmd
{
	public class ColumnHeaderToolTipUpdater : Decorator
	{
		public static DependencyProperty ParentToolTipProperty = DependencyProperty.Register(
			"ParentToolTip", typeof(object), typeof(ColumnHeaderToolTipUpdater), new PropertyMetadata());

		public object ParentToolTip
		{
			get => GetValue( ParentToolTipProperty );
			set => SetValue( ParentToolTipProperty, value );
		}

		protected override void OnVisualParentChanged( DependencyObject oldParent )
		{
			if( oldParent != null )
				System.Windows.Data.BindingOperations.ClearBinding( oldParent, ToolTipProperty );

			base.OnVisualParentChanged( oldParent );

			var parent = VisualTreeHelper.GetParent( this );
			// The search stops at the first GridViewColumnHeader ancestor. If there is none, no
			// binding is set.
			while( parent != null && !( parent is GridViewColumnHeader ) )
				parent = VisualTreeHelper.GetParent( parent );

			if( parent != null )
			{
				var binding = new System.Windows.Data.Binding( "ParentToolTip" ) { Source = this };
				System.Windows.Data.BindingOperations.SetBinding( parent, ToolTipProperty, binding );
			}
		}
	}
}
