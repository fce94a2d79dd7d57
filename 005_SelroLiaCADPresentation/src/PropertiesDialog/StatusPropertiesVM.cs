using System.Linq;
using SelroLia.Configuration;
using SelroLia.Model;

namespace SelroLia.CAD.Presentation.PropertiesDialog
{
    /// <summary>
    /// View model of the page settings dialog of a document: the tree edits a copy of the first
    /// page's settings, which Apply writes back and ApplyCopy writes to the other pages.
    /// </summary>
    public class StatusPropertiesVM : BasePropertiesVM
    {
        private Document m_document;
        private Page m_page;
        private PageProperties m_edit;

        public StatusPropertiesVM(Document doc)
        {
            m_document = doc;
            m_page = GetActivePage(doc);
            m_edit = new PageProperties(true);
            m_edit.AssignBaseOptions(m_page.Properties);
            m_edit.SetContextToOptions(new OptionsContext(doc, m_page));
            BuildTree(nameof(PageProperties), m_edit);
        }

        private static Page GetActivePage(Document doc)
        {
            return doc.GetPages().FirstOrDefault();
        }

        public static bool IsHaveActivePage(Document doc)
        {
            return GetActivePage(doc) != null;
        }

        /// <summary>
        /// The page settings being edited.
        /// </summary>
        public PageProperties GetEditPropertis()
        {
            return m_edit;
        }

        public override void Apply()
        {
            m_page.Properties.AssignBaseOptions(m_edit);
        }

        public void ApplyCopy()
        {
            foreach (Page page in m_document.GetPages())
                if (page != m_page)
                    page.Properties.AssignBaseOptions(m_edit);
        }

        public override void Dispose()
        {
            m_edit.Dispose();
        }
    }
}
