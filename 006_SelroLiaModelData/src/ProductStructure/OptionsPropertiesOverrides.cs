/*
 * Holds five tri-state override flags for option properties and compares two sets field by field.
 * It can also copy them, write each one as an integer XML attribute and read them back. WriteXml
 * and ReadXml use the same attribute names, and the two must stay in step for stored data to
 * round-trip.
 */
using System;
using System.Xml;
namespace SelroLia.Model.Data.ProductStructure
{
    public class OptionsPropertiesOverrides : ICloneable
    {
        #region Options
        public OverrideBool PosInGroupByGreatest { get; set; }
        public OverrideBool UniteElements { get; set; }
        public OverrideBool SortByPostitions { get; set; }
        public OverrideBool BackwardsOrder { get; set; }
        public OverrideBool IgnoreOrderWhenUnite { get; set; }

        #endregion

        #region Copy constructor

        public object Clone()
        {
            return Copy();
        }

        /// <summary>
        /// Copies the five flags by plain assignment, and Clone returns this same copy typed as
        /// object.
        /// </summary>
        public OptionsPropertiesOverrides Copy()
        {
            var copy = new OptionsPropertiesOverrides
            {
                PosInGroupByGreatest = this.PosInGroupByGreatest,
                UniteElements = this.UniteElements,
                SortByPostitions = this.SortByPostitions,
                BackwardsOrder = this.BackwardsOrder,
                IgnoreOrderWhenUnite = this.IgnoreOrderWhenUnite
            };
            return copy;
        }

        #endregion

        #region Serialization
        internal void WriteXml(XmlWriter writer)
        {
            // Each flag is stored as its integer value in decimal text, so the attribute holds a
            // number such as "2" and not a member name.
            writer.WriteAttributeString("PosInGroupByGreatest", ((int)PosInGroupByGreatest).ToString());
            writer.WriteAttributeString("UniteElements", ((int)UniteElements).ToString());
            writer.WriteAttributeString("SortByPostitions", ((int)SortByPostitions).ToString());
            writer.WriteAttributeString("BackwardsOrder", ((int)BackwardsOrder).ToString());
            writer.WriteAttributeString("IgnoreOrderWhenUnite", ((int)IgnoreOrderWhenUnite).ToString());
        }

        internal void ReadXml(XmlElement elem)
        {
            // Each read passes the property's current value as the last argument to
            // ReadIntAttribute, so the value set before reading is what the helper is given to
            // fall back on for that attribute.
            PosInGroupByGreatest = (OverrideBool)TFXmlHelper.ReadIntAttribute(elem, "PosInGroupByGreatest", (int)PosInGroupByGreatest);
            UniteElements = (OverrideBool)TFXmlHelper.ReadIntAttribute(elem, "UniteElements", (int)UniteElements);
            SortByPostitions = (OverrideBool)TFXmlHelper.ReadIntAttribute(elem, "SortByPostitions", (int)SortByPostitions);
            BackwardsOrder = (OverrideBool)TFXmlHelper.ReadIntAttribute(elem, "BackwardsOrder", (int)BackwardsOrder);
            IgnoreOrderWhenUnite = (OverrideBool)TFXmlHelper.ReadIntAttribute(elem, "IgnoreOrderWhenUnite", (int)IgnoreOrderWhenUnite);
        }

        #endregion

        #region Comparison
        public static bool operator ==(OptionsPropertiesOverrides left, OptionsPropertiesOverrides right)
        {
            // The same reference, including both sides null, counts as equal. After that, a single
            // null side means not equal, and otherwise all five flags must match. The casts to
            // object make the null checks compare references instead of calling this operator
            // again.
            if (Object.ReferenceEquals(left, right))
                return true;
            if ((object)left == null || (object)right == null)
                return false;
            return left.PosInGroupByGreatest == right.PosInGroupByGreatest
                && left.UniteElements == right.UniteElements
                && left.SortByPostitions == right.SortByPostitions
                && left.BackwardsOrder == right.BackwardsOrder
                && left.IgnoreOrderWhenUnite == right.IgnoreOrderWhenUnite;
        }

        public static bool operator !=(OptionsPropertiesOverrides left, OptionsPropertiesOverrides right)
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
        #endregion
    }
}
