/*
 * Holds only the document it was created for, which is set once here.
 */
namespace SelroLia.Model
{
    /// <summary>
    /// Конфигурации модели документа.
    /// </summary>
    public sealed class ModelConfigurations
    {
        private Document m_document;

        internal ModelConfigurations(Document document)
        {
            m_document = document;
        }
    }
}
