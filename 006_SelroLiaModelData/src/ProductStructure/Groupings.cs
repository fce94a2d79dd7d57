/*
 * Describes groupings of the product structure and their XML form. A Grouping writes its ID, name
 * and option overrides as attributes, then its sort rules and parameter overrides as child
 * elements. Reading sorts each child by whether a SortRuleItem accepts it. Groupings is an ordered
 * collection that copies, writes and reads its items one by one and compares them pairwise in
 * order. Both types compare content with == and !=, while Equals and GetHashCode keep reference
 * identity.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Xml;

namespace SelroLia.Model.Data.ProductStructure
{
    /// <summary>
    /// One grouping of the product structure: its sort rules and its overrides of the options and
    /// of the parameters' flags.
    /// </summary>
    public class Grouping
    {
        public Grouping()
        {
            // Each new grouping gets a fresh UID. Copy keeps the source's UID, so a copy equals
            // its source under ==.
            UID = Guid.NewGuid();
            Name = string.Empty;
            SortRules = new ObservableCollection<SortRuleItem>();
            OptionsOverrides = new OptionsPropertiesOverrides();
            ParametersOverrides = new ParametersPropertiesOverrides();
        }

        public Guid UID { get; set; }
        public string Name { get; set; }
        public ObservableCollection<SortRuleItem> SortRules { get; set; }
        public OptionsPropertiesOverrides OptionsOverrides { get; set; }
        public ParametersPropertiesOverrides ParametersOverrides { get; set; }

        /// <summary>
        /// The option overrides are attributes of the Grouping element; sort rules and parameter
        /// overrides are its children.
        /// </summary>
        public void XMLSerialize(XmlWriter writer)
        {
            writer.WriteStartElement("Grouping");
            writer.WriteAttributeString("ID", UID.ToString("D"));
            writer.WriteAttributeString("Name", Name);
            // XmlWriter accepts attributes only before an element's content, so the option
            // overrides must be written before any sort rule or parameter-override child.
            OptionsOverrides.WriteXml(writer);

            foreach (SortRuleItem sortRule in SortRules)
            {
                sortRule.XMLSerialize(writer);
            }
            ParametersOverrides.WriteXml(writer);

            writer.WriteEndElement();
        }

        public bool XMLDeserialize(XmlElement rElement)
        {
            if (rElement.Name != "Grouping")
                return false;

            // A missing or unreadable ID gives Guid.Empty.
            UID = TFXmlHelper.ReadGuidAttribute(rElement, "ID");
            Name = rElement.GetAttribute("Name");
            OptionsOverrides.ReadXml(rElement);

            // Both lists are emptied so that loading replaces what was there; the option overrides
            // are only read over, not cleared.
            SortRules.Clear();
            ParametersOverrides.Clear();
            foreach (XmlElement child in rElement.ChildNodes.OfType<XmlElement>())
            {
                // Every child is first offered to a fresh SortRuleItem, and a child it rejects
                // goes to ParametersOverrides.ReadXml. Nothing in this loop returns false, so once
                // the element name matched the load returns true.
                SortRuleItem sortRule = new SortRuleItem();
                if (sortRule.XMLDeserialize(child))
                    SortRules.Add(sortRule);
                else
                    ParametersOverrides.ReadXml(child);
            }

            return true;
        }

        public Grouping Copy()
        {
            return new Grouping
            {
                UID = UID,
                Name = Name,
                SortRules = new ObservableCollection<SortRuleItem>(SortRules.Select(s => s.Copy())),
                OptionsOverrides = OptionsOverrides.Copy(),
                ParametersOverrides = ParametersOverrides.Copy()
            };
        }

        public static bool operator ==(Grouping left, Grouping right)
        {
            if (ReferenceEquals(left, right))
                return true;

            if (left is null || right is null)
                return false;

            // The cheap checks come first: UID, name and sort rule count. Then the sort rules are
            // compared pairwise in order with SortRuleItem's !=, and last the overrides with their
            // own ==.
            if (left.UID != right.UID || left.Name != right.Name || left.SortRules.Count != right.SortRules.Count)
                return false;

            for (int i = 0; i < left.SortRules.Count; i++)
            {
                if (left.SortRules[i] != right.SortRules[i])
                    return false;
            }

            return left.OptionsOverrides == right.OptionsOverrides && left.ParametersOverrides == right.ParametersOverrides;
        }

        public static bool operator !=(Grouping left, Grouping right)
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

    public class Groupings : ObservableCollection<Grouping>
    {
        /// <summary>
        /// Replaces the groupings with copies of the source's.
        /// </summary>
        public void CopyProperties(Groupings source)
        {
            // Clear raises one Reset notification and each Add one Add notification, so
            // subscribers see the whole replacement.
            Clear();
            foreach (Grouping grouping in source)
            {
                Add(grouping.Copy());
            }
        }

        public void XMLSerialize(XmlWriter writer)
        {
            writer.WriteStartElement("Groupings");

            foreach (Grouping grouping in this)
            {
                grouping.XMLSerialize(writer);
            }

            writer.WriteEndElement();
        }

        /// <summary>
        /// The element name is not checked, as ProdStructProps reads both "GroupingRules" and
        /// "Groupings" here. Loading replaces the groupings present.
        /// </summary>
        public bool XMLDeserialize(XmlElement rElement)
        {
            // If a child fails to load, false is returned and the groupings read before it stay in
            // the collection.
            Clear();
            foreach (XmlElement xmlElement in rElement.ChildNodes.OfType<XmlElement>())
            {
                Grouping grouping = new Grouping();
                if (!grouping.XMLDeserialize(xmlElement))
                    return false;

                Add(grouping);
            }

            return true;
        }

        /// <summary>
        /// Equality depends on order; each pair is compared with the Grouping == operator.
        /// </summary>
        public static bool operator ==(Groupings left, Groupings right)
        {
            if (ReferenceEquals(left, right))
                return true;

            // For example, two collections holding the same two groupings in swapped order differ
            // at index 0 and compare unequal.
            if (left is null || right is null || left.Count != right.Count)
                return false;

            for (int i = 0; i < left.Count; i++)
            {
                if (left[i] != right[i])
                    return false;
            }

            return true;
        }

        public static bool operator !=(Groupings left, Groupings right)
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
