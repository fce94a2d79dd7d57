// Stand-in for the host CAD program's native input controls (part of its native kernel, absent here). A native
// control is a block allocated with Marshal.AllocHGlobal; its state sits in a side table keyed by the block's
// address. The host keeps what it is handed and gives it back, and raises the control's callbacks when its state
// changes; User* are the host's own entries that a user's typing, leaving the field or pressing a button would take.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.InteropServices;

internal static unsafe class InputControlHost
{
    internal sealed class Button
    {
        /// <summary>The button's strings are blocks the control owns and hands out.</summary>
        internal tfpf.CString* Id;
        internal tfpf.CString* ToolTip;
        internal IntPtr Icon;
        internal bool Visible;
        internal bool Enabled;
    }

    internal sealed class State
    {
        internal string Id;
        internal readonly Dictionary<tfpf.EventType, tfpf.EventCallback> Callbacks = new Dictionary<tfpf.EventType, tfpf.EventCallback>();
        /// <summary>Settings the host only keeps (valid state, precision, flags, variable, ...).</summary>
        internal readonly Dictionary<string, object> Kept = new Dictionary<string, object>();
        internal readonly List<KeyValuePair<string, tfpf.ValueListItemType>> ValueList = new List<KeyValuePair<string, tfpf.ValueListItemType>>();
        internal int CurrentValueListIndex = -1;
        internal readonly List<Button> Buttons = new List<Button>();
        internal readonly List<string[]> Autocomplete = new List<string[]>();
        internal bool AutocompleteOn;
        internal tfpf.InputControlFocusLostBehavior FocusLostBehavior;
        internal int SelectionStart;
        internal int SelectionLength;
        internal string Text = string.Empty;
        internal bool Editing;
        internal string OriginalText;
        internal double OriginalValue;
        internal bool OriginalHasValue;
        internal bool OriginalValueIsFromUser;
        internal bool ExplodeOn;
        internal bool Numeric;
        internal double Value;
        internal bool HasValue;
        internal double Min = double.NegativeInfinity;
        internal double Max = double.PositiveInfinity;
        internal double IncrementStep = 1;
        internal double UserIncrementStep = 1;
        internal double DefaultValue;
        internal bool HasDefaultValue;
    }

    static readonly Dictionary<IntPtr, State> s_controls = new Dictionary<IntPtr, State>();
    static readonly Dictionary<IntPtr, string> s_strings = new Dictionary<IntPtr, string>();

    internal static tfpf.BaseControl* Create(string id, bool numeric)
    {
        var block = Marshal.AllocHGlobal(8);
        s_controls[block] = new State { Id = id, Numeric = numeric };
        return (tfpf.BaseControl*)block;
    }

    internal static void Release(void* control)
    {
        State s;
        if (!s_controls.TryGetValue((IntPtr)control, out s))
            return;
        foreach (var button in s.Buttons)
        {
            StrData(button.Id, true);
            StrData(button.ToolTip, true);
        }
        s_controls.Remove((IntPtr)control);
        Marshal.FreeHGlobal((IntPtr)control);
    }

    internal static State Get(void* control) => s_controls[(IntPtr)control];

    /// <summary>A native string block for s; the caller that takes it frees it.</summary>
    internal static tfpf.CString* Str(string s)
    {
        var block = Marshal.AllocHGlobal(8);
        s_strings[block] = s;
        return (tfpf.CString*)block;
    }

    /// <summary>Puts a new string block for s in slot and frees the one it held.</summary>
    internal static void SetStr(ref tfpf.CString* slot, string s)
    {
        if (slot != null)
            StrData(slot, true);
        slot = Str(s);
    }

    internal static string StrData(tfpf.CString* str, bool free)
    {
        var s = s_strings[(IntPtr)str];
        if (free && s_strings.Remove((IntPtr)str))
            Marshal.FreeHGlobal((IntPtr)str);
        return s;
    }

