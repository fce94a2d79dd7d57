// Stand-in for the host CAD program's native input controls (part of its native kernel, absent here): the entries
// SelroLia.Dialogs calls. They keep what they are handed, give it back, and raise the control's callbacks when its
// state changes (InputControlHost holds the state).
using System;
using System.Collections.Generic;
using static InputControlHost;
using Flags = tfpf.InputControlBase.AdditionalButtonUpdateFlags;

internal static unsafe partial class NativeApi
{
    internal static string CString_GetData(tfpf.CString* str, bool free) => StrData(str, free);

    internal static void BaseControl_Release(tfpf.BaseControl* control) => Release(control);

    internal static void BaseControl_Subscribe(tfpf.BaseControl* control, tfpf.EventType type, tfpf.EventCallback callback) => Get(control).Callbacks[type] = callback;

    internal static void BaseControl_Unsubscribe(tfpf.BaseControl* control, tfpf.EventType type) => Get(control).Callbacks.Remove(type);

    internal static tfpf.CompoundStringControl* CompoundStringControl_Create(string id) => (tfpf.CompoundStringControl*)Create(id, false);

    internal static tfpf.NumericInputControl* NumericInputControl_Create(string id) => (tfpf.NumericInputControl*)Create(id, true);

    internal static tfpf.ColorSelectControl* ColorSelectControl_Create(string id) => (tfpf.ColorSelectControl*)Create(id, true);

    #region InputControlBase

    internal static void InputControlBase_ClearOriginalValueIsFromUser(tfpf.InputControlBase* c) => Get(c).OriginalValueIsFromUser = false;

    internal static void InputControlBase_SetValidState(tfpf.InputControlBase* c, bool value) => Get(c).Kept["Valid"] = value;

    internal static void InputControlBase_SetManySelected(tfpf.InputControlBase* c, bool value) => Get(c).Kept["ManySelected"] = value;

    internal static void InputControlBase_SetAutocompleteOn(tfpf.InputControlBase* c, bool value) => Get(c).AutocompleteOn = value;

    internal static void InputControlBase_EndUserEdit(tfpf.InputControlBase* c, bool tryApply) => EndEdit(c, tryApply);

    internal static void InputControlBase_SetFocusLostBehavior(tfpf.InputControlBase* c, tfpf.InputControlFocusLostBehavior value) => Get(c).FocusLostBehavior = value;

    internal static void InputControlBase_SetSelection(tfpf.InputControlBase* c, int start, int length)
    {
        var s = Get(c);
        s.SelectionStart = start;
        s.SelectionLength = length;
    }

    internal static void InputControlBase_GetSelection(tfpf.InputControlBase* c, int* start, int* length)
    {
        var s = Get(c);
        *start = s.SelectionStart;
        *length = s.SelectionLength;
    }

    internal static void InputControlBase_SelectAllText(tfpf.InputControlBase* c) => InputControlBase_SetSelection(c, 0, Get(c).Text.Length);

    internal static void InputControlBase_DeselectAllText(tfpf.InputControlBase* c) => InputControlBase_SetSelection(c, Get(c).SelectionStart, 0);

    internal static int InputControlBase_GetValueListItemCount(tfpf.InputControlBase* c) => Get(c).ValueList.Count;

    internal static tfpf.CString* InputControlBase_GetValueListItem(tfpf.InputControlBase* c, int pos, tfpf.ValueListItemType* type)
    {
        var item = Get(c).ValueList[pos];
        *type = item.Value;
        return Str(item.Key);
    }

    internal static void InputControlBase_InsertValueListItem(tfpf.InputControlBase* c, int pos, string text, tfpf.ValueListItemType type) =>
        Get(c).ValueList.Insert(pos, new KeyValuePair<string, tfpf.ValueListItemType>(text, type));

    internal static void InputControlBase_RemoveValueListItem(tfpf.InputControlBase* c, int pos) => Get(c).ValueList.RemoveAt(pos);

    internal static void InputControlBase_ClearValueList(tfpf.InputControlBase* c) => Get(c).ValueList.Clear();

    internal static int InputControlBase_GetCurrentValueListItemIndex(tfpf.InputControlBase* c) => Get(c).CurrentValueListIndex;

    internal static void InputControlBase_SetCurrentValueListItemIndex(tfpf.InputControlBase* c, int pos) => Get(c).CurrentValueListIndex = pos;

    internal static void InputControlAutocompleteFillingEvent_AddItem(tfpf.InputControlAutocompleteFillingEvent* e, string expression, string displayName, string value, string description, string tag) =>
        Get(e->Base.Control).Autocomplete.Add(new[] { expression, displayName, value, description, tag });

    #endregion

    #region Additional buttons

