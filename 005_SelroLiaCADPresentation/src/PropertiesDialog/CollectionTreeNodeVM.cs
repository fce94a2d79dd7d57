/*
 * A tree node for a Collection. The property grid is always hidden and the collection view is
 * shown instead, unless a custom control name is set, in which case both are hidden. The same
 * Collection is passed to the base as Content and kept in m_col for the Collection override.
 */
using System.Windows;
using SelroLia.Configuration;

namespace SelroLia.CAD.Presentation.PropertiesDialog
{
    public class CollectionTreeNodeVM : BaseTreeNodeVM
    {
        private string m_name;
        private Collection m_col;
        private DataTemplate _itemTempl;     
        public CollectionTreeNodeVM(string name, Collection col) : base(col) 
        {
            m_name = name;
            m_col = col;            
        }        
        public override string Name { get { return m_name; } }
        public override Visibility PropertyGridVisibility
        {
            get
            {
                return Visibility.Collapsed;
            }
        }
        public override Visibility CollectionPropertyVisibility
        {
            get
            {
                // если указан кастомный контрол то коллекцию не показываем
                if (!string.IsNullOrWhiteSpace(CustomUserControlName))
                    return Visibility.Collapsed;

                return Visibility.Visible;
            }
        }

        public override Collection Collection => m_col;
        public DataTemplate ItemTemplate
        {
            get { return _itemTempl; }
            set { _itemTempl = value; }
        }
        #region Шаблон данных
        /// <summary>
        /// These template values are plain auto-properties that raise no PropertyChanged, so
        /// bindings see only what was set before they read.
        /// </summary>
        public string Header1 { get; set; }
        public string Header2 { get; set; }
        public System.Type Type { get; set; }
        public bool ItemPropertyGridVisible { get; set; }
        public Visibility ItemPropertyGridVisiblity
        {
            get
            {
                // Maps the ItemPropertyGridVisible flag to Collapsed or Visible.
                if (!ItemPropertyGridVisible)
                    return Visibility.Collapsed;
                else
                    return Visibility.Visible;
            }
        }
        #endregion
    }   
}
