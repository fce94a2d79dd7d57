using SelroLia.Model;

namespace SelroLia.Command
{
    /// <summary>
    /// What the container manager needs of a running command: its settings and the callbacks it
    /// forwards while the command runs in a view.
    /// </summary>
    public interface ICustomCommand
    {
        int ID { get; }

        bool IsTransparentChangesEnabled { get; }

        Automenu Automenu { get; }

        PropertiesWindow PropertiesWindow { get; }

        CustomFilter SelectionFilter { get; }

        CommandBehavior SupportedBehavior { get; }

        string DisplayNameForError { get; }

        void OnInitialize(InitializeEventArgs e);

        void OnExit(ExitEventArgs e);

        void OnContinue(ContinueEventArgs e);

        void OnKeyPressed(KeyEventArgs e);

        void OnKeyUp(KeyEventArgs e);

        void OnMouseMove(MouseEventArgs e);

        void OnShowCursor(MouseEventArgs e);

        void OnSelect(SelectEventArgs e);
    }

    public delegate void InitializeEventHandler(object sender, InitializeEventArgs e);

    public delegate void ContinueEventHandler(object sender, ContinueEventArgs e);

    public delegate void ExitEventHandler(object sender, ExitEventArgs e);

    public delegate void KeyEventHandler(object sender, KeyEventArgs e);

    public delegate void MouseEventHandler(object sender, MouseEventArgs e);

    public delegate void SelectEventHandler(object sender, SelectEventArgs e);

    public delegate void SelectionFilterButtonClickEventHandler(object sender, SelectionFilterButtonClickEventArgs e);

    public delegate void PropetiesWindowHeaderButtonPressedEventHandler(object sender, PropetiesWindowHeaderButtonPressedEventArgs e);

    /// <summary>
    /// Extra behavior a command asks of the manager; flags may be combined.
    /// </summary>
    [System.Flags]
    public enum CommandBehavior
    {
        Default = 0,
        TransparentChanges = 1
    }

    /// <summary>
    /// Whether a registered command is an ordinary command or one that creates an object type.
    /// </summary>
    public enum CommandType
    {
        Command,
        ObjectCommand
    }

    /// <summary>
    /// What the cursor draws when a command's cursor is shown.
    /// </summary>
    public enum CursorDrawAction
    {
        None,
        Draw,
        Erase
    }

    /// <summary>
    /// The kind of a clicked selection filter button: one of an object type, or a plugin's own.
    /// </summary>
    public enum SelectionFilterButtonType
    {
        ObjectType,
        Custom
    }

    /// <summary>
    /// The set of selection filter buttons whose state changed.
    /// </summary>
    public enum SelectorSetType
    {
        Standard,
        Custom
    }

    /// <summary>
    /// The buttons in the header of a properties window, in the order of PropertiesWindow.HeaderType.
    /// </summary>
    public enum PropertiesWindowHeaderButton
    {
        Ok,
        Refresh,
        Preview,
        Apply,
        Cancel
    }
}

namespace SelroLia
{
    /// <summary>
    /// Key of a key event; keys other than these arrive as keyUndefined.
    /// </summary>
    public enum KeyCode
    {
        keyUndefined = 0,
        keyEnter = 13,
        keyEscape = 27,
        keySpace = 32,
        keyDelete = 46
    }
}
