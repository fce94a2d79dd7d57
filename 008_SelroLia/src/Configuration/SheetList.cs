/*
 * Wraps a native sheet-list block as a SettingsGroup that exposes a nested Zones group. When the
 * type is first used, the static constructor registers property-grid metadata for Name, Width,
 * Height, Std and Zones. All five go into the same resource-keyed category, ordered 1 to 5 with
 * UsageContextEnum.Both. Width and Height use a range editor with identical range arguments, Std
 * uses an enum combo-box editor, and Zones is marked expandable and listed in s_createMap. Assign
 * pushes another instance's native options in through NativeSettings.Assign, then refreshes the
 * managed state and restores the prior Context.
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
	public partial class SheetList : SettingsGroup
	{
		/// <summary>
		/// The native options of this group; throws when they are disposed.
		/// </summary>
		internal unsafe NativeSettings.SheetList* GetCastedOptionsWithException(bool writable = true)
		{
			return GetCastedOptionsWithException<NativeSettings.SheetList>(writable);
		}

		#region private fields
		/// <summary>
		/// Backing store for the nested Zones group; code outside this assembly can read it but not
		/// replace it, because the setter is internal.
		/// </summary>
		private Zones m_Zones;
		#endregion

		#region public properties
		public Zones Zones
		{
			get { return this.m_Zones; }
			internal set { this.m_Zones = value; }
		}
		#endregion

		#region public method 'AssignBaseOptions'
		/// <summary>
		/// Only a source whose runtime type equals this one is forwarded; null or any other
		/// SettingsGroup type does nothing.
		/// </summary>
		public override void AssignBaseOptions(SettingsGroup source)
		{
			if (source != null)
			{
				Type type = this.GetType();
				Type sourceType = source.GetType();
				if (sourceType == type)
					this.Assign((SheetList)source);
			}
		}
		#endregion

		#region public method 'Assign'
		public unsafe void Assign(SheetList source)
		{
			// The source is read through a non-writable pointer and this group through a writable
			// one; either call throws if its object has been disposed.
			NativeSettings.SheetList* pSource = source.GetCastedOptionsWithException(false);
			NativeSettings.Assign(this.GetCastedOptionsWithException(true), pSource);
			this.ApplyToObjectParams();

			// The Context held before RefillCollections is passed to SetContextToOptions
			// afterwards, so a later edit must keep the capture ahead of the refill.
			OptionsContext context = this.Context;
			{
				this.RefillCollections();
			}
			this.SetContextToOptions(context);
		}
		#endregion

		#region public constructor
		public SheetList(IntPtr nativeOptionsPointer, bool isOwned)
			: base(nativeOptionsPointer, isOwned)
		{
			// If Init throws, the finally block calls base.Dispose(true) before the exception
			// leaves the constructor, since the caller never gets a reference it could dispose.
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
		/// Each block fills the shared list with one property's attributes, registers them by name
		/// through AttributePropertyManager.AddAttributes and clears the list before the next
		/// property.
		/// </summary>
		static SheetList()
		{
			s_createMap = new System.Collections.Generic.SortedSet<String>();
			Attribute[] category;
			var _sheet_list_Category = new System.Collections.Generic.List<System.Attribute>();

			// 'Name'
			_sheet_list_Category.Add(new CustomOrderPropertyAttribute(1, CustomOrderPropertyAttribute.UsageContextEnum.Both));
			// 'Category'
			const String Name_Category = "PD_FormatProperties_string";
			// The same category key is looked up twice: once for the emptiness test and once for
			// the attribute. A property gets no CategoryAttribute when the lookup returns null or
			// empty text.
			if (!String.IsNullOrEmpty(Resources.ResourceManager.GetString(Name_Category, Resources.Culture)))
				_sheet_list_Category.Add(new CategoryAttribute(Resources.ResourceManager.GetString(Name_Category, Resources.Culture)));
			// 'DisplayNameAttribute'
			_sheet_list_Category.Add(new DisplayNameAttribute(Resources.ResourceManager.GetString("PD_SheetList_Name_Caption", Resources.Culture)));
			// 'DescriptionAttribute'
			_sheet_list_Category.Add(new DescriptionAttribute(Resources.ResourceManager.GetString("PD_SheetList_Name_Description", Resources.Culture)));
			category = _sheet_list_Category.ToArray();
			AttributePropertyManager.AddAttributes(typeof(SheetList), "Name", category);
			_sheet_list_Category.Clear();

			// 'Width'
			_sheet_list_Category.Add(new CustomOrderPropertyAttribute(2, CustomOrderPropertyAttribute.UsageContextEnum.Both));
			// The editor is named by an assembly-qualified string rather than a type, so the
			// presentation assembly is resolved only when a designer asks for the editor; both
			// EditorAttribute arguments carry the same name.
			const String Width_TypeEditor = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.DoubleUpDownRangeEditor, SelroLia.CAD.Presentation";
			_sheet_list_Category.Add(new EditorAttribute(Width_TypeEditor, Width_TypeEditor));
			// Height below receives the same CustomDoubleRangeAttribute arguments, so changing one
			// without the other makes the two editors behave differently.
			_sheet_list_Category.Add(new CustomDoubleRangeAttribute(0d, 1.79769E+308d, 1d));
			// 'Category'
			const String Width_Category = "PD_FormatProperties_string";
			if (!String.IsNullOrEmpty(Resources.ResourceManager.GetString(Width_Category, Resources.Culture)))
				_sheet_list_Category.Add(new CategoryAttribute(Resources.ResourceManager.GetString(Width_Category, Resources.Culture)));
			// 'DisplayNameAttribute'
			_sheet_list_Category.Add(new DisplayNameAttribute(Resources.ResourceManager.GetString("PD_Width_Caption", Resources.Culture)));
			// 'DescriptionAttribute'
			_sheet_list_Category.Add(new DescriptionAttribute(Resources.ResourceManager.GetString("PD_Width_Description", Resources.Culture)));
			category = _sheet_list_Category.ToArray();
			AttributePropertyManager.AddAttributes(typeof(SheetList), "Width", category);
			_sheet_list_Category.Clear();

			// 'Height'
			_sheet_list_Category.Add(new CustomOrderPropertyAttribute(3, CustomOrderPropertyAttribute.UsageContextEnum.Both));
			const String Height_TypeEditor = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.DoubleUpDownRangeEditor, SelroLia.CAD.Presentation";
			_sheet_list_Category.Add(new EditorAttribute(Height_TypeEditor, Height_TypeEditor));
			_sheet_list_Category.Add(new CustomDoubleRangeAttribute(0d, 1.79769E+308d, 1d));
			// 'Category'
			const String Height_Category = "PD_FormatProperties_string";
			if (!String.IsNullOrEmpty(Resources.ResourceManager.GetString(Height_Category, Resources.Culture)))
				_sheet_list_Category.Add(new CategoryAttribute(Resources.ResourceManager.GetString(Height_Category, Resources.Culture)));
			// 'DisplayNameAttribute'
			_sheet_list_Category.Add(new DisplayNameAttribute(Resources.ResourceManager.GetString("PD_Height_Caption", Resources.Culture)));
			// 'DescriptionAttribute'
			_sheet_list_Category.Add(new DescriptionAttribute(Resources.ResourceManager.GetString("PD_Height_Description", Resources.Culture)));
			category = _sheet_list_Category.ToArray();
			AttributePropertyManager.AddAttributes(typeof(SheetList), "Height", category);
			_sheet_list_Category.Clear();

			// 'Std'
			_sheet_list_Category.Add(new CustomOrderPropertyAttribute(4, CustomOrderPropertyAttribute.UsageContextEnum.Both));
			// Std gets the enum combo-box editor and, unlike Width and Height, no range attribute.
			const String Std_TypeEditor = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.EnumComboBoxEditor, SelroLia.CAD.Presentation";
			_sheet_list_Category.Add(new EditorAttribute(Std_TypeEditor, Std_TypeEditor));
			// 'Category'
			const String Std_Category = "PD_FormatProperties_string";
			if (!String.IsNullOrEmpty(Resources.ResourceManager.GetString(Std_Category, Resources.Culture)))
				_sheet_list_Category.Add(new CategoryAttribute(Resources.ResourceManager.GetString(Std_Category, Resources.Culture)));
			// 'DisplayNameAttribute'
			_sheet_list_Category.Add(new DisplayNameAttribute(Resources.ResourceManager.GetString("PD_Std_Caption", Resources.Culture)));
			// 'DescriptionAttribute'
			_sheet_list_Category.Add(new DescriptionAttribute(Resources.ResourceManager.GetString("PD_Std_Description", Resources.Culture)));
			category = _sheet_list_Category.ToArray();
			AttributePropertyManager.AddAttributes(typeof(SheetList), "Std", category);
			_sheet_list_Category.Clear();

			// 'Zones'
			const String Zones_Category = "PD_FormatProperties_string";
			// Zones is the only property in this type marked expandable and recorded in
			// s_createMap.
			if (!String.IsNullOrEmpty(Resources.ResourceManager.GetString(Zones_Category, Resources.Culture)))
				_sheet_list_Category.Add(new CategoryAttribute(Resources.ResourceManager.GetString(Zones_Category, Resources.Culture)));
			_sheet_list_Category.Add(new CustomExpandableObjectAttribute());
			_sheet_list_Category.Add(new CustomOrderPropertyAttribute(5, CustomOrderPropertyAttribute.UsageContextEnum.Both));
			// AddAttributes below passes a literal "Zones" rather than this constant, so the two
			// strings must stay equal for the registered attributes and the s_createMap entry to
			// refer to the same property.
			const String Zones_Name = "Zones";
			// SortedSet ignores a second Add of an existing name.
			s_createMap.Add(Zones_Name);
			{
				// 'DisplayNameAttribute'
				_sheet_list_Category.Add(new DisplayNameAttribute(Resources.ResourceManager.GetString("PD_Zones_Item_Caption", Resources.Culture)));
				// 'DescriptionAttribute'
				_sheet_list_Category.Add(new DescriptionAttribute(Resources.ResourceManager.GetString("PD_Zones_Item_Description", Resources.Culture)));
			}
			category = _sheet_list_Category.ToArray();
			AttributePropertyManager.AddAttributes(typeof(SheetList), "Zones", category);
			_sheet_list_Category.Clear();
			// The list was cleared just above, so the class-level call registers an empty
			// attribute array.
			AttributePropertyManager.AddClassAttributes(typeof(SheetList), _sheet_list_Category.ToArray());
		}
		/// <summary>
		/// Holds the names of the properties this static constructor marks as expandable; for this
		/// type that is only Zones.
		/// </summary>
		internal static System.Collections.Generic.SortedSet<String> s_createMap;
	}
}
