/*
 * Holds a named, described property value whose type is one of five kinds. Each instance carries
 * either a numeric or a text value, depending on which constructor built it. All members are
 * read-only after construction.
 */
using System;
using System.Web;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Converters;
using System.Windows.Threading;
using System.Xml.Serialization;
using SelroLia;
using SelroLia.Model;
using SelroLia.Model.Model2D;
using SelroLia.Model.Model3D;
using SelroLia.Model.PropertyManagement;
using SelroLia.Model.Structure;

namespace SelroLia.Model
{
    public enum ObjectPropertyType
    {
        /// <summary>
        /// Explicit values 0 to 4, with UnknownProperty used for anything that does not map to the
        /// first four.
        /// </summary>
        RealProperty = 0,
        IntProperty = 1,
        BoolProperty = 2,
        TextProperty = 3,
        UnknownProperty = 4,
    }

    public sealed class ObjectProperty
    {
        string _name;
        string _description;
        string _textValue;
        double _value;
        ObjectPropertyType _type;
        
        /// <summary>
        /// Numeric form: TextValue stays null. Type is stored as given and is not checked against
        /// the supplied value.
        /// </summary>
        internal ObjectProperty(string name, string description, ObjectPropertyType type, double value)
        {
            this._name = name;
            this._description = description;
            this._value = value;

            this._type = type;
        }

        /// <summary>
        /// Text form: RealValue stays 0.0. Type is not checked here either.
        /// </summary>
        internal ObjectProperty(string name, string description, ObjectPropertyType type, string textValue)
        {
            this._name = name;
            this._description = description;
            this._textValue = textValue;

            this._type = type;
        }

        public string Name
        {
            get
            {
                return this._name;
            }
        }

        public string Description
        {
            get
            {
                return this._description;
            }
        }

        public ObjectPropertyType Type
        {
            get
            {
                return this._type;
            }
        }

        public string TextValue
        {
            get
            {
                return this._textValue;
            }
        }

        public double RealValue
        {
            get
            {
                return this._value;
            }
        }
    }
}
