/*
 * Holds the settings of one sort rule keyed by ParamID: start and end modes with their numeric and
 * string bounds, a compare type, a direction and an empty-record flag. XMLSerialize writes every
 * property as an attribute of a SortRuleItem element, and XMLDeserialize reads the same attribute
 * names back, so the two must change together. Copy and Clone build a new item through
 * CopyProperties.
 */
using System;
using System.Xml;

namespace SelroLia.Model.Data.ProductStructure
{
    public class SortRuleItem : ICloneable
    {
        public enum CompareType
        {
            ctLiteral,
            ctNumeric,
            ctMixed,
            ctMixedInvariant,
            ctByList,
            ctMixedNumeric
        };

        public enum From
        {
            fromCharNumber,
            fromString,
            fromEndCharNumber,
            fromEndString
        };

        public enum To
        {
            toNumberOfChars,
            toString,
            toEndOfString
        };

        public Guid ParamID { get; set; }
        public From kindFrom { get; set; } = From.fromCharNumber;
        public To kindTo { get; set; } = To.toNumberOfChars;
        public uint nFrom { get; set; }
        public uint nTo { get; set; }
        public string strFrom { get; set; }
        public string strTo { get; set; }
        public CompareType compareType { get; set; } = CompareType.ctLiteral;
        public bool fAscending { get; set; } = true;
        public bool fEmptyRecordToBegin { get; set; }

        /// <summary>
        /// Compares all ten properties field by field; two nulls are equal, and a null and a
        /// non-null item are not.
        /// </summary>
        public static bool operator ==(SortRuleItem left, SortRuleItem right)
        {
            if (ReferenceEquals(left, right))
                return true;

            if (left is null || right is null)
                return false;

            return left.ParamID == right.ParamID &&
                    left.kindFrom == right.kindFrom && left.kindTo == right.kindTo &&
                    left.nFrom == right.nFrom && left.nTo == right.nTo &&
                    left.strFrom == right.strFrom && left.strTo == right.strTo &&
                    left.compareType == right.compareType && left.fAscending == right.fAscending &&
                    left.fEmptyRecordToBegin == right.fEmptyRecordToBegin;
        }

        public static bool operator !=(SortRuleItem left, SortRuleItem right)
        {
            return !(left == right);
        }

        /// <summary>
        /// Equals and GetHashCode keep object's reference-based behaviour; value comparison is only
        /// available through == and !=.
        /// </summary>
        public override bool Equals(object obj)
        {
            return base.Equals(obj);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public void XMLSerialize(XmlWriter writer)
        {
            writer.WriteStartElement("SortRuleItem");

            // ParamID is written in the hyphenated "D" format.
            writer.WriteAttributeString("ParamID", ParamID.ToString("D"));
            writer.WriteAttributeString("kindFrom", ((int)kindFrom).ToString());
            writer.WriteAttributeString("kindTo", ((int)kindTo).ToString());
            // nFrom and nTo are written as int: 3000000000 becomes -1294967296, and the unchecked
            // cast back to uint in XMLDeserialize restores 3000000000.
            writer.WriteAttributeString("nFrom", ((int)nFrom).ToString());
            writer.WriteAttributeString("nTo", ((int)nTo).ToString());
            writer.WriteAttributeString("strFrom", strFrom);
            writer.WriteAttributeString("strTo", strTo);
            // Enums are stored by numeric value, so reordering or inserting members of
            // CompareType, From or To changes the meaning of saved data.
            writer.WriteAttributeString("compareType", ((int)compareType).ToString());
            writer.WriteAttributeString("fAscending", fAscending ? "true" : "false");
            writer.WriteAttributeString("fEmptyRecordToBegin", fEmptyRecordToBegin ? "true" : "false");

            writer.WriteEndElement();
        }

        public bool XMLDeserialize(XmlElement rElement)
        {
            // An element with another name leaves the item unchanged and returns false.
            if (rElement.Name != "SortRuleItem")
                return false;

            ParamID = TFXmlHelper.ReadGuidAttribute(rElement, "ParamID");
            kindFrom = (From)TFXmlHelper.ReadIntAttribute(rElement, "kindFrom", (int)kindFrom);
            kindTo = (To)TFXmlHelper.ReadIntAttribute(rElement, "kindTo", (int)kindTo);
            nFrom = (uint)TFXmlHelper.ReadIntAttribute(rElement, "nFrom", (int)nFrom);
            nTo = (uint)TFXmlHelper.ReadIntAttribute(rElement, "nTo", (int)nTo);
            // XmlElement.GetAttribute returns an empty string for a missing attribute, so strFrom
            // and strTo are never null after reading.
            strFrom = rElement.GetAttribute("strFrom");
            strTo = rElement.GetAttribute("strTo");
            compareType = (CompareType)TFXmlHelper.ReadIntAttribute(
                rElement,
                "compareType",
                (int)compareType
                );
            // The literal true and false passed here match the property initializers.
            fAscending = TFXmlHelper.ReadBoolAttribute(rElement, "fAscending", true);
            fEmptyRecordToBegin = TFXmlHelper.ReadBoolAttribute(rElement, "fEmptyRecordToBegin", false);

            return true;
        }

        public SortRuleItem Copy()
        {
            SortRuleItem retObj = new SortRuleItem();
            retObj.CopyProperties(this);
            return retObj;
        }

        /// <summary>
        /// Copies all ten properties; a null source changes nothing.
        /// </summary>
        public void CopyProperties(SortRuleItem src)
        {
            if (src is null)
                return;

            ParamID = src.ParamID;
            kindFrom = src.kindFrom;
            kindTo = src.kindTo;
            nFrom = src.nFrom;
            nTo = src.nTo;
            strFrom = src.strFrom;
            strTo = src.strTo;
            compareType = src.compareType;
            fAscending = src.fAscending;
            fEmptyRecordToBegin = src.fEmptyRecordToBegin;
        }

        /// <summary>
        /// Returns the same as Copy, typed as object for ICloneable.
        /// </summary>
        public object Clone()
        {
            return Copy();
        }
    };
}