    internal static void Raise(void* control, tfpf.BaseEvent* e, tfpf.EventType type)
    {
        e->Type = type;
        e->Control = (tfpf.BaseControl*)control;
        if (Get(control).Callbacks.TryGetValue(type, out var callback))
            callback(e);
    }

    internal static void RaiseButtons(void* control, tfpf.EventType type, int pos, int count, tfpf.InputControlBase.AdditionalButtonUpdateFlags flags)
    {
        var e = new tfpf.InputControlButtonsEvent { Pos = pos, Count = count, Flags = (uint)flags };
        Raise(control, (tfpf.BaseEvent*)&e, type);
    }

    internal static void SetValue(void* control, double value, bool hasValue)
    {
        var s = Get(control);
        if (s.Value == value && s.HasValue == hasValue)
            return;
        s.Value = value;
        s.HasValue = hasValue;
        var e = new tfpf.NumericInputControlValueChangedEvent();
        Raise(control, (tfpf.BaseEvent*)&e, tfpf.EventType.ValueChanged);
    }

    /// <summary>The value kept within the range, as a range-respecting step leaves it.</summary>
    internal static double Clamp(State s, double value) => Math.Max(s.Min, Math.Min(s.Max, value));

    /// <summary>With rescaleValue the value keeps its relative place when a finite range changes.</summary>
    internal static void SetRange(void* control, double min, double max, bool rescaleValue)
    {
        var s = Get(control);
        var width = s.Max - s.Min;
        var value = s.Value;
        if (rescaleValue && s.HasValue && width > 0 && !double.IsInfinity(width))
            value = min + (s.Value - s.Min) * (max - min) / width;
        s.Min = min;
        s.Max = max;
        SetValue(control, value, s.HasValue);
    }

    /// <summary>The user types text into the field: an edit begins, the value follows the text, and an
    /// autocomplete field asks for its items.</summary>
    internal static void UserType(void* control, string text)
    {
        var s = Get(control);
        if (!s.Editing)
        {
            s.Editing = true;
            s.OriginalText = s.Text;
            s.OriginalValue = s.Value;
            s.OriginalHasValue = s.HasValue;
        }
        s.Text = text;
        var e = new tfpf.BaseEvent();
        if (s.Numeric)
        {
            double value;
            if (double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value))
                SetValue(control, value, true);
        }
        else
        {
            Raise(control, &e, tfpf.EventType.TextChanged);
            if (s.ExplodeOn)
                Raise(control, &e, tfpf.EventType.ExplodedStringChanged);
        }
        if (s.AutocompleteOn)
        {
            s.Autocomplete.Clear();
            var f = new tfpf.InputControlAutocompleteFillingEvent();
            Raise(control, (tfpf.BaseEvent*)&f, tfpf.EventType.AutocompleteFilling);
        }
    }

    /// <summary>The field loses the focus: the edit ends as its focus-lost behaviour says.</summary>
    internal static void UserLeave(void* control) =>
        EndEdit(control, Get(control).FocusLostBehavior == tfpf.InputControlFocusLostBehavior.ApplyChanges);

    internal static void EndEdit(void* control, bool apply)
    {
        var s = Get(control);
        if (!s.Editing)
            return;
        s.Editing = false;
        var e = new tfpf.BaseEvent();
        if (apply)
        {
            s.OriginalValueIsFromUser = true;
            Raise(control, &e, tfpf.EventType.ChangesApplied);
            return;
        }
        s.Text = s.OriginalText;
        SetValue(control, s.OriginalValue, s.OriginalHasValue);
        Raise(control, &e, tfpf.EventType.ChangesReverted);
    }

    /// <summary>The user presses the additional button at pos.</summary>
    internal static void UserPressButton(void* control, int pos)
    {
        var e = new tfpf.IntEvent { Value = pos };
        Raise(control, (tfpf.BaseEvent*)&e, tfpf.EventType.AdditionalButtonClicked);
    }
}
