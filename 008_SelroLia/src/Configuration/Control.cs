/*
 * Describes the properties of a native control-settings block for a property dialog and copies
 * that block between instances. The block is reached through a pointer passed to the SettingsGroup
 * base. A static constructor runs once, before the type is first used. It registers with
 * AttributePropertyManager, by property name, an attribute set for each of twenty properties:
 * display order, optional editor and value range, category, display name and description. Each
 * instance constructor runs Init and disposes the object if Init throws. Assign copies the native
 * data from another Control, then reapplies object parameters and refills collections while
 * keeping the current context.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Resources;
using System.Windows.Forms;

using SelroLia.CAD.Strings;

using SelroLia.Configuration.Attributes;

using StdControl = SelroLia.NativeSettings.Control;

namespace SelroLia.Configuration
{
    public partial class Control : SettingsGroup
    {
        /// <summary>
        /// The native options of this group; throws when they are disposed.
        /// </summary>
        internal unsafe StdControl* GetCastedOptionsWithException(bool writable = true)
        {
            // Forwards to the generic base method, typed as the native StdControl layout. The
            // writable flag passes straight through: Assign asks for a read-only pointer on the
            // source and a writable one on the target.
            return GetCastedOptionsWithException<StdControl>(writable);
        }

        /// <summary>
        /// The static constructor sets this to a new empty sorted set; nothing else in this class
        /// adds to it.
        /// </summary>
        internal static SortedSet<string> s_createMap;
        /// <summary>
        /// Every property block follows the same steps. It adds attributes to the shared list,
        /// hands a ToArray copy to AddAttributes under the property's name, then clears the list.
        /// The copy means the later Clear cannot empty an array that is already registered. The
        /// CustomOrderPropertyAttribute values run from 1 to 20 in source order, so the order of
        /// the blocks matches the intended display order.
        /// </summary>
        static Control()
        {
        	Type type = typeof(Control);
        	s_createMap = new SortedSet<string>();
        	// A single list is reused for all properties. Each block must end with Clear, or the
        	// next property would also receive the previous property's attributes.
        	List<Attribute> attrs = new List<Attribute>();
        	string editor;
        	
        	// The editor is named by an assembly-qualified type name string rather than a Type,
        	// and the same string is passed as both the editor type name and the base type name.
        	editor = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.EnumComboBoxEditor, SelroLia.CAD.Presentation";
        	attrs.Add(new EditorAttribute(editor, editor));
        	attrs.Add(new CustomOrderPropertyAttribute(1));
        	{
        		// A CategoryAttribute is added only when the resource lookup gives a non-empty
        		// string. If it gives null or empty, the property is registered with no category.
        		// Every block below repeats this guard.
        		string caption = Resources.ResourceManager.GetString("PD_Control_Item_Caption", Resources.Culture);
        		if (!String.IsNullOrEmpty(caption)) {
        			attrs.Add(new CategoryAttribute(caption));
        		}
        	}
        	attrs.Add(new DisplayNameAttribute(Resources.ResourceManager.GetString("PD_RightButtonAction_Caption", Resources.Culture)));
        	attrs.Add(new DescriptionAttribute(Resources.ResourceManager.GetString("PD_RightButtonAction_Description", Resources.Culture)));
        	// The property is named by a string literal, so the compiler does not check it against
        	// a real property; a misspelling would register attributes under a name nothing uses.
        	AttributePropertyManager.AddAttributes(type, "RightButtonAction", attrs.ToArray());
        	attrs.Clear();
        	
        	editor = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.EnumComboBoxEditor, SelroLia.CAD.Presentation";
        	attrs.Add(new EditorAttribute(editor, editor));
        	attrs.Add(new CustomOrderPropertyAttribute(2));
        	{
        		string caption = Resources.ResourceManager.GetString("PD_Control_Item_Caption", Resources.Culture);
        		if (!String.IsNullOrEmpty(caption)) {
        			attrs.Add(new CategoryAttribute(caption));
        		}
        	}
        	attrs.Add(new DisplayNameAttribute(Resources.ResourceManager.GetString("PD_DoubleClickAction_Caption", Resources.Culture)));
        	attrs.Add(new DescriptionAttribute(Resources.ResourceManager.GetString("PD_DoubleClickAction_Description", Resources.Culture)));
        	AttributePropertyManager.AddAttributes(type, "DoubleClickAction", attrs.ToArray());
        	attrs.Clear();
        	
        	// No EditorAttribute is added for ReverseWheel, TooltipTime or RollSelectionTime, so
        	// whatever editor their property types supply is used.
        	attrs.Add(new CustomOrderPropertyAttribute(3));
        	{
        		string caption = Resources.ResourceManager.GetString("PD_Control_Item_Caption", Resources.Culture);
        		if (!String.IsNullOrEmpty(caption)) {
        			attrs.Add(new CategoryAttribute(caption));
        		}
        	}
        	attrs.Add(new DisplayNameAttribute(Resources.ResourceManager.GetString("PD_ReverseWheel_Caption", Resources.Culture)));
        	attrs.Add(new DescriptionAttribute(Resources.ResourceManager.GetString("PD_ReverseWheel_Description", Resources.Culture)));
        	AttributePropertyManager.AddAttributes(type, "ReverseWheel", attrs.ToArray());
        	attrs.Clear();
        	
        	attrs.Add(new CustomOrderPropertyAttribute(4));
        	{
        		string caption = Resources.ResourceManager.GetString("PD_Control_Item_Caption", Resources.Culture);
        		if (!String.IsNullOrEmpty(caption)) {
        			attrs.Add(new CategoryAttribute(caption));
        		}
        	}
        	attrs.Add(new DisplayNameAttribute(Resources.ResourceManager.GetString("PD_TooltipTime_Caption", Resources.Culture)));
        	attrs.Add(new DescriptionAttribute(Resources.ResourceManager.GetString("PD_TooltipTime_Description", Resources.Culture)));
        	AttributePropertyManager.AddAttributes(type, "TooltipTime", attrs.ToArray());
        	attrs.Clear();
        	
        	attrs.Add(new CustomOrderPropertyAttribute(5));
        	{
        		string caption = Resources.ResourceManager.GetString("PD_Control_Item_Caption", Resources.Culture);
        		if (!String.IsNullOrEmpty(caption)) {
        			attrs.Add(new CategoryAttribute(caption));
        		}
        	}
        	attrs.Add(new DisplayNameAttribute(Resources.ResourceManager.GetString("PD_RollSelectionTime_Caption", Resources.Culture)));
        	attrs.Add(new DescriptionAttribute(Resources.ResourceManager.GetString("PD_RollSelectionTime_Description", Resources.Culture)));
        	AttributePropertyManager.AddAttributes(type, "RollSelectionTime", attrs.ToArray());
        	attrs.Clear();
        	
        	attrs.Add(new CustomOrderPropertyAttribute(6));
        	// The double range (0, 100, 1) goes together with the DoubleUpDownRangeEditor added
        	// just after it. This is the only double-valued range in this class.
        	attrs.Add(new CustomDoubleRangeAttribute(0, 100, 1));
        	editor = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.DoubleUpDownRangeEditor, SelroLia.CAD.Presentation";
        	attrs.Add(new EditorAttribute(editor, editor));
        	{
        		string caption = Resources.ResourceManager.GetString("PD_Control_Item_Caption", Resources.Culture);
        		if (!String.IsNullOrEmpty(caption)) {
        			attrs.Add(new CategoryAttribute(caption));
        		}
        	}
        	attrs.Add(new DisplayNameAttribute(Resources.ResourceManager.GetString("PD_TooltipTransparency_Caption", Resources.Culture)));
        	attrs.Add(new DescriptionAttribute(Resources.ResourceManager.GetString("PD_TooltipTransparency_Description", Resources.Culture)));
        	AttributePropertyManager.AddAttributes(type, "TooltipTransparency", attrs.ToArray());
        	attrs.Clear();
        	
        	attrs.Add(new CustomOrderPropertyAttribute(7));
        	{
        		string caption = Resources.ResourceManager.GetString("PD_Control_Item_Caption", Resources.Culture);
        		if (!String.IsNullOrEmpty(caption)) {
        			attrs.Add(new CategoryAttribute(caption));
        		}
        	}
        	attrs.Add(new DisplayNameAttribute(Resources.ResourceManager.GetString("PD_DynamicDeleteObjects_Caption", Resources.Culture)));
        	attrs.Add(new DescriptionAttribute(Resources.ResourceManager.GetString("PD_DynamicDeleteObjects_Description", Resources.Culture)));
        	AttributePropertyManager.AddAttributes(type, "DynamicDeleteObjects", attrs.ToArray());
        	attrs.Clear();
        	
        	attrs.Add(new CustomOrderPropertyAttribute(8));
        	{
        		// BeepOn is the only property placed in the diagnostics category; its neighbours
        		// use the control category.
        		string caption = Resources.ResourceManager.GetString("PD_Diagnostics_Item_Caption", Resources.Culture);
        		if (!String.IsNullOrEmpty(caption)) {
        			attrs.Add(new CategoryAttribute(caption));
        		}
        	}
        	attrs.Add(new DisplayNameAttribute(Resources.ResourceManager.GetString("PD_BeepOn_Caption", Resources.Culture)));
        	attrs.Add(new DescriptionAttribute(Resources.ResourceManager.GetString("PD_BeepOn_Description", Resources.Culture)));
        	AttributePropertyManager.AddAttributes(type, "BeepOn", attrs.ToArray());
        	attrs.Clear();
        	
        	attrs.Add(new CustomOrderPropertyAttribute(9));
        	{
        		// UseLegacyPrintDialog (order 9) and PrintPreviewTimeout (order 11) share the
        		// print category. They are not adjacent in order, because item 10 goes back to the
        		// control category.
        		string caption = Resources.ResourceManager.GetString("PD_Print_Group", Resources.Culture);
        		if (!String.IsNullOrEmpty(caption)) {
        			attrs.Add(new CategoryAttribute(caption));
        		}
        	}
        	attrs.Add(new DisplayNameAttribute(Resources.ResourceManager.GetString("PD_UseLegacyPrintDialog_Caption", Resources.Culture)));
        	attrs.Add(new DescriptionAttribute(Resources.ResourceManager.GetString("PD_UseLegacyPrintDialog_Description", Resources.Culture)));
        	AttributePropertyManager.AddAttributes(type, "UseLegacyPrintDialog", attrs.ToArray());
        	attrs.Clear();
        	
        	attrs.Add(new CustomOrderPropertyAttribute(10));
        	{
        		string caption = Resources.ResourceManager.GetString("PD_Control_Item_Caption", Resources.Culture);
        		if (!String.IsNullOrEmpty(caption)) {
        			attrs.Add(new CategoryAttribute(caption));
        		}
        	}
        	attrs.Add(new DisplayNameAttribute(Resources.ResourceManager.GetString("PD_UseLegacyVersionTableGeneration_Caption", Resources.Culture)));
        	attrs.Add(new DescriptionAttribute(Resources.ResourceManager.GetString("PD_UseLegacyVersionTableGeneration_Description", Resources.Culture)));
        	AttributePropertyManager.AddAttributes(type, "UseLegacyVersionTableGeneration", attrs.ToArray());
        	attrs.Clear();
        	
        	attrs.Add(new CustomOrderPropertyAttribute(11));
        	editor = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.IntegerUpDownRangeEditor, SelroLia.CAD.Presentation";
        	attrs.Add(new EditorAttribute(editor, editor));
        	// The integer range for PrintPreviewTimeout is (100, 2000, 10). Here the editor is
        	// added before the range, the reverse of the order used for TooltipTransparency.
        	attrs.Add(new CustomIntRangeAttribute(100, 2000, 10));
        	{
        		string caption = Resources.ResourceManager.GetString("PD_Print_Group", Resources.Culture);
        		if (!String.IsNullOrEmpty(caption)) {
        			attrs.Add(new CategoryAttribute(caption));
        		}
        	}
        	attrs.Add(new DisplayNameAttribute(Resources.ResourceManager.GetString("PD_PrintPreviewTimeout_Caption", Resources.Culture)));
        	attrs.Add(new DescriptionAttribute(Resources.ResourceManager.GetString("PD_PrintPreviewTimeout_Description", Resources.Culture)));
        	AttributePropertyManager.AddAttributes(type, "PrintPreviewTimeout", attrs.ToArray());
        	attrs.Clear();
        	
        	attrs.Add(new CustomOrderPropertyAttribute(12));
        	editor = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.IntegerUpDownRangeEditor, SelroLia.CAD.Presentation";
        	attrs.Add(new EditorAttribute(editor, editor));
        	// LastCommandCount and LastCommandCountInSubmenu both get the integer range (0, 100,
        	// 1) with the same up-down editor.
        	attrs.Add(new CustomIntRangeAttribute(0, 100, 1));
        	{
        		string caption = Resources.ResourceManager.GetString("PD_Control_Item_Caption", Resources.Culture);
        		if (!String.IsNullOrEmpty(caption)) {
        			attrs.Add(new CategoryAttribute(caption));
        		}
        	}
        	attrs.Add(new DisplayNameAttribute(Resources.ResourceManager.GetString("PD_LastCommandCount_Caption", Resources.Culture)));
        	attrs.Add(new DescriptionAttribute(Resources.ResourceManager.GetString("PD_LastCommandCount_Description", Resources.Culture)));
        	AttributePropertyManager.AddAttributes(type, "LastCommandCount", attrs.ToArray());
        	attrs.Clear();
        	
        	attrs.Add(new CustomOrderPropertyAttribute(13));
        	editor = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.IntegerUpDownRangeEditor, SelroLia.CAD.Presentation";
        	attrs.Add(new EditorAttribute(editor, editor));
        	attrs.Add(new CustomIntRangeAttribute(0, 100, 1));
        	{
        		string caption = Resources.ResourceManager.GetString("PD_Control_Item_Caption", Resources.Culture);
        		if (!String.IsNullOrEmpty(caption)) {
        			attrs.Add(new CategoryAttribute(caption));
        		}
        	}
        	attrs.Add(new DisplayNameAttribute(Resources.ResourceManager.GetString("PD_LastCommandCountInSubmenu_Caption", Resources.Culture)));
        	attrs.Add(new DescriptionAttribute(Resources.ResourceManager.GetString("PD_LastCommandCountInSubmenu_Description", Resources.Culture)));
        	AttributePropertyManager.AddAttributes(type, "LastCommandCountInSubmenu", attrs.ToArray());
        	attrs.Clear();
        	
        	attrs.Add(new CustomOrderPropertyAttribute(14));
        	{
        		// This category is looked up with the key "Control", not
        		// "PD_Control_Item_Caption". Items 14, 15, 16 and 20 therefore share a category
        		// that is separate from the other control items, unless both keys resolve to the
        		// same text.
        		string caption = Resources.ResourceManager.GetString("Control", Resources.Culture);
        		if (!String.IsNullOrEmpty(caption)) {
        			attrs.Add(new CategoryAttribute(caption));
        		}
        	}
        	attrs.Add(new DisplayNameAttribute(Resources.ResourceManager.GetString("PD_ShowIDInTooltip_Caption", Resources.Culture)));
        	attrs.Add(new DescriptionAttribute(Resources.ResourceManager.GetString("PD_ShowIDInTooltip_Description", Resources.Culture)));
        	AttributePropertyManager.AddAttributes(type, "ShowIDInTooltip", attrs.ToArray());
        	attrs.Clear();
        	
        	attrs.Add(new CustomOrderPropertyAttribute(15));
        	editor = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.IntegerUpDownRangeEditor, SelroLia.CAD.Presentation";
        	attrs.Add(new EditorAttribute(editor, editor));
        	// The lower bound is 1, so zero is outside the range, and the upper bound is
        	// int.MaxValue with step 1.
        	attrs.Add(new CustomIntRangeAttribute(1, int.MaxValue, 1));
        	{
        		string caption = Resources.ResourceManager.GetString("Control", Resources.Culture);
        		if (!String.IsNullOrEmpty(caption)) {
        			attrs.Add(new CategoryAttribute(caption));
        		}
        	}
        	attrs.Add(new DisplayNameAttribute(Resources.ResourceManager.GetString("PD_CancellationWindowDelay_Caption", Resources.Culture)));
        	attrs.Add(new DescriptionAttribute(Resources.ResourceManager.GetString("PD_CancellationWindowDelay_Description", Resources.Culture)));
        	AttributePropertyManager.AddAttributes(type, "CancellationWindowDelay", attrs.ToArray());
        	attrs.Clear();
        	
        	attrs.Add(new CustomOrderPropertyAttribute(16));
        	{
        		string caption = Resources.ResourceManager.GetString("Control", Resources.Culture);
        		if (!String.IsNullOrEmpty(caption)) {
        			attrs.Add(new CategoryAttribute(caption));
        		}
        	}
        	attrs.Add(new DisplayNameAttribute(Resources.ResourceManager.GetString("PD_IsSuppressFormulaGetErrors_Caption", Resources.Culture)));
        	attrs.Add(new DescriptionAttribute(Resources.ResourceManager.GetString("PD_IsSuppressFormulaGetErrors_Description", Resources.Culture)));
        	AttributePropertyManager.AddAttributes(type, "IsSuppressFormulaGetErrors", attrs.ToArray());
        	attrs.Clear();
        	
        	attrs.Add(new CustomOrderPropertyAttribute(17));
        	{
        		string caption = Resources.ResourceManager.GetString("PD_Control_Item_Caption", Resources.Culture);
        		if (!String.IsNullOrEmpty(caption)) {
        			attrs.Add(new CategoryAttribute(caption));
        		}
        	}
        	attrs.Add(new DisplayNameAttribute(Resources.ResourceManager.GetString("PD_CloseViewOnESC_Caption", Resources.Culture)));
        	attrs.Add(new DescriptionAttribute(Resources.ResourceManager.GetString("PD_CloseViewOnESC_Description", Resources.Culture)));
        	AttributePropertyManager.AddAttributes(type, "CloseViewOnESC", attrs.ToArray());
        	attrs.Clear();
        	
        	attrs.Add(new CustomOrderPropertyAttribute(18));
        	{
        		string caption = Resources.ResourceManager.GetString("PD_Control_Item_Caption", Resources.Culture);
        		if (!String.IsNullOrEmpty(caption)) {
        			attrs.Add(new CategoryAttribute(caption));
        		}
        	}
        	attrs.Add(new DisplayNameAttribute(Resources.ResourceManager.GetString("PD_LiteCommandEnable_Caption", Resources.Culture)));
        	attrs.Add(new DescriptionAttribute(Resources.ResourceManager.GetString("PD_LiteCommandEnable_Description", Resources.Culture)));
        	AttributePropertyManager.AddAttributes(type, "LiteCommandEnable", attrs.ToArray());
        	attrs.Clear();
        	
        	attrs.Add(new CustomOrderPropertyAttribute(19));
        	{
        		string caption = Resources.ResourceManager.GetString("PD_Control_Item_Caption", Resources.Culture);
        		if (!String.IsNullOrEmpty(caption)) {
        			attrs.Add(new CategoryAttribute(caption));
        		}
        	}
        	attrs.Add(new DisplayNameAttribute(Resources.ResourceManager.GetString("PD_NewContextMenuEnable_Caption", Resources.Culture)));
        	attrs.Add(new DescriptionAttribute(Resources.ResourceManager.GetString("PD_NewContextMenuEnable_Description", Resources.Culture)));
        	AttributePropertyManager.AddAttributes(type, "NewContextMenuEnable", attrs.ToArray());
        	attrs.Clear();
        	
        	// BrowsableAttribute(false) hides ShowCancelButtonInCancellationWindow from the
        	// property view. It still receives an order, a category, a display name and a
        	// description like the visible items.
        	attrs.Add(new BrowsableAttribute(false));
        	attrs.Add(new CustomOrderPropertyAttribute(20));
        	{
        		string caption = Resources.ResourceManager.GetString("Control", Resources.Culture);
        		if (!String.IsNullOrEmpty(caption)) {
        			attrs.Add(new CategoryAttribute(caption));
        		}
        	}
        	attrs.Add(new DisplayNameAttribute(Resources.ResourceManager.GetString("PD_ShowCancelButtonInCancellationWindow_Caption", Resources.Culture)));
        	attrs.Add(new DescriptionAttribute(Resources.ResourceManager.GetString("PD_ShowCancelButtonInCancellationWindow_Description", Resources.Culture)));
        	AttributePropertyManager.AddAttributes(type, "ShowCancelButtonInCancellationWindow", attrs.ToArray());
        	attrs.Clear();
        	
        	// A fresh empty list is used for the class-level call, so AddClassAttributes is called
        	// with an empty array.
        	List<Attribute> attrsList = new List<Attribute>();
        	
        	AttributePropertyManager.AddClassAttributes(type, attrsList.ToArray());
        	
        }
        
        /// <summary>
        /// The pointer and its ownership flag go to the base constructor first. The success flag
        /// lets the finally block tell a normal exit from an exception thrown by Init without
        /// catching that exception. If Init throws, Dispose(true) runs and the exception still
        /// reaches the caller, so no half-built object is returned.
        /// </summary>
        public Control(IntPtr nativeOptionsPointer, bool isOwned) : base(nativeOptionsPointer, isOwned)
        {
        	bool success = false;
        	try
        	{
        		Init();
        		
        		success = true;
        	}
        	finally
        	{
        		if (!success)
        			Dispose(true);
        	}
        }

        /// <summary>
        /// Copies the settings of source into this instance. If source is null, calling
        /// GetCastedOptionsWithException on it throws NullReferenceException before anything is
        /// copied. If either object is disposed, GetCastedOptionsWithException throws, going by its
        /// summary, so the copy does not run.
        /// </summary>
        public void Assign(Control source)
        {
            OptionsContext contextBackup;
            unsafe
            {
                // The source pointer is taken read-only (false). Only the target is requested
                // writable.
                StdControl* pSource = source.GetCastedOptionsWithException(false);

                // The raw native copy must come first. ApplyToObjectParams and RefillCollections
                // run after it, so they work from the newly copied values rather than the old
                // ones.
                NativeSettings.Assign(GetCastedOptionsWithException(true), pSource);
                ApplyToObjectParams();
                // The current context is saved after ApplyToObjectParams and before
                // RefillCollections. Whatever the refill does to the context, the saved value is
                // written back to the options afterwards with SetContextToOptions.
                contextBackup = this.Context;
                {
                    RefillCollections();
                }
                SetContextToOptions(contextBackup);
            }
        }
        /// <summary>
        /// Copies only when source has exactly the same runtime type as this object, so a subclass
        /// instance or a different settings group is ignored. A null source is also ignored and
        /// does not throw, unlike a direct call to Assign.
        /// </summary>
        public override void AssignBaseOptions(SettingsGroup source)
        {
            if (source != null && source.GetType() == this.GetType())
            {
                Assign((Control)source);
            }
        }
    }
}
