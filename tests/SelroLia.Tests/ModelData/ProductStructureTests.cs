/*
 * Tests that product-structure settings, parameter descriptors and filter terms survive a write to
 * XML and a read back. The Save helper runs any XMLSerialize method against a writer over a string
 * buffer, then parses that text and returns its root element, which each test feeds to the
 * matching XMLDeserialize or XMLCreateAndDeserialize. Equality is checked with the types' ==
 * operator.
 */
using System;
using System.Text;
using System.Xml;
using SelroLia.Model.Data.Filters;
using SelroLia.Model.Data.ProductStructure;
using Xunit;

namespace SelroLia.Tests.ModelData
{
    public class ProductStructureTests
    {
        private static XmlElement Save(Action<XmlWriter> save)
        {
            StringBuilder sb = new StringBuilder();
            // The using block ends before the buffer is read, so the writer is disposed and has
            // flushed everything it buffered into the StringBuilder.
            using (XmlWriter writer = XmlWriter.Create(sb))
            {
                save(writer);
            }
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(sb.ToString());
            return doc.DocumentElement;
        }

        [Fact]
        public void SettingsSavedToXmlLoadBackEqual()
        {
            ProdStructProps props = new ProdStructProps { SortByPostitions = true, UniteElements = false };
            Grouping grouping = new Grouping { Name = "By type" };
            grouping.SortRules.Add(new SortRuleItem { ParamID = Guid.NewGuid(), strFrom = "", strTo = "", fAscending = false });
            grouping.ParametersOverrides.HiddenColumn.SetOverride(Guid.NewGuid(), true);
            props.Groupings.Add(grouping);
            props.FilteringRules.Add(new KeyValuePairS<Guid, Filter>(Guid.NewGuid(), Filter.Parse("qty > '1'", new RowFilterTerm())));
            props.SummationRules.Add(new SummationRule { Name = "Mass", Synonym = "", IsActive = true });
            props.CreationRules.ParamProviders.SetParameterProvider(Guid.NewGuid(), Guid.NewGuid(), new ConstValParameterProvider { Value = "1" });

            ProdStructProps loaded = new ProdStructProps();
            // The method group props.XMLSerialize is passed as the Action<XmlWriter>, so Save
            // drives the serializer on a fresh instance's behalf.
            Assert.True(loaded.XMLDeserialize(Save(props.XMLSerialize)));
            Assert.True(loaded == props);
            Assert.True(props.Copy() == props);
            props.UseParameterForPosition = true;
            props.ParameterForPosition = Guid.NewGuid();
            Assert.Equal(props.ParameterForPosition, props.Copy().ParameterForPosition);
            // Names the root element the wrapper writes, so the check does not depend on how
            // XmlDocument names a fragment.
            Assert.Equal("ReportGeneratorWrapper", Save(new ReportGeneratorWrapper().XMLSerialize).Name);

            // Clearing a hidden-column override only in the loaded copy makes it differ, showing
            // == looks down into each grouping's overrides.
            loaded.Groupings[0].ParametersOverrides.HiddenColumn.ClearAll();
            Assert.False(loaded == props);
        }

        [Fact]
        public void GeneratorsAndProvidersAreChosenByTheirXml()
        {
            ParameterDescriptor parameter = new ParameterDescriptor { Name = "Length", SynonymName = "", DataGenerator = new FragVarParameterDataGenerator { VarName = "L" } };
            ParameterDescriptor loaded = new ParameterDescriptor();
            Assert.True(loaded.XMLDeserialize(Save(parameter.XMLSerialize)));
            Assert.True(loaded == parameter);
            Assert.IsType<FragVarParameterDataGenerator>(loaded.DataGenerator);

            XmlDocument doc = new XmlDocument();
            doc.LoadXml("<Unknown><NoSuchGenerator /><CustomParameterProvider ProviderType=\"5\" Attribute=\"a\" /></Unknown>");
            // FirstChild is the unknown element, for which no generator class is chosen and null
            // comes back instead of an exception.
            Assert.Null(IParameterDataGenerator.XMLCreateAndDeserialize((XmlElement)doc.DocumentElement.FirstChild));
            // LastChild carries ProviderType and Attribute, and the provider is created as
            // CustomParameterProvider.
            Assert.IsType<CustomParameterProvider>(IParameterProvider.XMLCreateAndDeserialize((XmlElement)doc.DocumentElement.LastChild));

            ObjectFilterTerm term = new ObjectFilterTerm();
            doc.LoadXml("<FilterTerm Value=\"1\" Operation=\"0\" BoolOper=\"0\" />");
            Assert.True(term.XMLDeserialize(doc.DocumentElement));
            // The XML gives no property, so the copy has none either.
            Assert.Null(term.Copy().Property);
        }
    }
}
