namespace SelroLia.Model
{
    /// <summary>
    /// Экспорт значений переменных во внешний файл.
    /// </summary>
    public sealed class ExportVariables
    {
        public ExportVariables(Document document)
        {
            m_document = document;
        }

        private Document m_document;
    }
}
