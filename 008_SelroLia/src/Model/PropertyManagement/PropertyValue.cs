/*
 * EditablePropertyDescriptor reads a parameter's names and value type from NativeApi and maps the
 * type onto ObjectPropertyType. PropertyValue holds one parameter object of any supported kind,
 * and its typed getters return null for the wrong kind. The editor classes carry settings that
 * callers fill in. ProxyDescriptor is the base for properties of proxy objects: it supplies
 * overridable defaults and leaves naming, default value and transfer to subclasses.
 * ProxyDescriptorEnumerator groups descriptors for one object type and can link to a parent.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Web;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Converters;
using System.Windows.Threading;
using System.Xml.Serialization;
using SelroLia;
using SelroLia.Model;
using SelroLia.Model.Model2D;
using SelroLia.Model.Model3D;
using SelroLia.Model.PropertyManagement;
using SelroLia.Model.Structure;

namespace SelroLia.Model.PropertyManagement
{
    /// <summary>
    /// Read-only description of one editable property, read from the host's parameter descriptor
    /// of its index.
    /// </summary>
    public class EditablePropertyDescriptor
    {
        string _systemName;
        string _displayName;
        ObjectPropertyType _type;

        internal EditablePropertyDescriptor(uint index)
        {
            // Each of the three values is read from NativeApi once, here, and cached.
            this._systemName = NativeApi.GetParamDescriptorName(index);
            this._displayName = NativeApi.GetParamDescriptorDisplayName(index);
            this._type = ConvertType(NativeApi.GetParamDescriptorType(index));
        }

        public string SystemName
        {
            get
            {
                return this._systemName;
            }
        }

        public string DisplayName
        {
            get
            {
                return this._displayName;
            }
        }

        public ObjectPropertyType Type
        {
            get
            {
                return this._type;
            }
        }

        /// <summary>
        /// Maps native value types onto the four property kinds. COLOR counts as an integer, CHECK
        /// as a boolean and TEXT as text, and any type not listed gives UnknownProperty.
        /// </summary>
        static ObjectPropertyType ConvertType(tfeval.ValueType valueType)
        {
            switch (valueType)
            {
                case tfeval.ValueType.REAL_PAR_VALUE:
                    {
                        return ObjectPropertyType.RealProperty;
                    }
                case tfeval.ValueType.INT_PAR_VALUE:
                case tfeval.ValueType.LONG_INT_PAR_VALUE:
                case tfeval.ValueType.COLOR_PAR_VALUE:
                    {
                        return ObjectPropertyType.IntProperty;
                    }
                case tfeval.ValueType.BOOL_PAR_VALUE:
                case tfeval.ValueType.CHECK_PAR_VALUE:
                    {
                        return ObjectPropertyType.BoolProperty;
                    }
                case tfeval.ValueType.STRING_PAR_VALUE:
                case tfeval.ValueType.TEXT_PAR_VALUE:
                    {
                        return ObjectPropertyType.TextProperty;
                    }
                default:
                    {
                        return ObjectPropertyType.UnknownProperty;
                    }
            }
        }       
    }

    public partial class PropertyValue
    {
        /// <summary>
        /// Holds a single parameter of any kind. Each setter replaces it whatever its kind, and
        /// each getter uses 'as', so it returns null unless the stored object is of the requested
        /// type.
        /// </summary>
        internal object _parameter;

        public PropertyValue(BoolParameter parameter)
        {
            this._parameter = parameter;
        }

        public PropertyValue(StringParameter parameter)
        {
            this._parameter = parameter;
        }

        public PropertyValue(ColorParameter parameter)
        {
            this._parameter = parameter;
        }

        public PropertyValue(IntParameter parameter)
        {
            this._parameter = parameter;
        }

        public PropertyValue(SelroLia.Model.Parameter parameter)
        {
            this._parameter = parameter;
        }

        /// <summary>
        /// Leaves _parameter null, so every getter returns null until a setter is called.
        /// </summary>
        public PropertyValue()
        {
            return;
        }

        public Parameter GetRealValue()
        {
            return this._parameter as Parameter;
        }

        public IntParameter GetIntValue()
        {
            return this._parameter as IntParameter;
        }

        public ColorParameter GetColor()
        {
            return this._parameter as ColorParameter;
        }

        public StringParameter GetStringValue()
        {
            return this._parameter as StringParameter;
        }

        public BoolParameter GetBoolValue()
        {
            return this._parameter as BoolParameter;
        }

        public void SetRealValue(SelroLia.Model.Parameter parameter)
        {
            this._parameter = parameter;
        }

        public void SetIntValue(IntParameter parameter)
        {
            this._parameter = parameter;
        }

        public void SetColor(ColorParameter parameter)
        {
            this._parameter = parameter;
        }

        public void SetStringValue(StringParameter parameter)
        {
            this._parameter = parameter;
        }

        public void SetBoolValue(BoolParameter parameter)
        {
            this._parameter = parameter;
        }
    }

    /// <summary>
    /// Subclasses supply the list of choices, each a display name paired with the int value it
    /// stands for.
    /// </summary>
    public abstract class IntSelectEditor
    {
        public IntSelectEditor()
        {
        }

        public abstract System.Collections.Generic.ICollection<IntSelectEditor.Item> Items
        {
            get;
        }

        public class Item
        {
            string _displayName;
            int _propertyValue;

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

            public int PropertyValue
            {
                get
                {
                    return this._propertyValue;
                }
                set
                {
                    this._propertyValue = value;
                }
            }
        }
    }

    /// <summary>
    /// Same pattern as IntSelectEditor, but each choice carries a string value.
    /// </summary>
    public abstract class StringSelectEditor
    {
        public StringSelectEditor()
        {
        }

        public abstract System.Collections.Generic.ICollection<StringSelectEditor.Item> Items
        {
            get;
        }

        public class Item
        {
            string _displayName;
            string _propertyValue;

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

            public string Value
            {
                get
                {
                    return this._propertyValue;
                }
                set
                {
                    this._propertyValue = value;
                }
            }
        }
    }

    public class RealEditor
    {
        double _minValue;
        double _maxValue;
        double _incrementStep;
        bool _allowVariable;
        bool _displayStatusValueAsAuto;

        public RealEditor()
        {
            // Default limits come from Module1.omz and Module1.ona. The step starts at 0.1,
            // variables are allowed and DisplayStatusValueAsAuto starts false. The setters do not
            // check that MinValue stays at or below MaxValue.
            _minValue = Module1.omz();
            _maxValue = Module1.ona();
            _incrementStep = 0.1d;
            _allowVariable = true;
        }

        public double MinValue
        {
            get
            {
                return this._minValue;
            }
            set
            {
                this._minValue = value;
            }
        }

        public double MaxValue
        {
            get
            {
                return this._maxValue;
            }
            set
            {
                this._maxValue = value;
            }
        }

        public double IncrementStep
        {
            get
            {
                return this._incrementStep;
            }
            set
            {
                this._incrementStep = value;
            }
        }

        public bool AllowVariable
        {
            get
            {
                return this._allowVariable;
            }
            set
            {
                this._allowVariable = value;
            }
        }

        public bool DisplayStatusValueAsAuto
        {
            get
            {
                return this._displayStatusValueAsAuto;
            }
            set
            {
                this._displayStatusValueAsAuto = value;
            }
        }
    }

    public class IntEditor
    {
        int _minValue;
        int _maxValue;
        bool _allowVariable;

        public IntEditor()
        {
            // Default limits come from Module1.omy and Module1.lng, and variables are allowed. The
            // setters do not enforce MinValue <= MaxValue.
            this._minValue = Module1.omy();
            this._maxValue = Module1.lng();
            this._allowVariable = true;
        }

        public int MinValue
        {
            get
            {
                return this._minValue;
            }
            set
            {
                this._minValue = value;
            }
        }

        public int MaxValue
        {
            get
            {
                return this._maxValue;
            }
            set
            {
                this._maxValue = value;
            }
        }

        public bool AllowVariable
        {
            get
            {
                return this._allowVariable;
            }
            set
            {
                this._allowVariable = value;
            }
        }
    }

    /// <summary>
    /// The editor a property of a proxy object is edited with.
    /// </summary>
    public enum EditorType
    {
        /// <summary>
        /// The only member.
        /// </summary>
        Default,
    }

    /// <summary>
    /// By default a descriptor has no dependent parameters, is not hidden, allows group editing,
    /// belongs to the General group, and has no user group, a Default editor and no user editor.
    /// Subclasses must provide the names, the default value and the SetTo, GetFrom and IsAvailable
    /// operations.
    /// </summary>
    public abstract class ProxyDescriptor
    {
        public ProxyDescriptor()
        {
        }

        public virtual bool HasDependentParameters
        {
            get
            {
                return false;
            }
        }

        public virtual bool Hidden
        {
            get
            {
                return false;
            }
        }

        public virtual bool AvailableForGroupEditing
        {
            get
            {
                return true;
            }
        }

        public virtual ProxyDescriptor.PropertyGroup Group
        {
            get
            {
                return ProxyDescriptor.PropertyGroup.General;
            }
        }

        public virtual string UserGroup
        {
            get
            {
                return null;
            }
        }

        public virtual EditorType Editor
        {
            get
            {
                return EditorType.Default;
            }
        }

        public virtual object UserEditor
        {
            get
            {
                return null;
            }
        }

        public abstract string SystemName
        {
            get;
        }

        public abstract string DisplayName
        {
            get;
        }

        public abstract PropertyValue DefaultValue
        {
            get;
        }

        public abstract bool SetTo(ProxyObject proxyObject, PropertyValue objectProperty);

        public abstract bool GetFrom(ProxyObject proxyObject, PropertyValue objectProperty);

        public abstract bool IsAvailable(ProxyObject proxyObject);

        public enum PropertyGroup
        {
            /// <summary>
            /// Explicit values 1 and 99.
            /// </summary>
            Visual = 1,
            General = 99,
        }
    }

    public class ProxyDescriptorEnumerator
    {
        /// <summary>
        /// Starts as an empty List. The setter accepts any collection, null included, and stores it
        /// as given.
        /// </summary>
        System.Collections.Generic.ICollection<ProxyDescriptor> _descriptors;

        /// <summary>
        /// Null until assigned, so a chain of parents ends at the first enumerator whose Parent is
        /// null.
        /// </summary>
        ProxyDescriptorEnumerator _parentEnumerator;

        /// <summary>
        /// Values passed to the constructor, readable only inside the assembly.
        /// </summary>
        internal int _objectTypeID;
        internal string _displayName;
        internal Guid _descriptorID;

        public ProxyDescriptorEnumerator(Guid descriptorId, int objectTypeID, string displayName)
        {
            this._descriptors = new System.Collections.Generic.List<ProxyDescriptor>();
            this._objectTypeID = objectTypeID;
            this._displayName = displayName;
            this._descriptorID = descriptorId;
        }

        public System.Collections.Generic.ICollection<ProxyDescriptor> Descriptors
        {
            set
            {
                this._descriptors = value;
            }
            get
            {
                return this._descriptors;
            }
        }

        public ProxyDescriptorEnumerator Parent
        {
            get
            {
                return this._parentEnumerator;
            }
            set
            {
                this._parentEnumerator = value;
            }
        }
    }
}
