/*
 * Wraps a model Parameter with a separate display Text; implicit conversions let it stand in for a
 * Parameter, a Variable or a double. Value and Variable live in the wrapped Parameter, while Text
 * is either given directly or taken from a variable's TextValue.
 */
using SelroLia.Model;

namespace SelroLia.CAD.Presentation.PropertiesDialog.UserControls
{
    public class ModelParameterEx
    {
        private Parameter _parameter;

        public ModelParameterEx()
        {
            _parameter = new Parameter(0);
        }

        public ModelParameterEx(double value)
        {
            _parameter = new Parameter(value);
        }

        /// <summary>
        /// The text is stored as given and not parsed; Value stays 0.
        /// </summary>
        public ModelParameterEx(string text)
        {
            _parameter = new Parameter(0);
            Text = text;
        }

        public ModelParameterEx(Variable variable)
        {
            _parameter = new Parameter(variable);
            if (variable != null)
            {
                Text = variable.TextValue;
            }
        }

        public string Text { get; set; }
        public double Value
        {
            get { return _parameter.Value; }
            set { _parameter.Value = value; }
        }

        public int IntValue => _parameter.IntValue;
        public Variable Variable
        {
            get { return _parameter.Variable; }
            set
            {
                _parameter.Variable = value;
                if (value != null)
                {
                    Text = value.TextValue;
                }
            }
        }

        /// <summary>
        /// The new Parameter receives Value and Variable only; Text is not carried over, and null
        /// converts to null.
        /// </summary>
        public static implicit operator Parameter(ModelParameterEx paramEx)
        {
            if (paramEx == null)
            {
                return null;
            }
            return new Parameter(paramEx.Value) { Variable = paramEx._parameter.Variable };
        }

        public static implicit operator ModelParameterEx(Parameter param)
        {
            if (param == null)
            {
                return null;
            }
            // Variable is assigned first, so Text comes from the variable's TextValue when the
            // variable is not null.
            return new ModelParameterEx() { Variable = param.Variable, Value = param.Value };
        }

        public static implicit operator ModelParameterEx(Variable variable)
        {
            if (variable == null)
            {
                return null;
            }
            return new ModelParameterEx(variable);
        }

        /// <summary>
        /// Never returns null, e.g. 2.5 becomes a wrapper with Value 2.5 and Text left null.
        /// </summary>
        public static implicit operator ModelParameterEx(double value)
        {
            return new ModelParameterEx(value);
        }
    }
}
