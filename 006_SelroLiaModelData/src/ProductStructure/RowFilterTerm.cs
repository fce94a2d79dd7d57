/*
 * A filter term whose parameter is identified by a GUID held as text in the inherited
 * ParameterName. Its XML is the base class's WriteXml and ReadXml content wrapped in its own
 * RowFilterTerm element.
 */
using System;
using System.Xml;

using SelroLia.Model.Data.Filters;

namespace SelroLia.Model.Data.ProductStructure
{
    public class RowFilterTerm : Term
    {
        public static readonly Guid HeirarchyLevelParamID = System.Guid.Parse("330d857b-a0e9-4023-94bc-6304ca56ce20");

        public RowFilterTerm()
            :
            base()
        {
        }


        /// <summary>
        /// The getter returns Guid.Empty when ParameterName is not a valid GUID, because TryParse
        /// sets its out value to Guid.Empty on failure. The setter writes the "D" form, which the
        /// getter parses back.
        /// </summary>
        public System.Guid ParameterID
        {
            get
            {
                System.Guid parID;
                System.Guid.TryParse(ParameterName, out parID);
                return parID;
            }
            set
            {
                ParameterName = value.ToString("D");
            }
        }

        public override void XMLSerialize(XmlWriter writer)
        {
            writer.WriteStartElement("RowFilterTerm");
            {
                this.WriteXml(writer);
            }
            writer.WriteEndElement();            
        }

        public override bool XMLDeserialize(XmlElement element, SerializationContex context)
        {
            // Any other element name returns false without reading anything.
            if (element.Name != ("RowFilterTerm"))
            {
                return false;
            }
            this.ReadXml(element);
            return true;
        }

        /// <summary>
        /// Returns a new RowFilterTerm, so the copy keeps this type and its element name when it is
        /// serialized.
        /// </summary>
        public override TermGroupItem Copy()
        {
            RowFilterTerm term = new RowFilterTerm();
            term.CopyPropertiesFrom(this);
            return term;
        }
    }
}
