using System;

namespace SelroLia
{
    public partial class VariableUpDown
    {
        /// <summary>
        /// Takes the typed text as the value, as VariableTextBox does.
        /// </summary>
        void ApplyValue()
        {
            Model.Variable variable = VariableTextBox.ApplyText(Text, m_bVariableCreationEnabled, ref m_LastValue);
            m_nVarIndex = variable != null ? variable.VarIndex : -1;
        }
    }
}
