/*
 * A spin box for a number or variable that can show a placeholder, DefaultText, in place of a
 * value. Focus drives it: gaining focus clears the placeholder and loads DefaultValue. Losing
 * focus either restores the placeholder for empty text or applies the typed value, falling back to
 * MinValue. Each such change is copied to the optional ValueControl. The up and down buttons parse
 * the current text, step it by Increment and write the result back with a dot as the decimal
 * separator.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace SelroLia
{
    public partial class VariableUpDown : UpDownBase
    {
        bool m_bVariableCreationEnabled;
        double m_MinValue;
        double m_MaxValue;
        double m_Increment;
        string m_DefaultText;
        double m_DefaultValue;
        Control m_ValueControl;
        double m_LastValue;
        Int32 m_nVarIndex;
        Int32 m_nIsCreatingVariable;

        public VariableUpDown()
        {
            try {
                VariableCreationEnabled = true;
                m_nIsCreatingVariable = 0; 
                m_nVarIndex = -1;
                m_LastValue = 0;
                MinValue = 0;
                MaxValue = 10;
                Increment = 1;
                // Gives a range of 0 to 10 in steps of 1, and sets the placeholder text that
                // OnGotFocus and OnLostFocus compare against.
                DefaultText = "по умолчанию";
            }
            catch {
                Dispose (true);
                throw;
            }
        }
        public bool VariableCreationEnabled { [param: MarshalAs (UnmanagedType.U1)] set { m_bVariableCreationEnabled = value; } [return: MarshalAs (UnmanagedType.U1)] get { return m_bVariableCreationEnabled; } }
        public double RealValue { set {
            Text = value.ToString().Replace(',','.'); GC.KeepAlive(this);} 
            get { return m_LastValue; } }
        public SelroLia.Model.Parameter Value {
            set {
            if (value.Variable == null)
                Text = value.Value.ToString().Replace(',','.');
            else if (string.IsNullOrEmpty(value.Variable.Name))
                Text = value.Variable.Expression;
            else
                Text = value.Variable.Name; GC.KeepAlive(this);}}
        public double MinValue { get { return m_MinValue; } set { m_MinValue = value; } }
        public double MaxValue { get { return m_MaxValue; } set { m_MaxValue = value; } }
        public double Increment { get { return m_Increment; } set { m_Increment = value; } }
        public string DefaultText { get { return m_DefaultText; } set { m_DefaultText = value; } }
        public double DefaultValue { get { return m_DefaultValue; } set { m_DefaultValue = value; } }
        public Control ValueControl { get { return m_ValueControl; } set { m_ValueControl = value; } }
        protected override void OnGotFocus(EventArgs e)
        {
            // base.OnGotFocus is not called, so the GotFocus event is not raised for this control.
            if (!string.IsNullOrEmpty(DefaultText))
                if (this.Text == DefaultText)
                {
                    this.Text = string.Empty;
                    m_LastValue = DefaultValue;
                    if (ValueControl != null)
                    {
                        // Shown with the current culture's separator, unlike Text, and made
                        // visible each time.
                        ValueControl.Text = m_LastValue.ToString();
                        ValueControl.Visible = true;
                    }
                }
            GC.KeepAlive(this);
        }
        protected override void OnLostFocus(EventArgs e)
        {
            // An empty DefaultText turns the placeholder path off, so empty text then goes to
            // ApplyValue and the MinValue check below.
            if (!string.IsNullOrEmpty(DefaultText) && string.IsNullOrEmpty(Text))
            {
                Text = DefaultText;
                m_LastValue = DefaultValue;
                if (ValueControl != null)
                {
                    ValueControl.Text = m_LastValue.ToString();
                    ValueControl.Visible = true;
                }
                base.OnLostFocus(e);
            }
            else
            {
                ApplyValue();
                // The test is against zero, not MinValue: with MinValue 2, an m_LastValue of 1 is
                // kept, while -3 is replaced by 2.
                if (string.IsNullOrEmpty(Text) || (m_LastValue < 0))
                {
                    m_LastValue = MinValue;
                    RealValue = MinValue;
                    if (ValueControl != null)
                    {
                        ValueControl.Text = m_LastValue.ToString();
                        ValueControl.Visible = true;
                    }
                }
                // Raised only around the base call on this path; finally lowers it again even if a
                // handler throws.
                ++m_nIsCreatingVariable;
                try
                {
                    base.OnLostFocus(e);
                }
                finally
                {
                    --m_nIsCreatingVariable;
                }
            }
        }
        /// <summary>
        /// Left empty so UpDownBase does not rewrite Text; only the setters and button methods here
        /// change it.
        /// </summary>
        protected override void UpdateEditText()
        {
        }
        public override void DownButton()
        {
            double parsed;
            // In a culture that uses a comma, Text "2.5" becomes "2,5" and parses as 2.5. Text
            // that does not parse leaves both Text and m_LastValue unchanged.
            if (!Double.TryParse(Text.Replace('.', ','), out parsed))
            {
                GC.KeepAlive(this);
                return;
            }
            m_LastValue = parsed;
            m_LastValue -= Increment;
            // Only the lower bound applies here: with Increment 1 and MinValue 0, 0.5 steps to
            // -0.5 and is raised to 0.
            if (m_LastValue < MinValue)
                m_LastValue = MinValue;
            RealValue = m_LastValue;
        }
        public override void UpButton()
        {
            double parsed;
            if (!Double.TryParse(Text.Replace('.', ','), out parsed))
            {
                GC.KeepAlive(this);
                return;
            }
            m_LastValue = parsed;
            m_LastValue += Increment;
            // Only the upper bound applies here: with MaxValue 10, 9.5 plus 1 is cut to 10.
            if (m_LastValue > MaxValue)
                m_LastValue = MaxValue;
            RealValue = m_LastValue;
        }
    }
}
