/*
 * Describes a properties window: a caption, a header type, one enabled flag per header button and
 * an ordered list of forms. Forms arrive through the Append methods, which create the list on
 * first use. When the window is disposed, the forms are disposed and the list is cleared. Header
 * button presses reach subscribers through OnHeaderButtonPressed, which builds the event arguments
 * and invokes the stored delegate with this window as sender. Subscribing and unsubscribing are
 * serialized by locking the instance.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace SelroLia.Command
{
    public partial class PropertiesWindow : IDisposable
    {   
        private string repCaption;
        private HeaderType repHeaderType;
        private List<PropertiesWindowFormBase> repForms;
        /// <summary>
        /// One flag per PropertiesWindowHeaderButton value, indexed by the enum's integer value.
        /// </summary>
        private bool[] repButtonsState;
        private PropetiesWindowHeaderButtonPressedEventHandler repHeaderButtonPressed;

        public PropertiesWindow()
        {
            this.repHeaderType = HeaderType.None;
            // The array size comes from the number of enum values. Indexing by (int)button relies
            // on the values running from 0 to count minus 1; for example, three values 0, 1 and 2
            // give a three-slot array. Every button starts enabled.
            int buttonCount = Enum.GetValues(typeof(PropertiesWindowHeaderButton)).Length;
            this.repButtonsState = new bool[buttonCount];
            for (int i = 0; i < buttonCount; i++)
            {
                this.repButtonsState[i] = true;
            }
        }

        /// <summary>
        /// Disposes, in list order, each form that implements IDisposable, then empties the list.
        /// With no list, nothing happens. The do-while loop is entered only when Count is above
        /// zero, and it rereads repForms.Count on each pass.
        /// </summary>
        private void DisposeForms()
        {
            List<PropertiesWindowFormBase> forms;

            forms = repForms;
            if (forms != null)
            {
                int i = 0;
                if (forms.Count > 0)
                {
                    do
                    {
                        IDisposable disposable = repForms[i] as IDisposable;
                        if (disposable != null)
                        {
                            disposable.Dispose();
                        }
                        i = i + 1;
                        forms = repForms;
                    }
                    while (i < forms.Count);
                }
                repForms.Clear();
            }
            GC.KeepAlive(this);
        }


        public string Caption
        {
            get
            {
                return this.repCaption;
            }
            set
            {
                this.repCaption = value;
            }
        }

        public PropertiesWindow.HeaderType PropertiesHeaderType
        {
            get
            {
                return this.repHeaderType;
            }
            set
            {
                this.repHeaderType = value;
            }
        }

        public bool HeaderButtonEnabled(PropertiesWindowHeaderButton button)
        {
            // A value outside the array's range throws IndexOutOfRangeException; the setter below
            // behaves the same way.
            return repButtonsState[(int)button];
        }

        public void EnableHeaderButton(PropertiesWindowHeaderButton button, bool enable)
        {
            repButtonsState[(int)button] = enable;
        }

        /// <summary>
        /// Null forms are ignored, so Forms stays null until a real form arrives. Duplicates are
        /// not checked, and a form added twice is disposed twice by DisposeForms.
        /// </summary>
        public void AppendBaseForm(PropertiesWindowFormBase form)
        { 
            if (form != null)
            {
                if (repForms == null)
                {
                    repForms = new List<PropertiesWindowFormBase>();
                }

                repForms.Add(form);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// All three overloads forward to AppendBaseForm, so they share its null check and lazy
        /// list creation.
        /// </summary>
        public void AppendForm(PropertiesWindowForm form)
        {
            AppendBaseForm(form);
        }

        public void AppendForm(PropertiesWindowFormBase form)
        {
            AppendBaseForm(form);
        }

        public void AppendWpfForm(PropertiesWindowWpfForm form)
        {
            AppendBaseForm(form);
        }

        public event PropetiesWindowHeaderButtonPressedEventHandler HeaderButtonPressed
        {
            // Synchronized locks on this instance, so concurrent add and remove calls cannot
            // overwrite each other's result. Delegate.Combine and Delegate.Remove build a new
            // delegate each time.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                repHeaderButtonPressed = (PropetiesWindowHeaderButtonPressedEventHandler)Delegate.Combine(repHeaderButtonPressed, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                repHeaderButtonPressed = (PropetiesWindowHeaderButtonPressedEventHandler)Delegate.Remove(repHeaderButtonPressed, value);
                GC.KeepAlive(this);
            }
        }

        [SpecialName]
        protected void raise_HeaderButtonPressed(object value0, PropetiesWindowHeaderButtonPressedEventArgs value1)
        {
            // The delegate is copied to a local before the null check, so a handler removed in the
            // meantime cannot make the invoke run on null.
            PropetiesWindowHeaderButtonPressedEventHandler handler = this.repHeaderButtonPressed;
            if (handler != null)
            {
                handler.Invoke(value0, value1);
            }
        }


        /// <summary>
        /// Unlike raise_HeaderButtonPressed, which takes any sender, this always passes the window
        /// itself as sender.
        /// </summary>
        internal void OnHeaderButtonPressed(PropertiesWindowHeaderButton button)
        {
            PropetiesWindowHeaderButtonPressedEventArgs propetiesWindowHeaderButtonPressedEventArgs = new PropetiesWindowHeaderButtonPressedEventArgs(button);
            PropetiesWindowHeaderButtonPressedEventHandler handler = this.repHeaderButtonPressed;
            if (handler != null)
            {
                handler.Invoke(this, propetiesWindowHeaderButtonPressedEventArgs);
            }
        }

        /// <summary>
        /// Returns the live list rather than a copy. It is null until a form has been appended.
        /// </summary>
        internal List<PropertiesWindowFormBase> Forms
        {
            get
            {
                return this.repForms;
            }
        }
 
        /// <summary>
        /// Forms are disposed only on the disposing path, which Dispose() uses.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.DisposeForms();
            }
        }

        /// <summary>
        /// SuppressFinalize tells the runtime not to run a finalizer for this instance once it has
        /// been disposed.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
