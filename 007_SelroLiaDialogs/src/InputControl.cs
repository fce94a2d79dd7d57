/*
 * Managed wrappers over native input controls. Almost every property or method passes the pointer
 * from UiControl to a native function, then calls KeepAlive and GC.KeepAlive so the wrapper stays
 * reachable until the call has returned. Additional buttons are mirrored in a lazily built list of
 * InputControlButton wrappers. Each slot starts as null and is filled on first access, so repeated
 * lookups for an index return the same object. OnAdditionalButtonsAdded,
 * OnAdditionalButtonsUpdated and OnAdditionalButtonsRemoved keep that list the same length and
 * order as the native buttons and refresh cached fields. The numeric, compound string and color
 * controls follow the same forwarding pattern with their own native setters.
 */
namespace SelroLia.Dialogs
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using SelroLia.Model;
    using SelroLia.Model.Units;
    using static NativeApi;

    /// <summary>
    /// Plain mutable holder for one autocomplete entry's five strings. Nothing here validates or
    /// links them, and every field starts as null.
    /// </summary>
    public sealed class InputControlAutocompleteItem
    {
        string _expr;
        string _disp;
        string _val;
        string _descr;
        string _tag;

        public string Expression
        {
            get => _expr;
            set => _expr = value;
        }

        public string DisplayName
        {
            get => _disp;
            set => _disp = value;
        }

        public string Value
        {
            get => _val;
            set => _val = value;
        }

        public string Description
        {
            get => _descr;
            set => _descr = value;
        }

        public string Tag
        {
            get => _tag;
            set => _tag = value;
        }
    }

    /// <summary>
    /// Immutable entry for ValueList. It is either text with type Normal, or a type on its own
    /// whose text is an empty string.
    /// </summary>
    public struct ValueListItem
    {
        readonly string _text;
        readonly ValueListItemType _type;

        /// <summary>
        /// Builds an entry with no text for the given type, storing string.Empty rather than null
        /// as its text.
        /// </summary>
        public ValueListItem(ValueListItemType type)
        {
            _text = string.Empty;
            _type = type;
        }

        /// <summary>
        /// Text entries always get type Normal, and a null argument is stored as null.
        /// </summary>
        public ValueListItem(string text)
        {
            _text = text;
            _type = ValueListItemType.Normal;
        }

        public string Text => _text;

        public ValueListItemType Type => _type;
    }

    /// <summary>
    /// Wrapper for one additional button of an input control. InputControlBase.GetAdditionalButton
    /// creates it, caches it and sets its parent.
    /// </summary>
    public class InputControlButton : ToolButton
    {
        /// <summary>
        /// Casts the host back to the owning control. It returns null once
        /// OnAdditionalButtonsRemoved has cleared _parent, and throws InvalidCastException if
        /// _parent holds any other IToolButtonHost.
        /// </summary>
        public InputControlBase BaseControl => (InputControlBase)_parent;
    }

    public abstract partial class InputControlBase : BaseControl, IToolButtonHost
    {
        EventStorage<BaseEventArgs> _esChangesReverted;
        EventStorage<BaseEventArgs> _esChangesApplied;
        EventStorage<IntEventArgs> _esAdditionalButtonClicked;
        EventStorage<AutocompleteFillingEventArgs> _esAutocompleteFilling;

        /// <summary>
        /// Cache with one slot per native additional button, in native order. It stays null until
        /// EnsureUnderlyingButtons first runs, and a null slot means no wrapper exists yet for that
        /// index.
        /// </summary>
        List<InputControlButton> _underlyingButtons;
        /// <summary>
        /// True only while SetAdditionalButtonVisible or SetAdditionalButtonEnabled is inside its
        /// native call. During that time OnAdditionalButtonsAdded and OnAdditionalButtonsUpdated
        /// leave the cache untouched, and the setter writes the cached field itself afterwards.
        /// </summary>
        bool _blockButtonsUpdate;
        /// <summary>
        /// Lets SubscribeOnClick attach OnClickHandler to AdditionalButtonClicked at most once,
        /// however many buttons register click handlers.
        /// </summary>
        bool _onClickSubscribed;

        public unsafe void ClearOriginalValueIsFromUser()
        {
            InputControlBase_ClearOriginalValueIsFromUser(UiControl());
            KeepAlive();
            // GC.KeepAlive(this) after the native call keeps this wrapper reachable until the call
            // has returned, so it cannot be collected while the native side still uses its
            // pointer. Every forwarder in this file ends the same way.
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Write-only: the flag goes straight to the native control, and there is no getter to read
        /// it back. IsManyValues and IsAutocomplete below work the same way.
        /// </summary>
        public unsafe bool IsValid
        {
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                InputControlBase_SetValidState(UiControl(), value);
                KeepAlive();
                GC.KeepAlive(this);
            }
        }

        public unsafe bool IsManyValues
        {
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                InputControlBase_SetManySelected(UiControl(), value);
                KeepAlive();
                GC.KeepAlive(this);
            }
        }

        public unsafe bool IsAutocomplete
        {
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                InputControlBase_SetAutocompleteOn(UiControl(), value);
                KeepAlive();
                GC.KeepAlive(this);
            }
        }

        public unsafe void EndUserEdit([MarshalAs(UnmanagedType.U1)] bool tryApply)
        {
            InputControlBase_EndUserEdit(UiControl(), tryApply);
            KeepAlive();
            GC.KeepAlive(this);
        }

        public unsafe int SelectionStart
        {
            get
            {
                // One native call fills both locals through their addresses, and this getter keeps
                // only start.
                int start, length;
                InputControlBase_GetSelection(UiControl(), &start, &length);
                KeepAlive();
                GC.KeepAlive(this);
                return start;
            }
            set
            {
                // Reads the current SelectionLength first, a second native call, so changing the
                // start keeps the length. For example, selection (2, 3) with SelectionStart = 5
                // becomes (5, 3).
                InputControlBase_SetSelection(UiControl(), value, SelectionLength);
                KeepAlive();
                GC.KeepAlive(this);
            }
        }

        public unsafe int SelectionLength
        {
            get
            {
                int start, length;
                InputControlBase_GetSelection(UiControl(), &start, &length);
                KeepAlive();
                GC.KeepAlive(this);
                return length;
            }
            set
            {
                // Mirror of the start setter: the current start is read first and kept. For
                // example, (2, 3) with SelectionLength = 0 becomes (2, 0).
                InputControlBase_SetSelection(UiControl(), SelectionStart, value);
                KeepAlive();
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Sets start and length in a single native call, without the extra read that each separate
        /// setter makes.
        /// </summary>
        public unsafe void Select(int start, int length)
        {
            InputControlBase_SetSelection(UiControl(), start, length);
            KeepAlive();
            GC.KeepAlive(this);
        }


        public unsafe void SelectAll()
        {
            InputControlBase_SelectAllText(UiControl());
            KeepAlive();
            GC.KeepAlive(this);
        }

        public unsafe void DeselectAll()
        {
            InputControlBase_DeselectAllText(UiControl());
            KeepAlive();
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Created on first access and reused afterwards, so every caller shares one collection
        /// bound to this control.
        /// </summary>
        public Collection<ValueListItem> ValueList
        {
            get
            {
                if (_valueList is null)
                {
                    _valueList = new ValueList(this);
                }
                return _valueList;
            }
        }

        /// <summary>
        /// The index is read and written directly on the native control, with no range check on the
        /// managed side.
        /// </summary>
        public unsafe int CurrentValueListIndex
        {
            get
            {
                var ret = InputControlBase_GetCurrentValueListItemIndex(UiControl());
                KeepAlive();
                GC.KeepAlive(this);
                return ret;
            }
            set
            {
                InputControlBase_SetCurrentValueListItemIndex(UiControl(), value);
                KeepAlive();
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Created lazily and reused, like ValueList.
        /// </summary>
        public Collection<InputControlButton> Buttons
        {
            get
            {
                if (_buttons is null)
                {
                    _buttons = new InputControlButtonCollection(this);
                }
                return _buttons;
            }
        }

        public unsafe InputControlFocusLostBehavior FocusLostBehavior
        {
            set
            {
                // The managed enum is cast to the native enum by numeric value, so the two must
                // keep matching values.
                InputControlBase_SetFocusLostBehavior(UiControl(), (tfpf.InputControlFocusLostBehavior)value);
                KeepAlive();
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Reinterprets the base UI object pointer as the input-control type. Subclasses declare
        /// their own UiControl over the same object with a narrower pointer type.
        /// </summary>
        internal unsafe tfpf.InputControlBase* UiControl() => (tfpf.InputControlBase*)base.GetUiObject();

        internal unsafe int GetValueListItemCount()
        {
            var ret = InputControlBase_GetValueListItemCount(UiControl());
            KeepAlive();
            GC.KeepAlive(this);
            return ret;
        }

        /// <summary>
        /// Removes by native index. Neither pos nor the list is checked on the managed side.
        /// </summary>
        internal unsafe void RemoveValueListItem(int pos)
        {
            InputControlBase_RemoveValueListItem(UiControl(), pos);
            KeepAlive();
            GC.KeepAlive(this);
        }

        internal unsafe void ClearValueList()
        {
            InputControlBase_ClearValueList(UiControl());
            KeepAlive();
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Removes only the native button; this method does not touch _underlyingButtons, whose
        /// slot disappears through OnAdditionalButtonsRemoved.
        /// </summary>
        internal unsafe void RemoveAdditionalButton(int pos)
        {
            InputControlBase_RemoveAdditionalButton(UiControl(), pos);
            KeepAlive();
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Once the cache exists, its length is the count and no native call is made. Before that,
        /// the native control is asked. Both counts agree only as long as the Added and Removed
        /// callbacks keep the list in step.
        /// </summary>
        internal unsafe int GetAdditionalButtonCount()
        {
            var underlyingButtons = _underlyingButtons;
            int ret;
            if (underlyingButtons is not null)
            {
                ret = underlyingButtons.Count;
            }
            else
            {
                ret = InputControlBase_GetAdditionalButtonCount(UiControl());
                KeepAlive();
            }
            GC.KeepAlive(this);
            return ret;
        }

        /// <summary>
        /// Returns the same wrapper for an index on every call, until that slot is removed or
        /// shifted. The first call for an index fills the wrapper from the native control with
        /// allowCached false, since the slot is still empty. An out-of-range pos throws
        /// ArgumentOutOfRangeException from the list indexer.
        /// </summary>
        internal InputControlButton GetAdditionalButton(int pos)
        {
            EnsureUnderlyingButtons();
            var b = _underlyingButtons[pos];
            if (b is null)
            {
                b = new InputControlButton
                {
                    _parent = this,
                    _id = GetAdditionalButtonId(pos, false),
                    _tooltip = GetAdditionalButtonToolTip(pos, false),
                    _visible = IsAdditionalButtonVisible(pos, false),
                    _enabled = IsAdditionalButtonEnabled(pos, false),
                };
                // Storing the wrapper keeps its identity stable, which GetAdditionalButtonIndex
                // relies on to find it again.
                _underlyingButtons[pos] = b;
            }
            return b;
        }

        /// <summary>
        /// Looks a wrapper up by reference in the cache, so its index follows later insertions and
        /// removals. It returns -1 when the cache was never built or the button is not an
        /// InputControlButton.
        /// </summary>
        internal virtual int GetAdditionalButtonIndex(ToolButton button)
        {
            var underlyingButtons = _underlyingButtons;
            if (underlyingButtons is not null && button is InputControlButton b)
            {
                return underlyingButtons.IndexOf(b);
            }
            return -1;
        }

        /// <summary>
        /// These explicit IToolButtonHost members route each ToolButton request to the matching
        /// additional-button method.
        /// </summary>
        int IToolButtonHost.GetToolButtonIndex(ToolButton button) => GetAdditionalButtonIndex(button);

        /// <summary>
        /// With allowCached true, an existing wrapper's field answers without a native call. No
        /// cache, an empty slot, or allowCached false all fall through to the native control.
        /// IsAdditionalButtonVisible, IsAdditionalButtonEnabled and GetAdditionalButtonId use the
        /// same scheme.
        /// </summary>
        internal unsafe string GetAdditionalButtonToolTip(int pos, [MarshalAs(UnmanagedType.U1)] bool allowCached)
        {
            if (allowCached)
            {
                var underlyingButtons = _underlyingButtons;
                if (underlyingButtons is not null)
                {
                    if (underlyingButtons[pos] is var inputControlButton and not null)
                    {
                        return inputControlButton._tooltip;
                    }
                }
            }
            var ret = CString_GetData(InputControlBase_GetAdditionalButtonFullTooltipString(UiControl(), pos), false);
            KeepAlive();
            GC.KeepAlive(this);
            return ret;
        }

        internal virtual unsafe void SetAdditionalButtonVisible(int pos, [MarshalAs(UnmanagedType.U1)] bool visible)
        {
            // The flag is cleared in finally, so a throwing native call cannot leave the Added and
            // Updated callbacks switched off.
            try
            {
                _blockButtonsUpdate = true;
                InputControlBase_SetAdditionalButtonVisible(UiControl(), pos, visible);
                KeepAlive();
            }
            finally
            {
                _blockButtonsUpdate = false;
            }
            // The cached field is written here after the native call, instead of being refreshed
            // by a callback. Only an existing wrapper changes; an empty slot reads the new value
            // when its wrapper is created.
            var underlyingButtons = _underlyingButtons;
            if (underlyingButtons is not null)
            {
                if (underlyingButtons[pos] is var inputControlButton and not null)
                {
                    inputControlButton._visible = visible;
                }
            }
            GC.KeepAlive(this);
        }

        void IToolButtonHost.SetToolButtonVisible(int pos, bool visible) => SetAdditionalButtonVisible(pos, visible);

        [return: MarshalAs(UnmanagedType.U1)]
        internal unsafe bool IsAdditionalButtonVisible(int pos, [MarshalAs(UnmanagedType.U1)] bool allowCached)
        {
            if (allowCached)
            {
                var underlyingButtons = _underlyingButtons;
                if (underlyingButtons is not null)
                {
                    if (underlyingButtons[pos] is var inputControlButton and not null)
                    {
                        return inputControlButton._visible;
                    }
                }
            }
            var ret = InputControlBase_IsAdditionalButtonVisible(UiControl(), pos);
            KeepAlive();
            GC.KeepAlive(this);
            return ret;
        }

        /// <summary>
        /// Same sequence as SetAdditionalButtonVisible, applied to the enabled state and _enabled.
        /// </summary>
        internal virtual unsafe void SetAdditionalButtonEnabled(int pos, [MarshalAs(UnmanagedType.U1)] bool enabled)
        {
            try
            {
                _blockButtonsUpdate = true;
                InputControlBase_SetAdditionalButtonEnabled(UiControl(), pos, enabled);
                KeepAlive();
            }
            finally
            {
                _blockButtonsUpdate = false;
            }
            var underlyingButtons = _underlyingButtons;
            if (underlyingButtons is not null)
            {
                if (underlyingButtons[pos] is var inputControlButton and not null)
                {
                    inputControlButton._enabled = enabled;
                }
            }
            GC.KeepAlive(this);
        }

        void IToolButtonHost.SetToolButtonEnabled(int pos, bool enabled) => SetAdditionalButtonEnabled(pos, enabled);

        [return: MarshalAs(UnmanagedType.U1)]
        internal unsafe bool IsAdditionalButtonEnabled(int pos, [MarshalAs(UnmanagedType.U1)] bool allowCached)
        {
            if (allowCached)
            {
                var underlyingButtons = _underlyingButtons;
                if (underlyingButtons is not null)
                {
                    if (underlyingButtons[pos] is var inputControlButton and not null)
                    {
                        return inputControlButton._enabled;
                    }
                }
            }
            var ret = InputControlBase_IsAdditionalButtonEnabled(UiControl(), pos);
            KeepAlive();
            GC.KeepAlive(this);
            return ret;
        }

        internal unsafe string GetAdditionalButtonId(int pos, [MarshalAs(UnmanagedType.U1)] bool allowCached)
        {
            if (allowCached)
            {
                var underlyingButtons = _underlyingButtons;
                if (underlyingButtons is not null)
                {
                    if (underlyingButtons[pos] is var inputControlButton and not null)
                    {
                        return inputControlButton._id;
                    }
                }
            }
            var ret = CString_GetData(InputControlBase_GetAdditionalButtonId(UiControl(), pos), false);
            KeepAlive();
            GC.KeepAlive(this);
            return ret;
        }

        /// <summary>
        /// Only forwards to the native control. This method itself leaves any cached _tooltip
        /// unchanged.
        /// </summary>
        internal virtual unsafe void ReloadAdditionalButtonTranslation(int pos)
        {
            InputControlBase_ReloadAdditionalButtonTranslation(UiControl(), pos);
            KeepAlive();
            GC.KeepAlive(this);
        }

        void IToolButtonHost.ReloadToolButtonTranslation(int pos) => ReloadAdditionalButtonTranslation(pos);

        /// <summary>
        /// One subscription serves every button: the first call attaches OnClickHandler and later
        /// calls do nothing. Nothing in this class detaches it again.
        /// </summary>
        internal virtual void SubscribeOnClick(ToolButton button)
        {
            if (!_onClickSubscribed)
            {
                _onClickSubscribed = true;
                AdditionalButtonClicked += OnClickHandler;
            }
        }

        void IToolButtonHost.SubscribeToolButtonClick(ToolButton button) => SubscribeOnClick(button);

        /// <summary>
        /// Inserts count empty slots starting at pos and shifts later wrappers up. For example,
        /// with four slots, pos 2 and count 3 leave nulls at 2, 3 and 4, and the old slots 2 and 3
        /// move to 5 and 6. It is skipped while blocked, or when no cache exists yet, because
        /// EnsureUnderlyingButtons will size the cache from the native count later.
        /// </summary>
        internal void OnAdditionalButtonsAdded(int pos, int count)
        {
            if (_underlyingButtons is not null && !_blockButtonsUpdate)
            {
                for (var i = 0; i < count; ++i)
                {
                    _underlyingButtons.Insert(i + pos, default);
                }
            }
        }

        /// <summary>
        /// Refreshes only wrappers that already exist in slots pos through pos + count - 1; empty
        /// slots read fresh values when first created. Each chosen field is re-read with
        /// allowCached false, so the native value replaces the cached one.
        /// </summary>
        internal void OnAdditionalButtonsUpdated(int pos, int count, uint flags)
        {
            var underlyingButtons = _underlyingButtons;
            if (underlyingButtons is not null && !_blockButtonsUpdate)
            {
                for (var i = pos; i - pos < count; ++i)
                {
                    if (underlyingButtons[i] is var b and not null)
                    {
                        // flags is cast to the native flag enum and then to byte, so only its low
                        // eight bits count. Bit 4 re-reads enabled, bit 3 visible, bit 1 tooltip
                        // and bit 0 id. For example, flags 0x11 re-reads enabled and id only.
                        var f = (tfpf.InputControlBase.AdditionalButtonUpdateFlags)flags;
                        if (((((byte)f >> 4) & 1) != 0))
                            b._enabled = IsAdditionalButtonEnabled(i, false);
                        if (((((byte)f >> 3) & 1) != 0))
                            b._visible = IsAdditionalButtonVisible(i, false);
                        if (((((byte)f >> 1) & 1) != 0))
                            b._tooltip = GetAdditionalButtonToolTip(i, false);
                        if ((((byte)f & 1) != 0))
                            b._id = GetAdditionalButtonId(i, false);
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Walks from the last removed index down to pos, so each RemoveAt leaves the remaining
        /// lower indices unshifted. For example, pos 1 and count 2 remove index 2, then 1. Each
        /// removed wrapper gets _parent cleared, so its setters afterwards change only its own
        /// fields. Unlike the Added and Updated callbacks, this runs even while _blockButtonsUpdate
        /// is set.
        /// </summary>
        internal void OnAdditionalButtonsRemoved(int pos, int count)
        {
            var underlyingButtons = _underlyingButtons;
            if (underlyingButtons is not null)
            {
                for (var i = count - 1; i >= 0; --i)
                {
                    var index = i + pos;
                    if (underlyingButtons[index] is var b and not null)
                    {
                        b._parent = null;
                    }
                    underlyingButtons.RemoveAt(index);
                }
            }
        }

        /// <summary>
        /// Must run before any indexed access to the cache. At this point GetAdditionalButtonCount
        /// still sees a null cache, so it asks the native control. The new list gets that capacity
        /// and is filled with that many null slots.
        /// </summary>
        private void EnsureUnderlyingButtons()
        {
            if (_underlyingButtons is null)
            {
                var count = GetAdditionalButtonCount();
                _underlyingButtons = new List<InputControlButton>
                {
                    Capacity = count,
                };
                for (var i = 0; i < count; ++i)
                {
                    _underlyingButtons.Insert(i, default);
                }
            }
        }
    }

    public partial class NumericInputControl : InputControlBase
    {
        EventStorage<ValueChangedEventArgs> _esValueChanged;

        public NumericInputControl()
            : this((string)null)
        {
        }

        /// <summary>
        /// The setter and SetValue make the same native call. There is no getter; reading goes
        /// through ClampedValue and HasValue.
        /// </summary>
        public unsafe double Value
        {
            set
            {
                NumericInputControl_SetValue(UiControl(), value);
                KeepAlive();
                GC.KeepAlive(this);
            }
        }

        public unsafe void SetValue(double value)
        {
            NumericInputControl_SetValue(UiControl(), value);
            KeepAlive();
            GC.KeepAlive(this);
        }

        public unsafe void ClearValue()
        {
            NumericInputControl_ClearValue(UiControl());
            KeepAlive();
            GC.KeepAlive(this);
        }

        public unsafe double ClampedValue
        {
            get
            {
                var ret = NumericInputControl_GetClampedValue(UiControl());
                KeepAlive();
                GC.KeepAlive(this);
                return ret;
            }
        }

        public unsafe bool HasValue
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var ret = NumericInputControl_HasValue(UiControl());
                KeepAlive();
                GC.KeepAlive(this);
                return ret;
            }
        }

        public unsafe bool IsValueInRange
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var ret = NumericInputControl_IsValueInRange(UiControl());
                KeepAlive();
                GC.KeepAlive(this);
                return ret;
            }
        }

        /// <summary>
        /// Write-only; forwards to SetVariable.
        /// </summary>
        public Variable Variable
        {
            set => SetVariable(value);
        }

        public unsafe bool AllowVariable
        {
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                NumericInputControl_SetAllowVariable(UiControl(), value);
                KeepAlive();
                GC.KeepAlive(this);
            }
        }

        public unsafe double Precision
        {
            set
            {
                NumericInputControl_SetPrecision(UiControl(), value);
                KeepAlive();
                GC.KeepAlive(this);
            }
        }

        public unsafe bool AutoApplyByTimeout
        {
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                NumericInputControl_SetAutoApplyByTimeout(UiControl(), value);
                KeepAlive();
                GC.KeepAlive(this);
            }
        }

        public unsafe bool IsAutoFormat
        {
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                NumericInputControl_SetAutoFormat(UiControl(), value);
                KeepAlive();
                GC.KeepAlive(this);
            }
        }

        public unsafe bool IsIntegral
        {
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                NumericInputControl_SetIntegral(UiControl(), value);
                KeepAlive();
                GC.KeepAlive(this);
            }
        }

        public unsafe bool HasUpDown
        {
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                NumericInputControl_SetHasUpDown(UiControl(), value);
                KeepAlive();
                GC.KeepAlive(this);
            }
        }

        public unsafe double IncrementStep
        {
            set
            {
                NumericInputControl_SetIncrementStep(UiControl(), value, false);
                KeepAlive();
                GC.KeepAlive(this);
            }
        }

        public unsafe double UserIncrementStep
        {
            set
            {
                NumericInputControl_SetUserIncrementStep(UiControl(), value);
                KeepAlive();
                GC.KeepAlive(this);
            }
        }

        public unsafe SpinStepAction SpinStepAction
        {
            set
            {
                NumericInputControl_SetSpinStepAction(UiControl(), (tfpf.SpinStepAction)value);
                KeepAlive();
                GC.KeepAlive(this);
            }
        }

        public unsafe void UserIncrement(int countTimes)
        {
            NumericInputControl_UserIncrement(UiControl(), countTimes);
            KeepAlive();
            GC.KeepAlive(this);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool CanUserIncrement([MarshalAs(UnmanagedType.U1)] bool forward)
        {
            var ret = NumericInputControl_CanUserIncrement(UiControl(), forward);
            KeepAlive();
            GC.KeepAlive(this);
            return ret;
        }

        /// <summary>
        /// The Range setter and the one- and two-argument SetRange overloads all pass rescaleValue
        /// false. Among these overloads, only the three-argument one lets the caller choose true.
        /// </summary>
        public Range Range
        {
            set => SetRange(value, false);
        }

        public void SetRange(Range range) => SetRange(range, false);

        public void SetRange(double minValue, double maxValue, [MarshalAs(UnmanagedType.U1)] bool rescaleValue)
        {
            SetRange(new Range(minValue, maxValue), rescaleValue);
        }

        public void SetRange(double minValue, double maxValue) => SetRange(new Range(minValue, maxValue), false);

        public unsafe double Min
        {
            set
            {
                // The Min setter and SetMin(double) pass rescaleValue false, and SetMin(double,
                // bool) passes the caller's choice. Max and SetMax follow the same rule.
                NumericInputControl_SetMin(UiControl(), value, false);
                KeepAlive();
                GC.KeepAlive(this);
            }
        }

        public unsafe void SetMin(double minValue, [MarshalAs(UnmanagedType.U1)] bool rescaleValue)
        {
            NumericInputControl_SetMin(UiControl(), minValue, rescaleValue);
            KeepAlive();
            GC.KeepAlive(this);
        }

        public unsafe void SetMin(double minValue)
        {
            NumericInputControl_SetMin(UiControl(), minValue, false);
            KeepAlive();
            GC.KeepAlive(this);
        }

        public unsafe double Max
        {
            set
            {
                NumericInputControl_SetMax(UiControl(), value, false);
                KeepAlive();
                GC.KeepAlive(this);
            }
        }

        public unsafe void SetMax(double maxValue, [MarshalAs(UnmanagedType.U1)] bool rescaleValue)
        {
            NumericInputControl_SetMax(UiControl(), maxValue, rescaleValue);
            KeepAlive();
            GC.KeepAlive(this);
        }

        public unsafe void SetMax(double maxValue)
        {
            NumericInputControl_SetMax(UiControl(), maxValue, false);
            KeepAlive();
            GC.KeepAlive(this);
        }

        public unsafe bool CanIncrement
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var ret = NumericInputControl_CanIncrement(UiControl());
                KeepAlive();
                GC.KeepAlive(this);
                return ret;
            }
        }

        public unsafe void Increment([MarshalAs(UnmanagedType.U1)] bool respectRange)
        {
            NumericInputControl_Increment(UiControl(), respectRange);
            KeepAlive();
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Without an argument, Increment and Decrement pass respectRange true.
        /// </summary>
        public unsafe void Increment()
        {
            NumericInputControl_Increment(UiControl(), true);
            KeepAlive();
            GC.KeepAlive(this);
        }

        public unsafe bool CanDecrement
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var ret = NumericInputControl_CanDecrement(UiControl());
                KeepAlive();
                GC.KeepAlive(this);
                return ret;
            }
        }

        public unsafe void Decrement([MarshalAs(UnmanagedType.U1)] bool respectRange)
        {
            NumericInputControl_Decrement(UiControl(), respectRange);
            KeepAlive();
            GC.KeepAlive(this);
        }

        public unsafe void Decrement()
        {
            NumericInputControl_Decrement(UiControl(), true);
            KeepAlive();
            GC.KeepAlive(this);
        }

        public double DefaultValue
        {
            // The setter and both single-argument SetDefaultValue overloads pass a null Unit to
            // the two-argument overload.
            set => SetDefaultValue(value, (Unit)null);
        }

        public unsafe bool HasDefaultValue
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var ret = NumericInputControl_HasDefaultValue(UiControl());
                KeepAlive();
                GC.KeepAlive(this);
                return ret;
            }
        }

        public void SetDefaultValue(Variable defaultVariable) => SetDefaultValue(defaultVariable, (Unit)null);

        public void SetDefaultValue(double defaultValue) => SetDefaultValue(defaultValue, (Unit)null);

        public unsafe void ClearDefaultValue()
        {
            NumericInputControl_ClearDefaultValue(UiControl());
            KeepAlive();
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Same native object as the base UiControl, viewed as the numeric type. This declaration
        /// hides the base one, so calls inside this class get the narrower pointer.
        /// </summary>
        internal unsafe tfpf.NumericInputControl* UiControl() => (tfpf.NumericInputControl*)base.GetUiObject();
    }

    public partial class CompoundStringControl : InputControlBase
    {
        EventStorage<BaseEventArgs> _esTextChanged;
        EventStorage<BaseEventArgs> _esExplodedStringChanged;

        public CompoundStringControl()
            : this((string)null)
        {
        }

        public unsafe bool IsExplodeOn
        {
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                CompoundStringControl_SetExplodeOn(UiControl(), value);
                KeepAlive();
                GC.KeepAlive(this);
            }
        }

        public unsafe bool TextVariableOn
        {
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                CompoundStringControl_SetTextVariableOn(UiControl(), value);
                KeepAlive();
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Narrows the same native object to the compound string type for the calls in this class.
        /// </summary>
        internal unsafe tfpf.CompoundStringControl* UiControl() => (tfpf.CompoundStringControl*)base.GetUiObject();
    }

    public partial class ColorSelectControl : NumericInputControl
    {
        public ColorSelectControl()
            : this((string)null)
        {
        }

        public unsafe bool IsRgbUsed
        {
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                ColorSelectControl_SetRgbUsed(UiControl(), value);
                KeepAlive();
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Narrows the pointer again. Members inherited from NumericInputControl still call
        /// NumericInputControl's UiControl, because the method is not virtual.
        /// </summary>
        internal unsafe tfpf.ColorSelectControl* UiControl() => (tfpf.ColorSelectControl*)base.GetUiObject();
    }
}
