namespace SelroLia.Dialogs
{
    /// <summary>
    /// Kind of a value-list entry; every kind but Normal has no text.
    /// </summary>
    public enum ValueListItemType
    {
        Normal,
        Separator,
    }
}
