/*
 * A text box that shows a Parameter as a number, as a variable name or, for an unnamed variable,
 * as its expression. Numbers written by the setters use a dot as the decimal separator, and losing
 * focus runs ApplyValue before the base focus handling.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace SelroLia
{
    public partial class VariableTextBox : TextBox
    {
        bool m_bVariableCreationEnabled;
        double m_LastValue = 0.0;
        Int32 m_nVarIndex;
        Int32 m_nIsCreatingVariable;
        bool m_bIsReal;

        public VariableTextBox()
        {
            try {
                VariableCreationEnabled = true;
                m_nIsCreatingVariable = 0; 
                m_nVarIndex = -1;
                m_bIsReal = true;
            }
            catch {
                Dispose (true);
                throw;
            }
        }
        public bool VariableCreationEnabled { [return: MarshalAs (UnmanagedType.U1)] get { return m_bVariableCreationEnabled; } [param: MarshalAs (UnmanagedType.U1)] set { m_bVariableCreationEnabled = value; } }
        public double RealValue { set {
            // In a culture that uses a comma, 2.5 formats as "2,5" and is shown as "2.5". The
            // getter does not read Text; it returns m_LastValue.
            Text = value.ToString().Replace(',','.'); } get {
            return m_LastValue; } }
        public SelroLia.Model.Parameter Value {
            set {
            if (value.Variable == null)
                Text = value.Value.ToString().Replace(',','.');
            else if (string.IsNullOrEmpty(value.Variable.Name))
                Text = value.Variable.Expression;
            else
                Text = value.Variable.Name;}}
        protected override void OnLostFocus(EventArgs e)
        {
            ApplyValue();
            // Raised around the base call and lowered in finally, so the counter returns to its
            // prior value even if a LostFocus handler throws.
            ++m_nIsCreatingVariable;
            try {
             base.OnLostFocus(e);
            }
            finally {
                --m_nIsCreatingVariable;
            }
        }
    }
}
