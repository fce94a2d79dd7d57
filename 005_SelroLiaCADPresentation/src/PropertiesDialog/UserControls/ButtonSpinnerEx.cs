/*
 * Extends the toolkit spinner so subscribers see each preview key press first and can stop the
 * spinner's own key handling, either by setting NoDefaultHandling or by marking the original event
 * handled.
 */
using System;
using System.Windows.Input;
using Xceed.Wpf.Toolkit;

namespace SelroLia.CAD.Presentation.PropertiesDialog.UserControls
{
    public class ButtonSpinnerEx : ButtonSpinner
    {
        public event EventHandler<KeyEventArgsEx> MyPreviewKeyDown;
        public class KeyEventArgsEx : EventArgs
        {
            public KeyEventArgsEx(KeyEventArgs original)
            {
                Original = original;
            }
            public KeyEventArgs Original { get; private set; }
            public bool NoDefaultHandling { get; set; }
        }

        protected override void OnPreviewKeyDown(KeyEventArgs e)
        {
            KeyEventArgsEx args = new KeyEventArgsEx(e);
            MyPreviewKeyDown?.Invoke(this, args);

            // The base spinner processes the key only when both flags are still clear.
            if (!e.Handled && !args.NoDefaultHandling)
                base.OnPreviewKeyDown(e);
        }

    }
}
