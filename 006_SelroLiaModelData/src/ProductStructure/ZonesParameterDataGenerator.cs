/*
 * Concrete parameter data generators. Zones and VersionName carry no data, so every instance of
 * one class equals every other and serializes as an empty element. FragVar stores a variable name
 * and ParentValue stores a parameter id. Composite stores three lists: parent parameter ids, texts
 * and an ordered sequence of element kinds such as operands, brackets, operators and functions.
 * Each class overrides Copy and Equals for its own data and keeps the base hash, which depends
 * only on the generator type.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace SelroLia.Model.Data.ProductStructure {
    public class ZonesParameterDataGenerator: IParameterDataGenerator {
        public override ParamDataGenerType GetGeneratorType() {
            return ParamDataGenerType.pdgtZones;
        }
        public override IParameterDataGenerator Copy() {
            return new ZonesParameterDataGenerator();
        }

        public override bool Equals(object obj) {
            // Any two instances are equal because the class has no state.
            return obj is ZonesParameterDataGenerator;
        }

        public override int GetHashCode() {
            return base.GetHashCode();
        }
    }

    public class VersionNameParameterDataGenerator: IParameterDataGenerator {
        public override ParamDataGenerType GetGeneratorType() {
            return ParamDataGenerType.pdgtVersionName;
        }
        public override IParameterDataGenerator Copy() {
            return new VersionNameParameterDataGenerator();
        }

        public override bool Equals(object obj) {
            return obj is VersionNameParameterDataGenerator;
        }

        public override int GetHashCode() {
            return base.GetHashCode();
        }
    }

    public class FragVarParameterDataGenerator: IParameterDataGenerator {
        public FragVarParameterDataGenerator() {
            // The name starts as an empty string rather than null.
            VarName = string.Empty;
        }

        public override ParamDataGenerType GetGeneratorType() {
            return ParamDataGenerType.pdgtFragVar;
        }

        public override IParameterDataGenerator Copy() {
            return new FragVarParameterDataGenerator() {
                VarName = this.VarName,
            };
        }

        public override int GetHashCode() {
            return base.GetHashCode();
        }

        public override bool Equals(object obj) {
            // Names are compared as ordinal strings.
            return obj is FragVarParameterDataGenerator && (obj as FragVarParameterDataGenerator).VarName == VarName;
        }

        protected override void XMLSerializeSpecific(System.Xml.XmlWriter writer) {
            writer.WriteAttributeString("VarName", VarName);
        }

        protected override void XMLDeSerializeSpecific(System.Xml.XmlElement rElement) {
            // GetAttribute returns an empty string when the attribute is absent, so a missing
            // VarName gives an empty name.
            VarName = rElement.GetAttribute("VarName");
        }

        public string VarName {
            get; set;
        }
    }

    public class ParentValueParameterDataGenerator: IParameterDataGenerator {
        public ParentValueParameterDataGenerator() {
            // The id stays Guid.Empty until it is set.
            ParameterID = Guid.Empty;
        }

        public override ParamDataGenerType GetGeneratorType() {
            return ParamDataGenerType.pdgtParentValue;
        }

        public override IParameterDataGenerator Copy() {
            return new ParentValueParameterDataGenerator() {
                ParameterID = this.ParameterID,
            };
        }

        public override int GetHashCode() {
            return base.GetHashCode();
        }

        public override bool Equals(object obj) {
            return obj is ParentValueParameterDataGenerator && (obj as ParentValueParameterDataGenerator).ParameterID == ParameterID;
        }

        protected override void XMLSerializeSpecific(System.Xml.XmlWriter writer) {
            writer.WriteAttributeString("ParameterID", ParameterID.ToString("D"));
        }

        protected override void XMLDeSerializeSpecific(System.Xml.XmlElement rElement) {
            // This reads back the "D"-format Guid written by XMLSerializeSpecific.
            ParameterID = TFXmlHelper.ReadGuidAttribute(rElement, "ParameterID");
        }

        public Guid ParameterID {
            get; set;
        }
    }

    public class CompositeParameterDataGenerator: IParameterDataGenerator {
        public CompositeParameterDataGenerator() {
            ParentParamIDs = new List<Guid>();
            Texts = new List<string>();
            ElementsSequence = new List<ElementType>();
        }

        public override ParamDataGenerType GetGeneratorType() {
            return ParamDataGenerType.pdgtCompParam;
        }

        /// <summary>
        /// New lists are built so the copy can change its own lists without affecting the source.
        /// The items are enums, Guids and strings, so sharing them is harmless.
        /// </summary>
        public override IParameterDataGenerator Copy() {
            return new CompositeParameterDataGenerator() {
                ElementsSequence = new List<ElementType>(this.ElementsSequence),
                ParentParamIDs = new List<Guid>(ParentParamIDs),
                Texts = new List<string>(Texts),
            };
        }

        public override bool Equals(object obj) {
            // The base check only confirms obj is a generator, and the cast below rejects other
            // generator classes.
            if(!base.Equals(obj)) {
                return false;
            }
            CompositeParameterDataGenerator compare = obj as CompositeParameterDataGenerator;
            if((object)compare == null) {
                return false;
            }
            // Comparing the counts first keeps the index loops below within range of the other
            // lists.
            if(ElementsSequence.Count != compare.ElementsSequence.Count || Texts.Count != compare.Texts.Count || ParentParamIDs.Count != compare.ParentParamIDs.Count) {
                return false;
            }
            // Order matters, so the same items in a different order are unequal.
            for(int i = 0; i < ElementsSequence.Count; i++) {
                if(ElementsSequence[i] != compare.ElementsSequence[i]) {
                    return false;
                }
            }
            for(int i = 0; i < ParentParamIDs.Count; i++) {
                if(ParentParamIDs[i] != compare.ParentParamIDs[i]) {
                    return false;
                }
            }
            for(int i = 0; i < Texts.Count; i++) {
                if(Texts[i] != compare.Texts[i]) {
                    return false;
                }
            }
            return true;
        }

        public override int GetHashCode() {
            return base.GetHashCode();
        }

        #region xml
        protected override void XMLSerializeSpecific(System.Xml.XmlWriter writer) {
            // All three wrapper elements are always written, even when their lists are empty.
            writer.WriteStartElement("ParentIDs");
            foreach(Guid guid in ParentParamIDs) {
                writer.WriteStartElement("Parent");
                writer.WriteAttributeString("ID", guid.ToString("D"));
                writer.WriteEndElement();
            }
            writer.WriteEndElement();

            writer.WriteStartElement("Texts");
            foreach(string text in Texts) {
                writer.WriteStartElement("Text");
                writer.WriteAttributeString("Value", text);
                writer.WriteEndElement();
            }
            writer.WriteEndElement();

            writer.WriteStartElement("Sequence");
            foreach(ElementType el in ElementsSequence) {
                writer.WriteStartElement("Elem");
                // Element kinds are stored as integers, so ElementType member order is part of the
                // saved format.
                writer.WriteAttributeString("Type", ((int)el).ToString());
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
        }

        /// <summary>
        /// Items are appended to the lists, which are empty on an instance freshly made by
        /// XMLCreateAndDeserialize. A missing wrapper element leaves its list empty.
        /// </summary>
        protected override void XMLDeSerializeSpecific(System.Xml.XmlElement rElement) {
            // The XmlElement indexer returns the first child element with that name, or null if
            // there is none.
            var parents = rElement["ParentIDs"];
            if(parents != null) {
                foreach(System.Xml.XmlElement el in from object el in parents where el is System.Xml.XmlElement select (System.Xml.XmlElement)el) {
                    ParentParamIDs.Add(TFXmlHelper.ReadGuidAttribute(el, "ID"));
                }
            }
            var texts = rElement["Texts"];
            if(texts != null) {
                foreach(System.Xml.XmlElement el in from object el in texts where el is System.Xml.XmlElement select (System.Xml.XmlElement)el) {
                    Texts.Add(el.GetAttribute("Value"));
                }
            }
            var sequence = rElement["Sequence"];
            if(sequence != null) {
                foreach(System.Xml.XmlElement el in from object el in sequence where el is System.Xml.XmlElement select (System.Xml.XmlElement)el) {
                    // An Elem without a Type attribute falls back to a boolean Value attribute:
                    // true maps to Parameter, and false or missing maps to Text.
                    if(el.HasAttribute("Type")) {
                        ElementsSequence.Add((ElementType)TFXmlHelper.ReadIntAttribute(el, "Type", 0));
                    } else {
                        ElementsSequence.Add(TFXmlHelper.ReadBoolAttribute(el, "Value", false) ? ElementType.Parameter : ElementType.Text);
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Members are numbered implicitly from 0, so for example Plus is 4 and Unit is 30. These
        /// numbers are what the Type attribute holds.
        /// </summary>
        public enum ElementType {
            //if you make changes to the enum you have to do a patch in CompositeParameterDataGenerator.XMLDeSerializeSpecific !!!!!
            Text = 0,
            Parameter,
            LeftBracket,
            RightBracket,
            Plus,
            Minus,
            Multiply,
            Divide,
            Modulo,
            Concat,
            ConditionalConcat,
            IfThen,
            And,
            Or,
            Not,
            StringEqual,
            StringNotEqual,
            DoubleEqual,
            DoubleNotEqual,
            More,
            Less,
            Round,
            Floor,
            Ceiling,
            Format,
            ContainsSubString,
            NotContainsSubString,
            StringStartsWith,
            StringEndsWith,
            Convert,
            Unit,
        }
        /// <summary>
        /// The constructor and Copy always set these lists to non-null instances.
        /// </summary>
        public List<Guid> ParentParamIDs {
            get; set;
        }

        public List<string> Texts {
            get; set;
        }

        public List<ElementType> ElementsSequence {
            get; set;
        }
    }
}
