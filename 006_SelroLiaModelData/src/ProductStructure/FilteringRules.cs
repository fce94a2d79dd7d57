/*
 * Keeps filters keyed by Guid in insertion order, deep-copies them, and writes or reads them as a
 * "FilteringRules" element holding one "Pair" element per filter, with the Guid in an "ID"
 * attribute and the filter's own element nested inside. Loading clears the collection first, then
 * adds pairs in document order and stops at the first pair that cannot be read. The == operator
 * compares pairs position by position, so the same filters in another order are unequal.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Xml;

using SelroLia.Model.Data.Filters;

namespace SelroLia.Model.Data.ProductStructure
{
    /// <summary>
    /// Row filters of the product structure by their IDs (a SummationRule names one by FilterID).
    /// Their terms are RowFilterTerms.
    /// </summary>
    public class FilteringRules : ObservableCollection<KeyValuePairS<Guid, Filter>>
    {
        /// <summary>
        /// Replaces the filters with copies of the source's.
        /// </summary>
        public void CopyProperties(FilteringRules source)
        {
            Clear();
            foreach (var pair in source)
            {
                // Each filter is copied through Copy, so later edits to this collection's filters
                // go to the copies rather than the source's instances.
                Add(new KeyValuePairS<Guid, Filter>(pair.Key, pair.Value.Copy()));
            }
        }

        public void XMLSerialize(XmlWriter writer)
        {
            writer.WriteStartElement("FilteringRules");
            foreach (var pair in this)
            {
                writer.WriteStartElement("Pair");
                // The "D" form is 32 hex digits with hyphens, which ReadGuidAttribute parses back.
                writer.WriteAttributeString("ID", pair.Key.ToString("D"));
                pair.Value.XMLSerialize(writer);
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
        }

        /// <summary>
        /// Loading replaces the filters present; a pair without a loadable Filter gives false.
        /// </summary>
        public bool XMLDeserialize(XmlElement element)
        {
            // Clearing comes before the name check, so a wrongly named element still leaves the
            // collection empty.
            Clear();
            if (element.Name != "FilteringRules")
                return false;

            SerializationContex context = new SerializationContex();
            // Terms are created by element name through this map, so a term element with any other
            // name fails its pair.
            context.TermNameTypeMap.Add("RowFilterTerm", typeof(RowFilterTerm));

            foreach (XmlElement pairElement in element.ChildNodes.OfType<XmlElement>())
            {
                Filter filter = new Filter();
                XmlElement filterElement = pairElement["Filter"];
                // Returning false here keeps the pairs added before this one.
                if (pairElement.Name != "Pair" || filterElement == null || !filter.XMLDeserialize(filterElement, context))
                    return false;

                // A missing or unreadable ID gives Guid.Empty.
                Add(new KeyValuePairS<Guid, Filter>(TFXmlHelper.ReadGuidAttribute(pairElement, "ID"), filter));
            }
            return true;
        }

        /// <summary>
        /// Equality depends on order; filters are compared by their terms.
        /// </summary>
        public static bool operator ==(FilteringRules left, FilteringRules right)
        {
            if (ReferenceEquals(left, right))
                return true;

            // If exactly one side is null, the result is false; if both are null, the
            // ReferenceEquals check above has already returned true.
            if (left is null || right is null || left.Count != right.Count)
                return false;

            for (int i = 0; i < left.Count; i++)
            {
                if (left[i].Key != right[i].Key || left[i].Value != right[i].Value)
                    return false;
            }

            return true;
        }

        public static bool operator !=(FilteringRules left, FilteringRules right)
        {
            return !(left == right);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            return base.Equals(obj);
        }
    }
}
