using System.Windows;
using System.Windows.Media;

namespace SelroLia.CAD.Presentation.PropertiesDialog
{
    public static class Utils
    {
        /// <summary>
        /// The nearest ancestor of type T, walking the visual tree and, where it has no parent, the
        /// logical tree; null if there is none.
        /// </summary>
        public static T FindParent<T>(DependencyObject child) where T : DependencyObject
        {
            DependencyObject parent = child;
            while (parent != null)
            {
                DependencyObject next = parent is Visual ? VisualTreeHelper.GetParent(parent) : null;
                parent = next ?? LogicalTreeHelper.GetParent(parent);
                if (parent is T found)
                    return found;
            }
            return null;
        }
    }
}
