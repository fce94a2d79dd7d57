namespace SelroLia.Dialogs
{
    using System.Collections.ObjectModel;

    /// <summary>
    /// The additional buttons of an input control, kept by the native control; the items are the
    /// control's cached button wrappers.
    /// </summary>
    internal sealed class InputControlButtonCollection : Collection<InputControlButton>
    {
        internal InputControlButtonCollection(InputControlBase control)
            : base(new NativeList<InputControlButton>(control.GetAdditionalButtonCount, control.GetAdditionalButton,
                control.InsertAdditionalButton, control.RemoveAdditionalButton, control.ClearAdditionalButtons))
        {
        }
    }
}
