namespace SelroLia.Dialogs
{
    using System.Collections.ObjectModel;

    /// <summary>
    /// The drop-down values of an input control, kept by the native control.
    /// </summary>
    internal sealed class ValueList : Collection<ValueListItem>
    {
        internal ValueList(InputControlBase control)
            : base(new NativeList<ValueListItem>(control.GetValueListItemCount, control.GetValueListItem, control.InsertValueListItem,
                control.RemoveValueListItem, control.ClearValueList))
        {
        }
    }
}
