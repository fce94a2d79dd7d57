using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using SelroLia.Configuration;
using SelroLia.Configuration.Attributes;

namespace SelroLia.CAD.Presentation.PropertiesDialog
{
    /// <summary>
    /// View model of a settings dialog: a tree of settings groups built from an edited copy, and the
    /// path of the selected page ("Group/SubGroup", property names joined by '/').
    /// </summary>
    public abstract class BasePropertiesVM : INotifyPropertyChanged, IDisposable
    {
        private ObservableCollection<BaseTreeNodeVM> _nodes = new ObservableCollection<BaseTreeNodeVM>();

        public event PropertyChangedEventHandler PropertyChanged;

        public ObservableCollection<BaseTreeNodeVM> Nodes { get { return _nodes; } }

        public BaseTreeNodeVM SelectedNode { get { return BaseTreeNodeVM.GetSelectNode(_nodes); } }

        public string SelectedPath
        {
            get { return BaseTreeNodeVM.GetSelectNodePath(_nodes); }
            set
            {
                BaseTreeNodeVM.ResetSelectionAll(_nodes);
                if (string.IsNullOrEmpty(value))
                    return;
                var path = value.Split('/').ToList();
                for (int i = 1; i < path.Count; i++)
                    BaseTreeNodeVM.SetExpandPath(_nodes, path.Take(i).ToList());
                BaseTreeNodeVM.SetSelectPath(_nodes, path);
                RaisePropertyChanged(nameof(SelectedNode));
            }
        }

        public void RaisePropertyChanged(string name)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }

        /// <summary>
        /// Child nodes of parent for each settings group and collection that group holds.
        /// </summary>
        protected static void AddGroupNodes(BaseTreeNodeVM parent, SettingsGroup group)
        {
            foreach (PropertyDescriptor pd in TypeDescriptor.GetProperties(group))
            {
                var tree = pd.Attributes.OfType<CustomBrowsableTreeAttribute>().FirstOrDefault();
                if (tree != null && !tree.Browsable)
                    continue;
                if (!typeof(SettingsGroup).IsAssignableFrom(pd.PropertyType) && !typeof(Collection).IsAssignableFrom(pd.PropertyType))
                    continue;
                object value = pd.GetValue(group);
                BaseTreeNodeVM node;
                if (value is SettingsGroup subGroup)
                {
                    node = new BasePropertiesTreeNodeVM(pd.DisplayName, subGroup);
                    AddGroupNodes(node, subGroup);
                }
                else if (value is Collection collection)
                {
                    var colNode = new CollectionTreeNodeVM(pd.DisplayName, collection);
                    var header = pd.Attributes.OfType<CustomHeaderAttribute>().FirstOrDefault();
                    if (header != null)
                    {
                        colNode.Header1 = header.Header1;
                        colNode.Header2 = header.Header2;
                    }
                    var info = pd.Attributes.OfType<CustomCollectionInfoAttribute>().FirstOrDefault();
                    if (info != null)
                    {
                        colNode.Type = info.Type;
                        colNode.ItemPropertyGridVisible = info.PropListVisible;
                    }
                    node = colNode;
                }
                else
                    continue;
                node.StrId = pd.Name;
                node.CustomUserControlName = pd.Attributes.OfType<CustomUserControlAttribute>().FirstOrDefault()?.UserControl;
                parent.AddChild(node);
            }
        }

        /// <summary>
        /// Top-level nodes for the groups of root; the root itself is not shown.
        /// </summary>
        protected void BuildTree(string rootName, SettingsGroup root)
        {
            var rootNode = new BasePropertiesTreeNodeVM(rootName, root) { StrId = rootName };
            AddGroupNodes(rootNode, root);
            _nodes.Clear();
            foreach (var node in rootNode.Children.ToList())
                _nodes.Add(node);
        }

        /// <summary>
        /// Writes the edited values back to the settings the dialog was opened for.
        /// </summary>
        public abstract void Apply();

        public virtual void Dispose()
        {
        }
    }
}