    internal static int InputControlBase_GetAdditionalButtonCount(tfpf.InputControlBase* c) => Get(c).Buttons.Count;

    internal static void InputControlBase_InsertAdditionalButton(tfpf.InputControlBase* c, int pos, string id, string toolTip, IntPtr icon, bool visible, bool enabled)
    {
        Get(c).Buttons.Insert(pos, new Button { Id = Str(id), ToolTip = Str(toolTip), Icon = icon, Visible = visible, Enabled = enabled });
        RaiseButtons(c, tfpf.EventType.AdditionalButtonsAdded, pos, 1, 0);
    }

    internal static void InputControlBase_RemoveAdditionalButton(tfpf.InputControlBase* c, int pos)
    {
        var button = Get(c).Buttons[pos];
        StrData(button.Id, true);
        StrData(button.ToolTip, true);
        Get(c).Buttons.RemoveAt(pos);
        RaiseButtons(c, tfpf.EventType.AdditionalButtonsRemoved, pos, 1, 0);
    }

    internal static tfpf.CString* InputControlBase_GetAdditionalButtonId(tfpf.InputControlBase* c, int pos) => Get(c).Buttons[pos].Id;

    internal static tfpf.CString* InputControlBase_GetAdditionalButtonFullTooltipString(tfpf.InputControlBase* c, int pos) => Get(c).Buttons[pos].ToolTip;

    internal static bool InputControlBase_IsAdditionalButtonVisible(tfpf.InputControlBase* c, int pos) => Get(c).Buttons[pos].Visible;

    internal static bool InputControlBase_IsAdditionalButtonEnabled(tfpf.InputControlBase* c, int pos) => Get(c).Buttons[pos].Enabled;

    internal static void InputControlBase_SetAdditionalButtonId(tfpf.InputControlBase* c, int pos, string id)
    {
        SetStr(ref Get(c).Buttons[pos].Id, id);
        RaiseButtons(c, tfpf.EventType.AdditionalButtonsUpdated, pos, 1, Flags.Id);
    }

    internal static void InputControlBase_SetAdditionalButtonToolTip(tfpf.InputControlBase* c, int pos, string toolTip)
    {
        SetStr(ref Get(c).Buttons[pos].ToolTip, toolTip);
        RaiseButtons(c, tfpf.EventType.AdditionalButtonsUpdated, pos, 1, Flags.ToolTip);
    }

    internal static void InputControlBase_SetAdditionalButtonIcon(tfpf.InputControlBase* c, int pos, IntPtr icon)
    {
        Get(c).Buttons[pos].Icon = icon;
        RaiseButtons(c, tfpf.EventType.AdditionalButtonsUpdated, pos, 1, Flags.Icon);
    }

    internal static void InputControlBase_SetAdditionalButtonVisible(tfpf.InputControlBase* c, int pos, bool visible)
    {
        Get(c).Buttons[pos].Visible = visible;
        RaiseButtons(c, tfpf.EventType.AdditionalButtonsUpdated, pos, 1, Flags.Visible);
    }

    internal static void InputControlBase_SetAdditionalButtonEnabled(tfpf.InputControlBase* c, int pos, bool enabled)
    {
        Get(c).Buttons[pos].Enabled = enabled;
        RaiseButtons(c, tfpf.EventType.AdditionalButtonsUpdated, pos, 1, Flags.Enabled);
    }

    /// <summary>The stand-in holds no translations: the tooltip it was given stays.</summary>
    internal static void InputControlBase_ReloadAdditionalButtonTranslation(tfpf.InputControlBase* c, int pos) { }

    #endregion

    #region NumericInputControl

    internal static void NumericInputControl_SetValue(tfpf.NumericInputControl* c, double value) => SetValue(c, value, true);

    internal static void NumericInputControl_ClearValue(tfpf.NumericInputControl* c) => SetValue(c, 0, false);

    internal static double NumericInputControl_GetClampedValue(tfpf.NumericInputControl* c) => Clamp(Get(c), Get(c).Value);

    internal static bool NumericInputControl_HasValue(tfpf.NumericInputControl* c) => Get(c).HasValue;

    internal static bool NumericInputControl_IsValueInRange(tfpf.NumericInputControl* c) => Clamp(Get(c), Get(c).Value) == Get(c).Value;

    internal static void NumericInputControl_SetVariable(tfpf.NumericInputControl* c, IntPtr variable) => Get(c).Kept["Variable"] = variable;

    internal static void NumericInputControl_SetAllowVariable(tfpf.NumericInputControl* c, bool value) => Get(c).Kept["AllowVariable"] = value;

    internal static void NumericInputControl_SetPrecision(tfpf.NumericInputControl* c, double value) => Get(c).Kept["Precision"] = value;

