/*
 * Wraps a native FixtureSets options block as a managed settings group and describes its
 * properties for a property grid. The static constructor builds six attribute sets, one per
 * property, from resource strings. Each set holds an order, an editor type, a category, a display
 * name and a description, and some sets add a range, a collection or a file-path attribute. It
 * then registers the order of the three categories as class attributes. The constructor and Assign
 * work as in the other settings groups: native copy first, then managed resync with Context kept
 * across the refill.
 */
namespace SelroLia.Configuration
{
	using System;
    using System.Collections.Generic;
	using System.Linq;
	using System.Linq.Expressions;
    using System.Windows.Forms.Design;
	
	using SelroLia.Configuration.Attributes;
	using SelroLia.CAD.Strings;
	using SelroLia.Configuration;

	
	public partial class FixtureSets :
		global::SelroLia.Configuration.SettingsGroup
	{
		/// <summary>
		/// The native options of this group; throws when they are disposed.
		/// </summary>
		internal unsafe NativeSettings.FixtureSets* GetCastedOptionsWithException(bool writable = true)
		{
			return GetCastedOptionsWithException<NativeSettings.FixtureSets>(writable);
		}


		internal static SortedSet<string> s_createMap;
        static FixtureSets()
        {
            List<Attribute> attributes;
            string text;
            var ownerType = typeof(SelroLia.Configuration.FixtureSets);

            s_createMap = new SortedSet<string>();

            attributes = new List<Attribute>();
			List<Attribute> classAttributes = new List<Attribute>();
            {
				// Category order: color is 1, fixing point is 2 and bundle is 3. The per-property
				// CustomOrderPropertyAttribute numbers restart inside each category, so
				// TopOperandColor and FixingPointMinimumDistance are both 1.
				text = Resources.PD_FixtureSetColor_Category;
				classAttributes.Add(new CustomCategoryOrderAttribute(text, 1));
				text = Resources.PD_FixtureSetFixingPoint_Category;
				classAttributes.Add(new CustomCategoryOrderAttribute(text, 2));
				text = Resources.PD_FixtureSetBundle_Category;
				classAttributes.Add(new CustomCategoryOrderAttribute(text, 3));
				
				attributes.Add(new CustomOrderPropertyAttribute(1));
				
				// EditorAttribute gets the same assembly-qualified name as both the editor type
				// and the base type. Both are resolved by name, so this assembly does not
				// reference the presentation assembly.
				text = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.ColorEditor, SelroLia.CAD.Presentation";
				attributes.Add(new System.ComponentModel.EditorAttribute(text, text));
				
				text = Resources.PD_FixtureSetColor_Category;
				// A null resource gives a null Length, and null >= 1 is false. A null or empty
				// category is therefore skipped, while the display name and description are added
				// even when null.
				if (text?.Length >= 1)
				{
					attributes.Add(new System.ComponentModel.CategoryAttribute(text));
				}
				
				text = Resources.PD_TopOperandColor_Caption;
				attributes.Add(new System.ComponentModel.DisplayNameAttribute(text));
				
				text = Resources.PD_TopOperandColor_Description;
				attributes.Add(new System.ComponentModel.DescriptionAttribute(text));
				
				// ToArray copies the list, so the Clear call that follows does not empty the array
				// already handed to AttributePropertyManager.
				var attributeArray = attributes.ToArray();
				AttributePropertyManager.AddAttributes(ownerType, "TopOperandColor", attributeArray);
			}

            // The same list is reused for every property. Without Clear, MiddleOperandColor would
            // also carry TopOperandColor's attributes, and each later property would collect all
            // the earlier ones.
            attributes.Clear();
			
            {
				attributes.Add(new CustomOrderPropertyAttribute(2));
				
				text = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.ColorEditor, SelroLia.CAD.Presentation";
				attributes.Add(new System.ComponentModel.EditorAttribute(text, text));
				
				text = Resources.PD_FixtureSetColor_Category;
				if (text?.Length >= 1)
				{
					attributes.Add(new System.ComponentModel.CategoryAttribute(text));
				}
				
				text = Resources.PD_MiddleOperandColor_Caption;
				attributes.Add(new System.ComponentModel.DisplayNameAttribute(text));
				
				text = Resources.PD_MiddleOperandColor_Description;
				attributes.Add(new System.ComponentModel.DescriptionAttribute(text));
				
				var attributeArray = attributes.ToArray();
				AttributePropertyManager.AddAttributes(ownerType, "MiddleOperandColor", attributeArray);
			}

            attributes.Clear();
			
            {
				attributes.Add(new CustomOrderPropertyAttribute(3));
				
				text = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.ColorEditor, SelroLia.CAD.Presentation";
				attributes.Add(new System.ComponentModel.EditorAttribute(text, text));
				
				text = Resources.PD_FixtureSetColor_Category;
				if (text?.Length >= 1)
				{
					attributes.Add(new System.ComponentModel.CategoryAttribute(text));
				}
				
				text = Resources.PD_BottomOperandColor_Caption;
				attributes.Add(new System.ComponentModel.DisplayNameAttribute(text));
				
				text = Resources.PD_BottomOperandColor_Description;
				attributes.Add(new System.ComponentModel.DescriptionAttribute(text));
				
				var attributeArray = attributes.ToArray();
				AttributePropertyManager.AddAttributes(ownerType, "BottomOperandColor", attributeArray);
			}

            attributes.Clear();
			
            {
				attributes.Add(new CustomOrderPropertyAttribute(1));
                // The range attribute is added together with the DoubleUpDownRangeEditor below,
                // and its values 0, 100 and 1 are fixed here at type initialization.
                attributes.Add(new CustomDoubleRangeAttribute(0, 100, 1));

                text = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.DoubleUpDownRangeEditor, SelroLia.CAD.Presentation";
				attributes.Add(new System.ComponentModel.EditorAttribute(text, text));
				
				text = Resources.PD_FixtureSetFixingPoint_Category;
				if (text?.Length >= 1)
				{
					attributes.Add(new System.ComponentModel.CategoryAttribute(text));
				}
				
				text = Resources.PD_FixingPointMinimumDistance_Caption;
				attributes.Add(new System.ComponentModel.DisplayNameAttribute(text));
				
				text = Resources.PD_FixingPointMinimumDistance_Description;
				attributes.Add(new System.ComponentModel.DescriptionAttribute(text));
				
				var attributeArray = attributes.ToArray();
				AttributePropertyManager.AddAttributes(ownerType, "FixingPointMinimumDistance", attributeArray);
			}

            attributes.Clear();
			
            {
				attributes.Add(new CustomOrderPropertyAttribute(2));
				// The method group is stored as a delegate and is not called here. The counter
				// list is produced only when CollectionGetter is invoked, not during static
				// construction.
				attributes.Add(new CustomCollectionAttribute() { CollectionGetter = ManagedFuncImpl.GetDocsFixingPointCounterList });
				
				text = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.ComboBoxEditor, SelroLia.CAD.Presentation";
				attributes.Add(new System.ComponentModel.EditorAttribute(text, text));
				
				text = Resources.PD_FixtureSetFixingPoint_Category;
				if (text?.Length >= 1)
				{
					attributes.Add(new System.ComponentModel.CategoryAttribute(text));
				}
				
				text = Resources.PD_FixingPointCounterGUID_Caption;
				attributes.Add(new System.ComponentModel.DisplayNameAttribute(text));
				
				text = Resources.PD_FixingPointCounterGUID_Description;
				attributes.Add(new System.ComponentModel.DescriptionAttribute(text));
				
				var attributeArray = attributes.ToArray();
				AttributePropertyManager.AddAttributes(ownerType, "FixingPointCounterGUID", attributeArray);
			}

            attributes.Clear();
			
            {
				attributes.Add(new CustomOrderPropertyAttribute(1));
				
				text = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.FilePathEditor, SelroLia.CAD.Presentation";
				attributes.Add(new System.ComponentModel.EditorAttribute(text, text));
				
				// The initial directory, file filter and dialog title for the path editor all come
				// from resources, like the captions.
				attributes.Add(new CustomFilePathAttribute(Resources.PD_InitialDirectory, Resources.PD_Prototype_Filter, Resources.PD_Prototype_Title));
				
				text = Resources.PD_FixtureSetBundle_Category;
				if (text?.Length >= 1)
				{
					attributes.Add(new System.ComponentModel.CategoryAttribute(text));
				}
				
				text = Resources.PD_FixtureSetBundlePrototypePath_Caption;
				attributes.Add(new System.ComponentModel.DisplayNameAttribute(text));
				
				text = Resources.PD_FixtureSetBundlePrototypePath_Description;
				attributes.Add(new System.ComponentModel.DescriptionAttribute(text));
				
				var attributeArray = attributes.ToArray();
				AttributePropertyManager.AddAttributes(ownerType, "FixtureSetBundlePrototypePath", attributeArray);
			}

            attributes.Clear();
			
			// Class attributes are registered once, after all six property sets, using the
			// category order list built at the start.
			AttributePropertyManager.AddClassAttributes(ownerType, classAttributes.ToArray());
		}

		public FixtureSets(IntPtr nativeOptionsPointer, bool isOwned)
			: base(nativeOptionsPointer, isOwned)
		{
			var success = false;
			// If Init throws, Dispose(true) runs before the exception propagates, because no
			// caller holds the half-built instance.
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

        public unsafe void Assign(SelroLia.Configuration.FixtureSets source)
        {
            // The source is opened read-only (false) and the target writable (true), and either
            // call throws if its options are disposed.
            var sourceptr = source.GetCastedOptionsWithException(false);
            NativeSettings.Assign(GetCastedOptionsWithException(true), sourceptr);
            ApplyToObjectParams();
            // Context is captured before RefillCollections and reapplied afterwards, so the refill
            // does not change the selected context.
            var context = Context;
            RefillCollections();
            SetContextToOptions(context);
        }

        public override void AssignBaseOptions(SettingsGroup source)
        {
            if (source is { })
            {
                var displayType = GetType();
                var sourceType = source.GetType();
                // An exact type match is required. A null source or a different SettingsGroup type
                // is ignored without an error.
                if (sourceType == displayType)
                    Assign((SelroLia.Configuration.FixtureSets)source);
            }
        }

	}
}
