/*
 * Generic XML serialization to and from files and strings, using XmlSerializer instances cached
 * per type in a static dictionary. Every public method catches its own exceptions and signals
 * failure through its return value: false, null, or a message in a ref argument. Callers must
 * check results rather than catch exceptions.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Resources;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace SelroLia.CAD.Presentation.Utils
{
    class XmlSerializeHelper
    {
        private static XmlSerializer GetSerializer(Type type)
        {
            // The first request for a type builds its serializer and stores it, and later requests
            // reuse the stored one.
            if (_serializers.ContainsKey(type))
            {
                return _serializers[type];
            }
            XmlSerializer serializer = XmlSerializer.FromTypes(new[] { type })[0];
            _serializers[type] = serializer;

            return serializer;
        }

        public static bool ToXmlFile<TObjType>(TObjType obj, String filePath) where TObjType : class
        {
            try
            {
                XmlSerializer serializer = GetSerializer(typeof(TObjType));

                // Output is indented UTF-8, and with CheckCharacters off the writer does not
                // reject characters that are invalid in XML.
                var settings = new XmlWriterSettings() { Indent = true, Encoding = Encoding.UTF8, CheckCharacters = false  };
                using (var writer = XmlWriter.Create(filePath, settings))
                {
                    serializer.Serialize(writer, obj);
                    writer.Close();
                    // True is reached only after serialization finishes. Any exception while
                    // creating the file or serializing returns false.
                    return true;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        public static TObjType FromXmlFile<TObjType>(String filePath, ref string err) where TObjType : class
        {
            try
            {
                XmlSerializer serializer;
                serializer = GetSerializer(typeof(TObjType));
                using (StreamReader sr = new StreamReader(filePath))
                {
                    // Because of the cast with as, a result of another type yields null just like
                    // a failure, while err keeps its value.
                    TObjType obj = serializer.Deserialize(sr) as TObjType;
                    return obj;
                }
            }
            catch (Exception ex)
            {
                err = ex.Message;
                return null;
            }
        }

        public static TObjType FromXmlFile<TObjType>(String filePath) where TObjType : class
        {
            // This overload discards the error message and leaves only the null result.
            string err = string.Empty;
            return FromXmlFile<TObjType>(filePath, ref err);
        }

        public static string ToXmlString<TObjType>(TObjType obj)
        {
            // On any failure str stays null. Unlike the other methods, TObjType here is not
            // restricted to classes.
            string str = null;
            try
            {
                XmlSerializer ser = GetSerializer(typeof(TObjType));
                StringBuilder sb = new StringBuilder();
                using (XmlWriter writer = XmlWriter.Create(sb))
                {
                    ser.Serialize(writer, obj);
                    writer.Close();
                }
                str = sb.ToString();
            }
            catch
            {
            }

            return str;
        }

        public static TObjType FromXmlString<TObjType>(string sObject) where TObjType : class
        {
            // Blank input returns null without deserializing.
            if (string.IsNullOrWhiteSpace(sObject))
                return null;

            try
            {
                XmlSerializer ser;
                ser = GetSerializer(typeof(TObjType));
                using (TextReader reader = new StringReader(sObject))
                {
                    return ser.Deserialize(reader) as TObjType;
                }
            }
            catch
            {
            }

            return null;
        }

        /// <summary>
        /// The cache is keyed by the generic argument's type, which every method passes as
        /// typeof(TObjType).
        /// </summary>
        private static Dictionary<Type, XmlSerializer> _serializers = new Dictionary<Type, XmlSerializer>();
    }
}
