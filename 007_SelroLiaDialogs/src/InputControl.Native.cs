/*
 * Binds the input-control wrappers to the host's native controls. Each public member passes its
 * arguments to a NativeApi function on the control's pointer, then calls KeepAlive and
 * GC.KeepAlive(this) so that neither the native handle nor the wrapper is collected before the
 * call returns. Events are backed by EventStorage objects made on the first add, which is when the
 * native subscription is made. Additional buttons also have a copy in _underlyingButtons. The
 * button setters change the host first and then the cached wrapper at the same index, while the
 * host's own button changes come back through OnAdditionalButtonsChanged.
 */
namespace SelroLia.Dialogs
{
    using System;
    using System.Runtime.InteropServices;
    using SelroLia.Model;
    using SelroLia.Model.Units;
    using static NativeApi;

    public abstract unsafe partial class InputControlBase
    {
        ValueList _valueList;
        InputControlButtonCollection _buttons;
        /// <summary>
        /// Receives the host's notifications that buttons were added, updated or removed; kept in a
        /// field so it lives as long as the control.
        /// </summary>
        readonly tfpf.EventCallback _buttonsChanged;

        internal InputControlBase(tfpf.InputControlBase* uiControl)
            : base((tfpf.BaseControl*)uiControl)
        {
            _buttonsChanged = OnAdditionalButtonsChanged;
            // All three notifications share one delegate, which OnAdditionalButtonsChanged tells
            // apart by the event's Type. This subscription is made at construction, not with the
            // first user handler.
            BaseControl_Subscribe((tfpf.BaseControl*)uiControl, tfpf.EventType.AdditionalButtonsAdded, _buttonsChanged);
            BaseControl_Subscribe((tfpf.BaseControl*)uiControl, tfpf.EventType.AdditionalButtonsUpdated, _buttonsChanged);
            BaseControl_Subscribe((tfpf.BaseControl*)uiControl, tfpf.EventType.AdditionalButtonsRemoved, _buttonsChanged);
        }

        public event EventHandler<BaseEventArgs> ChangesReverted
        {
            // The storage is created on the first add and then reused. Removing before any add
            // does nothing, because _esChangesReverted is still null.
            add => (_esChangesReverted ??= new EventStorage<BaseEventArgs>(this, tfpf.EventType.ChangesReverted, e => new BaseEventArgs(e))).Add(value);
            remove => _esChangesReverted?.Remove(value);
        }

        public event EventHandler<BaseEventArgs> ChangesApplied
        {
            add => (_esChangesApplied ??= new EventStorage<BaseEventArgs>(this, tfpf.EventType.ChangesApplied, e => new BaseEventArgs(e))).Add(value);
            remove => _esChangesApplied?.Remove(value);
        }

        /// <summary>
        /// Raised when the user presses an additional button; the value is the button's index.
        /// </summary>
        public event EventHandler<IntEventArgs> AdditionalButtonClicked
        {
            // The factory reads the native event as an IntEvent, whose Value holds the clicked
            // button's index.
            add => (_esAdditionalButtonClicked ??= new EventStorage<IntEventArgs>(this, tfpf.EventType.AdditionalButtonClicked,
                e => new IntEventArgs((tfpf.IntEvent*)e))).Add(value);
            remove => _esAdditionalButtonClicked?.Remove(value);
        }

        /// <summary>
        /// Raised while the host fills the autocomplete list; handlers add items with
        /// AddAutocompleteItem.
        /// </summary>
        public event EventHandler<AutocompleteFillingEventArgs> AutocompleteFilling
        {
            add => (_esAutocompleteFilling ??= new EventStorage<AutocompleteFillingEventArgs>(this, tfpf.EventType.AutocompleteFilling,
                e => new AutocompleteFillingEventArgs((tfpf.InputControlAutocompleteFillingEvent*)e))).Add(value);
            remove => _esAutocompleteFilling?.Remove(value);
        }

        public void AddAutocompleteItem(AutocompleteFillingEventArgs e, InputControlAutocompleteItem item)
        {
            // e must come from a running AutocompleteFilling handler, because its event pointer is
            // only valid during that callback.
            InputControlAutocompleteFillingEvent_AddItem(e.UiEvent(), item.Expression, item.DisplayName, item.Value, item.Description, item.Tag);
            KeepAlive();
            GC.KeepAlive(this);
        }

        internal ValueListItem GetValueListItem(int pos)
        {
            tfpf.ValueListItemType type;
            // The host reports the entry's kind through the type out-parameter and returns its
            // text as a native string, which CString_GetData reads.
            var text = CString_GetData(InputControlBase_GetValueListItem(UiControl(), pos, &type), true);
            KeepAlive();
            GC.KeepAlive(this);
            // Only a Normal entry keeps its text; any other kind is rebuilt from the type alone.
            // The cast maps by numeric value, so both enums must keep the same order.
            return type == tfpf.ValueListItemType.Normal ? new ValueListItem(text) : new ValueListItem((ValueListItemType)type);
        }

