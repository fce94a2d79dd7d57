/*
 * Pairs an owner object with a parameter index and exposes the names and type of that parameter.
 * It reads them from a descriptor built once from the index when the property is created.
 */
using System;
using System.Web;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Converters;
using SelroLia;
using SelroLia.Model;
using SelroLia.Model.Model2D;
using SelroLia.Model.Model3D;
using SelroLia.Model.PropertyManagement;
using SelroLia.Model.Structure;

namespace SelroLia.Model.PropertyManagement
{
    public class EditableProperty
    {
        ModelObject _owner;
        uint _parameterIndex;
        EditablePropertyDescriptor _descriptor;

        internal EditableProperty(ModelObject owner, uint index)
        {
            this._owner = owner;
            this._parameterIndex = index;
            // The descriptor is created once here, so SystemName, DisplayName and Type reflect the
            // native descriptor as it was at construction.
            this._descriptor = new EditablePropertyDescriptor(index);
        }

        public string SystemName
        {
            get
            {
                string result = this._descriptor.SystemName;
                GC.KeepAlive(this);
                return result;
            }
        }

        public string DisplayName
        {
            get
            {
                string result = this._descriptor.DisplayName;
                GC.KeepAlive(this);
                return result;
            }
        }

        public ObjectPropertyType Type
        {
            get
            {
                ObjectPropertyType result = this._descriptor.Type;
                GC.KeepAlive(this);
                return result;
            }
        }

        public EditablePropertyDescriptor Descriptor
        {
            get
            {
                return this._descriptor;
            }
        }
    }
}
