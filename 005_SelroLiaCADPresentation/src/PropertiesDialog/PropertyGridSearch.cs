using Xceed.Wpf.Toolkit.PropertyGrid;

namespace SelroLia.CAD.Presentation.PropertiesDialog
{
    /// <summary>
    /// Property grid of a settings page; the user controls of the page find it among their parents.
    /// </summary>
    public class PropertyGridSearch : PropertyGrid
    {
    }
}
