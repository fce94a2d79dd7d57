/*
 * Wraps a native numeric value-changed event pointer as managed event arguments. UiEvent casts the
 * base class's stored pointer back to that specific event type.
 */
namespace SelroLia.Dialogs
{
    using System.Runtime.CompilerServices;

    public class ValueChangedEventArgs : BaseEventArgs
    {
        internal unsafe ValueChangedEventArgs(tfpf.NumericInputControlValueChangedEvent* e)
            : base((tfpf.BaseEvent*)e)
        {
        }

        internal unsafe tfpf.NumericInputControlValueChangedEvent* UiEvent() => (tfpf.NumericInputControlValueChangedEvent*)base.UiEvent();
    }
}
