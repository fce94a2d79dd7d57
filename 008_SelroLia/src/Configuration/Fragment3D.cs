/*
 * Fragment3D is a settings group over a native options block, plus the property-grid metadata for
 * its properties. The static constructor runs once per type. It builds an attribute list for each
 * property name and registers it with AttributePropertyManager: category, display name,
 * description, editor, order and browsable or disabled rules. It then registers the category order
 * for the class. The instance constructor binds to a native pointer and runs Init. Assign copies
 * the native options from another Fragment3D and then resyncs the managed parameters and
 * collections, keeping the current Context.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Media.Media3D;

using SelroLia.Configuration.Attributes;
using Resources = SelroLia.CAD.Strings.Resources;
using Model = SelroLia.Model;

namespace SelroLia.Configuration
{
	public partial class Fragment3D : SettingsGroup
	{
		/// <summary>
		/// The native options of this group; throws when they are disposed.
		/// </summary>
		internal unsafe NativeSettings.Fragment3D* GetCastedOptionsWithException(bool writable = true)
		{
			// Forwards to the generic base helper with the native struct type. The writable flag
			// is passed through unchanged: Assign asks for the source with false and for the
			// target with true.
			return GetCastedOptionsWithException<NativeSettings.Fragment3D>(writable);
		}

		/// <summary>
		/// Created empty by the static constructor and shared by every instance, because it is
		/// static.
		/// </summary>
		internal static SortedSet<string> s_createMap;
		/// <summary>
		/// Backing field returned by DisplayFragmentName. The property setter discards its value,
		/// so only code inside the class can replace this field.
		/// </summary>
		private CompoundStringParameter _DisplayFragmentName;
		#region class constructors
		/// <summary>
		/// Each block below fills the shared attrs list, copies it to an array and registers it
		/// under a property name string, then clears it. The names are plain strings with no
		/// compile-time check, so renaming a property means updating its string here. Registration
		/// order does not set display order; CustomOrderPropertyAttribute values do. For example,
		/// IgnoreEmptyFragment is registered third but has order 9.
		/// </summary>
		static Fragment3D()
		{
			Type type = typeof(Fragment3D);
			s_createMap = new SortedSet<string>();
			List<Attribute> attrs = new List<Attribute>();
			// Unlike attrs, this list is never cleared. It gathers category orders across blocks
			// (Boolean caption 1, Fragment3D item caption 2) and is registered once at the end.
			List<Attribute> classAttrs = new List<Attribute>();
			{
				classAttrs.Add(new CustomCategoryOrderAttribute(Resources.PD_Boolean_Caption, 1));
				// The getter delegate supplies the choices for this property's combo box, so the
				// list is produced when asked for rather than fixed here.
				CustomCollectionAttribute customCollection = new CustomCollectionAttribute()
				{
					CollectionDocGetter = ManagedFuncImpl.GetBooleanOperation
				};
				attrs.Add(customCollection);
				// The editor is named by an assembly-qualified string, so the presentation
				// assembly needs no compile-time reference. A misspelled name only shows up when
				// the editor type is resolved.
				attrs.Add(new System.ComponentModel.EditorAttribute("SelroLia.CAD.Presentation.PropertiesDialog.Editors.ComboBoxEditor, SelroLia.CAD.Presentation", "SelroLia.CAD.Presentation.PropertiesDialog.Editors.ComboBoxEditor, SelroLia.CAD.Presentation"));
				// The category is attached only when the caption resource is non-empty; otherwise
				// the property gets no CategoryAttribute at all. Every block below follows the
				// same rule.
				if(!string.IsNullOrEmpty(Resources.PD_Boolean_Caption))
					attrs.Add(new CategoryAttribute(Resources.PD_Boolean_Caption));
				attrs.Add(new DisplayNameAttribute(Resources.PD_BooleanOperation_Caption));
				attrs.Add(new DescriptionAttribute(Resources.PD_BooleanOperation_Description));
				Attribute[] attributes = attrs.ToArray();
				// The name must match the property name exactly and with the same case.
				AttributePropertyManager.AddAttributes(type, "BooleanOperation", attributes);
				// attrs is reused by the next block. Without this Clear, every later property
				// would inherit the attributes of all earlier ones.
				attrs.Clear();
			}
			{
				// BooleanType is first within the Boolean category. BooleanOperation, registered
				// above, carries no order attribute.
				attrs.Add(new CustomOrderPropertyAttribute(1));
				attrs.Add(new System.ComponentModel.EditorAttribute("SelroLia.CAD.Presentation.PropertiesDialog.Editors.EnumComboBoxEditor, SelroLia.CAD.Presentation", "SelroLia.CAD.Presentation.PropertiesDialog.Editors.EnumComboBoxEditor, SelroLia.CAD.Presentation"));
				if(!string.IsNullOrEmpty(Resources.PD_Boolean_Caption))
					attrs.Add(new CategoryAttribute(Resources.PD_Boolean_Caption));
				attrs.Add(new DisplayNameAttribute(Resources.PD_BooleanType_Caption));
				attrs.Add(new DescriptionAttribute(Resources.PD_BooleanType_Description));
				Attribute[] attributes = attrs.ToArray();
				AttributePropertyManager.AddAttributes(type, "BooleanType", attributes);
				attrs.Clear();
			}
			{
				// Order 9 in the item category places this property after InsertFragment3DToLayer
				// (8) and before SetAutoSave (10), even though it is registered earlier in the
				// code.
				attrs.Add(new CustomOrderPropertyAttribute(9));
				if(!string.IsNullOrEmpty(Resources.PD_Fragment3D_Item_Caption))
					attrs.Add(new CategoryAttribute(Resources.PD_Fragment3D_Item_Caption));
				attrs.Add(new DisplayNameAttribute(Resources.PD_IgnoreEmptyFragment_Caption));
				attrs.Add(new DescriptionAttribute(Resources.PD_IgnoreEmptyFragment_Description));
				Attribute[] attributes = attrs.ToArray();
				AttributePropertyManager.AddAttributes(type, "IgnoreEmptyFragment", attributes);
				attrs.Clear();
			}
			{
				// Declares the item category as second after the Boolean category. This is added
				// here although the block above already used this category; only the final
				// classAttrs contents matter.
				classAttrs.Add(new CustomCategoryOrderAttribute(Resources.PD_Fragment3D_Item_Caption, 2));
				attrs.Add(new CustomOrderPropertyAttribute(1));
				attrs.Add(new System.ComponentModel.EditorAttribute("SelroLia.CAD.Presentation.PropertiesDialog.Editors.LimitedStringEditor, SelroLia.CAD.Presentation", "SelroLia.CAD.Presentation.PropertiesDialog.Editors.LimitedStringEditor, SelroLia.CAD.Presentation"));
				if(!string.IsNullOrEmpty(Resources.PD_Fragment3D_Item_Caption))
					attrs.Add(new CategoryAttribute(Resources.PD_Fragment3D_Item_Caption));
				attrs.Add(new DisplayNameAttribute(Resources.PD_FragmentName_Caption));
				attrs.Add(new DescriptionAttribute(Resources.PD_FragmentName_Description));
				Attribute[] attributes = attrs.ToArray();
				AttributePropertyManager.AddAttributes(type, "FragmentName", attributes);
				attrs.Clear();
			}
			{
				attrs.Add(new CustomOrderPropertyAttribute(2));
				attrs.Add(new System.ComponentModel.EditorAttribute("SelroLia.CAD.Presentation.PropertiesDialog.UserControls.CompoundStringParameterControl, SelroLia.CAD.Presentation", "SelroLia.CAD.Presentation.PropertiesDialog.UserControls.CompoundStringParameterControl, SelroLia.CAD.Presentation"));
				if(!string.IsNullOrEmpty(Resources.PD_Fragment3D_Item_Caption))
					attrs.Add(new CategoryAttribute(Resources.PD_Fragment3D_Item_Caption));
				attrs.Add(new DisplayNameAttribute(Resources.PD_DisplayFragmentName_Caption));
				attrs.Add(new DescriptionAttribute(Resources.PD_DisplayFragmentName_Description));
				Attribute[] attributes = attrs.ToArray();
				AttributePropertyManager.AddAttributes(type, "DisplayFragmentName", attributes);
				attrs.Clear();
			}
			{
				attrs.Add(new CustomOrderPropertyAttribute(3));
				if(!string.IsNullOrEmpty(Resources.PD_Fragment3D_Item_Caption))
					attrs.Add(new CategoryAttribute(Resources.PD_Fragment3D_Item_Caption));
				attrs.Add(new DisplayNameAttribute(Resources.PD_FragmentFolderName_Caption));
				attrs.Add(new DescriptionAttribute(Resources.PD_FragmentFolderName_Description));
				Attribute[] attributes = attrs.ToArray();
				AttributePropertyManager.AddAttributes(type, "FragmentFolderName", attributes);
				attrs.Clear();
			}
			{
				attrs.Add(new CustomOrderPropertyAttribute(8));
				if(!string.IsNullOrEmpty(Resources.PD_Fragment3D_Item_Caption))
					attrs.Add(new CategoryAttribute(Resources.PD_Fragment3D_Item_Caption));
				attrs.Add(new DisplayNameAttribute(Resources.PD_InsertFragment3DToLayer_Caption));
				attrs.Add(new DescriptionAttribute(Resources.PD_InsertFragment3DToLayer_Description));
				Attribute[] attributes = attrs.ToArray();
				AttributePropertyManager.AddAttributes(type, "InsertFragment3DToLayer", attributes);
				attrs.Clear();
			}
			{
				// Hidden from the grid by BrowsableAttribute(false), yet it still gets order 6 and
				// a category. It carries the same CustomUpdatePropertiesAttribute as
				// FragmentInsertMethod and MacroExecutionRule.
				attrs.Add(new CustomUpdatePropertiesAttribute());
				attrs.Add(new BrowsableAttribute(false));
				attrs.Add(new CustomOrderPropertyAttribute(6));
				if(!string.IsNullOrEmpty(Resources.PD_Fragment3D_Item_Caption))
					attrs.Add(new CategoryAttribute(Resources.PD_Fragment3D_Item_Caption));
				attrs.Add(new DisplayNameAttribute(Resources.PD_FragmentInsertMethodString_Caption));
				attrs.Add(new DescriptionAttribute(Resources.PD_FragmentInsertMethodString_Description));
				Attribute[] attributes = attrs.ToArray();
				AttributePropertyManager.AddAttributes(type, "FragmentInsertMethodString", attributes);
				attrs.Clear();
			}
			{
				attrs.Add(new CustomUpdatePropertiesAttribute());
				attrs.Add(new System.ComponentModel.EditorAttribute("SelroLia.CAD.Presentation.PropertiesDialog.Editors.EnumComboBoxEditor, SelroLia.CAD.Presentation", "SelroLia.CAD.Presentation.PropertiesDialog.Editors.EnumComboBoxEditor, SelroLia.CAD.Presentation"));
				if(!string.IsNullOrEmpty(Resources.PD_Fragment3D_Item_Caption))
					attrs.Add(new CategoryAttribute(Resources.PD_Fragment3D_Item_Caption));
				attrs.Add(new DisplayNameAttribute(Resources.PD_FragmentInsertMethod_Caption));
				attrs.Add(new DescriptionAttribute(Resources.PD_FragmentInsertMethod_Description));
				Attribute[] attributes = attrs.ToArray();
				AttributePropertyManager.AddAttributes(type, "FragmentInsertMethod", attributes);
				attrs.Clear();
			}
			{
				// This name differs from "FragmentInsertMethod" only in the case of its first
				// letter, so it is a separate registration with its own captions and order 5.
				attrs.Add(new CustomOrderPropertyAttribute(5));
				if(!string.IsNullOrEmpty(Resources.PD_Fragment3D_Item_Caption))
					attrs.Add(new CategoryAttribute(Resources.PD_Fragment3D_Item_Caption));
				attrs.Add(new DisplayNameAttribute(Resources.PD_fragmentInsertMethod_Caption));
				attrs.Add(new DescriptionAttribute(Resources.PD_fragmentInsertMethod_Description));
				Attribute[] attributes = attrs.ToArray();
				AttributePropertyManager.AddAttributes(type, "fragmentInsertMethod", attributes);
				attrs.Clear();
			}
			{
				// IncludeInBOM and IncludeInBOM_DOCs have no CustomOrderPropertyAttribute, unlike
				// the other item-category properties.
				attrs.Add(new System.ComponentModel.EditorAttribute("SelroLia.CAD.Presentation.PropertiesDialog.Editors.EnumComboBoxEditor, SelroLia.CAD.Presentation", "SelroLia.CAD.Presentation.PropertiesDialog.Editors.EnumComboBoxEditor, SelroLia.CAD.Presentation"));
				if(!string.IsNullOrEmpty(Resources.PD_Fragment3D_Item_Caption))
					attrs.Add(new CategoryAttribute(Resources.PD_Fragment3D_Item_Caption));
				attrs.Add(new DisplayNameAttribute(Resources.PD_IncludeInBOM_Caption));
				attrs.Add(new DescriptionAttribute(Resources.PD_IncludeInBOM_Description));
				Attribute[] attributes = attrs.ToArray();
				AttributePropertyManager.AddAttributes(type, "IncludeInBOM", attributes);
				attrs.Clear();
			}
			{
				// Whether this property is shown is decided at runtime by the IsDOCsOrRussian
				// delegate rather than by a fixed BrowsableAttribute.
				CustomDynamicBrowsableAttribute customDynamicBrowsable = new CustomDynamicBrowsableAttribute()
				{
					IsBrowsable = ManagedFuncImpl.IsDOCsOrRussian
				};
				attrs.Add(customDynamicBrowsable);
				attrs.Add(new System.ComponentModel.EditorAttribute("SelroLia.CAD.Presentation.PropertiesDialog.Editors.EnumComboBoxEditor, SelroLia.CAD.Presentation", "SelroLia.CAD.Presentation.PropertiesDialog.Editors.EnumComboBoxEditor, SelroLia.CAD.Presentation"));
				if(!string.IsNullOrEmpty(Resources.PD_Fragment3D_Item_Caption))
					attrs.Add(new CategoryAttribute(Resources.PD_Fragment3D_Item_Caption));
				attrs.Add(new DisplayNameAttribute(Resources.PD_IncludeInBOM_DOCs_Caption));
				attrs.Add(new DescriptionAttribute(Resources.PD_IncludeInBOM_DOCs_Description));
				Attribute[] attributes = attrs.ToArray();
				AttributePropertyManager.AddAttributes(type, "IncludeInBOM_DOCs", attributes);
				attrs.Clear();
			}
			{
				attrs.Add(new CustomOrderPropertyAttribute(10));
				if(!string.IsNullOrEmpty(Resources.PD_Fragment3D_Item_Caption))
					attrs.Add(new CategoryAttribute(Resources.PD_Fragment3D_Item_Caption));
				attrs.Add(new DisplayNameAttribute(Resources.PD_SetAutoSave_Caption));
				attrs.Add(new DescriptionAttribute(Resources.PD_SetAutoSave_Description));
				Attribute[] attributes = attrs.ToArray();
				AttributePropertyManager.AddAttributes(type, "SetAutoSave", attributes);
				attrs.Clear();
			}
			{
				attrs.Add(new CustomOrderPropertyAttribute(11));
				if(!string.IsNullOrEmpty(Resources.PD_Fragment3D_Item_Caption))
					attrs.Add(new CategoryAttribute(Resources.PD_Fragment3D_Item_Caption));
				attrs.Add(new DisplayNameAttribute(Resources.PD_SetRegenerate3DAlways_Caption));
				attrs.Add(new DescriptionAttribute(Resources.PD_SetRegenerate3DAlways_Description));
				Attribute[] attributes = attrs.ToArray();
				AttributePropertyManager.AddAttributes(type, "SetRegenerate3DAlways", attributes);
				attrs.Clear();
			}
			{
				attrs.Add(new CustomOrderPropertyAttribute(12));
				if(!string.IsNullOrEmpty(Resources.PD_Fragment3D_Item_Caption))
					attrs.Add(new CategoryAttribute(Resources.PD_Fragment3D_Item_Caption));
				attrs.Add(new DisplayNameAttribute(Resources.PD_SetAutoSaveConfiguration_Caption));
				attrs.Add(new DescriptionAttribute(Resources.PD_SetAutoSaveConfiguration_Description));
				Attribute[] attributes = attrs.ToArray();
				AttributePropertyManager.AddAttributes(type, "SetAutoSaveConfiguration", attributes);
				attrs.Clear();
			}
			{
				attrs.Add(new CustomOrderPropertyAttribute(13));
				if(!string.IsNullOrEmpty(Resources.PD_Fragment3D_Item_Caption))
					attrs.Add(new CategoryAttribute(Resources.PD_Fragment3D_Item_Caption));
				attrs.Add(new DisplayNameAttribute(Resources.PD_UpdateBillOfMaterialsOnAutoSave_Caption));
				attrs.Add(new DescriptionAttribute(Resources.PD_UpdateBillOfMaterialsOnAutoSave_Description));
				Attribute[] attributes = attrs.ToArray();
				AttributePropertyManager.AddAttributes(type, "UpdateBillOfMaterialsOnAutoSave", attributes);
				attrs.Clear();
			}
			{
				// Hidden from the grid, but still referenced by name: FragmentFileFolder's
				// CustomDisabledByAttribute below points to "SaveFragmentToAssemblyFolder".
				// Renaming this property means changing both strings.
				attrs.Add(new BrowsableAttribute(false));
				if(!string.IsNullOrEmpty(Resources.PD_Fragment3D_Item_Caption))
					attrs.Add(new CategoryAttribute(Resources.PD_Fragment3D_Item_Caption));
				attrs.Add(new DisplayNameAttribute(Resources.PD_SaveFragmentToAssemblyFolder_Caption));
				attrs.Add(new DescriptionAttribute(Resources.PD_SaveFragmentToAssemblyFolder_Description));
				Attribute[] attributes = attrs.ToArray();
				AttributePropertyManager.AddAttributes(type, "SaveFragmentToAssemblyFolder", attributes);
				attrs.Clear();
			}
			{
				attrs.Add(new System.ComponentModel.EditorAttribute("SelroLia.CAD.Presentation.PropertiesDialog.Editors.CheckEditControlEditor, SelroLia.CAD.Presentation", "SelroLia.CAD.Presentation.PropertiesDialog.Editors.CheckEditControlEditor, SelroLia.CAD.Presentation"));
				// Ties this property's enabled state to SaveFragmentToAssemblyFolder by the name
				// string; the two must stay in step.
				attrs.Add(new CustomDisabledByAttribute("SaveFragmentToAssemblyFolder"));
				attrs.Add(new CustomOrderPropertyAttribute(4));
				if(!string.IsNullOrEmpty(Resources.PD_Fragment3D_Item_Caption))
					attrs.Add(new CategoryAttribute(Resources.PD_Fragment3D_Item_Caption));
				attrs.Add(new DisplayNameAttribute(Resources.PD_FragmentFileFolder_Caption));
				attrs.Add(new DescriptionAttribute(Resources.PD_FragmentFileFolder_Description));
				Attribute[] attributes = attrs.ToArray();
				AttributePropertyManager.AddAttributes(type, "FragmentFileFolder", attributes);
				attrs.Clear();
			}
			{
				// The choices for DefaultLCS come from the GetMainLCS delegate and are shown
				// through the plain ComboBoxEditor.
				CustomCollectionAttribute customCollection = new CustomCollectionAttribute()
				{
					CollectionDocGetter = ManagedFuncImpl.GetMainLCS
				};
				attrs.Add(customCollection);
				attrs.Add(new System.ComponentModel.EditorAttribute("SelroLia.CAD.Presentation.PropertiesDialog.Editors.ComboBoxEditor, SelroLia.CAD.Presentation", "SelroLia.CAD.Presentation.PropertiesDialog.Editors.ComboBoxEditor, SelroLia.CAD.Presentation"));
				attrs.Add(new CustomOrderPropertyAttribute(7));
				if(!string.IsNullOrEmpty(Resources.PD_Fragment3D_Item_Caption))
					attrs.Add(new CategoryAttribute(Resources.PD_Fragment3D_Item_Caption));
				attrs.Add(new DisplayNameAttribute(Resources.PD_DefaultLCS_Caption));
				attrs.Add(new DescriptionAttribute(Resources.PD_DefaultLCS_Description));
				Attribute[] attributes = attrs.ToArray();
				AttributePropertyManager.AddAttributes(type, "DefaultLCS", attributes);
				attrs.Clear();
			}
			{
				attrs.Add(new CustomOrderPropertyAttribute(14));
				attrs.Add(new CustomUpdatePropertiesAttribute());
				// Whether MacroExecutionRule is disabled is decided at runtime by
				// IsSmartInsertMethodType, so it can change as other values change.
				CustomDynamicDisabledAttribute customDynamicDisabled = new CustomDynamicDisabledAttribute()
				{
					IsDisabled = ManagedFuncImpl.IsSmartInsertMethodType
				};
				attrs.Add(customDynamicDisabled);
				attrs.Add(new System.ComponentModel.EditorAttribute("SelroLia.CAD.Presentation.PropertiesDialog.Editors.EnumComboBoxEditor, SelroLia.CAD.Presentation", "SelroLia.CAD.Presentation.PropertiesDialog.Editors.EnumComboBoxEditor, SelroLia.CAD.Presentation"));
				if(!string.IsNullOrEmpty(Resources.PD_Fragment3D_Item_Caption))
					attrs.Add(new CategoryAttribute(Resources.PD_Fragment3D_Item_Caption));
				attrs.Add(new DisplayNameAttribute(Resources.PD_MacroExecutionRule_Caption));
				attrs.Add(new DescriptionAttribute(Resources.PD_MacroExecutionRule_Description));
				Attribute[] attributes = attrs.ToArray();
				AttributePropertyManager.AddAttributes(type, "MacroExecutionRule", attributes);
				attrs.Clear();
			}
			{
				attrs.Add(new CustomOrderPropertyAttribute(15));
				if(!string.IsNullOrEmpty(Resources.PD_Fragment3D_Item_Caption))
					attrs.Add(new CategoryAttribute(Resources.PD_Fragment3D_Item_Caption));
				attrs.Add(new DisplayNameAttribute(Resources.PD_AllowStandartInsertionMethod_Caption));
				attrs.Add(new DescriptionAttribute(Resources.PD_AllowStandartInsertionMethod_Description));
				Attribute[] attributes = attrs.ToArray();
				AttributePropertyManager.AddAttributes(type, "AllowStandartInsertionMethod", attributes);
				attrs.Clear();
			}
			{
                // NonSectionConditions is hidden and has no category. Its collection info names
                // NonSectionCondition as the item type with the tag "ConditionList", and its
                // header uses the section-condition resources.
                attrs.Add(new CustomHeaderAttribute(Resources.PD_SectionCondition_header, Resources.PD_Condition_string));
                attrs.Add(new BrowsableAttribute(false));
				const string NonSectionConditionsItemType = "ConditionList";
				attrs.Add(new CustomCollectionInfoAttribute(typeof(NonSectionCondition), NonSectionConditionsItemType, true));
				attrs.Add(new DisplayNameAttribute(Resources.PD_NonSectionConditions_Item_Caption));
				attrs.Add(new DescriptionAttribute(Resources.PD_NonSectionConditions_Item_Description));
				Attribute[] attributes = attrs.ToArray();
				AttributePropertyManager.AddAttributes(type, "NonSectionConditions", attributes);
				attrs.Clear();
			}
			// Runs after every block, so both category orders in classAttrs are registered
			// together.
			AttributePropertyManager.AddClassAttributes(type, classAttrs.ToArray());
		}
		#endregion

		#region constructors
		/// <summary>
		/// The base constructor takes the native pointer and the ownership flag first. Init then
		/// runs inside try/finally: if Init throws, success stays false and base.Dispose(true) runs
		/// before the exception propagates. On success nothing is disposed.
		/// </summary>
		public Fragment3D(IntPtr nativeOptionsPointer, bool isOwned)
			: base(nativeOptionsPointer, isOwned)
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
				{
					base.Dispose(true);
				}
			}
		}
		/// <summary>
		/// Passes IntPtr.Zero, not owned, and does not call Init, so any state Init sets up is
		/// absent on instances made this way.
		/// </summary>
		public Fragment3D() : base(IntPtr.Zero, false) {}
		#endregion

		#region operators
		/// <summary>
		/// Overwrites this group's native options with source's, reading the source with writable
		/// false and this instance with writable true. A null source fails at the first call. After
		/// the native copy, ApplyToObjectParams runs. Context is then read and, once
		/// RefillCollections has run, written back through SetContextToOptions, so this instance
		/// ends with the same Context value it had just before the refill.
		/// </summary>
		unsafe public void Assign(Fragment3D source)
		{
			OptionsContext context;
			NativeSettings.Fragment3D* optionsSource = source.GetCastedOptionsWithException(false);
			NativeSettings.Assign(GetCastedOptionsWithException(true), optionsSource);
			ApplyToObjectParams();
			context = this.Context;
			RefillCollections();
			this.SetContextToOptions(context);
		}
        /// <summary>
        /// Copies only when source is non-null and its runtime type equals this instance's exact
        /// runtime type. For example, if this is a Fragment3D and source is a type derived from it,
        /// GetType() differs and nothing is copied, with no error raised.
        /// </summary>
        public override void AssignBaseOptions(SettingsGroup source)
        {
            if (source != null)
            {
                Type type = GetType();
                if (source.GetType() == type)
                    Assign((Fragment3D)source);
            }
        }
        #endregion

        #region public fields
		/// <summary>
		/// Returns the stored parameter object. Assignments through the setter are accepted and
		/// silently discarded, so callers change the parameter through the returned object, not by
		/// replacing it.
		/// </summary>
		public CompoundStringParameter DisplayFragmentName
		{
			get { return _DisplayFragmentName; }
			set {/*empty*/}
		}

		/// <summary>
		/// Backing field for NonSectionConditions. It stays null until something inside the
		/// assembly sets it through the internal setter or inside the class.
		/// </summary>
		Collection m_NonSectionConditions;
		/// <summary>
		/// Public read, internal write: outside code can use the returned collection but cannot
		/// replace it.
		/// </summary>
		public Collection NonSectionConditions
        { 
			get { return m_NonSectionConditions; }
			internal set { m_NonSectionConditions = value; }
		}
		#endregion
	}
}
