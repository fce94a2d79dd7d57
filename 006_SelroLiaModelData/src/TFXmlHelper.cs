using System;
using System.Globalization;
using System.Xml;

namespace SelroLia.Model.Data
{
    /// <summary>
    /// Reads typed attribute values. A missing or unreadable attribute gives the default passed
    /// in (Guid.Empty for Guids).
    /// </summary>
    public static class TFXmlHelper
    {
        public static int ReadIntAttribute(XmlElement element, string name, int defaultValue)
        {
            int value;
            return int.TryParse(element.GetAttribute(name), NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : defaultValue;
        }

        /// <summary>
        /// Accepts "true"/"false" in any case, so both WriteBoolAttribute and bool.ToString() read back.
        /// </summary>
        public static bool ReadBoolAttribute(XmlElement element, string name, bool defaultValue)
        {
            bool value;
            return bool.TryParse(element.GetAttribute(name), out value) ? value : defaultValue;
        }

        /// <summary>
        /// Parsed in the current culture, as the writers store doubles with ToString().
        /// </summary>
        public static double ReadDoubleAttribute(XmlElement element, string name, double defaultValue)
        {
            double value;
            return double.TryParse(element.GetAttribute(name), NumberStyles.Float, CultureInfo.CurrentCulture, out value) ? value : defaultValue;
        }

        public static Guid ReadGuidAttribute(XmlElement element, string name)
        {
            Guid value;
            return Guid.TryParse(element.GetAttribute(name), out value) ? value : Guid.Empty;
        }

        public static void WriteBoolAttribute(XmlWriter writer, string name, bool value)
        {
            writer.WriteAttributeString(name, value ? "true" : "false");
        }
    }
}
