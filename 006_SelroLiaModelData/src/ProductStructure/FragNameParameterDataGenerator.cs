/*
 * Defines the pdgtFragName generator kind, whose whole state is the UseTopOperation flag; Copy,
 * Equals and the XML write and read each carry only that flag under the attribute name
 * "UseTopOperation".
 */
namespace SelroLia.Model.Data.ProductStructure
{
	using System.Xml;

	using SelroLia.Model;

    public class FragNameParameterDataGenerator : IParameterDataGenerator
    {
        public bool UseTopOperation { get; set; }
        public override SelroLia.Model.Data.ParamDataGenerType GetGeneratorType()
        {
            return SelroLia.Model.Data.ParamDataGenerType.pdgtFragName;
        }
        public override IParameterDataGenerator Copy()
        {
            FragNameParameterDataGenerator gen = new FragNameParameterDataGenerator();
            gen.UseTopOperation = UseTopOperation;
            return gen;
        }
        public override bool Equals(object obj)
        {
            FragNameParameterDataGenerator gen = obj as FragNameParameterDataGenerator;
            // A null or a different type yields false; two instances are equal whenever their
            // UseTopOperation flags match.
            return gen == null ? false : gen.UseTopOperation == UseTopOperation;
        }
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        protected override void XMLSerializeSpecific(XmlWriter writer)
        {
            // A false flag leaves the attribute out, and reading then falls back to the false
            // default, so the value still round-trips.
            if (UseTopOperation == true)
                TFXmlHelper.WriteBoolAttribute(writer, "UseTopOperation", UseTopOperation);
        }
        protected override void XMLDeSerializeSpecific(XmlElement rElement)
        {
            UseTopOperation = TFXmlHelper.ReadBoolAttribute(rElement, "UseTopOperation", false);
        }
    }
}
