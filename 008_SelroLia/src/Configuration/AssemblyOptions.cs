/*
 * Registers, once per type, the property-grid metadata for the Assembly settings group, and copies
 * native option blocks between Assembly instances. The static constructor builds attribute sets
 * for five named properties from localized resource strings and registers each set with
 * AttributePropertyManager under the property's name. An instance wraps a native options pointer,
 * runs Init, and disposes the base if Init fails. Assign copies the native block from a source,
 * then re-applies the values to object parameters and refills collections while keeping the
 * Context value from before the refill. AssignBaseOptions forwards a SettingsGroup to Assign only
 * when its runtime type matches exactly.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using SelroLia.Configuration;
using SelroLia.Configuration.Attributes;
using SelroLia.Model;
using SelroLia.CAD.Strings;

namespace SelroLia.Configuration
{
	public partial class Assembly : SettingsGroup
	{
		/// <summary>
		/// The native options of this group; throws when they are disposed.
		/// </summary>
		internal unsafe NativeSettings.Assembly* GetCastedOptionsWithException(bool writable = true)
		{
			// Passing false requests read-only access, which is how Assign fetches its source
			// options.
			return GetCastedOptionsWithException<NativeSettings.Assembly>(writable);
		}

		#region
		internal static SortedSet<string> s_createMap = new SortedSet<string>();

		/// <summary>
		/// Runs once, before the first instance is created or a static member is used, so each
		/// property's attributes are registered a single time no matter how many instances exist.
		/// </summary>
		static Assembly()
		{
			// One list is reused for every property: each block fills it, copies it with ToArray,
			// registers the copy and then clears it, so no attribute of one property carries over
			// into the next.
			var attributes = new List<Attribute>();
			var classAttributes = new List<Attribute>();

			//AssemblyMode
			attributes.Add(new System.ComponentModel.BrowsableAttribute(false));
			// The order values place the properties as AssemblyMode 1, MinBodySize 2, ShowThreads
			// 3 and ShowWeld 4; CheckMinSize gets no order value.
			attributes.Add(new CustomOrderPropertyAttribute(1));
			string AssemblyMode_categoryValue = null;
			var AssemblyMode_categoryValue_rm = Resources.ResourceManager;
			var AssemblyMode_categoryValue_culture = Resources.Culture; AssemblyMode_categoryValue = AssemblyMode_categoryValue_rm.GetString("PD_Assembly_Item_Caption", AssemblyMode_categoryValue_culture);
			// The category is added only when the resource lookup gives a non-empty string,
			// whereas the display name and description below are added even if their lookups
			// return null.
			if (!String.IsNullOrEmpty(AssemblyMode_categoryValue))
			{
				attributes.Add(new System.ComponentModel.CategoryAttribute(AssemblyMode_categoryValue));
			}
			
			var AssemblyMode_displayNameValue_rm = Resources.ResourceManager;
			var AssemblyMode_displayNameValue_culture = Resources.Culture;
			attributes.Add(new System.ComponentModel.DisplayNameAttribute(AssemblyMode_displayNameValue_rm.GetString("PD_AssemblyMode_Caption", AssemblyMode_displayNameValue_culture)));
			var AssemblyMode_descriptionValue_rm = Resources.ResourceManager;
			var AssemblyMode_descriptionValue_culture = Resources.Culture;
			attributes.Add(new System.ComponentModel.DescriptionAttribute(AssemblyMode_descriptionValue_rm.GetString("PD_AssemblyMode_Description", AssemblyMode_descriptionValue_culture)));
			var addAttributes_field_AssemblyMode = attributes.ToArray();
			AttributePropertyManager.AddAttributes(typeof(Assembly), "AssemblyMode", addAttributes_field_AssemblyMode);
			attributes.Clear();

			//ShowThreads
			attributes.Add(new System.ComponentModel.BrowsableAttribute(false));
			attributes.Add(new CustomOrderPropertyAttribute(3));
			string ShowThreads_categoryValue = null;
			var ShowThreads_categoryValue_rm = Resources.ResourceManager;
			// Same category key as AssemblyMode; all five properties of this group take their
			// category from this one resource, so they are grouped together.
			var ShowThreads_categoryValue_culture = Resources.Culture; ShowThreads_categoryValue = ShowThreads_categoryValue_rm.GetString("PD_Assembly_Item_Caption", ShowThreads_categoryValue_culture);
			if (!String.IsNullOrEmpty(ShowThreads_categoryValue))
			{
				attributes.Add(new System.ComponentModel.CategoryAttribute(ShowThreads_categoryValue));
			}
			
			var ShowThreads_displayNameValue_rm = Resources.ResourceManager;
			var ShowThreads_displayNameValue_culture = Resources.Culture;
			attributes.Add(new System.ComponentModel.DisplayNameAttribute(ShowThreads_displayNameValue_rm.GetString("PD_ShowThreads_Caption", ShowThreads_displayNameValue_culture)));
			var ShowThreads_descriptionValue_rm = Resources.ResourceManager;
			var ShowThreads_descriptionValue_culture = Resources.Culture;
			attributes.Add(new System.ComponentModel.DescriptionAttribute(ShowThreads_descriptionValue_rm.GetString("PD_ShowThreads_Description", ShowThreads_descriptionValue_culture)));
			var addAttributes_field_ShowThreads = attributes.ToArray();
			AttributePropertyManager.AddAttributes(typeof(Assembly), "ShowThreads", addAttributes_field_ShowThreads);
			attributes.Clear();

			//ShowWeld
			attributes.Add(new System.ComponentModel.BrowsableAttribute(false));
			attributes.Add(new CustomOrderPropertyAttribute(4));
			string ShowWeld_categoryValue = null;
			var ShowWeld_categoryValue_rm = Resources.ResourceManager;
			var ShowWeld_categoryValue_culture = Resources.Culture; ShowWeld_categoryValue = ShowWeld_categoryValue_rm.GetString("PD_Assembly_Item_Caption", ShowWeld_categoryValue_culture);
			if (!String.IsNullOrEmpty(ShowWeld_categoryValue))
			{
				attributes.Add(new System.ComponentModel.CategoryAttribute(ShowWeld_categoryValue));
			}
			
			var ShowWeld_displayNameValue_rm = Resources.ResourceManager;
			var ShowWeld_displayNameValue_culture = Resources.Culture;
			attributes.Add(new System.ComponentModel.DisplayNameAttribute(ShowWeld_displayNameValue_rm.GetString("PD_ShowWeld_Caption", ShowWeld_displayNameValue_culture)));
			var ShowWeld_descriptionValue_rm = Resources.ResourceManager;
			var ShowWeld_descriptionValue_culture = Resources.Culture;
			attributes.Add(new System.ComponentModel.DescriptionAttribute(ShowWeld_descriptionValue_rm.GetString("PD_ShowWeld_Description", ShowWeld_descriptionValue_culture)));
			var addAttributes_field_ShowWeld = attributes.ToArray();
			AttributePropertyManager.AddAttributes(typeof(Assembly), "ShowWeld", addAttributes_field_ShowWeld);
			attributes.Clear();

			//CheckMinSize
			attributes.Add(new System.ComponentModel.BrowsableAttribute(false));
			string CheckMinSize_categoryValue = null;
			var CheckMinSize_categoryValue_rm = Resources.ResourceManager;
			var CheckMinSize_categoryValue_culture = Resources.Culture; CheckMinSize_categoryValue = CheckMinSize_categoryValue_rm.GetString("PD_Assembly_Item_Caption", CheckMinSize_categoryValue_culture);
			if (!String.IsNullOrEmpty(CheckMinSize_categoryValue))
			{
				attributes.Add(new System.ComponentModel.CategoryAttribute(CheckMinSize_categoryValue));
			}
			
			var CheckMinSize_displayNameValue_rm = Resources.ResourceManager;
			var CheckMinSize_displayNameValue_culture = Resources.Culture;
			attributes.Add(new System.ComponentModel.DisplayNameAttribute(CheckMinSize_displayNameValue_rm.GetString("PD_CheckMinSize_Caption", CheckMinSize_displayNameValue_culture)));
			var CheckMinSize_descriptionValue_rm = Resources.ResourceManager;
			var CheckMinSize_descriptionValue_culture = Resources.Culture;
			attributes.Add(new System.ComponentModel.DescriptionAttribute(CheckMinSize_descriptionValue_rm.GetString("PD_CheckMinSize_Description", CheckMinSize_descriptionValue_culture)));
			var addAttributes_field_CheckMinSize = attributes.ToArray();
			AttributePropertyManager.AddAttributes(typeof(Assembly), "CheckMinSize", addAttributes_field_CheckMinSize);
			attributes.Clear();

			//MinBodySize
			attributes.Add(new CustomOrderPropertyAttribute(2));
			// The editor is named by an assembly-qualified type string, so it is resolved by name
			// at runtime instead of through a compile-time reference; the same string is passed as
			// both editor type and base type.
			var MinBodySize_editor = @"SelroLia.CAD.Presentation.PropertiesDialog.Editors.CheckDoubleUpDownRangeEditor, SelroLia.CAD.Presentation";
			attributes.Add(new System.ComponentModel.EditorAttribute(MinBodySize_editor, MinBodySize_editor));
			// The range starts just above zero at 0.000000001 and is bounded above only by
			// double.MaxValue.
			attributes.Add(new CustomDoubleRangeAttribute(0.000000001, double.MaxValue, 0.05));
			// The link to CheckMinSize is a plain string, so renaming that property is not caught
			// by the compiler and this string must be changed with it.
			attributes.Add(new CustomDisabledByAttribute("CheckMinSize"));
			string MinBodySize_categoryValue = null;
			var MinBodySize_categoryValue_rm = Resources.ResourceManager;
			var MinBodySize_categoryValue_culture = Resources.Culture; MinBodySize_categoryValue = MinBodySize_categoryValue_rm.GetString("PD_Assembly_Item_Caption", MinBodySize_categoryValue_culture);
			if (!String.IsNullOrEmpty(MinBodySize_categoryValue))
			{
				attributes.Add(new System.ComponentModel.CategoryAttribute(MinBodySize_categoryValue));
			}
			
			var MinBodySize_displayNameValue_rm = Resources.ResourceManager;
			var MinBodySize_displayNameValue_culture = Resources.Culture;
			attributes.Add(new System.ComponentModel.DisplayNameAttribute(MinBodySize_displayNameValue_rm.GetString("PD_MinBodySize_Caption", MinBodySize_displayNameValue_culture)));
			var MinBodySize_descriptionValue_rm = Resources.ResourceManager;
			var MinBodySize_descriptionValue_culture = Resources.Culture;
			attributes.Add(new System.ComponentModel.DescriptionAttribute(MinBodySize_descriptionValue_rm.GetString("PD_MinBodySize_Description", MinBodySize_descriptionValue_culture)));
			var addAttributes_field_MinBodySize = attributes.ToArray();
			AttributePropertyManager.AddAttributes(typeof(Assembly), "MinBodySize", addAttributes_field_MinBodySize);
			attributes.Clear();

			// classAttributes is never filled in this constructor, so an empty array is registered
			// for the class.
			AttributePropertyManager.AddClassAttributes(typeof(Assembly), classAttributes.ToArray());
		}

		/// <summary>
		/// Init runs inside a try whose finally disposes the base while completed is still false,
		/// which happens only when Init throws; the exception still propagates, but the base is
		/// disposed first.
		/// </summary>
		public unsafe Assembly(IntPtr nativeOptionsPointer, [MarshalAs(UnmanagedType.U1)] bool isOwned) : base(nativeOptionsPointer, isOwned)
		{
			var completed = false;
			try
			{
				Init();

				completed = true;
			}
			finally
			{
				if (!completed)
				{
					base.Dispose(true);
				}
			}
		}

		/// <summary>
		/// The target options are fetched writable and the source options read-only before the
		/// native copy. A null source throws NullReferenceException at the source call, and a
		/// disposed target or source throws before anything is copied.
		/// </summary>
		public unsafe void Assign(Assembly source)
		{
			var thisOptions = GetCastedOptionsWithException(true);
			NativeSettings.Assembly* sourceOptions = source.GetCastedOptionsWithException(false);
			
			NativeSettings.Assign(thisOptions, sourceOptions);

			// After the native copy, ApplyToObjectParams and RefillCollections work from the new
			// values. Context is read before the refill and passed back through
			// SetContextToOptions afterwards, so the value from before the refill is the one left
			// applied.
			ApplyToObjectParams();
			var soCache = Context;
			RefillCollections();
			SetContextToOptions(soCache);
		}

		public override void AssignBaseOptions(SettingsGroup source)
		{
			// A null source is ignored without error. The runtime types must be equal, not merely
			// compatible, so a source of any other type, including a subclass, is ignored.
			if (source is null) return;
			var type = this.GetType();
			if (source.GetType() == type)
				Assign((Assembly)source);
		}
		#endregion
	}
}
