/*
 * Defines the pdgtSmartPos generator kind, whose single SkipCurrentDocumentPos flag is copied,
 * compared and stored as an XML attribute of the same name.
 */
namespace SelroLia.Model.Data.ProductStructure
{
	using System.Xml;

	using SelroLia.Model;

    public class SmartPositionParameterDataGenerator : IParameterDataGenerator
    {
        public bool SkipCurrentDocumentPos { get; set; }

        public override IParameterDataGenerator Copy()
        {
            return new SmartPositionParameterDataGenerator() {SkipCurrentDocumentPos = SkipCurrentDocumentPos };
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            // The is check makes a null or another type return false before the cast result is
            // used.
            return obj is SmartPositionParameterDataGenerator && (obj as SmartPositionParameterDataGenerator).SkipCurrentDocumentPos == SkipCurrentDocumentPos;
        }

        public override SelroLia.Model.Data.ParamDataGenerType GetGeneratorType()
        {
            return ParamDataGenerType.pdgtSmartPos;
        }

        protected override void XMLSerializeSpecific(XmlWriter writer)
        {
            // Unlike the flags of the other generators here, this one is written whether it is
            // true or false; reading still defaults to false when the attribute is absent.
            TFXmlHelper.WriteBoolAttribute(writer, "SkipCurrentDocumentPos", SkipCurrentDocumentPos);
        }

        protected override void XMLDeSerializeSpecific(XmlElement rElement)
        {
            SkipCurrentDocumentPos = TFXmlHelper.ReadBoolAttribute(rElement, "SkipCurrentDocumentPos", false);
        }
    }
}
