/*
 * An immutable name and id pair for one configuration of a document. Only code in this assembly
 * can create it. The document reference is kept but not exposed.
 */
namespace SelroLia.Model
{
    public class ModelConfiguration
    {
        private Document m_Doc;
        private string m_Name;
        private string m_Id;

        public string Name
        {
            get
            {
                return this.m_Name;
            }
        }

        public string Id
        {
            get
            {
                return this.m_Id;
            }
        }

        internal ModelConfiguration(Document doc, string name, string id)
        {
            this.m_Doc = doc;
            this.m_Name = name;
            this.m_Id = id;
        }
    }
}
