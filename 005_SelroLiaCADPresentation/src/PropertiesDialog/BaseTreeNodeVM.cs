/*
 * A view-model node of a settings tree. Its Content is shown in a property grid, in a collection
 * view, or in a custom control created by type name. AddChild and RemoveChild keep the parent and
 * child links in step. Nodes from different trees are matched by StrId, not by reference. Static
 * helpers walk a collection of top-level nodes depth-first to read or restore which nodes are
 * expanded and selected, using StrId paths that leave out the parentless top node.
 * SetExpandAndSelectionFrom and SetApplySettingsTo carry tree state or settings from one tree into
 * another built with the same StrIds.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using SelroLia.Configuration;

namespace SelroLia.CAD.Presentation.PropertiesDialog
{
    public abstract class BaseTreeNodeVM : BaseVM
    {
        /// <summary>
        /// ShowSearchBox turns on when the Content type has more public properties than this.
        /// </summary>
        public static readonly int CountPropertyShowSearchBox = 20;

        private BaseTreeNodeVM _parent;

        private object userControl;

        /// <summary>
        /// Changed here only through AddChild and RemoveChild, which also keep each child's _parent
        /// pointing at this node.
        /// </summary>
        private ObservableCollection<BaseTreeNodeVM> _children = new ObservableCollection<BaseTreeNodeVM>();

        public BaseTreeNodeVM(object content) : base(content)
        {
        }
        public string StrId { get; set; }
        public ObservableCollection<BaseTreeNodeVM> Children { get { return _children; } }
        public BaseTreeNodeVM ParentNode { get { return _parent; } }

        public void AddChild(BaseTreeNodeVM node)
        {
            // Detaching from the old parent first keeps a node from sitting in two Children
            // collections while its _parent names only one of them.
            if (node._parent != null)
                node._parent._children.Remove(node);

            node._parent = this;
            // A node with StrId "All" goes to the end and every other node goes to the front.
            // Adding A, B, then All gives [B, A, All], and All stays last because later nodes are
            // inserted before it.
            if (node.StrId == "All")
                _children.Add(node);
            else
                _children.Insert(0, node);
        }

        public void RemoveChild(BaseTreeNodeVM node)
        {
            // A node that is not a child of this one is left untouched.
            if (node._parent == this)
            {
                _children.Remove(node);
                node._parent = null;
            }
        }
        public bool ShowSearchBox
        {
            get
            {
                if (Content == null)
                    return false;

                // Counts the public properties of the runtime type of Content. With 21 or more the
                // box is shown, with 20 it is not, and null Content never shows it.
                if (Content.GetType().GetProperties().Count() > CountPropertyShowSearchBox)
                    return true;

                return false;
            }
        }
        public abstract string Name { get; }

        public virtual Visibility PropertyGridVisibility
        {
            get
            {
                // если указан кастомный контрол то показывать его
                if (!string.IsNullOrWhiteSpace(CustomUserControlName))
                    return Visibility.Collapsed;

                return Visibility.Visible;
            }
        }
        public virtual Visibility CollectionPropertyVisibility
        {
            get
            {
                return Visibility.Collapsed;
            }
        }
        public virtual Collection Collection
        {
            get
            {
                return null;
            }
        }
        #region Работа со кастомным контролом
        // Свойства для создания и видмости кастомных контролов для определённой страницы настроек    
        public string CustomUserControlName { get; set; }

        // создание кастомного контрола
        public object CustomUserControl
        {
            get
            {
                // The created control is cached in userControl, so it is built at most once per
                // node. While no matching type is found, userControl stays null and every read
                // repeats the lookup.
                if (this.userControl != null)
                    return this.userControl;

                if (string.IsNullOrWhiteSpace(CustomUserControlName))
                    return null;

                // создание класса кастомного контрола
                try
                {
                    var asm = System.Reflection.Assembly.GetExecutingAssembly();
                    // The name is first tried as a full type name in the executing assembly, then
                    // compared with simple type names, taking the first match.
                    var type = asm.GetType(CustomUserControlName);
                    if (type == null)
                    {
                        type = asm.GetTypes().FirstOrDefault(t => t.Name == CustomUserControlName);
                    }

                    if (type != null)
                        userControl = Activator.CreateInstance(type);
                }
                catch (Exception exc)
                {
                    Log.Error(string.Format("Can't create user custom control\n{0}\n{1}", this.CustomUserControlName, exc));
                    // Clearing the name after a failure makes later reads return null at once and
                    // turns PropertyGridVisibility back to Visible.
                    CustomUserControlName = null;
                }

                return this.userControl;
            }
        }

        #endregion Работа со кастомным контролом

        #region IsBold
        public virtual bool IsBold { get { return false; } }
        #endregion IsBold

        #region Кнопки Загрузить/сохранить
        public virtual Visibility LoadSaveButtonVisibility
        {
            get
            {
                return Visibility.Hidden;
            }
        }
        #endregion

        #region Взаимодействие с деревом
        private bool m_IsSelected;
        private bool m_isExpanded;
        public bool IsSelected
        {
            get
            {
                return this.m_IsSelected;
            }
            set
            {
                this.m_IsSelected = value;
                // Raised even when the value is unchanged. LoadSaveButtonVisibility is raised as
                // well, so bindings re-read that overridable property whenever selection changes.
                RaiseOnPropertyChanged("IsSelected");
                RaiseOnPropertyChanged("LoadSaveButtonVisibility");
            }
        }
        public bool IsExpanded
        {
            get
            {
                return this.m_isExpanded;
            }
            set
            {
                this.m_isExpanded = value;
                RaiseOnPropertyChanged("IsExpanded");
            }
        }

        // Сохранение состоявния дерева (развернутость и выбор) при перезагрузке
        public void SetExpandAndSelectionFrom(BaseTreeNodeVM prev)
        {
            // Expansion and selection are copied only between nodes with equal StrId. Children are
            // then paired by StrId, and a child of prev with no match here is skipped together
            // with its subtree. The walk goes into the children even when the two StrIds differ.
            if (prev.StrId == this.StrId)
            {
                this.IsExpanded = prev.IsExpanded;
                this.IsSelected = prev.IsSelected;
            }
            foreach (BaseTreeNodeVM node in prev.Children)
            {
                var loc_this = this.Children.ToList().Find(x => x.StrId == node.StrId);
                if (loc_this != null)
                    loc_this.SetExpandAndSelectionFrom(node);
            }
        }
        // Передача настроек из дерева настроек
        public void SetApplySettingsTo(BaseTreeNodeVM to)
        {
            // When StrIds match and both contents are SettingsGroup, the target's group calls
            // AssignBaseOptions with this node's group. When neither content is a SettingsGroup,
            // children are paired by StrId and handled recursively. A mixed pair does nothing.
            if (to.StrId == this.StrId)
            {
                var toBaseOption = to.Content as SelroLia.Configuration.SettingsGroup;
                var baseOption = this.Content as SelroLia.Configuration.SettingsGroup;
                if (baseOption != null && toBaseOption != null)
                    toBaseOption.AssignBaseOptions(baseOption);
                else if (baseOption == null && toBaseOption == null)
                {
                    foreach (BaseTreeNodeVM node in to.Children)
                    {
                        var loc_this = this.Children.ToList().Find(x => x.StrId == node.StrId);
                        if (loc_this != null)
                            loc_this.SetApplySettingsTo(node);
                    }
                }
            }
            // Whether or not the StrIds matched above, this node is also offered to every child of
            // to, so it reaches any descendant of to that has the same StrId.
            foreach (BaseTreeNodeVM node in to.Children)
            {
            	this.SetApplySettingsTo(node);
            }
        }
        // Поиск ноды по пути и указанному узлу
        public static BaseTreeNodeVM GetNodeByPath(ObservableCollection<BaseTreeNodeVM> childrens, List<string> path)
        {
            // Each path element must match a StrId one level deeper. The first sibling with a
            // matching StrId is followed and its result returned, even if that result is null, so
            // a later sibling with the same StrId is never tried. An empty path returns null. The
            // path is copied before it is trimmed, so the caller's list is unchanged.
            foreach (BaseTreeNodeVM node in childrens)
            {
                if (path.FirstOrDefault() == node.StrId)
                {
                    if (path.Count == 1)
                        return node;
                    else if (path.Count > 1)
                    {
                        var loc_path = path.ToList();
                        loc_path.RemoveAt(0);
                        return BaseTreeNodeVM.GetNodeByPath(node.Children, loc_path);
                    }
                }
            }
            return null;
        }

        // получить путь к ноде
        static string GetNodePath(BaseTreeNodeVM selNode)
        {
            if (selNode == null)
                return string.Empty;

            var path = selNode.StrId;
            // Stops below the node that has no parent, so that top node's StrId never appears. For
            // Root > A > B the path of B is "A/B", the same segments GetNodeByPath walks when
            // given Root.Children.
            while (selNode.ParentNode != null && selNode.ParentNode.ParentNode != null)
            {
                path = selNode.ParentNode.StrId + @"/" + path;
                selNode = selNode.ParentNode;
            }

            return path;
        }

        public static List<string> GetNodeCaptionPath(BaseTreeNodeVM selNode)
        {
            if (selNode == null)
                return null;

            // Names are collected from the node upward, so the list is leaf-first: for Root > A >
            // B it is [B.Name, A.Name]. The parentless top node is left out, as in GetNodePath.
            var path = new List<string>();
            path.Add(selNode.Name);
            while (selNode.ParentNode != null && selNode.ParentNode.ParentNode != null)
            {
                path.Add(selNode.ParentNode.Name);
                selNode = selNode.ParentNode;
            }

            return path;
        }
        /// <summary>
        /// Pre-order walk. The descendants of a collapsed node are still visited, so an expanded
        /// node under a collapsed one is reported too.
        /// </summary>
        private static void ExpandNodeNames(BaseTreeNodeVM node, ref List<string> names)
        {
            foreach (BaseTreeNodeVM child in node.Children)
            {
                if (child.IsExpanded)
                    names.Add(GetNodePath(child));

                BaseTreeNodeVM.ExpandNodeNames(child, ref names);
            }
        }
        // Получить все развёрнутые ноды
        public static List<string> GetExpandNodeNames(ObservableCollection<BaseTreeNodeVM> childrens)
        {
            List<string> names = new List<string>();

            foreach (BaseTreeNodeVM node in childrens)
            {
                if (node.IsExpanded)
                    names.Add(GetNodePath(node));

                BaseTreeNodeVM.ExpandNodeNames(node, ref names);
            }

            return names;
        }
        // Получить выбраную ноду
        public static BaseTreeNodeVM GetSelectNode(ObservableCollection<BaseTreeNodeVM> childrens)
        {
            // Depth-first pre-order: the first selected node found is returned, and the subtree of
            // a selected node is not searched.
            foreach (BaseTreeNodeVM node in childrens)
            {
                if (node.IsSelected)
                    return node;
                BaseTreeNodeVM rez = BaseTreeNodeVM.GetSelectNode(node.Children);
                if (rez != null)
                    return rez;
            }

            return null;
        }
        //Получить путь выбраной ноды
        public static string GetSelectNodePath(ObservableCollection<BaseTreeNodeVM> childrens)
        {
            var selected = GetSelectNode(childrens);

            if (selected != null)
                return GetNodePath(selected);

            return string.Empty;

        }
        /// <summary>
        /// Unlike GetNodeByPath, a failed descent lets the loop try later siblings with the same
        /// StrId. Only the target is selected; other selected nodes keep their state unless
        /// ResetSelectionAll is called first.
        /// </summary>
        public static bool SetSelectPath(ObservableCollection<BaseTreeNodeVM> childrens, List<string> path)
        {
            foreach (BaseTreeNodeVM node in childrens)
            {
                if (path.FirstOrDefault() == node.StrId)
                {
                    if (path.Count == 1)
                    {
                        node.IsSelected = true;
                        return true;
                    }
                    else if (path.Count > 1)
                    {
                        var loc_path = path.ToList();
                        loc_path.RemoveAt(0);
                        if (BaseTreeNodeVM.SetSelectPath(node.Children, loc_path))
                            return true;
                    }
                }
            }
            return false;
        }

        //Установить в истину IsExpand для заданного пути
        public static void SetExpandPath(ObservableCollection<BaseTreeNodeVM> childrens, List<string> path)
        {
            foreach (BaseTreeNodeVM node in childrens)
            {
                if (path.FirstOrDefault() == node.StrId)
                {
                    if (path.Count == 1)
                    {
                        // Only the last node on the path is expanded; its ancestors keep their
                        // current IsExpanded. The descent below does not return, so every sibling
                        // with a matching StrId is followed.
                        node.IsExpanded = true;
                        return;
                    }
                    else if (path.Count > 1)
                    {
                        var loc_path = path.ToList();
                        loc_path.RemoveAt(0);
                        BaseTreeNodeVM.SetExpandPath(node.Children, loc_path);
                    }
                }
            }
            return;
        }
        public static void ExpandAll(ObservableCollection<BaseTreeNodeVM> childrens)
        {
            foreach (BaseTreeNodeVM node in childrens)
            {
                // Leaves are not expanded; only nodes that have children are set and descended
                // into.
                if (node.Children.Count > 0)
                {
                    node.IsExpanded = true;
                    ExpandAll(node.Children);
                }
            }
        }
        public static void ResetSelectionAll(ObservableCollection<BaseTreeNodeVM> childrens)
        {
            foreach (BaseTreeNodeVM node in childrens)
            {
                // Every node is cleared, whether or not it has children.
                node.IsSelected = false;
                if (node.Children.Count > 0)
                {
                    ResetSelectionAll(node.Children);
                }
            }
        }
        #endregion Взаимодействие с деревом
    }
}
