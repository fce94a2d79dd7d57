/*
 * Holds one free-text Attribute string as a parameter provider. Comparison and copying use that
 * string, the XML form stores it as an attribute of a CustomParameterProvider element, and the
 * view-model getter and setter pass it through unchanged.
 */
namespace SelroLia.Model.Data.ProductStructure
{
    public class CustomParameterProvider : IParameterProvider
    {
        public CustomParameterProvider() : base()
        {
        }

        public override ParameterProviderType GetParamType()
        {
            return ParameterProviderType.pptCustom;
        }

        public override bool ParamEquals(IParameterProvider other)
        {
            // The cast runs only if base.ParamEquals returns true, because && short-circuits;
            // string == compares Attribute ordinally and case-sensitively.
            return base.ParamEquals(other)
                && Attribute == ((CustomParameterProvider)other).Attribute;
        }

        public override void MakeEquals(IParameterProvider source)
        {
            // Only Attribute is copied; base.MakeEquals is not called here.
            Attribute = ((CustomParameterProvider)source).Attribute;
        }

        public override void XMLSerialize(System.Xml.XmlWriter writer)
        {
            writer.WriteStartElement("CustomParameterProvider");
            // ProviderType is written as the enum's integer value, but XMLDeserialize never reads
            // it back.
            writer.WriteAttributeString("ProviderType", ((int)GetParamType()).ToString());
            writer.WriteAttributeString("Attribute", Attribute);
            writer.WriteEndElement();
        }

        public override bool XMLDeserialize(System.Xml.XmlElement element)
        {
            // On a different element name, Attribute stays unchanged.
            if (element.Name != "CustomParameterProvider")
                return false;
            // GetAttribute returns an empty string, not null, when the attribute is absent.
            Attribute = element.GetAttribute("Attribute");
            return true;
        }

        public override string GetProvValueForVM()
        {
            return Attribute;
        }

        public override void SetProvValueFromVM(string val)
        {
            Attribute = val;
        }

        public string Attribute { get; set; }
    }
}
