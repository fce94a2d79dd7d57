/*
 * Wraps a native autocomplete-filling event pointer as managed event arguments. UiEvent casts the
 * base class's stored pointer back to that specific event type.
 */
namespace SelroLia.Dialogs
{
    using System.Runtime.CompilerServices;

    public class AutocompleteFillingEventArgs : BaseEventArgs
    {
        internal unsafe AutocompleteFillingEventArgs(tfpf.InputControlAutocompleteFillingEvent* e)
            : base((tfpf.BaseEvent*)e)
        {
        }

        internal unsafe tfpf.InputControlAutocompleteFillingEvent* UiEvent() => (tfpf.InputControlAutocompleteFillingEvent*)base.UiEvent();
    }
}
