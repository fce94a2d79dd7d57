/*
 * Converts a Scheme to and from an XML string. Loading parses the text into an XmlDocument and
 * hands its root element to Scheme.XMLDeserialize. Saving lets Scheme.XMLSerialize write into an
 * XmlWriter backed by a StringBuilder.
 */
using System;
using System.Text;
using System.Xml;

namespace SelroLia.Model.Data.ProductStructure
{
    public static class PSSerializationUtils
    {
        public static Scheme LoadSchemeFromString(string sScheme)
        {
            if (sScheme == null)
                throw new ArgumentNullException("no null strings supported");

            //сохзадаем и наполняем xml-документ
            XmlDocument _schemeDoc = new XmlDocument();
            _schemeDoc.LoadXml(sScheme);
            Scheme scheme = new Scheme();
            scheme.XMLDeserialize(_schemeDoc.DocumentElement);

            return scheme;
        }

        public static string SaveSchemeToString(Scheme scheme)
        {
            if (scheme == null)
                throw new ArgumentNullException("no null schemes supported");

            var sb = new StringBuilder();
            var xw = XmlWriter.Create(sb);

            scheme.XMLSerialize(xw);

            // Closing the writer flushes its buffered output into the StringBuilder, so reading sb
            // before this line could return incomplete text.
            xw.Close();
            return sb.ToString();
        }
    }
}
