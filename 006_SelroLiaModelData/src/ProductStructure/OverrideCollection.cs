/*
 * Per-Guid overrides of a value-type setting. GetValue returns the override stored for an id, or
 * otherwise the original value the caller passes in. Subclasses supply cloning and the XML form of
 * a single value; BoolOverrideCollection does this for bools through a Value attribute. The ==
 * operator compares contents entry by entry using CompareTo.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace SelroLia.Model.Data.ProductStructure
{
    public abstract class OverrideCollection<T>: ICloneable
        where T: struct, IComparable<T> {
        /// <summary>
        /// Maps an id to its override value; an id with no entry has no override.
        /// </summary>
        private Dictionary<Guid, T> _col = new Dictionary<Guid, T>();
        public bool IsEmpty {
            get {
                return _col.Count == 0;
            }
        }

        public bool IsOverriding(Guid key) {
            return _col.ContainsKey(key);
        }

        public void SetOverride(Guid key, T value) {
            // The indexer adds or replaces, so repeated calls with one key keep the last value.
            _col[key] = value;
        }

        public void ClearOverride(Guid key) {
            // Removing a key that is not present does nothing.
            _col.Remove(key);
        }
        public void ClearAll() {
            _col.Clear();
        }
        /// <summary>
        /// For example, with {A: true}, GetValue(A, false) returns true and GetValue(B, false)
        /// returns false.
        /// </summary>
        public T GetValue(Guid key, T originalValue) {
            if(_col.ContainsKey(key)) {
                return _col[key];
            }
            return originalValue;
        }

        public abstract object Clone();

        /// <summary>
        /// Entries are merged into this collection. Keys from src overwrite matching keys, and
        /// other existing keys stay.
        /// </summary>
        protected void CopyCollection(OverrideCollection<T> src) {
            foreach(var c in src._col) {
                _col[c.Key] = c.Value;
            }
        }

        public static bool operator ==(OverrideCollection<T> left, OverrideCollection<T> right) {
            if((object)left == (object)right) {
                return true;
            }
            if((object)left == null || (object)right == null) {
                return false;
            }
            // Because the counts are equal, finding every left key in right also proves the key
            // sets are the same.
            if(left._col.Count != right._col.Count) {
                return false;
            }

            foreach(var c in left._col) {
                T rValue;
                if(!right._col.TryGetValue(c.Key, out rValue) || c.Value.CompareTo(rValue) != 0) {
                    return false;
                }
            }
            return true;
        }

        public static bool operator !=(OverrideCollection<T> left, OverrideCollection<T> right) {
            return !(left == right);
        }

        public override int GetHashCode() {
            // Equals and GetHashCode keep reference semantics, so hash-based containers and Equals
            // treat two distinct collections with the same contents as different, while == treats
            // them as equal.
            return base.GetHashCode();
        }

        public override bool Equals(object obj) {
            return base.Equals(obj);
        }
        public void XMLSerialize(System.Xml.XmlWriter writer, string elemName) {
            // An empty collection writes nothing at all, not even the wrapper element, so a reader
            // finds no element named elemName.
            if(_col.Count == 0) {
                return;
            }
            writer.WriteStartElement(elemName);
            foreach(var pair in _col) {
                writer.WriteStartElement("Item");
                writer.WriteAttributeString("ID", pair.Key.ToString("D"));
                WriteValue(writer, pair.Value);
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
        }
        public bool XMLDeserialize(System.Xml.XmlElement elem, string elemName) {
            if(elem.Name != elemName) {
                return false;
            }
            // Existing entries are cleared, so reading replaces the contents instead of merging.
            // If an ID appears twice, the later item wins.
            _col.Clear();
            // Every element child is read as an item, whatever its name.
            foreach(System.Xml.XmlElement child in (from object e in elem where e is System.Xml.XmlElement select (System.Xml.XmlElement)e)) {
                Guid key = TFXmlHelper.ReadGuidAttribute(child, "ID");
                T val = ReadValue(child);
                _col[key] = val;
            }
            return true;
        }

        protected abstract void WriteValue(System.Xml.XmlWriter writer, T value);
        protected abstract T ReadValue(System.Xml.XmlElement element);
    }

    public class BoolOverrideCollection: OverrideCollection<bool> {
        public override object Clone() {
            return Copy();
        }
        public BoolOverrideCollection Copy() {
            BoolOverrideCollection res = new BoolOverrideCollection();
            res.CopyCollection(this);
            return res;
        }

        protected override bool ReadValue(System.Xml.XmlElement element) {
            // A missing Value attribute is read with false passed as the default.
            return TFXmlHelper.ReadBoolAttribute(element, "Value", false);
        }

        protected override void WriteValue(System.Xml.XmlWriter writer, bool value) {
            TFXmlHelper.WriteBoolAttribute(writer, "Value", value);
        }
    }
}