        internal void InsertValueListItem(int pos, ValueListItem item)
        {
            InputControlBase_InsertValueListItem(UiControl(), pos, item.Text, (tfpf.ValueListItemType)item.Type);
            KeepAlive();
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Attaches the button at pos: the host gets the values the button cached while detached,
        /// and the wrapper takes its slot in the cache so it keeps its identity.
        /// </summary>
        internal void InsertAdditionalButton(int pos, InputControlButton button)
        {
            // The cache is built before the insert so that the wrapper can be placed at pos in it
            // afterwards.
            EnsureUnderlyingButtons();
            try
            {
                // The flag is held true only for the native call and is cleared in the finally
                // block even when the call throws.
                _blockButtonsUpdate = true;
                // These are the values the button cached while detached; a null icon is sent as
                // IntPtr.Zero.
                InputControlBase_InsertAdditionalButton(UiControl(), pos, button._id, button._tooltip, button._icon?.Handle ?? IntPtr.Zero,
                    button._visible, button._enabled);
                KeepAlive();
            }
            finally
            {
                _blockButtonsUpdate = false;
            }
            // The cache changes only after the native insert succeeds, so its indexes stay equal
            // to the host's. For example, inserting X at 1 into A,B gives A,X,B in both.
            _underlyingButtons.Insert(pos, button);
            button._parent = this;
            // Clicked handlers added while detached subscribe now.
            if (button._onClick is not null)
            {
                SubscribeOnClick(button);
            }
            GC.KeepAlive(this);
        }

        internal void ClearAdditionalButtons()
        {
            // Removing from the last index down keeps the remaining indexes valid: with three
            // buttons it removes 2, then 1, then 0.
            for (var i = GetAdditionalButtonCount() - 1; i >= 0; --i)
            {
                RemoveAdditionalButton(i);
            }
        }

        internal virtual void SetAdditionalButtonId(int pos, string id)
        {
            try
            {
                _blockButtonsUpdate = true;
                InputControlBase_SetAdditionalButtonId(UiControl(), pos, id);
                KeepAlive();
            }
            finally
            {
                _blockButtonsUpdate = false;
            }
            // The cache may not exist yet, or may hold no wrapper at pos; then only the host is
            // changed. Otherwise the wrapper's field is updated so that it agrees with the host.
            if (_underlyingButtons is not null && _underlyingButtons[pos] is var inputControlButton and not null)
            {
                inputControlButton._id = id;
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// The explicit interface member calls the virtual method, so overrides in derived controls
        /// also handle changes that come from a ToolButton.
        /// </summary>
        void IToolButtonHost.SetToolButtonId(int pos, string id) => SetAdditionalButtonId(pos, id);

        internal virtual void SetAdditionalButtonToolTip(int pos, string toolTip)
        {
            try
            {
                _blockButtonsUpdate = true;
                InputControlBase_SetAdditionalButtonToolTip(UiControl(), pos, toolTip);
                KeepAlive();
            }
            finally
            {
                _blockButtonsUpdate = false;
            }
            if (_underlyingButtons is not null && _underlyingButtons[pos] is var inputControlButton and not null)
            {
                inputControlButton._tooltip = toolTip;
            }
            GC.KeepAlive(this);
        }

        void IToolButtonHost.SetToolButtonToolTip(int pos, string toolTip) => SetAdditionalButtonToolTip(pos, toolTip);

        internal virtual void SetAdditionalButtonIcon(int pos, Icon icon)
        {
            try
            {
                _blockButtonsUpdate = true;
                // A null icon clears the host's image by sending IntPtr.Zero.
                InputControlBase_SetAdditionalButtonIcon(UiControl(), pos, icon?.Handle ?? IntPtr.Zero);
                KeepAlive();
            }
            finally
            {
                _blockButtonsUpdate = false;
            }
            if (_underlyingButtons is not null && _underlyingButtons[pos] is var inputControlButton and not null)
            {
                inputControlButton._icon = icon;
            }
            GC.KeepAlive(this);
        }

        void IToolButtonHost.SetToolButtonIcon(int pos, Icon icon) => SetAdditionalButtonIcon(pos, icon);

        /// <summary>
        /// Routes the host's click on the button at e.Value to that button's Clicked handlers.
        /// </summary>
        void OnClickHandler(object sender, IntEventArgs e)
        {
            // The button is looked up by its index at click time, so the handlers see whichever
            // button sits at that place now.
            var button = GetAdditionalButton(e.Value);
            button._onClick?.Invoke(button, e);
        }

        void OnAdditionalButtonsChanged(tfpf.BaseEvent* e)
        {
            // Every notification this callback receives is read as an InputControlButtonsEvent
            // that carries a start position and a count.
            var b = (tfpf.InputControlButtonsEvent*)e;
            switch (e->Type)
            {
                case tfpf.EventType.AdditionalButtonsAdded:
                    OnAdditionalButtonsAdded(b->Pos, b->Count);
                    break;
                case tfpf.EventType.AdditionalButtonsUpdated:
                    OnAdditionalButtonsUpdated(b->Pos, b->Count, b->Flags);
                    break;
                // The constructor registers this callback for only three event types, so the
                // default branch handles AdditionalButtonsRemoved.
                default:
                    OnAdditionalButtonsRemoved(b->Pos, b->Count);
                    break;
            }
        }
    }

    public unsafe partial class NumericInputControl
    {
        /// <summary>
        /// Creates the native control for id and hands its pointer to the wrapping constructor; the
        /// wrapper owns it and releases it when disposed.
        /// </summary>
        public NumericInputControl(string id)
            : this(NumericInputControl_Create(id))
        {
        }

        internal NumericInputControl(tfpf.NumericInputControl* uiControl)
            : base((tfpf.InputControlBase*)uiControl)
        {
        }

        public event EventHandler<ValueChangedEventArgs> ValueChanged
        {
            add => (_esValueChanged ??= new EventStorage<ValueChangedEventArgs>(this, tfpf.EventType.ValueChanged,
                e => new ValueChangedEventArgs((tfpf.NumericInputControlValueChangedEvent*)e))).Add(value);
            remove => _esValueChanged?.Remove(value);
        }

        /// <summary>
        /// Binds the field to a variable of the document; null unbinds it.
        /// </summary>
        public void SetVariable(Variable variable)
        {
            // The cast to object makes this a reference test that ignores any overloaded == on
            // Variable.
            NumericInputControl_SetVariable(UiControl(), (object)variable != null ? variable.HandleForGet : IntPtr.Zero);
            KeepAlive();
            GC.KeepAlive(this);
        }

        public void SetRange(Range range, [MarshalAs(UnmanagedType.U1)] bool rescaleValue)
        {
            NumericInputControl_SetRange(UiControl(), range.Min, range.Max, rescaleValue);
            KeepAlive();
            GC.KeepAlive(this);
        }

        public void SetDefaultValue(double defaultValue, Unit unit)
        {
            // A null unit is sent as IntPtr.Zero.
            NumericInputControl_SetDefaultValue(UiControl(), defaultValue, (object)unit != null ? (IntPtr)unit.GetNativeObj() : IntPtr.Zero);
            KeepAlive();
            GC.KeepAlive(this);
        }

        public void SetDefaultValue(Variable defaultVariable, Unit unit)
        {
            // Either argument may be null; a null argument is sent as IntPtr.Zero.
            NumericInputControl_SetDefaultVariable(UiControl(), (object)defaultVariable != null ? defaultVariable.HandleForGet : IntPtr.Zero,
                (object)unit != null ? (IntPtr)unit.GetNativeObj() : IntPtr.Zero);
            KeepAlive();
            GC.KeepAlive(this);
        }
    }

    public unsafe partial class CompoundStringControl
    {
        /// <summary>
        /// The native control is passed to the base as an InputControlBase pointer, and from then
        /// on the wrapper owns it.
        /// </summary>
        public CompoundStringControl(string id)
            : base((tfpf.InputControlBase*)CompoundStringControl_Create(id))
        {
        }

        public event EventHandler<BaseEventArgs> TextChanged
        {
            add => (_esTextChanged ??= new EventStorage<BaseEventArgs>(this, tfpf.EventType.TextChanged, e => new BaseEventArgs(e))).Add(value);
            remove => _esTextChanged?.Remove(value);
        }

        public event EventHandler<BaseEventArgs> ExplodedStringChanged
        {
            add => (_esExplodedStringChanged ??= new EventStorage<BaseEventArgs>(this, tfpf.EventType.ExplodedStringChanged,
                e => new BaseEventArgs(e))).Add(value);
            remove => _esExplodedStringChanged?.Remove(value);
        }
    }

    public unsafe partial class ColorSelectControl
    {
        /// <summary>
        /// The native control is passed as a NumericInputControl pointer, so construction goes
        /// through a base constructor that takes a numeric control.
        /// </summary>
        public ColorSelectControl(string id)
            : base((tfpf.NumericInputControl*)ColorSelectControl_Create(id))
        {
        }
    }
}
