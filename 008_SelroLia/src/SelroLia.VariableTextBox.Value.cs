using System;
using System.Globalization;
using SelroLia.Model;

namespace SelroLia
{
    public partial class VariableTextBox
    {
        /// <summary>
        /// Takes the typed text as the value: a number, or the name of a variable of the active
        /// document (made there with the last value when creation is enabled).
        /// </summary>
        void ApplyValue()
        {
            Variable variable = ApplyText(Text, m_bVariableCreationEnabled, ref m_LastValue);
            m_nVarIndex = variable != null ? variable.VarIndex : -1;
            if (variable != null)
                m_bIsReal = variable.IsReal;
        }

        /// <summary>
        /// A number (with a point or a comma) gives the value and no variable; otherwise the variable
        /// the text names gives its value. Unknown names with creation disabled leave the value.
        /// </summary>
        internal static Variable ApplyText(string text, bool creationEnabled, ref double value)
        {
            double number;
            if (Double.TryParse(text.Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out number))
            {
                value = number;
                return null;
            }
            Document document = Application.ActiveDocument;
            if (document == null || text.Length == 0)
                return null;
            Variable variable = null;
            if (creationEnabled)
                variable = document.CreateRealVariable(text, ref value, CreateVariableMode.Default);
            else
                foreach (Variable v in document.GetVariables())
                    if (v.Name == text)
                        variable = v;
            if (variable != null && variable.IsReal)
                value = variable.RealValue;
            return variable;
        }
    }
}
