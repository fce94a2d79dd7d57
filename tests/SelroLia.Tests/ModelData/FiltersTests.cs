/*
 * Tests the filter layer through its public calls. Filter.Parse and TryParse build terms from
 * text, with a RowFilterTerm as the template. Match tests the terms against a dictionary of column
 * values. The ComparisonOperator members are checked on their own. XMLDeserialize and XMLSerialize
 * round-trip a filter through a SerializationContex that maps element names to term classes.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using SelroLia.Model.Data.Filters;
using SelroLia.Model.Data.ProductStructure;
using Xunit;

namespace SelroLia.Tests.ModelData
{
    public class FiltersTests
    {
        // A parsed filter matches rows; a number is compared with the text '10' as a number (as text, 9 would pass).
        [Fact]
        public void ParsedFilterMatchesOneRowAndNotAnother()
        {
            // One And and one Or. IsOneOf takes a quoted list inside an outer pair of quotes.
            const string text = "name = 'Bolt' And qty > '10' Or name IsOneOf ''Nut', 'Washer''";
            Filter filter = Filter.Parse(text, new RowFilterTerm());

            // ToString gives back the exact parsed text, spacing and quoting included.
            Assert.Equal(text, filter.ToString());
            Assert.True(filter.Match(new Dictionary<string, object> { ["name"] = "Bolt", ["qty"] = 12 }));
            Assert.False(filter.Match(new Dictionary<string, object> { ["name"] = "Bolt", ["qty"] = 9 }));
            // No qty key is given, yet the row passes through the Or branch, since "Washer" is in
            // the list.
            Assert.True(filter.Match(new Dictionary<string, object> { ["name"] = "Washer" }));
            // 300 cut to a byte would be 44. False shows the values are not narrowed to the byte's
            // width before comparing.
            Assert.False(ComparisonOperator.Equal.Compare(300, (byte)44));
        }

        [Fact]
        public void UnreadableTextThrowsOnParseAndGivesNullOnTryParse()
        {
            // "~" is not an operator, so Parse throws. TryParse fails on the unclosed bracket and
            // sets the out value to null.
            Assert.Throws<FormatException>(() => Filter.Parse("qty ~ '1'", new RowFilterTerm()));
            Assert.False(Filter.TryParse("(qty = '1'", new RowFilterTerm(), out Filter filter));
            Assert.Null(filter);
        }

        [Fact]
        public void MaskMatchesTheWholeValueAndWildcardsAreLiteralInsideBrackets()
        {
            // The mask must cover the whole value. "abc" sits inside "xabcx" but does not match,
            // and "bag" fails "a%" at its first letter.
            Assert.False(ComparisonOperator.MatchMask.Compare("xabcx", "a_c"));
            Assert.False(ComparisonOperator.MatchMask.Compare("bag", "a%"));
            Assert.True(ComparisonOperator.MatchMask.Compare("a1234c", "a%c"));
            Assert.False(ComparisonOperator.MatchMask.Compare("abc", "a[_]c"));
            Assert.True(ComparisonOperator.MatchMask.Compare("a_c", "a[_]c"));
            Assert.False(ComparisonOperator.NotMatchMask.Compare("abc", "a_c"));
            // A "[" with no closing "]" is taken as a literal character.
            Assert.True(ComparisonOperator.MatchMask.Compare("a[b", "a[b"));
        }

        [Fact]
        public void SavedCodesOfOperatorsAndValuesLoadAndSaveUnchanged()
        {
            string xml = "<Filter><TermGroup LogicalOperator=\"0\">"
                + "<RowFilterTerm LogicalOperator=\"0\" ComparisonOperation=\"4\" ParameterName=\"qty\"><VariantValue Type=\"1\" Value=\"5\" /></RowFilterTerm>"
                + "<RowFilterTerm LogicalOperator=\"1\" ComparisonOperation=\"2\" ParameterName=\"name\"><VariantValue Type=\"4\"><Item ItemValue=\"a\" /></VariantValue></RowFilterTerm>"
                + "<RowFilterTerm LogicalOperator=\"0\" ComparisonOperation=\"0\" ParameterName=\"flag\"><VariantValue Type=\"0\" Value=\"True\" /></RowFilterTerm>"
                + "</TermGroup></Filter>";
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);
            SerializationContex context = new SerializationContex();
            // Each term element's name must be registered here to pick its term class.
            context.TermNameTypeMap.Add("RowFilterTerm", typeof(RowFilterTerm));

            Filter filter = new Filter();
            Assert.True(filter.XMLDeserialize(doc.DocumentElement, context));
            // Each term's LogicalOperator joins it to the term before it. Here 1 prints as Or and
            // 0 as And. The first term's operator does not appear.
            Assert.Equal("qty > '5' Or name IsOneOf ''a'' And flag = 'True'", filter.ToString());
            Assert.Equal<object>(5, ((Term)filter.Terms.Items[0]).Value);
            Assert.Equal(new[] { "a" }, (IEnumerable<string>)((Term)filter.Terms.Items[1]).Value);
            Assert.Equal<object>(true, ((Term)filter.Terms.Items[2]).Value);

            StringBuilder sb = new StringBuilder();
            using (XmlWriter writer = XmlWriter.Create(sb, new XmlWriterSettings { OmitXmlDeclaration = true }))
            {
                filter.XMLSerialize(writer);
            }
            // The written XML equals the input string, so codes and value types survive unchanged.
            Assert.Equal(xml, sb.ToString());
        }
    }
}
