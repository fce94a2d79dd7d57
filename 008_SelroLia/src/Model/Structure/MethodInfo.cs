/*
 * Two plain data holders that describe the parameters and methods of a structure element type.
 * Every member is a get/set pair over a private field, with no validation and no link between
 * fields. Booleans start false and references start null until callers assign them.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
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


namespace SelroLia.Model.Structure
{
    /// <summary>
    /// Describes one parameter. A caller must set each field explicitly; for example, IsVisible
    /// stays false unless assigned.
    /// </summary>
    public class ParameterInfo
    {
        Guid _id;
        Guid _referenceTypeID;
        string _systemName;
        string _displayName;
        string _groupName;
        /// <summary>
        /// Typed object. Nothing checks it against DefaultValueUnit, UnitType or the chosen editor.
        /// </summary>
        object _defaultValue;
        SelroLia.Model.Units.Unit _defaultValueUnit;
        SelroLia.Model.Units.UnitType _unitType;
        bool _isStatic;
        bool _isOptional;
        bool _isFromStatusSupported;
        bool _isAuxiliary;
        bool _isVisible;
        bool _isFormatParameter;
        ValueEditor _editor;
        ValueListSource _valueListSource;
        string _editorArgument;
        string _valueListSourceArgument;
        /// <summary>
        /// Null until assigned. The setter stores the caller's List instance itself, so later
        /// changes the caller makes to that list show through ValueList.
        /// </summary>
        System.Collections.Generic.List<object> _valueList;

        public Guid ID
        {
            get
            {
                return this._id;
            }
            set
            {
                this._id = value;
            }
        }

        public Guid ReferenceTypeID
        {
            get
            {
                return this._referenceTypeID;
            }
            set
            {
                this._referenceTypeID = value;
            }
        }

        public string SystemName
        {
            get
            {
                return this._systemName;
            }
            set
            {
                this._systemName = value;
            }
        }

        public string DisplayName
        {
            get
            {
                return this._displayName;
            }
            set
            {
                this._displayName = value;
            }
        }

        public string GroupName
        {
            get
            {
                return this._groupName;
            }
            set
            {
                this._groupName = value;
            }
        }

        public object DefaultValue
        {
            get
            {
                return this._defaultValue;
            }
            set
            {
                this._defaultValue = value;
            }
        }

        public SelroLia.Model.Units.Unit DefaultValueUnit
        {
            get
            {
                return this._defaultValueUnit;
            }
            set
            {
                this._defaultValueUnit = value;
            }
        }

        public SelroLia.Model.Units.UnitType UnitType
        {
            get
            {
                return this._unitType;
            }
            set
            {
                this._unitType = value;
            }
        }

        public bool IsStatic
        {
            get
            {
                return this._isStatic;
            }
            set
            {
                this._isStatic = value;
            }
        }

        public bool IsOptional
        {
            get
            {
                return this._isOptional;
            }
            set
            {
                this._isOptional = value;
            }
        }

        public bool IsFromStatusSupported
        {
            get
            {
                return this._isFromStatusSupported;
            }
            set
            {
                this._isFromStatusSupported = value;
            }
        }

        public bool IsAuxiliary
        {
            get
            {
                return this._isAuxiliary;
            }
            set
            {
                this._isAuxiliary = value;
            }
        }

        public bool IsVisible
        {
            get
            {
                return this._isVisible;
            }
            set
            {
                this._isVisible = value;
            }
        }

        public bool IsFormatParameter
        {
            get
            {
                return this._isFormatParameter;
            }
            set
            {
                this._isFormatParameter = value;
            }
        }

        public ValueEditor Editor
        {
            get
            {
                return this._editor;
            }
            set
            {
                this._editor = value;
            }
        }

        public ValueListSource ValueListSource
        {
            get
            {
                return this._valueListSource;
            }
            set
            {
                this._valueListSource = value;
            }
        }

        public string EditorArgument
        {
            get
            {
                return this._editorArgument;
            }
            set
            {
                this._editorArgument = value;
            }
        }

        public string ValueListSourceArgument
        {
            get
            {
                return this._valueListSourceArgument;
            }
            set
            {
                this._valueListSourceArgument = value;
            }
        }

        public System.Collections.Generic.List<object> ValueList
        {
            get
            {
                return this._valueList;
            }
            set
            {
                this._valueList = value;
            }
        }
    }

    /// <summary>
    /// Describes one method by ID, names and two flags, all false or null until set.
    /// </summary>
    public class MethodInfo
    {
        Guid _id;
        string _systemName;
        string _displayName;
        bool _isStatic;
        bool _isAuxiliary;

        public Guid ID
        {
            get
            {
                return this._id;
            }
            set
            {
                this._id = value;
            }
        }

        public string SystemName
        {
            get
            {
                return this._systemName;
            }
            set
            {
                this._systemName = value;
            }
        }

        public string DisplayName
        {
            get
            {
                return this._displayName;
            }
            set
            {
                this._displayName = value;
            }
        }

        public bool IsStatic
        {
            get
            {
                return this._isStatic;
            }
            set
            {
                this._isStatic = value;
            }
        }

        public bool IsAuxiliary
        {
            get
            {
                return this._isAuxiliary;
            }
            set
            {
                this._isAuxiliary = value;
            }
        }
    }
}
