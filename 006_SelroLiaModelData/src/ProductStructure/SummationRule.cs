/*
 * Models named summation rules, each linking a parameter ID to a filter ID and carrying an active
 * flag, plus an observable collection of such rules. Each rule and the collection write themselves
 * as XML elements and read themselves back from elements of the same name, and the collection
 * hands each child element to a new rule. Copy makes deep copies that keep each rule's UID. The ==
 * operator compares rules by value and collections item by item in order.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Xml;

namespace SelroLia.Model.Data.ProductStructure
{
    public class SummationRule : ICloneable
    {
        /// <summary>
        /// Bit flags stored in _flags; srActive is the only named bit.
        /// </summary>
        [Flags]
        private enum SRFlags
        {
            srNone = 0x0000,
            srActive = 0x0001
        }

        /// <summary>
        /// Raw flag bits; bits with no name that are read from XML are kept and written back
        /// unchanged.
        /// </summary>
        private uint _flags;

        public SummationRule()
        {
            // Each new rule gets a fresh UID; XMLDeserialize and Copy overwrite it.
            UID = Guid.NewGuid();
        }

        public string Name { get; set; }
        public string Synonym { get; set; }
        public Guid UID { get; set; }
        public Guid ParameterID { get; set; }
        public Guid FilterID { get; set; }

        private bool IsFlagSet(SRFlags flag)
        {
            // True when every bit of flag is set in _flags.
            return (_flags & (uint)flag) == (uint)flag;
        }

        private void SetFlag(SRFlags flag, bool bSet = true)
        {
            // Sets or clears only the bits of flag and leaves the others as they are.
            if (bSet)
                _flags |= (uint)flag;
            else
                _flags &= ~(uint)flag;
        }

        public bool IsActive
        {
            get => IsFlagSet(SRFlags.srActive);
            set => SetFlag(SRFlags.srActive, value);
        }

        public void XMLSerialize(XmlWriter writer)
        {
            writer.WriteStartElement("SummationRule");

            writer.WriteAttributeString("ID", UID.ToString("D"));
            writer.WriteAttributeString("Name", Name);
            writer.WriteAttributeString("Synonym", Synonym);
            writer.WriteAttributeString("ParamID", ParameterID.ToString("D"));
            writer.WriteAttributeString("FilterID", FilterID.ToString("D"));
            // The raw bits are written as a signed int and cast back to uint on reading.
            writer.WriteAttributeString("Flags", ((int)_flags).ToString());

            writer.WriteEndElement();
        }

        public bool XMLDeserialize(XmlElement rElement)
        {
            if (rElement.Name != "SummationRule")
                return false;

            Name = rElement.GetAttribute("Name");
            Synonym = rElement.GetAttribute("Synonym");
            // The ID attribute replaces the UID made by the constructor.
            UID = TFXmlHelper.ReadGuidAttribute(rElement, "ID");
            ParameterID = TFXmlHelper.ReadGuidAttribute(rElement, "ParamID");
            FilterID = TFXmlHelper.ReadGuidAttribute(rElement, "FilterID");
            _flags = (uint)TFXmlHelper.ReadIntAttribute(rElement, "Flags", (int)_flags);

            return true;
        }

        public object Clone()
        {
            return Copy();
        }

        public SummationRule Copy()
        {
            // The initializer assigns UID after the constructor runs, so the copy keeps the
            // original UID instead of a new one.
            return new SummationRule
            {
                Name = Name,
                Synonym = Synonym,
                UID = UID,
                FilterID = FilterID,
                ParameterID = ParameterID,
                _flags = _flags
            };
        }

        public static bool operator ==(SummationRule left, SummationRule right)
        {
            if (ReferenceEquals(left, right))
                return true;

            if (left is null || right is null)
                return false;

            // Compares all six stored values, including the raw flag bits.
            return left.Name == right.Name && left.Synonym == right.Synonym && left._flags == right._flags &&
                   left.FilterID == right.FilterID && left.ParameterID == right.ParameterID && left.UID == right.UID;
        }

        public static bool operator !=(SummationRule left, SummationRule right)
        {
            return !(left == right);
        }

        /// <summary>
        /// Equals and GetHashCode stay reference-based; only == and != compare by value.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            return base.Equals(obj);
        }
    }

    /// <summary>
    /// Ordered, observable list of rules; each Add raises CollectionChanged.
    /// </summary>
    public class SummationRules : ObservableCollection<SummationRule>, ICloneable
    {
        public void XMLSerialize(XmlWriter writer)
        {
            writer.WriteStartElement("SummationRules");

            foreach (SummationRule summationRule in this)
            {
                summationRule.XMLSerialize(writer);
            }

            writer.WriteEndElement();
        }

        public bool XMLDeserialize(XmlElement rElement)
        {
            if (rElement.Name != "SummationRules")
                return false;

            // Every child element becomes a rule appended after any items already present; text
            // and comment nodes are skipped by OfType.
            foreach (XmlElement xmlElement in rElement.ChildNodes.OfType<XmlElement>())
            {
                SummationRule summationRule = new SummationRule();
                summationRule.XMLDeserialize(xmlElement);

                Add(summationRule);
            }

            return true;
        }

        public object Clone()
        {
            return Copy();
        }

        public SummationRules Copy()
        {
            // Each rule is copied, so changes to the rules of the copy do not touch the originals.
            var rules = new SummationRules();

            foreach (SummationRule summationRule in this)
            {
                rules.Add(summationRule.Copy());
            }

            return rules;
        }

        public static bool operator ==(SummationRules left, SummationRules right)
        {
            if (ReferenceEquals(left, right))
                return true;

            if (left is null || right is null)
                return false;

            // Equal only with the same count and each pair at the same index equal by
            // SummationRule ==; the same rules in a different order are unequal.
            if (left.Count != right.Count)
                return false;

            for (int i = 0; i < left.Count; i++)
            {
                if (left[i] != right[i])
                    return false;
            }

            return true;
        }

        public static bool operator !=(SummationRules left, SummationRules right)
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
