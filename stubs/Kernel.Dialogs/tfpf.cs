// Stand-in for the host CAD program's native input controls (part of its native kernel, absent here): the native
// control and event types that SelroLia.Dialogs wraps. A control is a block; its state sits in InputControlHost.
namespace tfpf
{
    using System;

    internal struct BaseControl { }

    internal struct InputControlBase
    {
        [Flags]
        internal enum AdditionalButtonUpdateFlags : uint
        {
            Id = 1,
            ToolTip = 2,
            Icon = 4,
            Visible = 8,
            Enabled = 16,
        }
    }

    internal struct NumericInputControl { }

    internal struct CompoundStringControl { }

    internal struct ColorSelectControl { }

    /// <summary>A native string: a block holding the characters, the managed string kept beside it.</summary>
    internal struct CString { }

    internal enum InputControlFocusLostBehavior
    {
        ApplyChanges,
        RevertChanges,
    }

    internal enum SpinStepAction
    {
        Increment,
        UserIncrement,
    }

    internal enum ValueListItemType
    {
        Normal,
        Separator,
    }

    internal enum EventType
    {
        ChangesReverted,
        ChangesApplied,
        AdditionalButtonClicked,
        AutocompleteFilling,
        ValueChanged,
        TextChanged,
        ExplodedStringChanged,
        AdditionalButtonsAdded,
        AdditionalButtonsUpdated,
        AdditionalButtonsRemoved,
    }

    internal unsafe struct BaseEvent
    {
        internal EventType Type;
        internal BaseControl* Control;
    }

    internal struct IntEvent
    {
        internal BaseEvent Base;
        internal int Value;
    }

    internal struct NumericInputControlValueChangedEvent
    {
        internal BaseEvent Base;
    }

    internal struct InputControlAutocompleteFillingEvent
    {
        internal BaseEvent Base;
    }

    internal struct InputControlButtonsEvent
    {
        internal BaseEvent Base;
        internal int Pos;
        internal int Count;
        internal uint Flags;
    }

    /// <summary>A callback the host calls while it raises an event on a control.</summary>
    internal unsafe delegate void EventCallback(BaseEvent* e);
}
