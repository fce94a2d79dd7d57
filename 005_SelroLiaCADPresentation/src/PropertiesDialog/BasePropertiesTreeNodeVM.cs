namespace SelroLia.CAD.Presentation.PropertiesDialog
{
    /// <summary>
    /// Tree node whose page shows the properties of one settings group in the property grid.
    /// </summary>
    public class BasePropertiesTreeNodeVM : BaseTreeNodeVM
    {
        private string m_name;
        public BasePropertiesTreeNodeVM(string name, object content) : base(content)
        {
            m_name = name;
        }
        public override string Name { get { return m_name; } }
    }
}
