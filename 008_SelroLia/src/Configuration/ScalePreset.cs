/*
 * Wraps a native scale-preset block as a SettingsGroup and registers property-grid metadata for
 * its Name and Value properties, ordered 1 and 2, when the type is first used. Each property's
 * category, display name and description come from the Resources lookup under the current
 * Resources.Culture. Assign gives NativeSettings.Assign a read-only pointer from the source and a
 * writable one for this instance, then refreshes the managed side and hands the earlier Context
 * back. AssignBaseOptions reaches Assign only for an exact runtime type match.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using SelroLia.Configuration.Attributes;
using Internal = SelroLia.Configuration.Settings;
using System.Drawing.Design;
using SelroLia.CAD.Strings;

namespace SelroLia.Configuration
{
	public partial class ScalePreset : SettingsGroup
	{
		/// <summary>
		/// The native options of this group; throws when they are disposed.
		/// </summary>
		internal unsafe NativeSettings.ScalePreset* GetCastedOptionsWithException(bool writable = true)
		{
			return GetCastedOptionsWithException<NativeSettings.ScalePreset>(writable);
		}

		#region public method 'AssignBaseOptions'
		/// <summary>
		/// A subclass instance fails the GetType equality test just like an unrelated group and is
		/// skipped silently.
		/// </summary>
		public override void AssignBaseOptions(SettingsGroup source)
		{
			if (source != null)
			{
				Type type = this.GetType();
				Type sourceType = source.GetType();
				if (sourceType == type)
					this.Assign((ScalePreset)source);
			}
		}
		#endregion

		#region public method 'Assign'
		public unsafe void Assign(ScalePreset source)
		{
			// Fetching the source pointer with writable false first means a disposed or null
			// source throws before this group is touched.
			NativeSettings.ScalePreset* pSource = source.GetCastedOptionsWithException(false);
			NativeSettings.Assign(this.GetCastedOptionsWithException(true), pSource);
			this.ApplyToObjectParams();

			// The Context read here is passed to SetContextToOptions after RefillCollections, not
			// re-read after it.
			OptionsContext context = this.Context;
			{
				this.RefillCollections();
			}
			this.SetContextToOptions(context);
		}
		#endregion

		#region public constructor
		public ScalePreset(IntPtr nativeOptionsPointer, bool isOwned)
			: base(nativeOptionsPointer, isOwned)
		{
			// success becomes true only after Init returns, so the finally block disposes the base
			// object only on failure and the exception still propagates.
			bool success = false;
			try
			{
				this.Init();
				success = true;
			}
			finally
			{
				if (!success)
					base.Dispose(true);
			}
		}
		#endregion

		/// <summary>
		/// One list is reused for every property: its attributes are collected, turned into an
		/// array, registered under the property name and then cleared. A missing Clear would carry
		/// one property's attributes into the next registration.
		/// </summary>
		static ScalePreset()
		{
			s_createMap = new System.Collections.Generic.SortedSet<String>();
			Attribute[] category;
			var _scalePreset_Category = new System.Collections.Generic.List<System.Attribute>();

			// 'Name'
			_scalePreset_Category.Add(new CustomOrderPropertyAttribute(1));
			// 'Category'
			const String Name_Category = "PD_NULL_string";
			// The category key is looked up and a CategoryAttribute added only when the lookup
			// yields non-empty text; the display name and description below are added
			// unconditionally.
			if (!String.IsNullOrEmpty(Resources.ResourceManager.GetString(Name_Category, Resources.Culture)))
				_scalePreset_Category.Add(new CategoryAttribute(Resources.ResourceManager.GetString(Name_Category, Resources.Culture)));
			// 'DisplayNameAttribute'
			_scalePreset_Category.Add(new DisplayNameAttribute(Resources.ResourceManager.GetString("PD_Name_Caption", Resources.Culture)));
			// 'DescriptionAttribute'
			_scalePreset_Category.Add(new DescriptionAttribute(Resources.ResourceManager.GetString("PD_Name_Description", Resources.Culture)));
			category = _scalePreset_Category.ToArray();
			AttributePropertyManager.AddAttributes(typeof(ScalePreset), "Name", category);
			_scalePreset_Category.Clear();

			// 'Value'
			_scalePreset_Category.Add(new CustomOrderPropertyAttribute(2));
			// 'Category'
			const String Value_Category = "PD_NULL_string";
			if (!String.IsNullOrEmpty(Resources.ResourceManager.GetString(Value_Category, Resources.Culture)))
				_scalePreset_Category.Add(new CategoryAttribute(Resources.ResourceManager.GetString(Value_Category, Resources.Culture)));
			// 'DisplayNameAttribute'
			_scalePreset_Category.Add(new DisplayNameAttribute(Resources.ResourceManager.GetString("PD_Value_Caption", Resources.Culture)));
			// 'DescriptionAttribute'
			_scalePreset_Category.Add(new DescriptionAttribute(Resources.ResourceManager.GetString("PD_Value_Description", Resources.Culture)));
			category = _scalePreset_Category.ToArray();
			AttributePropertyManager.AddAttributes(typeof(ScalePreset), "Value", category);
			_scalePreset_Category.Clear();
			// The list is empty after the last Clear, so no class-level attributes are registered.
			AttributePropertyManager.AddClassAttributes(typeof(ScalePreset), _scalePreset_Category.ToArray());
		}
		/// <summary>
		/// No name is added in this type, so the set stays empty.
		/// </summary>
		internal static System.Collections.Generic.SortedSet<String> s_createMap;
	}
}
