/*
 * Holds a product-structure scheme: its ID, its name, its column parameters in order and its build
 * options. It writes them as a Scheme element with a Parameters child followed by a
 * ProdStructProps child, and reads them back in the same shape.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Xml;

namespace SelroLia.Model.Data.ProductStructure
{
    /// <summary>
    /// A product-structure scheme: its columns (parameters, in column order) and its build options.
    /// </summary>
    public class Scheme
    {
        public Scheme()
        {
            // A new scheme gets a fresh UID; a loaded one takes the stored ID instead.
            UID = Guid.NewGuid();
            Name = string.Empty;
            Parameters = new ObservableCollection<ParameterDescriptor>();
            ProdStructProps = new ProdStructProps();
        }

        public Guid UID { get; set; }
        public string Name { get; set; }
        public ObservableCollection<ParameterDescriptor> Parameters { get; set; }
        public ProdStructProps ProdStructProps { get; set; }

        public void XMLSerialize(XmlWriter writer)
        {
            writer.WriteStartElement("Scheme");
            writer.WriteAttributeString("ID", UID.ToString("D"));
            writer.WriteAttributeString("Name", Name);

            writer.WriteStartElement("Parameters");
            foreach (ParameterDescriptor parameter in Parameters)
            {
                parameter.XMLSerialize(writer);
            }
            writer.WriteEndElement();

            ProdStructProps.XMLSerialize(writer);

            writer.WriteEndElement();
        }

        /// <summary>
        /// Returns false without changes on a wrong element name; a missing section leaves its
        /// part unchanged.
        /// </summary>
        public bool XMLDeserialize(XmlElement element)
        {
            if (element.Name != "Scheme")
                return false;

            // ID and Name are read before the sections; a missing or unreadable ID gives
            // Guid.Empty.
            UID = TFXmlHelper.ReadGuidAttribute(element, "ID");
            Name = element.GetAttribute("Name");

            XmlElement parametersElement = element["Parameters"];
            if (parametersElement != null)
            {
                // Parameters are replaced only when the Parameters element exists, and each child
                // becomes one ParameterDescriptor, in document order.
                Parameters.Clear();
                foreach (XmlElement parameterElement in parametersElement.ChildNodes.OfType<XmlElement>())
                {
                    ParameterDescriptor parameter = new ParameterDescriptor();
                    // A parameter that fails to load returns false, with the earlier parameters
                    // already added and ProdStructProps not yet read.
                    if (!parameter.XMLDeserialize(parameterElement))
                        return false;
                    Parameters.Add(parameter);
                }
            }

            XmlElement propsElement = element["ProdStructProps"];
            // A missing ProdStructProps element keeps the current options and returns true.
            return propsElement == null || ProdStructProps.XMLDeserialize(propsElement);
        }
    }
}
