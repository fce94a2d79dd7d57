namespace SelroLia.Model.PropertyManagement
{
    public partial class PropertyValue
    {
        /// <summary>
        /// Takes the value of the host's variant: a real value (with its variable in the document),
        /// an integer, a string or a bool. False when the variant holds none of them.
        /// </summary>
        internal unsafe bool GetFrom(tfeval.VariantParameter* variant, TFDocument* document)
        {
            object value = Host.Field<object>(variant, "Value");
            if (value is double)
                this._parameter = new Parameter(document, (double)value, Host.Field<int>(variant, "VarIndex", -1));
            else if (value is int)
                this._parameter = new IntParameter((int)value);
            else if (value is string)
                this._parameter = new StringParameter((string)value);
            else if (value is bool)
                this._parameter = new BoolParameter((bool)value);
            else
                return false;
            return true;
        }

        /// <summary>
        /// Hands the stored value to the host's variant. False when no value is stored.
        /// </summary>
        internal unsafe bool SetTo(tfeval.VariantParameter* variant)
        {
            Parameter real = this._parameter as Parameter;
            IntParameter integer = this._parameter as IntParameter;
            StringParameter text = this._parameter as StringParameter;
            BoolParameter flag = this._parameter as BoolParameter;
            if (real != null)
            {
                Host.SetField(variant, "Value", real.Value);
                Host.SetField(variant, "VarIndex", real.VarIndex);
            }
            else if (integer != null)
                Host.SetField(variant, "Value", integer.Value);
            else if (text != null)
                Host.SetField(variant, "Value", text.Value);
            else if (flag != null)
                Host.SetField(variant, "Value", flag.Value);
            else
                return false;
            return true;
        }
    }
}
