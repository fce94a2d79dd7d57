using SelroLia.Configuration;

namespace SelroLia.CAD.Presentation.PropertiesDialog
{
    /// <summary>
    /// View model of the application settings dialog: the tree edits a copy of the application
    /// settings, which Apply writes back.
    /// </summary>
    public class OptionsPropertiesVM : BasePropertiesVM
    {
        private Settings m_original;
        private Settings m_edit;

        public OptionsPropertiesVM()
        {
            m_original = SelroLia.Application.Settings;
            m_edit = new Settings(true);
            m_edit.AssignBaseOptions(m_original);
            BuildTree(nameof(Settings), m_edit);
        }

        public override void Apply()
        {
            m_original.AssignBaseOptions(m_edit);
        }

        public override void Dispose()
        {
            m_edit.Dispose();
        }
    }
}
