namespace SelroLia.Dialogs
{
    /// <summary>
    /// The owner of attached tool buttons: it forwards a button's changes to the host by the
    /// button's current index.
    /// </summary>
    internal interface IToolButtonHost
    {
        int GetToolButtonIndex(ToolButton button);

        void SetToolButtonId(int pos, string id);

        void SetToolButtonIcon(int pos, Icon icon);

        void SetToolButtonToolTip(int pos, string toolTip);

        void SetToolButtonVisible(int pos, bool visible);

        void SetToolButtonEnabled(int pos, bool enabled);

        void ReloadToolButtonTranslation(int pos);

        void SubscribeToolButtonClick(ToolButton button);
    }
}
