/*
 * Registers property-grid metadata for twelve settings of a group backed by a native
 * NativeSettings.Save3D struct, and copies values between two instances of that group. The static
 * constructor spreads the settings over three categories, looked up from the keys
 * PD_Save3D_Item_Caption, PD_Picture_Item_Caption and PD_Icon_Item_Caption. Order numbers restart
 * at 1 within each category. Several properties also get an editor named by string, and two also
 * get an integer range attribute. As in the other groups, the instance constructor disposes the
 * base if Init fails. Assign copies the native struct and then refreshes the base state, and
 * AssignBaseOptions forwards only exact-type sources to it.
 */
using SelroLia.Configuration.Attributes;

namespace SelroLia.Configuration
{
	public partial class Save3D : SettingsGroup
{
	/// <summary>
	/// The native options of this group; throws when they are disposed.
	/// </summary>
	internal unsafe NativeSettings.Save3D* GetCastedOptionsWithException(bool writable = true)
	{
		// Resolves this group's native struct type through the base generic overload. Pass
		// writable as false to read a source and true to modify this instance.
		return GetCastedOptionsWithException<NativeSettings.Save3D>(writable);
	}

	internal static global::System.Collections.Generic.SortedSet<string> s_createMap;
	/// <summary>
	/// Runs once, before the type is first used. One shared list is filled, snapshotted with
	/// ToArray, registered under a literal property name, and cleared, once per property, twelve
	/// times in all.
	/// </summary>
	static Save3D()
	{
		global::System.Type text = typeof(global::SelroLia.Configuration.Save3D);
		global::SelroLia.Configuration.Save3D.s_createMap = new global::System.Collections.Generic.SortedSet<string>();
		global::System.Collections.Generic.List<global::System.Attribute> list = new global::System.Collections.Generic.List<global::System.Attribute>();
		// Registration order and order numbers differ in this first category: Save3DPicture is
		// registered first with 2, SaveConfigurations second with 1, SaveViewInfo third with 4,
		// SaveAfterCreating fourth with 3, SaveHistory last with 5. A reorder should change these
		// numbers, not the blocks.
		list.Add(new global::SelroLia.Configuration.Attributes.CustomOrderPropertyAttribute(2));
		// Each block repeats this lookup. When GetString returns null or empty text, that property
		// simply gets no CategoryAttribute, while its display name and description are still
		// added.
		string cachedString = global::SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_Save3D_Item_Caption", global::SelroLia.CAD.Strings.Resources.Culture);
		if (!global::System.String.IsNullOrEmpty(cachedString))
		{
			list.Add(new global::System.ComponentModel.CategoryAttribute(cachedString));
		}
		// The caption and description keys follow the pattern PD_<name>_Caption and
		// PD_<name>_Description, except where a block shows otherwise.
		list.Add(new global::System.ComponentModel.DisplayNameAttribute(global::SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_Save3DPicture_Caption", global::SelroLia.CAD.Strings.Resources.Culture)));
		list.Add(new global::System.ComponentModel.DescriptionAttribute(global::SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_Save3DPicture_Description", global::SelroLia.CAD.Strings.Resources.Culture)));
		global::System.Attribute[] propertyAttributes = list.ToArray();
		// ToArray copies the list, so the array registered here is unaffected by the Clear that
		// follows.
		global::SelroLia.Configuration.AttributePropertyManager.AddAttributes(text, "Save3DPicture", propertyAttributes);
		// Clearing keeps this property's order, category and captions out of the next property's
		// array.
		list.Clear();
		string attributeName;
		// EditorAttribute is built from an assembly-qualified type name string, so this assembly
		// needs no compile-time reference to the presentation assembly; the type is resolved by
		// name only when a consumer asks for it. The same string is passed as both the editor type
		// name and the base type name.
		attributeName = @"SelroLia.CAD.Presentation.PropertiesDialog.Editors.EnumComboBoxEditor, SelroLia.CAD.Presentation";
		list.Add(new global::System.ComponentModel.EditorAttribute(attributeName, attributeName));
		// Within this array the editor comes before the order attribute; the picture and icon
		// blocks add the order attribute first. ToArray keeps whichever sequence was used.
		list.Add(new global::SelroLia.Configuration.Attributes.CustomOrderPropertyAttribute(1));
		string cachedString2 = global::SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_Save3D_Item_Caption", global::SelroLia.CAD.Strings.Resources.Culture);
		if (!global::System.String.IsNullOrEmpty(cachedString2))
		{
			list.Add(new global::System.ComponentModel.CategoryAttribute(cachedString2));
		}
		list.Add(new global::System.ComponentModel.DisplayNameAttribute(global::SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_SaveConfigurations_Caption", global::SelroLia.CAD.Strings.Resources.Culture)));
		list.Add(new global::System.ComponentModel.DescriptionAttribute(global::SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_SaveConfigurations_Description", global::SelroLia.CAD.Strings.Resources.Culture)));
		global::System.Attribute[] propertyAttributes2 = list.ToArray();
		global::SelroLia.Configuration.AttributePropertyManager.AddAttributes(text, "SaveConfigurations", propertyAttributes2);
		list.Clear();
		// SaveViewInfo takes position 4, after SaveAfterCreating, which is registered later with
		// 3.
		list.Add(new global::SelroLia.Configuration.Attributes.CustomOrderPropertyAttribute(4));
		string cachedString3 = global::SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_Save3D_Item_Caption", global::SelroLia.CAD.Strings.Resources.Culture);
		if (!global::System.String.IsNullOrEmpty(cachedString3))
		{
			list.Add(new global::System.ComponentModel.CategoryAttribute(cachedString3));
		}
		list.Add(new global::System.ComponentModel.DisplayNameAttribute(global::SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_SaveViewInfo_Caption", global::SelroLia.CAD.Strings.Resources.Culture)));
		list.Add(new global::System.ComponentModel.DescriptionAttribute(global::SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_SaveViewInfo_Description", global::SelroLia.CAD.Strings.Resources.Culture)));
		global::System.Attribute[] propertyAttributes3 = list.ToArray();
		global::SelroLia.Configuration.AttributePropertyManager.AddAttributes(text, "SaveViewInfo", propertyAttributes3);
		list.Clear();
		// Position 3 slots SaveAfterCreating between SaveConfigurations and Save3DPicture (1 and
		// 2) and SaveViewInfo (4).
		list.Add(new global::SelroLia.Configuration.Attributes.CustomOrderPropertyAttribute(3));
		string cachedString4 = global::SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_Save3D_Item_Caption", global::SelroLia.CAD.Strings.Resources.Culture);
		if (!global::System.String.IsNullOrEmpty(cachedString4))
		{
			list.Add(new global::System.ComponentModel.CategoryAttribute(cachedString4));
		}
		list.Add(new global::System.ComponentModel.DisplayNameAttribute(global::SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_SaveAfterCreating_Caption", global::SelroLia.CAD.Strings.Resources.Culture)));
		list.Add(new global::System.ComponentModel.DescriptionAttribute(global::SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_SaveAfterCreating_Description", global::SelroLia.CAD.Strings.Resources.Culture)));
		global::System.Attribute[] propertyAttributes4 = list.ToArray();
		global::SelroLia.Configuration.AttributePropertyManager.AddAttributes(text, "SaveAfterCreating", propertyAttributes4);
		list.Clear();
		// SaveHistory closes the first category at 5, giving positions 1 to 5 with no gaps or
		// duplicates there.
		list.Add(new global::SelroLia.Configuration.Attributes.CustomOrderPropertyAttribute(5));
		string cachedString5 = global::SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_Save3D_Item_Caption", global::SelroLia.CAD.Strings.Resources.Culture);
		if (!global::System.String.IsNullOrEmpty(cachedString5))
		{
			list.Add(new global::System.ComponentModel.CategoryAttribute(cachedString5));
		}
		list.Add(new global::System.ComponentModel.DisplayNameAttribute(global::SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_SaveHistory_Caption", global::SelroLia.CAD.Strings.Resources.Culture)));
		list.Add(new global::System.ComponentModel.DescriptionAttribute(global::SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_SaveHistory_Description", global::SelroLia.CAD.Strings.Resources.Culture)));
		global::System.Attribute[] propertyAttributes5 = list.ToArray();
		global::SelroLia.Configuration.AttributePropertyManager.AddAttributes(text, "SaveHistory", propertyAttributes5);
		list.Clear();
		// The order count restarts at 1 for the picture category: PreviewType 1, PreviewSize 2,
		// PreviewFormat 3, PreviewWidth 4, PreviewHeight 5. The number 1 is reused across
		// categories, so order numbers are unique only within a category.
		list.Add(new global::SelroLia.Configuration.Attributes.CustomOrderPropertyAttribute(1));
		string attributeName2;
		attributeName2 = @"SelroLia.CAD.Presentation.PropertiesDialog.Editors.EnumComboBoxEditor, SelroLia.CAD.Presentation";
		list.Add(new global::System.ComponentModel.EditorAttribute(attributeName2, attributeName2));
		// The key PD_Picture_Item_Caption is shared by the five preview properties, which
		// therefore fall into one category, or all into none if the lookup is empty.
		string cachedString6 = global::SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_Picture_Item_Caption", global::SelroLia.CAD.Strings.Resources.Culture);
		if (!global::System.String.IsNullOrEmpty(cachedString6))
		{
			list.Add(new global::System.ComponentModel.CategoryAttribute(cachedString6));
		}
		list.Add(new global::System.ComponentModel.DisplayNameAttribute(global::SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_PreviewType_Caption", global::SelroLia.CAD.Strings.Resources.Culture)));
		list.Add(new global::System.ComponentModel.DescriptionAttribute(global::SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_PreviewType_Description", global::SelroLia.CAD.Strings.Resources.Culture)));
		global::System.Attribute[] propertyAttributes6 = list.ToArray();
		global::SelroLia.Configuration.AttributePropertyManager.AddAttributes(text, "PreviewType", propertyAttributes6);
		list.Clear();
		// PreviewSize uses the same enum combo editor string as PreviewType, registered ahead of
		// its category.
		list.Add(new global::SelroLia.Configuration.Attributes.CustomOrderPropertyAttribute(2));
		string attributeName3;
		attributeName3 = @"SelroLia.CAD.Presentation.PropertiesDialog.Editors.EnumComboBoxEditor, SelroLia.CAD.Presentation";
		list.Add(new global::System.ComponentModel.EditorAttribute(attributeName3, attributeName3));
		string cachedString7 = global::SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_Picture_Item_Caption", global::SelroLia.CAD.Strings.Resources.Culture);
		if (!global::System.String.IsNullOrEmpty(cachedString7))
		{
			list.Add(new global::System.ComponentModel.CategoryAttribute(cachedString7));
		}
		list.Add(new global::System.ComponentModel.DisplayNameAttribute(global::SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_PreviewSize_Caption", global::SelroLia.CAD.Strings.Resources.Culture)));
		list.Add(new global::System.ComponentModel.DescriptionAttribute(global::SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_PreviewSize_Description", global::SelroLia.CAD.Strings.Resources.Culture)));
		global::System.Attribute[] propertyAttributes7 = list.ToArray();
		global::SelroLia.Configuration.AttributePropertyManager.AddAttributes(text, "PreviewSize", propertyAttributes7);
		list.Clear();
		// PreviewFormat is the last enum-edited property in the picture category; the two after it
		// use an integer editor.
		list.Add(new global::SelroLia.Configuration.Attributes.CustomOrderPropertyAttribute(3));
		string attributeName4;
		attributeName4 = @"SelroLia.CAD.Presentation.PropertiesDialog.Editors.EnumComboBoxEditor, SelroLia.CAD.Presentation";
		list.Add(new global::System.ComponentModel.EditorAttribute(attributeName4, attributeName4));
		string cachedString8 = global::SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_Picture_Item_Caption", global::SelroLia.CAD.Strings.Resources.Culture);
		if (!global::System.String.IsNullOrEmpty(cachedString8))
		{
			list.Add(new global::System.ComponentModel.CategoryAttribute(cachedString8));
		}
		list.Add(new global::System.ComponentModel.DisplayNameAttribute(global::SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_PreviewFormat_Caption", global::SelroLia.CAD.Strings.Resources.Culture)));
		list.Add(new global::System.ComponentModel.DescriptionAttribute(global::SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_PreviewFormat_Description", global::SelroLia.CAD.Strings.Resources.Culture)));
		global::System.Attribute[] propertyAttributes8 = list.ToArray();
		global::SelroLia.Configuration.AttributePropertyManager.AddAttributes(text, "PreviewFormat", propertyAttributes8);
		list.Clear();
		list.Add(new global::SelroLia.Configuration.Attributes.CustomOrderPropertyAttribute(4));
		string attributeName5;
		// PreviewWidth switches to the integer up-down range editor, again named by an
		// assembly-qualified string and resolved only on demand.
		attributeName5 = @"SelroLia.CAD.Presentation.PropertiesDialog.Editors.IntegerUpDownRangeEditor, SelroLia.CAD.Presentation";
		list.Add(new global::System.ComponentModel.EditorAttribute(attributeName5, attributeName5));
		// The range attribute receives 1, Int32.MaxValue and 1, so the largest int is the only
		// upper figure given here. PreviewHeight repeats the same three arguments.
		list.Add(new global::SelroLia.Configuration.Attributes.CustomIntRangeAttribute(1, System.Int32.MaxValue, 1));
		string cachedString9 = global::SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_Picture_Item_Caption", global::SelroLia.CAD.Strings.Resources.Culture);
		if (!global::System.String.IsNullOrEmpty(cachedString9))
		{
			list.Add(new global::System.ComponentModel.CategoryAttribute(cachedString9));
		}
		list.Add(new global::System.ComponentModel.DisplayNameAttribute(global::SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_PreviewWidth_Caption", global::SelroLia.CAD.Strings.Resources.Culture)));
		list.Add(new global::System.ComponentModel.DescriptionAttribute(global::SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_PreviewWidth_Description", global::SelroLia.CAD.Strings.Resources.Culture)));
		global::System.Attribute[] propertyAttributes10 = list.ToArray();
		global::SelroLia.Configuration.AttributePropertyManager.AddAttributes(text, "PreviewWidth", propertyAttributes10);
		list.Clear();
		// PreviewHeight mirrors PreviewWidth exactly except for its order (5) and its caption
		// keys.
		list.Add(new global::SelroLia.Configuration.Attributes.CustomOrderPropertyAttribute(5));
		string attributeName6;
		attributeName6 = @"SelroLia.CAD.Presentation.PropertiesDialog.Editors.IntegerUpDownRangeEditor, SelroLia.CAD.Presentation";
		list.Add(new global::System.ComponentModel.EditorAttribute(attributeName6, attributeName6));
		// Same arguments as for PreviewWidth, so width and height share one range.
		list.Add(new global::SelroLia.Configuration.Attributes.CustomIntRangeAttribute(1, System.Int32.MaxValue, 1));
		string cachedString12 = global::SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_Picture_Item_Caption", global::SelroLia.CAD.Strings.Resources.Culture);
		if (!global::System.String.IsNullOrEmpty(cachedString12))
		{
			list.Add(new global::System.ComponentModel.CategoryAttribute(cachedString12));
		}
		list.Add(new global::System.ComponentModel.DisplayNameAttribute(global::SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_PreviewHeight_Caption", global::SelroLia.CAD.Strings.Resources.Culture)));
		list.Add(new global::System.ComponentModel.DescriptionAttribute(global::SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_PreviewHeight_Description", global::SelroLia.CAD.Strings.Resources.Culture)));
		global::System.Attribute[] propertyAttributes11 = list.ToArray();
		global::SelroLia.Configuration.AttributePropertyManager.AddAttributes(text, "PreviewHeight", propertyAttributes11);
		list.Clear();
		// The third category starts again at 1: IconType 1 and IconSize 2, both with the enum
		// combo editor, under the key PD_Icon_Item_Caption.
		list.Add(new global::SelroLia.Configuration.Attributes.CustomOrderPropertyAttribute(1));
		string attributeName7;
		attributeName7 = @"SelroLia.CAD.Presentation.PropertiesDialog.Editors.EnumComboBoxEditor, SelroLia.CAD.Presentation";
		list.Add(new global::System.ComponentModel.EditorAttribute(attributeName7, attributeName7));
		string cachedString13 = global::SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_Icon_Item_Caption", global::SelroLia.CAD.Strings.Resources.Culture);
		if (!global::System.String.IsNullOrEmpty(cachedString13))
		{
			list.Add(new global::System.ComponentModel.CategoryAttribute(cachedString13));
		}
		list.Add(new global::System.ComponentModel.DisplayNameAttribute(global::SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_IconType_Caption", global::SelroLia.CAD.Strings.Resources.Culture)));
		list.Add(new global::System.ComponentModel.DescriptionAttribute(global::SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_IconType_Description", global::SelroLia.CAD.Strings.Resources.Culture)));
		global::System.Attribute[] propertyAttributes14 = list.ToArray();
		global::SelroLia.Configuration.AttributePropertyManager.AddAttributes(text, "IconType", propertyAttributes14);
		list.Clear();
		// IconSize is the second and last icon property, so the icon category holds positions 1
		// and 2 only.
		list.Add(new global::SelroLia.Configuration.Attributes.CustomOrderPropertyAttribute(2));
		string attributeName8;
		attributeName8 = @"SelroLia.CAD.Presentation.PropertiesDialog.Editors.EnumComboBoxEditor, SelroLia.CAD.Presentation";
		list.Add(new global::System.ComponentModel.EditorAttribute(attributeName8, attributeName8));
		string cachedString14 = global::SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_Icon_Item_Caption", global::SelroLia.CAD.Strings.Resources.Culture);
		if (!global::System.String.IsNullOrEmpty(cachedString14))
		{
			list.Add(new global::System.ComponentModel.CategoryAttribute(cachedString14));
		}
		list.Add(new global::System.ComponentModel.DisplayNameAttribute(global::SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_IconSize_Caption", global::SelroLia.CAD.Strings.Resources.Culture)));
		list.Add(new global::System.ComponentModel.DescriptionAttribute(global::SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_IconSize_Description", global::SelroLia.CAD.Strings.Resources.Culture)));
		global::System.Attribute[] propertyAttributes16 = list.ToArray();
		global::SelroLia.Configuration.AttributePropertyManager.AddAttributes(text, "IconSize", propertyAttributes16);
		list.Clear();
		global::System.Collections.Generic.List<global::System.Attribute> list2 = new global::System.Collections.Generic.List<global::System.Attribute>();
		// No class-level attributes are gathered, so an empty array is registered for the type.
		global::SelroLia.Configuration.AttributePropertyManager.AddClassAttributes(text, list2.ToArray());
	}
	public Save3D(global::System.IntPtr nativeOptionsPointer, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool isOwned) : base(nativeOptionsPointer, isOwned)
	{
		// The base constructor stores the pointer and ownership flag before Init runs. An
		// exception from Init leaves flag false, and base.Dispose(true) runs before the exception
		// propagates, since the half-built object is unreachable afterwards.
		bool flag = false;
		try
		{
			Init();
			flag = true;
		}
		finally
		{
			if (!flag)
			{
				base.Dispose(true);
			}
		}
	}
	public unsafe void Assign(global::SelroLia.Configuration.Save3D source)
	{
		// The source pointer is taken read-only, so a disposed or null source throws here, before
		// the destination is fetched writable and overwritten. NativeSettings.Assign receives the
		// destination first.
		global::SelroLia.NativeSettings.Save3D* ptr = source.GetCastedOptionsWithException(false);
		NativeSettings.Assign(GetCastedOptionsWithException(true), ptr);
		ApplyToObjectParams();
		// Context is saved across RefillCollections and passed back through SetContextToOptions
		// once the collections are refilled; ApplyToObjectParams runs before both.
		var context = Context;
		RefillCollections();
		SetContextToOptions(context);
	}
	public override void AssignBaseOptions(global::SelroLia.Configuration.SettingsGroup source)
	{
		if (source != null)
		{
			var destType = GetType();
			// GetType equality means a derived Save3D or any other group is skipped silently; only
			// an instance of exactly this class reaches Assign.
			if (source.GetType() == destType)
				Assign((global::SelroLia.Configuration.Save3D)source);
		}
	}

}
}
