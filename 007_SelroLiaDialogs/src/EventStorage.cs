namespace SelroLia.Dialogs
{
    using System;

    /// <summary>
    /// Handlers of one native event of a control: the native subscription is made with the first
    /// handler and dropped with the last, and each native call-back is raised as an event of T.
    /// </summary>
    internal sealed unsafe class EventStorage<T>
        where T : BaseEventArgs
    {
        internal delegate T Factory(tfpf.BaseEvent* e);

        readonly BaseControl _control;
        readonly tfpf.EventType _type;
        readonly Factory _create;
        readonly tfpf.EventCallback _callback;
        EventHandler<T> _handler;

        internal EventStorage(BaseControl control, tfpf.EventType type, Factory create)
        {
            _control = control;
            _type = type;
            _create = create;
            _callback = Raise;
        }

        internal void Add(EventHandler<T> value)
        {
            if (_handler is null)
            {
                NativeApi.BaseControl_Subscribe(_control.GetUiObject(), _type, _callback);
                _control.KeepAlive();
            }
            _handler += value;
        }

        internal void Remove(EventHandler<T> value)
        {
            _handler -= value;
            if (_handler is null)
            {
                NativeApi.BaseControl_Unsubscribe(_control.GetUiObject(), _type);
                _control.KeepAlive();
            }
        }

        void Raise(tfpf.BaseEvent* e) => _handler?.Invoke(_control, _create(e));
    }
}
