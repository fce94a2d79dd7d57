/*
 * Attaches property-grid metadata to the two settings of a group backed by a native
 * NativeSettings.Compatibility struct, and copies option values between two instances of that
 * group. The static constructor gives UseVariablesInDbSearch and SyncFragmentsWithDOCs each an
 * order number, an optional localized category, a display name and a description through
 * AttributePropertyManager. Each instance wraps a native pointer held by the base class. Assign
 * copies the native struct from a source and then runs the base refresh steps; AssignBaseOptions
 * forwards a SettingsGroup to Assign only when its runtime type is exactly this one.
 */
using SelroLia.Configuration.Attributes;

namespace SelroLia.Configuration
{
    public partial class Compatibility : SettingsGroup
{
	/// <summary>
	/// The native options of this group; throws when they are disposed.
	/// </summary>
	internal unsafe NativeSettings.Compatibility* GetCastedOptionsWithException(bool writable = true)
	{
		// Passes writable through to the generic base overload: Assign reads its source with false
		// and its own options with true.
		return GetCastedOptionsWithException<NativeSettings.Compatibility>(writable);
	}

	internal static global::System.Collections.Generic.SortedSet<string> s_createMap;
	/// <summary>
	/// Runs once, before the type is first used. The captions are read with Resources.Culture at
	/// that moment, and this code reads them nowhere else, so a later culture change does not reach
	/// these attributes.
	/// </summary>
	static Compatibility()
	{
		global::System.Type text = typeof(global::SelroLia.Configuration.Compatibility);
		global::SelroLia.Configuration.Compatibility.s_createMap = new global::System.Collections.Generic.SortedSet<string>();
		global::System.Collections.Generic.List<global::System.Attribute> list = new global::System.Collections.Generic.List<global::System.Attribute>();
		list.Add(new global::SelroLia.Configuration.Attributes.CustomOrderPropertyAttribute(1));
		string cachedString = global::SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_CompatibilityDb_Category", global::SelroLia.CAD.Strings.Resources.Culture);
		// GetString returns null for an absent key. The category is attached only when non-empty
		// text comes back, so a missing resource leaves the property with no CategoryAttribute at
		// all.
		if (!global::System.String.IsNullOrEmpty(cachedString))
		{
			list.Add(new global::System.ComponentModel.CategoryAttribute(cachedString));
		}
		list.Add(new global::System.ComponentModel.DisplayNameAttribute(global::SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_UseVariablesInDbSearch_Caption", global::SelroLia.CAD.Strings.Resources.Culture)));
		list.Add(new global::System.ComponentModel.DescriptionAttribute(global::SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_UseVariablesInDbSearch_Description", global::SelroLia.CAD.Strings.Resources.Culture)));
		global::System.Attribute[] propertyAttributes = list.ToArray();
		global::SelroLia.Configuration.AttributePropertyManager.AddAttributes(text, "UseVariablesInDbSearch", propertyAttributes);
		// ToArray made a copy, so clearing the list lets it be reused for the next property
		// without changing the array already registered.
		list.Clear();
		list.Add(new global::SelroLia.Configuration.Attributes.CustomOrderPropertyAttribute(2));
		string cachedString2 = global::SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_CompatibilityDOCs_Category", global::SelroLia.CAD.Strings.Resources.Culture);
		if (!global::System.String.IsNullOrEmpty(cachedString2))
		{
			list.Add(new global::System.ComponentModel.CategoryAttribute(cachedString2));
		}
		list.Add(new global::System.ComponentModel.DisplayNameAttribute(global::SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_SyncFragmentsWithDOCs_Caption", global::SelroLia.CAD.Strings.Resources.Culture)));
		list.Add(new global::System.ComponentModel.DescriptionAttribute(global::SelroLia.CAD.Strings.Resources.ResourceManager.GetString("PD_SyncFragmentsWithDOCs_Description", global::SelroLia.CAD.Strings.Resources.Culture)));
		global::System.Attribute[] propertyAttributes2 = list.ToArray();
		global::SelroLia.Configuration.AttributePropertyManager.AddAttributes(text, "SyncFragmentsWithDOCs", propertyAttributes2);
		list.Clear();
		global::System.Collections.Generic.List<global::System.Attribute> list2 = new global::System.Collections.Generic.List<global::System.Attribute>();
		global::SelroLia.Configuration.AttributePropertyManager.AddClassAttributes(text, list2.ToArray());
	}
	public Compatibility(global::System.IntPtr nativeOptionsPointer, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool isOwned) : base(nativeOptionsPointer, isOwned)
	{
		// flag turns true only after Init returns. If Init throws, the finally block calls
		// base.Dispose(true), because the caller never receives this object and could not dispose
		// it.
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
	public unsafe void Assign(global::SelroLia.Configuration.Compatibility source)
	{
		global::SelroLia.NativeSettings.Compatibility* ptr = source.GetCastedOptionsWithException(false);
		NativeSettings.Assign(GetCastedOptionsWithException(true), ptr);
		ApplyToObjectParams();
		// Context is read before RefillCollections and passed to SetContextToOptions afterwards;
		// this capture-and-restore pair brackets the refill.
		var context = Context;
		RefillCollections();
		SetContextToOptions(context);
	}
	public override void AssignBaseOptions(global::SelroLia.Configuration.SettingsGroup source)
	{
		if (source != null)
		{
			var destType = GetType();
			// This is exact type equality. A null source, or one of any other type including a
			// derived one, is skipped without an error.
			if (source.GetType() == destType)
				Assign((global::SelroLia.Configuration.Compatibility)source);
		}
	}

}
}
