/*
 * Groups six BoolOverrideCollection objects, one per parameter property. Comparison, XML writing,
 * copying and clearing are handed to each collection in a fixed order. The constructor creates all
 * six, and the private setters mean only this class, in Copy, replaces them. Each collection is
 * written and read under its own name, which must match between WriteXml and ReadXml.
 */
using System;
using System.Xml;
namespace SelroLia.Model.Data.ProductStructure
{
    public class ParametersPropertiesOverrides : ICloneable
    {
        public ParametersPropertiesOverrides()
        {
            SumUpWhenMerged = new BoolOverrideCollection();
            IgnoreComparing = new BoolOverrideCollection();
            IgnoreComparingForPos = new BoolOverrideCollection();
            HiddenColumn = new BoolOverrideCollection();
            IgnoreSumDifference = new BoolOverrideCollection();
            MultiplySumWithParent = new BoolOverrideCollection();
        }

        public BoolOverrideCollection SumUpWhenMerged { get; private set; }
        public BoolOverrideCollection IgnoreComparing { get; private set; }
        public BoolOverrideCollection IgnoreComparingForPos { get; private set; }
        public BoolOverrideCollection HiddenColumn { get; private set; }
        public BoolOverrideCollection IgnoreSumDifference { get; private set; }
        public BoolOverrideCollection MultiplySumWithParent { get; private set; }

        #region Comparison
        public static bool operator ==(ParametersPropertiesOverrides left, ParametersPropertiesOverrides right)
        {
            if (Object.ReferenceEquals(left, right))
                return true;
            if ((object)left == null || (object)right == null)
                return false;
            // Relies on BoolOverrideCollection's == operator for each pair, and all six pairs must
            // match.
            return left.SumUpWhenMerged == right.SumUpWhenMerged
                && left.IgnoreComparing == right.IgnoreComparing
                && left.IgnoreComparingForPos == right.IgnoreComparingForPos
                && left.HiddenColumn == right.HiddenColumn
                && left.IgnoreSumDifference == right.IgnoreSumDifference
                && left.MultiplySumWithParent == right.MultiplySumWithParent;
        }

        public static bool operator !=(ParametersPropertiesOverrides left, ParametersPropertiesOverrides right)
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

        #region Serialization

        /// <summary>
        /// No wrapping element is started here, so the six collections write into whatever element
        /// the caller has open.
        /// </summary>
        internal void WriteXml(XmlWriter writer)
        {
            SumUpWhenMerged.XMLSerialize(writer, "SumUpWhenMerged");
            IgnoreComparing.XMLSerialize(writer, "IgnoreComparing");
            IgnoreComparingForPos.XMLSerialize(writer, "IgnoreComparingForPos");
            HiddenColumn.XMLSerialize(writer, "HiddenColumn");
            IgnoreSumDifference.XMLSerialize(writer, "IgnoreSumDifference");
            MultiplySumWithParent.XMLSerialize(writer, "MultiplySumWithParent");
        }

        internal bool ReadXml(XmlElement elem)
        {
            return SumUpWhenMerged.XMLDeserialize(elem, "SumUpWhenMerged")
                || IgnoreComparing.XMLDeserialize(elem, "IgnoreComparing")
                || IgnoreComparingForPos.XMLDeserialize(elem, "IgnoreComparingForPos")
                || HiddenColumn.XMLDeserialize(elem, "HiddenColumn")
                || IgnoreSumDifference.XMLDeserialize(elem, "IgnoreSumDifference")
                || MultiplySumWithParent.XMLDeserialize(elem, "MultiplySumWithParent");
        }

        #endregion

        #region Copy constructor

        public object Clone()
        {
            return Copy();
        }

        /// <summary>
        /// The fresh collections made by the constructor are replaced with the result of each
        /// collection's Copy.
        /// </summary>
        public ParametersPropertiesOverrides Copy()
        {
            var copy = new ParametersPropertiesOverrides();
            copy.SumUpWhenMerged = this.SumUpWhenMerged.Copy();
            copy.IgnoreComparing = this.IgnoreComparing.Copy();
            copy.IgnoreComparingForPos = this.IgnoreComparingForPos.Copy();
            copy.HiddenColumn = this.HiddenColumn.Copy();
            copy.IgnoreSumDifference = this.IgnoreSumDifference.Copy();
            copy.MultiplySumWithParent = this.MultiplySumWithParent.Copy();
            return copy;
        }

        #endregion

        /// <summary>
        /// Empties each collection through ClearAll but keeps the same collection objects, so
        /// references to them held elsewhere stay attached.
        /// </summary>
        public void Clear()
        {
            SumUpWhenMerged.ClearAll();
            IgnoreComparing.ClearAll();
            IgnoreComparingForPos.ClearAll();
            HiddenColumn.ClearAll();
            IgnoreSumDifference.ClearAll();
            MultiplySumWithParent.ClearAll();
        }
    }
}