    internal static void NumericInputControl_SetAutoApplyByTimeout(tfpf.NumericInputControl* c, bool value) => Get(c).Kept["AutoApplyByTimeout"] = value;

    internal static void NumericInputControl_SetAutoFormat(tfpf.NumericInputControl* c, bool value) => Get(c).Kept["AutoFormat"] = value;

    internal static void NumericInputControl_SetIntegral(tfpf.NumericInputControl* c, bool value) => Get(c).Kept["Integral"] = value;

    internal static void NumericInputControl_SetHasUpDown(tfpf.NumericInputControl* c, bool value) => Get(c).Kept["HasUpDown"] = value;

    internal static void NumericInputControl_SetSpinStepAction(tfpf.NumericInputControl* c, tfpf.SpinStepAction value) => Get(c).Kept["SpinStepAction"] = value;

    /// <summary>With rescaleValue the value is scaled as the step is.</summary>
    internal static void NumericInputControl_SetIncrementStep(tfpf.NumericInputControl* c, double step, bool rescaleValue)
    {
        var s = Get(c);
        var value = rescaleValue && s.IncrementStep != 0 ? s.Value * step / s.IncrementStep : s.Value;
        s.IncrementStep = step;
        SetValue(c, value, s.HasValue);
    }

    internal static void NumericInputControl_SetUserIncrementStep(tfpf.NumericInputControl* c, double step) => Get(c).UserIncrementStep = step;

    internal static void NumericInputControl_UserIncrement(tfpf.NumericInputControl* c, int countTimes) =>
        SetValue(c, Clamp(Get(c), Get(c).Value + countTimes * Get(c).UserIncrementStep), true);

    internal static bool NumericInputControl_CanUserIncrement(tfpf.NumericInputControl* c, bool forward) =>
        forward ? Get(c).Value < Get(c).Max : Get(c).Value > Get(c).Min;

    internal static void NumericInputControl_SetRange(tfpf.NumericInputControl* c, double min, double max, bool rescaleValue) => SetRange(c, min, max, rescaleValue);

    internal static void NumericInputControl_SetMin(tfpf.NumericInputControl* c, double min, bool rescaleValue) => SetRange(c, min, Get(c).Max, rescaleValue);

    internal static void NumericInputControl_SetMax(tfpf.NumericInputControl* c, double max, bool rescaleValue) => SetRange(c, Get(c).Min, max, rescaleValue);

    internal static bool NumericInputControl_CanIncrement(tfpf.NumericInputControl* c) => Get(c).Value < Get(c).Max;

    internal static bool NumericInputControl_CanDecrement(tfpf.NumericInputControl* c) => Get(c).Value > Get(c).Min;

    internal static void NumericInputControl_Increment(tfpf.NumericInputControl* c, bool respectRange) => Step(c, Get(c).IncrementStep, respectRange);

    internal static void NumericInputControl_Decrement(tfpf.NumericInputControl* c, bool respectRange) => Step(c, -Get(c).IncrementStep, respectRange);

    static void Step(tfpf.NumericInputControl* c, double step, bool respectRange)
    {
        var value = Get(c).Value + step;
        SetValue(c, respectRange ? Clamp(Get(c), value) : value, true);
    }

    internal static void NumericInputControl_SetDefaultValue(tfpf.NumericInputControl* c, double value, IntPtr unit)
    {
        var s = Get(c);
        s.DefaultValue = value;
        s.HasDefaultValue = true;
        s.Kept["DefaultUnit"] = unit;
    }

    internal static void NumericInputControl_SetDefaultVariable(tfpf.NumericInputControl* c, IntPtr variable, IntPtr unit)
    {
        var s = Get(c);
        s.HasDefaultValue = variable != IntPtr.Zero;
        s.Kept["DefaultVariable"] = variable;
        s.Kept["DefaultUnit"] = unit;
    }

    internal static bool NumericInputControl_HasDefaultValue(tfpf.NumericInputControl* c) => Get(c).HasDefaultValue;

    internal static void NumericInputControl_ClearDefaultValue(tfpf.NumericInputControl* c) => Get(c).HasDefaultValue = false;

    #endregion

    internal static void CompoundStringControl_SetExplodeOn(tfpf.CompoundStringControl* c, bool value) => Get(c).ExplodeOn = value;

    internal static void CompoundStringControl_SetTextVariableOn(tfpf.CompoundStringControl* c, bool value) => Get(c).Kept["TextVariableOn"] = value;

    internal static void ColorSelectControl_SetRgbUsed(tfpf.ColorSelectControl* c, bool value) => Get(c).Kept["RgbUsed"] = value;
}
