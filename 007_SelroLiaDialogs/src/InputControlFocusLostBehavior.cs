namespace SelroLia.Dialogs
{
    /// <summary>
    /// What becomes of a user's edit when the field loses the focus.
    /// </summary>
    public enum InputControlFocusLostBehavior
    {
        ApplyChanges,
        RevertChanges,
    }
}
