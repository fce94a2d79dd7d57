/*
 * Defines the pdgtFormat generator kind, whose whole state is the All flag; Copy, Equals and the
 * XML write and read each carry only that flag.
 */
namespace SelroLia.Model.Data.ProductStructure
{
	using System.Xml;

	using SelroLia.Model;

    public class FormatParameterDataGenerator : IParameterDataGenerator
    {
        public bool All { get; set; }
        public override SelroLia.Model.Data.ParamDataGenerType GetGeneratorType()
        {
            return ParamDataGenerType.pdgtFormat;
        }
        public override IParameterDataGenerator Copy()
        {
            FormatParameterDataGenerator CopyGenerator = new FormatParameterDataGenerator();
            CopyGenerator.All = All;
            return CopyGenerator;
        }
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        public override bool Equals(object obj)
        {
            FormatParameterDataGenerator ObjGenerator = obj as FormatParameterDataGenerator;
            // A null or any other type compares unequal; otherwise the All flags alone decide
            // equality.
            return ObjGenerator == null ? false : ObjGenerator.All == All;
        }

        protected override void XMLSerializeSpecific(XmlWriter writer)
        {
            // Only a true flag is written, since the reader defaults a missing "All" attribute to
            // false, so both values still round-trip.
            if (All == true)
                TFXmlHelper.WriteBoolAttribute(writer, "All", All);
        }

        protected override void XMLDeSerializeSpecific(XmlElement rElement)
        {
            All = TFXmlHelper.ReadBoolAttribute(rElement, "All", false);
        }
    }
}
