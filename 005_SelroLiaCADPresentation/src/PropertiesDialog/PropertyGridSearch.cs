using System.ComponentModel;
using System.Linq;
using Xceed.Wpf.Toolkit.PropertyGrid;

namespace SelroLia.CAD.Presentation.PropertiesDialog
{
    /// <summary>
    /// Property grid of a settings page, with a search text that keeps only the properties whose
    /// display name contains it.
    /// </summary>
    public class PropertyGridSearch : PropertyGrid
    {
        private string _searchText;

        public string SearchText
        {
            get { return _searchText; }
            set
            {
                _searchText = value;
                Update();
            }
        }

        protected override bool IsShown(PropertyDescriptor descriptor)
        {
            return string.IsNullOrEmpty(_searchText)
                || descriptor.DisplayName.IndexOf(_searchText, System.StringComparison.CurrentCultureIgnoreCase) >= 0;
        }
    }
}
