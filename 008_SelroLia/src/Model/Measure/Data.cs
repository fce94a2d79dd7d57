namespace SelroLia.Model.Measure
{
    /// <summary>
    /// A measurement result drawn on a page: its id, name and page; subclasses say what is drawn.
    /// </summary>
    public abstract class Data
    {
        /// <summary>
        /// What a result draws.
        /// </summary>
        internal enum Type
        {
            Type2DBegin,
            Rectangle,
            Circle,
            Marker
        }

        private System.UInt64 m_Id;
        private string m_Name;
        private Page m_Page;

        internal Data(System.UInt64 id, string name, Page page)
        {
            m_Id = id;
            m_Name = name;
            m_Page = page;
        }

        internal abstract new Type GetType();

        public System.UInt64 Id
        {
            get { return m_Id; }
        }

        public string Name
        {
            get { return m_Name; }
        }

        public Page Page
        {
            get { return m_Page; }
        }
    }
}
