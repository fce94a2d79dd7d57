/*
 * A single filter condition made of a boolean combinator, a comparison operator, a parameter
 * provider and a string value. It supports value equality, deep copying and an XML round trip as a
 * FilterTerm element. The numeric attributes hold the operator enums, and the first child element,
 * if any, holds the property.
 */
using System;
using System.Linq;

namespace SelroLia.Model.Data.ProductStructure {
    [Obsolete]
    public class ObjectFilterTerm: ICloneable {
        public ObjectFilterTerm() {
            BoolOperVal = BoolOper.boUnknown;
            LogicOperVal = LogicOper.loEqual;
            Value = string.Empty;
            // A new term starts with an empty value and a fresh MeasurementParameterProvider
            // rather than a null property.
            Property = new MeasurementParameterProvider();
        }

        public static bool operator ==(ObjectFilterTerm left, ObjectFilterTerm right) {
            if((object)left == (object)right) {
                return true;
            }
            if((object)left == null && (object)right == null) {
                return true;
            }
            if((object)left == null && (object)right != null || (object)left != null && (object)right == null) {
                return false;
            }
            // The property is compared with IParameterProvider.ParamEquals, and Value is compared
            // as an ordinal string.
            return left.BoolOperVal == right.BoolOperVal && left.LogicOperVal == right.LogicOperVal && (IParameterProvider.ParamEquals(left.Property, right.Property)) && left.Value == right.Value;
        }

        public static bool operator !=(ObjectFilterTerm left, ObjectFilterTerm right) {
            return !(left == right);
        }

        public override bool Equals(object obj) {
            if(!(obj is ObjectFilterTerm)) {
                return false;
            }
            return (obj as ObjectFilterTerm) == this;
        }

        public override int GetHashCode() {
            // The enum weights here are 1, 10 and 100. For example, BoolOperVal 1, LogicOperVal 2
            // and property hash 3 give 1 + 20 + 300 = 321. Value is not included, so terms that
            // differ only in Value share a hash.
            return (int)BoolOperVal + (int)LogicOperVal * 10 + Property.GetHashCode() * 100;
        }

        public ObjectFilterTerm Copy() {
            return new ObjectFilterTerm() {
                BoolOperVal = BoolOperVal,
                LogicOperVal = LogicOperVal,
                Property = Property != null ? Property.Clone() as IParameterProvider : null,
                Value = Value,
            };
        }

        public object Clone() {
            return Copy();
        }

        public void XMLSerialize(System.Xml.XmlWriter writer) {
            writer.WriteStartElement("FilterTerm");
            writer.WriteAttributeString("Value", Value);

            // Enums are stored as integer strings and cast back when read, so reordering their
            // members changes what saved files mean.
            writer.WriteAttributeString("Operation", ((int)LogicOperVal).ToString());
            writer.WriteAttributeString("BoolOper", ((int)BoolOperVal).ToString());
            if(Property != null) {
                Property.XMLSerialize(writer);
            }
            writer.WriteEndElement();
        }

        public bool XMLDeserialize(System.Xml.XmlElement element) {
            // A wrong element name returns false before any field is touched.
            if(element.Name != "FilterTerm") {
                return false;
            }

            Value = element.GetAttribute("Value");

            // A missing Operation or BoolOper attribute reads as 0.
            LogicOperVal = (LogicOper)TFXmlHelper.ReadIntAttribute(element, "Operation", 0);
            BoolOperVal = (BoolOper)TFXmlHelper.ReadIntAttribute(element, "BoolOper", 0);

            // Property is reset first, so a term with no child element ends up with no property.
            // Only the first element child is read, and any further children are ignored.
            Property = null;
            foreach(System.Xml.XmlElement child in (from object e in element where e is System.Xml.XmlElement select (System.Xml.XmlElement)e)) {
                Property = IParameterProvider.XMLCreateAndDeserialize(child);
                break;
            }
            return true;
        }

        public BoolOper BoolOperVal {
            get; set;
        }
        public LogicOper LogicOperVal {
            get; set;
        }
        public IParameterProvider Property {
            get; set;
        }
        public string Value {
            get; set;
        }
    }
}
