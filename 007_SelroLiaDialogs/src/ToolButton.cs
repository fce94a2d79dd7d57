/*
 * Base for buttons placed on an IToolButtonHost. While _parent is null, setters just store values
 * in the button's own fields. Once attached, each setter asks the host for the button's index and
 * hands the change to the host instead of writing the field. Getters always return the local
 * fields, so they reflect a host change only when the host writes the field back. Click handlers
 * are stored locally, and adding one first asks an attached host to subscribe.
 */
namespace SelroLia.Dialogs
{
    using System;
    using System.Runtime.InteropServices;

    public abstract class ToolButton
    {
        internal string _id = string.Empty;
        internal string _tooltip = string.Empty;
        internal bool _visible = true;
        internal bool _enabled = true;
        internal EventHandler<BaseEventArgs> _onClick;
        internal Icon _icon;
        /// <summary>
        /// Null while the button is detached. InputControlBase.GetAdditionalButton sets it, and
        /// OnAdditionalButtonsRemoved clears it.
        /// </summary>
        internal IToolButtonHost _parent;
        private object _tag; 

        public ToolButton()
        {
        }

        public object Tag
        {
            get { return _tag; }
            set { _tag = value; }
        }

        public string Id
        {
            get => _id;
            // When attached, the new id goes only to the host by index; _id is not written here,
            // so the getter returns the old value until the host updates the field. Icon and
            // ToolTip follow the same routing.
            set
            {
                var parent = _parent;
                if (parent is not null)
                {
                    var p = parent;
                    var i = p.GetToolButtonIndex(this);
                    p.SetToolButtonId(i, value);
                }
                else
                {
                    _id = value;
                }
            }
        }

        public Icon Icon
        {
            get => _icon;
            set
            {
                var parent = _parent;
                if (parent is not null)
                {
                    var p = parent;
                    var i = p.GetToolButtonIndex(this);
                    p.SetToolButtonIcon(i, value);
                }
                else
                {
                    _icon = value;
                }
            }
        }

        public string ToolTip
        {
            get => _tooltip;
            set
            {
                var parent = _parent;
                if (parent is not null)
                {
                    var p = parent;
                    var i = p.GetToolButtonIndex(this);
                    p.SetToolButtonToolTip(i, value);
                }
                else
                {
                    _tooltip = value;
                }
            }
        }

        public bool IsVisible
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get => _visible;
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                var parent = _parent;
                if (parent is not null)
                {
                    var p = parent;
                    var i = p.GetToolButtonIndex(this);
                    p.SetToolButtonVisible(i, value);
                }
                else
                {
                    _visible = value;
                }
            }
        }

        public bool IsEnabled
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get => _enabled;
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                var parent = _parent;
                if (parent is not null)
                {
                    var p = parent;
                    var i = p.GetToolButtonIndex(this);
                    p.SetToolButtonEnabled(i, value);
                }
                else
                {
                    _enabled = value;
                }
            }
        }

        /// <summary>
        /// Does nothing for a detached button.
        /// </summary>
        public void ReloadTranslation()
        {
            var p = _parent;
            if (p is not null)
            {
                var pp = p;
                var i = pp.GetToolButtonIndex(this);
                pp.ReloadToolButtonTranslation(i);
            }
        }

        public event EventHandler<BaseEventArgs> Clicked
        {
            // The host subscription is requested before the handler is stored. A handler added
            // while the button is detached causes no host subscription here.
            add
            {
                var p = _parent;
                if (p is not null)
                {
                    p.SubscribeToolButtonClick(this);
                }
                _onClick += value;
            }
            // Removing a handler leaves any host subscription in place.
            remove => _onClick -= value;
        }

        /// <summary>
        /// Assumes the button is attached; with _parent null this throws NullReferenceException.
        /// </summary>
        internal int MyIndex() => _parent.GetToolButtonIndex(this);
    }
}
