/*
 * Registers the property-grid metadata for two properties of the NonSectionCondition settings
 * group, ObjectName and ConditionType, and copies native option blocks between instances. The
 * static constructor builds localized attribute sets under the PD_Condition_string category key
 * and registers them with AttributePropertyManager by property name. The instance constructor
 * disposes the base if Init throws. Assign copies the native block and re-applies it while
 * restoring the Context from before the refill. AssignBaseOptions forwards only sources of exactly
 * the same runtime type.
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
	public partial class NonSectionCondition : SettingsGroup
	{
		/// <summary>
		/// The native options of this group; throws when they are disposed.
		/// </summary>
		internal unsafe NativeSettings.NonSectionCondition* GetCastedOptionsWithException(bool writable = true)
		{
			return GetCastedOptionsWithException<NativeSettings.NonSectionCondition>(writable);
		}

		#region
		internal static SortedSet<string> s_createMap = new SortedSet<string>();

		static NonSectionCondition()
		{
			// A single reused list: for each property in turn it is filled, copied with ToArray,
			// registered and then cleared.
			var attributes = new List<Attribute>();
			var classAttributes = new List<Attribute>();

			//ObjectName
			attributes.Add(new CustomCollectionAttribute()
			{
				CollectionDocGetter = ManagedFuncImpl.GetMainLCS,
			});
			// The combo-box editor is referenced by its assembly-qualified name and resolved at
			// runtime; the same string serves as editor type and base type.
			var editor = @"SelroLia.CAD.Presentation.PropertiesDialog.Editors.ComboBoxEditor, SelroLia.CAD.Presentation";
			attributes.Add(new System.ComponentModel.EditorAttribute(editor, editor));
			attributes.Add(new CustomOrderPropertyAttribute(1));
			string ObjectName_categoryValue = null;
			var ObjectName_categoryValue_rm = Resources.ResourceManager;
			var ObjectName_categoryValue_culture = Resources.Culture; ObjectName_categoryValue = ObjectName_categoryValue_rm.GetString("PD_Condition_string", ObjectName_categoryValue_culture);
			// The category is set only for a non-empty resource string, while the display name and
			// description are added unconditionally.
			if (!String.IsNullOrEmpty(ObjectName_categoryValue))
			{
				attributes.Add(new System.ComponentModel.CategoryAttribute(ObjectName_categoryValue));
			}
			
			var ObjectName_displayNameValue_rm = Resources.ResourceManager;
			var ObjectName_displayNameValue_culture = Resources.Culture;
			attributes.Add(new System.ComponentModel.DisplayNameAttribute(ObjectName_displayNameValue_rm.GetString("PD_ObjectName_Caption", ObjectName_displayNameValue_culture)));
			var ObjectName_descriptionValue_rm = Resources.ResourceManager;
			var ObjectName_descriptionValue_culture = Resources.Culture;
			attributes.Add(new System.ComponentModel.DescriptionAttribute(ObjectName_descriptionValue_rm.GetString("PD_ObjectName_Description", ObjectName_descriptionValue_culture)));
			var addAttributes_field_ObjectName = attributes.ToArray();
			AttributePropertyManager.AddAttributes(typeof(NonSectionCondition), "ObjectName", addAttributes_field_ObjectName);
			attributes.Clear();

			//ConditionType
			var ConditionType_editor = @"SelroLia.CAD.Presentation.PropertiesDialog.Editors.EnumComboBoxEditor, SelroLia.CAD.Presentation";
			attributes.Add(new System.ComponentModel.EditorAttribute(ConditionType_editor, ConditionType_editor));
			attributes.Add(new CustomOrderPropertyAttribute(2));
			string ConditionType_categoryValue = null;
			var ConditionType_categoryValue_rm = Resources.ResourceManager;
			var ConditionType_categoryValue_culture = Resources.Culture; ConditionType_categoryValue = ConditionType_categoryValue_rm.GetString("PD_Condition_string", ConditionType_categoryValue_culture);
			if (!String.IsNullOrEmpty(ConditionType_categoryValue))
			{
				attributes.Add(new System.ComponentModel.CategoryAttribute(ConditionType_categoryValue));
			}
			
			var ConditionType_displayNameValue_rm = Resources.ResourceManager;
			var ConditionType_displayNameValue_culture = Resources.Culture;
			attributes.Add(new System.ComponentModel.DisplayNameAttribute(ConditionType_displayNameValue_rm.GetString("PD_ConditionType_Caption", ConditionType_displayNameValue_culture)));
			var ConditionType_descriptionValue_rm = Resources.ResourceManager;
			var ConditionType_descriptionValue_culture = Resources.Culture;
			attributes.Add(new System.ComponentModel.DescriptionAttribute(ConditionType_descriptionValue_rm.GetString("PD_ConditionType_Description", ConditionType_descriptionValue_culture)));
			var addAttributes_field_ConditionType = attributes.ToArray();
			AttributePropertyManager.AddAttributes(typeof(NonSectionCondition), "ConditionType", addAttributes_field_ConditionType);
			attributes.Clear();

			// No class-level attributes are collected, so an empty array is registered.
			AttributePropertyManager.AddClassAttributes(typeof(NonSectionCondition), classAttributes.ToArray());
		}

		/// <summary>
		/// If Init throws, completed stays false and the finally disposes the base before the
		/// exception leaves the constructor.
		/// </summary>
		public unsafe NonSectionCondition(IntPtr nativeOptionsPointer, [MarshalAs(UnmanagedType.U1)] bool isOwned) : base(nativeOptionsPointer, isOwned)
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
		/// The target is fetched writable and the source read-only; a null source throws
		/// NullReferenceException and nothing is copied.
		/// </summary>
		public unsafe void Assign(NonSectionCondition source)
		{
			var thisOptions = GetCastedOptionsWithException(true);
			NativeSettings.NonSectionCondition* sourceOptions = source.GetCastedOptionsWithException(false);
			
			NativeSettings.Assign(thisOptions, sourceOptions);

			// Context is captured before RefillCollections and written back after it, so the value
			// from before the refill is the one applied afterwards.
			ApplyToObjectParams();
			var soCache = Context;
			RefillCollections();
			SetContextToOptions(soCache);
		}

		public override void AssignBaseOptions(SettingsGroup source)
		{
			// A null source is ignored; only a source whose runtime type equals this one is
			// copied.
			if (source is null) return;
			var type = this.GetType();
			if (source.GetType() == type)
				Assign((NonSectionCondition)source);
		}
		#endregion
	}
}
