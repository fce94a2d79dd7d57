namespace SelroLia.Dialogs
{
    /// <summary>
    /// Event data carrying one number, such as the index of a pressed additional button.
    /// </summary>
    public class IntEventArgs : BaseEventArgs
    {
        internal unsafe IntEventArgs(tfpf.IntEvent* e)
            : base((tfpf.BaseEvent*)e)
        {
        }

        public unsafe int Value => ((tfpf.IntEvent*)UiEvent())->Value;
    }
}
