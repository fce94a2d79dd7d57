namespace SelroLia.Configuration;

using System;
using System.Collections.Generic;
using System.ComponentModel;
using SelroLia.Configuration.Attributes;

public partial class Windows
{
    /// <summary>
    /// Registers dialog metadata for every Windows property once per type, before any instance is
    /// used. Each property gets an order, a category, a localized display name and a description;
    /// some also get an editor or a value range.
    /// </summary>
    static Windows()
    {
        // Editors are named by assembly-qualified type name rather than by typeof, so this
        // assembly needs no reference to the presentation assembly; the name must stay in step
        // with that type.
        const string EnumComboBoxEditorTypeName =
            "SelroLia.CAD.Presentation.PropertiesDialog.Editors.EnumComboBoxEditor, SelroLia.CAD.Presentation";
        const string DoubleUpDownRangeEditorTypeName =
            "SelroLia.CAD.Presentation.PropertiesDialog.Editors.DoubleUpDownRangeEditor, SelroLia.CAD.Presentation";

        // Starts empty here; nothing in this constructor adds to it.
        s_createMap = new SortedSet<string>();
        
        // Fixes the order of the two categories in the dialog: the main window group first, the
        // pre-create group second. It is registered last, after all property attributes.
        List<Attribute> PD_Windows_40_OptionsStatic = new()
            {
                new CustomCategoryOrderAttribute(
                    CAD.Strings.Resources.PD_Windows_Item_Caption,
                    1),
                new CustomCategoryOrderAttribute(
                    CAD.Strings.Resources.PD_PreCreateWindow_Category,
                    2)
            };

        // Display orders 11 to 15 in the main category follow the toolbar, tree and docking
        // options (1 to 10). Half tone is 11 and double-buffered redraw is 12.
        List<Attribute> PD_Windows_40_HalfTone = new()
        {
            new CustomOrderPropertyAttribute(11),
        };
        // The category is added after the order and editor attributes but before the name and
        // description, so every list ends up with the same set regardless of how it was started.
        AddCategory(PD_Windows_40_HalfTone,
            CAD.Strings.Resources.PD_Windows_Item_Caption);
        PD_Windows_40_HalfTone.Add(new DisplayNameAttribute(
            CAD.Strings.Resources.PD_HalfTone_Caption));
        PD_Windows_40_HalfTone.Add(new DescriptionAttribute(
            CAD.Strings.Resources.PD_HalfTone_Description));
        AttributePropertyManager.AddAttributes(
            typeof(Windows),
            nameof(Windows.HalfTone),
            PD_Windows_40_HalfTone.ToArray());

        List<Attribute> PD_Windows_40_DoubleBufferRedraw = new()
        {
            new CustomOrderPropertyAttribute(12),
        };
        AddCategory(PD_Windows_40_DoubleBufferRedraw,
            CAD.Strings.Resources.PD_Windows_Item_Caption);
        PD_Windows_40_DoubleBufferRedraw.Add(new DisplayNameAttribute(
            CAD.Strings.Resources.PD_DoubleBufferRedraw_Caption));
        PD_Windows_40_DoubleBufferRedraw.Add(new DescriptionAttribute(
            CAD.Strings.Resources.PD_DoubleBufferRedraw_Description));
        AttributePropertyManager.AddAttributes(
            typeof(Windows),
            nameof(Windows.DoubleBufferRedraw),
            PD_Windows_40_DoubleBufferRedraw.ToArray());

        // Rulers and scroll bars sit in the pre-create category, where orders 1 and 2 restart
        // numbering independently of the main category.
        List<Attribute> PD_Windows_40_CreateRulers = new()
        {
            new CustomOrderPropertyAttribute(1),
        };
        AddCategory(PD_Windows_40_CreateRulers,
            CAD.Strings.Resources.PD_PreCreateWindow_Category);
        PD_Windows_40_CreateRulers.Add(new DisplayNameAttribute(
            CAD.Strings.Resources.PD_CreateRulers_Caption));
        PD_Windows_40_CreateRulers.Add(new DescriptionAttribute(
            CAD.Strings.Resources.PD_CreateRulers_Description));
        AttributePropertyManager.AddAttributes(
            typeof(Windows),
            nameof(Windows.CreateRulers),
            PD_Windows_40_CreateRulers.ToArray());

        List<Attribute> PD_Windows_40_CreateScrollBars = new()
        {
            new CustomOrderPropertyAttribute(2),
        };
        AddCategory(PD_Windows_40_CreateScrollBars,
            CAD.Strings.Resources.PD_PreCreateWindow_Category);
        PD_Windows_40_CreateScrollBars.Add(new DisplayNameAttribute(
            CAD.Strings.Resources.PD_CreateScrollBars_Caption));
        PD_Windows_40_CreateScrollBars.Add(new DescriptionAttribute(
            CAD.Strings.Resources.PD_CreateScrollBars_Description));
        AttributePropertyManager.AddAttributes(
            typeof(Windows),
            nameof(Windows.CreateScrollBars),
            PD_Windows_40_CreateScrollBars.ToArray());

        // Enum properties use the combo box editor; the same name is passed for both editor and
        // base type.
        List<Attribute> PD_Windows_40_SelectionFilterToolBar = new()
        {
            new CustomOrderPropertyAttribute(4),
            new EditorAttribute(EnumComboBoxEditorTypeName, EnumComboBoxEditorTypeName),
        };
        AddCategory(PD_Windows_40_SelectionFilterToolBar,
            CAD.Strings.Resources.PD_Windows_Item_Caption);
        PD_Windows_40_SelectionFilterToolBar.Add(new DisplayNameAttribute(
            CAD.Strings.Resources.PD_SelectionFilterToolBar_Caption));
        PD_Windows_40_SelectionFilterToolBar.Add(new DescriptionAttribute(
            CAD.Strings.Resources.PD_SelectionFilterToolBar_Description));
        AttributePropertyManager.AddAttributes(
            typeof(Windows),
            nameof(Windows.SelectionFilterToolBar),
            PD_Windows_40_SelectionFilterToolBar.ToArray());

        // Order 2 is shared with CreateScrollBars, but they are in different categories, so they
        // do not compete within a group.
        List<Attribute> PD_Windows_40_AutoMenu = new()
        {
            new CustomOrderPropertyAttribute(2),
            new EditorAttribute(EnumComboBoxEditorTypeName, EnumComboBoxEditorTypeName),
        };
        AddCategory(PD_Windows_40_AutoMenu,
            CAD.Strings.Resources.PD_Windows_Item_Caption);
        PD_Windows_40_AutoMenu.Add(new DisplayNameAttribute(
            CAD.Strings.Resources.PD_AutoMenu_Caption));
        PD_Windows_40_AutoMenu.Add(new DescriptionAttribute(
            CAD.Strings.Resources.PD_AutoMenu_Description));
        AttributePropertyManager.AddAttributes(
            typeof(Windows),
            nameof(Windows.AutoMenu),
            PD_Windows_40_AutoMenu.ToArray());

        // Takes order 1 in the main category, ahead of AutoMenu at 2, so wrapping is listed before
        // the menu mode.
        List<Attribute> PD_Windows_40_WrapAutoMenu = new()
        {
            new CustomOrderPropertyAttribute(1),
        };
        AddCategory(PD_Windows_40_WrapAutoMenu,
            CAD.Strings.Resources.PD_Windows_Item_Caption);
        PD_Windows_40_WrapAutoMenu.Add(new DisplayNameAttribute(
            CAD.Strings.Resources.PD_WrapAutoMenu_Caption));
        PD_Windows_40_WrapAutoMenu.Add(new DescriptionAttribute(
            CAD.Strings.Resources.PD_WrapAutoMenu_Description));
        AttributePropertyManager.AddAttributes(
            typeof(Windows),
            nameof(Windows.WrapAutoMenu),
            PD_Windows_40_WrapAutoMenu.ToArray());

        List<Attribute> PD_Windows_40_ViewToolBar = new()
        {
            new CustomOrderPropertyAttribute(3),
            new EditorAttribute(EnumComboBoxEditorTypeName, EnumComboBoxEditorTypeName),
        };
        AddCategory(PD_Windows_40_ViewToolBar,
            CAD.Strings.Resources.PD_Windows_Item_Caption);
        PD_Windows_40_ViewToolBar.Add(new DisplayNameAttribute(
            CAD.Strings.Resources.PD_ViewToolBar_Caption));
        PD_Windows_40_ViewToolBar.Add(new DescriptionAttribute(
            CAD.Strings.Resources.PD_ViewToolBar_Description));
        AttributePropertyManager.AddAttributes(
            typeof(Windows),
            nameof(Windows.ViewToolBar),
            PD_Windows_40_ViewToolBar.ToArray());

        List<Attribute> PD_Windows_40_EditInPlaceToolBar = new()
        {
            new CustomOrderPropertyAttribute(5),
            new EditorAttribute(EnumComboBoxEditorTypeName, EnumComboBoxEditorTypeName),
        };
        AddCategory(PD_Windows_40_EditInPlaceToolBar,
            CAD.Strings.Resources.PD_Windows_Item_Caption);
        PD_Windows_40_EditInPlaceToolBar.Add(new DisplayNameAttribute(
            CAD.Strings.Resources.PD_EditInPlaceToolBar_Caption));
        PD_Windows_40_EditInPlaceToolBar.Add(new DescriptionAttribute(
            CAD.Strings.Resources.PD_EditInPlaceToolBar_Description));
        AttributePropertyManager.AddAttributes(
            typeof(Windows),
            nameof(Windows.EditInPlaceToolBar),
            PD_Windows_40_EditInPlaceToolBar.ToArray());

        List<Attribute> PD_Windows_40_DrawingViewToolBar = new()
        {
            new CustomOrderPropertyAttribute(6),
            new EditorAttribute(EnumComboBoxEditorTypeName, EnumComboBoxEditorTypeName),
        };
        AddCategory(PD_Windows_40_DrawingViewToolBar,
            CAD.Strings.Resources.PD_Windows_Item_Caption);
        PD_Windows_40_DrawingViewToolBar.Add(new DisplayNameAttribute(
            CAD.Strings.Resources.PD_DrawingViewToolBar_Caption));
        PD_Windows_40_DrawingViewToolBar.Add(new DescriptionAttribute(
            CAD.Strings.Resources.PD_DrawingViewToolBar_Description));
        AttributePropertyManager.AddAttributes(
            typeof(Windows),
            nameof(Windows.DrawingViewToolBar),
            PD_Windows_40_DrawingViewToolBar.ToArray());

        List<Attribute> PD_Windows_40_SplitViewToolBar = new()
        {
            new CustomOrderPropertyAttribute(7),
            new EditorAttribute(EnumComboBoxEditorTypeName, EnumComboBoxEditorTypeName),
        };
        AddCategory(PD_Windows_40_SplitViewToolBar,
            CAD.Strings.Resources.PD_Windows_Item_Caption);
        PD_Windows_40_SplitViewToolBar.Add(new DisplayNameAttribute(
            CAD.Strings.Resources.PD_SplitViewToolBar_Caption));
        PD_Windows_40_SplitViewToolBar.Add(new DescriptionAttribute(
            CAD.Strings.Resources.PD_SplitViewToolBar_Description));
        AttributePropertyManager.AddAttributes(
            typeof(Windows),
            nameof(Windows.SplitViewToolBar),
            PD_Windows_40_SplitViewToolBar.ToArray());

        List<Attribute> PD_Windows_40_FEATaskModelToolBar = new()
        {
            new CustomOrderPropertyAttribute(8),
            new EditorAttribute(EnumComboBoxEditorTypeName, EnumComboBoxEditorTypeName),
        };
        AddCategory(PD_Windows_40_FEATaskModelToolBar,
            CAD.Strings.Resources.PD_Windows_Item_Caption);
        PD_Windows_40_FEATaskModelToolBar.Add(new DisplayNameAttribute(
            CAD.Strings.Resources.PD_FEATaskModelToolBar_Caption));
        PD_Windows_40_FEATaskModelToolBar.Add(new DescriptionAttribute(
            CAD.Strings.Resources.PD_FEATaskModelToolBar_Description));
        AttributePropertyManager.AddAttributes(
            typeof(Windows),
            nameof(Windows.FEATaskModelToolBar),
            PD_Windows_40_FEATaskModelToolBar.ToArray());

        // Orders 9 and 10 are plain boolean options after the toolbar combo boxes (3 to 8).
        List<Attribute> PD_Windows_40_ShowModelTreeInViews = new()
        {
            new CustomOrderPropertyAttribute(9),
        };
        AddCategory(PD_Windows_40_ShowModelTreeInViews,
            CAD.Strings.Resources.PD_Windows_Item_Caption);
        PD_Windows_40_ShowModelTreeInViews.Add(new DisplayNameAttribute(
            CAD.Strings.Resources.PD_ShowModelTreeInViews_Caption));
        PD_Windows_40_ShowModelTreeInViews.Add(new DescriptionAttribute(
            CAD.Strings.Resources.PD_ShowModelTreeInViews_Description));
        AttributePropertyManager.AddAttributes(
            typeof(Windows),
            nameof(Windows.ShowModelTreeInViews),
            PD_Windows_40_ShowModelTreeInViews.ToArray());

        List<Attribute> PD_Windows_40_LockDockingPanes = new()
        {
            new CustomOrderPropertyAttribute(10),
        };
        AddCategory(PD_Windows_40_LockDockingPanes,
            CAD.Strings.Resources.PD_Windows_Item_Caption);
        PD_Windows_40_LockDockingPanes.Add(new DisplayNameAttribute(
            CAD.Strings.Resources.PD_LockDockingPanes_Caption));
        PD_Windows_40_LockDockingPanes.Add(new DescriptionAttribute(
            CAD.Strings.Resources.PD_LockDockingPanes_Description));
        AttributePropertyManager.AddAttributes(
            typeof(Windows),
            nameof(Windows.LockDockingPanes),
            PD_Windows_40_LockDockingPanes.ToArray());

        // Zoom step values are limited to 1 through 100 with an increment of 10, shown by the
        // up-down range editor. For example, stepping up from 1 gives 11, then 21. ZoomMove is
        // ordered 14, after Zoom at 13.
        List<Attribute> PD_Windows_40_ZoomMove = new()
        {
            new CustomOrderPropertyAttribute(14),
            new CustomDoubleRangeAttribute(1, 100, 10),
            new EditorAttribute(DoubleUpDownRangeEditorTypeName, DoubleUpDownRangeEditorTypeName),
        };
        AddCategory(PD_Windows_40_ZoomMove,
            CAD.Strings.Resources.PD_Windows_Item_Caption);
        PD_Windows_40_ZoomMove.Add(new DisplayNameAttribute(
            CAD.Strings.Resources.PD_ZoomMove_Caption));
        PD_Windows_40_ZoomMove.Add(new DescriptionAttribute(
            CAD.Strings.Resources.PD_ZoomMove_Description));
        AttributePropertyManager.AddAttributes(
            typeof(Windows),
            nameof(Windows.ZoomMove),
            PD_Windows_40_ZoomMove.ToArray());

        // Zoom carries the same 1–100 range and step 10 as ZoomMove and ZoomByWheel; change all
        // three together if the limits are meant to match.
        List<Attribute> PD_Windows_40_Zoom = new()
        {
            new CustomOrderPropertyAttribute(13),
            new CustomDoubleRangeAttribute(1, 100, 10),
            new EditorAttribute(DoubleUpDownRangeEditorTypeName, DoubleUpDownRangeEditorTypeName),
        };
        AddCategory(PD_Windows_40_Zoom,
            CAD.Strings.Resources.PD_Windows_Item_Caption);
        PD_Windows_40_Zoom.Add(new DisplayNameAttribute(
            CAD.Strings.Resources.PD_Zoom_Caption));
        PD_Windows_40_Zoom.Add(new DescriptionAttribute(
            CAD.Strings.Resources.PD_Zoom_Description));
        AttributePropertyManager.AddAttributes(
            typeof(Windows),
            nameof(Windows.Zoom),
            PD_Windows_40_Zoom.ToArray());

        List<Attribute> PD_Windows_40_ZoomByWheel = new()
        {
            new CustomOrderPropertyAttribute(15),
            new CustomDoubleRangeAttribute(1, 100, 10),
            new EditorAttribute(DoubleUpDownRangeEditorTypeName, DoubleUpDownRangeEditorTypeName),
        };
        AddCategory(PD_Windows_40_ZoomByWheel,
            CAD.Strings.Resources.PD_Windows_Item_Caption);
        PD_Windows_40_ZoomByWheel.Add(new DisplayNameAttribute(
            CAD.Strings.Resources.PD_ZoomByWheel_Caption));
        PD_Windows_40_ZoomByWheel.Add(new DescriptionAttribute(
            CAD.Strings.Resources.PD_ZoomByWheel_Description));
        AttributePropertyManager.AddAttributes(
            typeof(Windows),
            nameof(Windows.ZoomByWheel),
            PD_Windows_40_ZoomByWheel.ToArray());

        // No order attribute here, so this property's place within the category depends on how the
        // dialog treats unordered entries.
        List<Attribute> PD_Windows_40_ShowCommandNamesInToolTips = new();
        AddCategory(PD_Windows_40_ShowCommandNamesInToolTips,
            CAD.Strings.Resources.PD_Windows_Item_Caption);
        PD_Windows_40_ShowCommandNamesInToolTips.Add(new DisplayNameAttribute(
            CAD.Strings.Resources.PD_ShowCommandNamesInToolTips_Caption));
        PD_Windows_40_ShowCommandNamesInToolTips.Add(new DescriptionAttribute(
            CAD.Strings.Resources.PD_ShowCommandNamesInToolTips_Description));
        AttributePropertyManager.AddAttributes(
            typeof(Windows),
            nameof(Windows.ShowCommandNamesInToolTips),
            PD_Windows_40_ShowCommandNamesInToolTips.ToArray());

        // Hidden from the dialog but still given a category, name and description, so it stays
        // described if made browsable again.
        List<Attribute> PD_Windows_40_ShowSearchToolBarInModelTree = new()
        {
            new BrowsableAttribute(false),
        };
        AddCategory(PD_Windows_40_ShowSearchToolBarInModelTree,
            CAD.Strings.Resources.PD_Windows_Item_Caption);
        PD_Windows_40_ShowSearchToolBarInModelTree.Add(new DisplayNameAttribute(
            CAD.Strings.Resources.PD_ShowSearchToolBarInModelTree_Caption));
        PD_Windows_40_ShowSearchToolBarInModelTree.Add(new DescriptionAttribute(
            CAD.Strings.Resources.PD_ShowSearchToolBarInModelTree_Description));
        AttributePropertyManager.AddAttributes(
            typeof(Windows),
            nameof(Windows.ShowSearchToolBarInModelTree),
            PD_Windows_40_ShowSearchToolBarInModelTree.ToArray());

        // Class-level attributes go on after all per-property registrations.
        AttributePropertyManager.AddClassAttributes(
            typeof(Windows),
            PD_Windows_40_OptionsStatic.ToArray());

        // Skips the category when the resource string is null or empty, leaving that property
        // uncategorized instead of under a blank heading.
        void AddCategory(List<Attribute> attributes, string category)
        {
            if (!string.IsNullOrEmpty(category))
                attributes.Add(new CategoryAttribute(category));
        }
    }
    internal static SortedSet<string> s_createMap;
}
