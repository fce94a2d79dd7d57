/*
 * Base type for parameter data generators. CreateByType builds an empty instance for a
 * ParamDataGenerType value. XMLSerialize writes an element named after the runtime class, filled
 * in by the subclass hook. XMLCreateAndDeserialize reverses this: it resolves the class from the
 * element name inside this namespace, creates it and lets the subclass read its own data. Equality
 * first requires matching generator types and then defers to the subclass's Equals, and the hash
 * depends only on the generator type.
 */
using System;
using System.Xml;

namespace SelroLia.Model.Data.ProductStructure {
    public abstract class IParameterDataGenerator: ICloneable {
        public abstract ParamDataGenerType GetGeneratorType();
        public abstract IParameterDataGenerator Copy();
        public IParameterDataGenerator() {
        }
        public object Clone() {
            return Copy();
        }

        /// <summary>
        /// Enum values not listed here yield null, so callers must check the result.
        /// </summary>
        public static IParameterDataGenerator CreateByType(ParamDataGenerType type) {
            switch(type) {
                case ParamDataGenerType.pdgtZones: return new ZonesParameterDataGenerator();
                case ParamDataGenerType.pdgtFormat: return new FormatParameterDataGenerator();
                case ParamDataGenerType.pdgtFragName: return new FragNameParameterDataGenerator();
                case ParamDataGenerType.pdgtFragVar: return new FragVarParameterDataGenerator();
                case ParamDataGenerType.pdgtCompParam: return new CompositeParameterDataGenerator();
                case ParamDataGenerType.pdgtVersionName: return new VersionNameParameterDataGenerator();
                case ParamDataGenerType.pdgtParentValue: return new ParentValueParameterDataGenerator();
                case ParamDataGenerType.pdgtSmartPos: return new SmartPositionParameterDataGenerator();
                default: return null;
            }
        }

        protected virtual void XMLSerializeSpecific(XmlWriter writer) {
        }

        public void XMLSerialize(XmlWriter writer) {
            Type t = this.GetType();
            // The element name is the short class name, and XMLCreateAndDeserialize turns it back
            // into a type, so renaming a subclass stops existing XML from loading.
            writer.WriteStartElement(t.Name);
            XMLSerializeSpecific(writer);
            writer.WriteEndElement();
        }

        protected virtual void XMLDeSerializeSpecific(XmlElement rElement) {
        }

        public static IParameterDataGenerator XMLCreateAndDeserialize(XmlElement rElement) {
            string name = rElement.Name;
            // Type.GetType with a namespace-qualified name and no assembly name looks only in the
            // calling assembly and the core library. An unknown element name gives null, and the
            // method then returns null.
            Type t = (Type)Type.GetType("SelroLia.Model.Data.ProductStructure." + name);
            if(t != null) {
                // Activator needs a public parameterless constructor. A resolved type that does
                // not derive from this class becomes null through "as" and is rejected.
                IParameterDataGenerator obj = Activator.CreateInstance(t) as IParameterDataGenerator;
                if(obj != null) {
                    obj.XMLDeSerializeSpecific(rElement);
                    return obj;
                }
            }
            return null;
        }

        public static bool operator ==(IParameterDataGenerator left, IParameterDataGenerator right) {
            // The object casts make this a reference comparison instead of a recursive call to
            // this operator. Two nulls are equal, and exactly one null is unequal.
            if((object)left == (object)right) {
                return true;
            }
            if((object)left == null || (object)right == null) {
                return false;
            }
            if(left.GetGeneratorType() != right.GetGeneratorType()) {
                return false;
            }
            return left.Equals(right);
        }

        public static bool operator !=(IParameterDataGenerator left, IParameterDataGenerator right) {
            return !(left == right);
        }

        public override int GetHashCode() {
            // The hash uses only the generator type, so objects that are equal under Equals always
            // share it. Subclasses that return base.GetHashCode keep this property.
            return (int)GetGeneratorType();
        }

        public override bool Equals(object obj) {
            // The base version accepts any generator. Subclasses narrow it to their own type and
            // data.
            return obj is IParameterDataGenerator;
        }
    }
}
