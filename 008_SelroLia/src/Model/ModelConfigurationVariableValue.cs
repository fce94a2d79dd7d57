/*
 * One named variable value of a document configuration, holding either text or a real number. The
 * constructor overload that is called decides which one. IsText and IsReal always give opposite
 * answers because both read the same flag.
 */
namespace SelroLia.Model
{   
    public class ModelConfigurationVariableValue
    {
        private bool isText;
        private Document m_Document;
        private string m_ConfigName;
        private int m_ConfigIndex;
        private string m_Name;
        private string m_TextValue;
        /// <summary>
        /// Stays 0.0 for text values, just as m_TextValue stays null for real values.
        /// </summary>
        private double m_RealValue;

        /// <summary>
        /// The text overload ends with isText true; the double overload leaves it false. The
        /// earlier false assignment in each overload is overwritten by the last one.
        /// </summary>
        internal ModelConfigurationVariableValue(Document document, string configName, int configIndex, string name, string value)
        {
            this.isText = false;
            this.m_Document = document;
            this.m_ConfigName = configName;
            this.m_ConfigIndex = configIndex;
            this.m_Name = name;
            this.m_TextValue = value;
            this.isText = true;
        }

        internal ModelConfigurationVariableValue(Document document, string configName, int configIndex, string name, double value)
        {
            this.isText = false;
            this.m_Document = document;
            this.m_ConfigName = configName;
            this.m_ConfigIndex = configIndex;
            this.m_Name = name;
            this.m_RealValue = value;
            this.isText = false;
        }

        public string Name
        {
            get
            {
                return this.m_Name;
            }
        }

        public bool IsReal
        {
            get
            {
                return !this.isText;
            }
        }

        public bool IsText
        {
            get
            {
                return this.isText;
            }
        }
    }
}
