namespace SelroLia.Dialogs
{
    using System;

    /// <summary>
    /// Event data raised by a native control; wraps the native event pointer, which is only valid
    /// during the callback.
    /// </summary>
    public class BaseEventArgs : EventArgs
    {
        readonly unsafe tfpf.BaseEvent* _event;

        internal unsafe BaseEventArgs(tfpf.BaseEvent* e)
        {
            _event = e;
        }

        internal unsafe tfpf.BaseEvent* UiEvent() => _event;
    }
}
