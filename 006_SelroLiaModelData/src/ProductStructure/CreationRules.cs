/*
 * Keeps the table that gives each row's parameters their providers. It writes the table inside a
 * CreationRules element, reads it back, copies it, and compares two instances by content through
 * == and !=.
 */
using System;
using System.Xml;

namespace SelroLia.Model.Data.ProductStructure
{
    /// <summary>
    /// How rows get their parameter values: the provider of each parameter for each row.
    /// </summary>
    public class CreationRules : ICloneable
    {
        public CreationRules()
        {
            ParamProviders = new ParamProviderTable();
        }

        public ParamProviderTable ParamProviders { get; set; }

        public void XMLSerialize(XmlWriter writer)
        {
            writer.WriteStartElement("CreationRules");
            ParamProviders.XMLSerialize(writer);
            writer.WriteEndElement();
        }

        /// <summary>
        /// A missing ParamProviderTable element leaves the providers unchanged.
        /// </summary>
        public bool XMLDeserialize(XmlElement element)
        {
            // A wrong element name returns false before anything is read. A CreationRules element
            // with no ParamProviderTable child returns true and keeps the current table.
            if (element.Name != "CreationRules")
                return false;

            XmlElement tableElement = element["ParamProviderTable"];
            return tableElement == null || ParamProviders.XMLDeserialize(tableElement);
        }

        public object Clone()
        {
            return Copy();
        }

        public CreationRules Copy()
        {
            // Clone gives the same result as Copy: a new instance holding the table's own Copy,
            // not the same table object.
            return new CreationRules { ParamProviders = ParamProviders.Copy() };
        }

        public static bool operator ==(CreationRules left, CreationRules right)
        {
            if (ReferenceEquals(left, right))
                return true;

            if (left is null || right is null)
                return false;

            // Two distinct non-null instances are equal when the == operator of their tables says
            // so. Equals and GetHashCode below stay reference-based.
            return left.ParamProviders == right.ParamProviders;
        }

        public static bool operator !=(CreationRules left, CreationRules right)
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
