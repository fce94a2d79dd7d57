/*
 * Builds the resources that parameter controls look up by key, once, on first use of Styles: an
 * empty ButtonSpinner style, a 16-pixel "..." button style, and one context menu whose items are
 * the DocEditCommands in three groups. DocEditCommands defines those routed commands; each menu
 * item carries only its command, so the command's text becomes the item's header and handling is
 * left to whatever binds the command.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Xceed.Wpf.Toolkit;

namespace SelroLia.CAD.Presentation.PropertiesDialog.UserControls
{
    /// <summary>
    /// Styles of the parameter controls, by key: "HideButtonStyle", "DocEditButtonMenu", and the
    /// "DocEditContextMenu" that offers the DocEditCommands.
    /// </summary>
    public static class ParametersStyles
    {
        /// <summary>
        /// Initialized once when the class is first touched; every caller shares this one
        /// dictionary.
        /// </summary>
        public static ResourceDictionary Styles { get; } = Create();

        private static ResourceDictionary Create()
        {
            var styles = new ResourceDictionary();

            // A style with no setters, so a ButtonSpinner under this key keeps its default look.
            styles["HideButtonStyle"] = new Style(typeof(ButtonSpinner));

            var buttonMenu = new Style(typeof(Button));
            buttonMenu.Setters.Add(new Setter(ContentControl.ContentProperty, "..."));
            buttonMenu.Setters.Add(new Setter(FrameworkElement.WidthProperty, 16.0));
            styles["DocEditButtonMenu"] = buttonMenu;

            var menu = new ContextMenu();
            // A null entry marks a group break: three insert/measure commands, four list commands,
            // then the step command.
            foreach (var command in new[] { DocEditCommands.InsertVariable, DocEditCommands.InsertAngle, DocEditCommands.Measure, null,
                DocEditCommands.EditList, DocEditCommands.InsertValueList, DocEditCommands.CopyList, DocEditCommands.PasteList, null,
                DocEditCommands.SetStepAction })
            {
                // Nulls become Separators, so the menu gets exactly two separators.
                if (command == null)
                    menu.Items.Add(new Separator());
                else
                    menu.Items.Add(new MenuItem { Command = command });
            }
            styles["DocEditContextMenu"] = menu;

            return styles;
        }
    }

    /// <summary>
    /// Commands of a parameter control's context menu; ParameterControl binds them.
    /// </summary>
    public static class DocEditCommands
    {
        /// <summary>
        /// The first argument is the text menus show; the name and owner type identify the command
        /// for bindings.
        /// </summary>
        public static readonly RoutedUICommand EditList = new RoutedUICommand("Edit list...", nameof(EditList), typeof(DocEditCommands));
        public static readonly RoutedUICommand InsertValueList = new RoutedUICommand("Add to list", nameof(InsertValueList), typeof(DocEditCommands));
        public static readonly RoutedUICommand CopyList = new RoutedUICommand("Copy list", nameof(CopyList), typeof(DocEditCommands));
        public static readonly RoutedUICommand PasteList = new RoutedUICommand("Paste list", nameof(PasteList), typeof(DocEditCommands));
        public static readonly RoutedUICommand SetStepAction = new RoutedUICommand("Step...", nameof(SetStepAction), typeof(DocEditCommands));
        public static readonly RoutedUICommand InsertVariable = new RoutedUICommand("Insert variable...", nameof(InsertVariable), typeof(DocEditCommands));
        public static readonly RoutedUICommand InsertAngle = new RoutedUICommand("Insert angle...", nameof(InsertAngle), typeof(DocEditCommands));
        public static readonly RoutedUICommand Measure = new RoutedUICommand("Measure", nameof(Measure), typeof(DocEditCommands));
    }
}
