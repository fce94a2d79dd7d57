namespace SelroLia.Model
{
    /// <summary>
    /// Импорт значений переменных из внешнего файла.
    /// </summary>
    public sealed class ImportVariables
    {
        public ImportVariables(Document document)
        {
            m_document = document;
        }

        private Document m_document;
    }
}
