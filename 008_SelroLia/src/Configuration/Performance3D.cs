/*
 * Registers property-grid metadata for the five settings of a group backed by a native
 * NativeSettings.Performance3D struct, and supports copying one instance's native values into
 * another. The static constructor builds, for each property name, an attribute array holding an
 * order number, a category, a display name and a description, and hands it to
 * AttributePropertyManager. The instance constructor passes the native pointer and its ownership
 * flag to the base class, then runs Init. Assign and AssignBaseOptions copy values from another
 * group of the same exact type and then refresh the base state.
 */
using SelroLia.Configuration.Attributes;

namespace SelroLia.Configuration
{
	public partial class Performance3D : SettingsGroup
{
	/// <summary>
	/// The native options of this group; throws when they are disposed.
	/// </summary>
	internal unsafe NativeSettings.Performance3D* GetCastedOptionsWithException(bool writable = true)
	{
		// Supplies this group's native struct type to the base overload. The writable flag selects
		// between the read-only access used for a copy source and the writable access used for a
		// copy target.
		return GetCastedOptionsWithException<NativeSettings.Performance3D>(writable);
	}

	internal static global::System.Collections.Generic.SortedSet<string> s_createMap;
	/// <summary>
	/// Executes once per type before first use. Each block below fills the shared list in this
	/// sequence: order, category when present, display name, description. It then registers the
	/// list under a literal property name.
	/// </summary>
	static Performance3D()
	{
		global::System.Type text = typeof(global::SelroLia.Configuration.Performance3D);
		global::SelroLia.Configuration.Performance3D.s_createMap = new global::System.Collections.Generic.SortedSet<string>();
		global::System.Collections.Generic.List<global::System.Attribute> list = new global::System.Collections.Generic.List<global::System.Attribute>();
		// Order numbers follow the registration sequence here: SaveGeometry 1, Step 2, Max 3,
		// WriteGeometry 4, SimplifyGeometry 5.
		list.Add(new global::SelroLia.Configuration.Attributes.CustomOrderPropertyAttribute(1));
		// All five properties look up the same key, PD_Performance3DSave_Category, so they share
		// one category when the lookup succeeds. If it yields null or empty text, none of the five
		// gets a CategoryAttribute.
		string cachedString = global::SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_Performance3DSave_Category", global::SelroLia.CAD.Strings.Resources.Culture);
		if (!global::System.String.IsNullOrEmpty(cachedString))
		{
			list.Add(new global::System.ComponentModel.CategoryAttribute(cachedString));
		}
		// The display name and description are added without the emptiness check that guards the
		// category.
		list.Add(new global::System.ComponentModel.DisplayNameAttribute(global::SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_SaveGeometry_Caption", global::SelroLia.CAD.Strings.Resources.Culture)));
		list.Add(new global::System.ComponentModel.DescriptionAttribute(global::SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_SaveGeometry_Description", global::SelroLia.CAD.Strings.Resources.Culture)));
		global::System.Attribute[] propertyAttributes = list.ToArray();
		// The variable named text holds the Type of this class, not a string. The property is
		// identified only by the literal name passed beside it.
		global::SelroLia.Configuration.AttributePropertyManager.AddAttributes(text, "SaveGeometry", propertyAttributes);
		// Clearing is required here; without it, the next property's array would also carry this
		// property's order, category and captions.
		list.Clear();
		list.Add(new global::SelroLia.Configuration.Attributes.CustomOrderPropertyAttribute(2));
		string cachedString2 = global::SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_Performance3DSave_Category", global::SelroLia.CAD.Strings.Resources.Culture);
		if (!global::System.String.IsNullOrEmpty(cachedString2))
		{
			list.Add(new global::System.ComponentModel.CategoryAttribute(cachedString2));
		}
		list.Add(new global::System.ComponentModel.DisplayNameAttribute(global::SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_Performance3DStep_Caption", global::SelroLia.CAD.Strings.Resources.Culture)));
		list.Add(new global::System.ComponentModel.DescriptionAttribute(global::SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_Performance3DStep_Description", global::SelroLia.CAD.Strings.Resources.Culture)));
		global::System.Attribute[] propertyAttributes2 = list.ToArray();
		global::SelroLia.Configuration.AttributePropertyManager.AddAttributes(text, "Step", propertyAttributes2);
		list.Clear();
		list.Add(new global::SelroLia.Configuration.Attributes.CustomOrderPropertyAttribute(3));
		string cachedString3 = global::SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_Performance3DSave_Category", global::SelroLia.CAD.Strings.Resources.Culture);
		if (!global::System.String.IsNullOrEmpty(cachedString3))
		{
			list.Add(new global::System.ComponentModel.CategoryAttribute(cachedString3));
		}
		list.Add(new global::System.ComponentModel.DisplayNameAttribute(global::SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_Max_Caption", global::SelroLia.CAD.Strings.Resources.Culture)));
		list.Add(new global::System.ComponentModel.DescriptionAttribute(global::SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_Max_Description", global::SelroLia.CAD.Strings.Resources.Culture)));
		global::System.Attribute[] propertyAttributes3 = list.ToArray();
		global::SelroLia.Configuration.AttributePropertyManager.AddAttributes(text, "Max", propertyAttributes3);
		list.Clear();
		list.Add(new global::SelroLia.Configuration.Attributes.CustomOrderPropertyAttribute(4));
		string cachedString4 = global::SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_Performance3DSave_Category", global::SelroLia.CAD.Strings.Resources.Culture);
		if (!global::System.String.IsNullOrEmpty(cachedString4))
		{
			list.Add(new global::System.ComponentModel.CategoryAttribute(cachedString4));
		}
		list.Add(new global::System.ComponentModel.DisplayNameAttribute(global::SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_WriteGeometry_Caption", global::SelroLia.CAD.Strings.Resources.Culture)));
		list.Add(new global::System.ComponentModel.DescriptionAttribute(global::SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_WriteGeometry_Description", global::SelroLia.CAD.Strings.Resources.Culture)));
		global::System.Attribute[] propertyAttributes4 = list.ToArray();
		global::SelroLia.Configuration.AttributePropertyManager.AddAttributes(text, "WriteGeometry", propertyAttributes4);
		list.Clear();
		list.Add(new global::SelroLia.Configuration.Attributes.CustomOrderPropertyAttribute(5));
		string cachedString5 = global::SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_Performance3DSave_Category", global::SelroLia.CAD.Strings.Resources.Culture);
		if (!global::System.String.IsNullOrEmpty(cachedString5))
		{
			list.Add(new global::System.ComponentModel.CategoryAttribute(cachedString5));
		}
		list.Add(new global::System.ComponentModel.DisplayNameAttribute(global::SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_SimplifyGeometry_Caption", global::SelroLia.CAD.Strings.Resources.Culture)));
		list.Add(new global::System.ComponentModel.DescriptionAttribute(global::SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_SimplifyGeometry_Description", global::SelroLia.CAD.Strings.Resources.Culture)));
		global::System.Attribute[] propertyAttributes5 = list.ToArray();
		global::SelroLia.Configuration.AttributePropertyManager.AddAttributes(text, "SimplifyGeometry", propertyAttributes5);
		list.Clear();
		global::System.Collections.Generic.List<global::System.Attribute> list2 = new global::System.Collections.Generic.List<global::System.Attribute>();
		// No class-level attributes are collected, so AddClassAttributes receives a zero-length
		// array.
		global::SelroLia.Configuration.AttributePropertyManager.AddClassAttributes(text, list2.ToArray());
	}
	public Performance3D(global::System.IntPtr nativeOptionsPointer, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool isOwned) : base(nativeOptionsPointer, isOwned)
	{
		// If Init throws, flag is still false and the finally block disposes the base before the
		// exception leaves the constructor. No caller holds a reference that could do it later.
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
	public unsafe void Assign(global::SelroLia.Configuration.Performance3D source)
	{
		// The source is fetched read-only and this instance writable. NativeSettings.Assign takes
		// the destination first and the source second. A null source throws at this line, before
		// this instance is touched.
		global::SelroLia.NativeSettings.Performance3D* ptr = source.GetCastedOptionsWithException(false);
		NativeSettings.Assign(GetCastedOptionsWithException(true), ptr);
		ApplyToObjectParams();
		// The current Context is saved before RefillCollections and handed to SetContextToOptions
		// after it.
		var context = Context;
		RefillCollections();
		SetContextToOptions(context);
	}
	public override void AssignBaseOptions(global::SelroLia.Configuration.SettingsGroup source)
	{
		if (source != null)
		{
			var destType = GetType();
			// Only an exact runtime type match is copied. Null and every other group type,
			// including subclasses, are ignored without an error.
			if (source.GetType() == destType)
				Assign((global::SelroLia.Configuration.Performance3D)source);
		}
	}

}
}
