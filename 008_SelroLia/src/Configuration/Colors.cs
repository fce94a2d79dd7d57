/*
 * Holds a group of colour settings backed by a native options block, and describes once per
 * process how each colour property should appear in a property grid. The static constructor runs
 * before Colors is first used. For every named colour property it registers a set of
 * component-model attributes through AttributePropertyManager, then registers the class-level
 * category ordering. Instances wrap a native pointer handed to the base SettingsGroup, and the
 * constructor releases the base if Init fails. Assign copies native options from another Colors
 * and then refreshes managed state; AssignBaseOptions calls it only when the source has exactly
 * the same type.
 */
using System;
using System.Collections.Generic;
using SelroLia.Configuration.Attributes;
using doc = SelroLia.CAD.Strings.Resources;


namespace SelroLia.Configuration
{
	/// <summary>
	/// “ветовые настройки.
	/// </summary>
	public partial class Colors : SettingsGroup
	{		
		/// <summary>
		/// The native options of this group; throws when they are disposed.
		/// </summary>
		internal unsafe Colors.__Internal* GetCastedOptionsWithException(bool writable = true)
		{
			// Delegates to the generic base overload with Colors.__Internal as the type argument,
			// so the returned pointer is read with that struct's layout. The writable flag is
			// passed through unchanged. Assign relies on its default of true for both the source
			// and the target pointer.
			return GetCastedOptionsWithException<Colors.__Internal>(writable);
		}

		/// <summary>
		/// Runs once per application domain, before the first instance is built or a static member
		/// is touched. Every resource string below is read at that moment and stored inside the
		/// attribute objects. Captions, descriptions and categories therefore keep the text that
		/// was current then. If any lookup or registration throws, the runtime raises
		/// TypeInitializationException and the Colors type cannot be used afterwards.
		/// </summary>
		static Colors()
		{
            // The same Type object keys every AddAttributes call and the final AddClassAttributes
            // call, so all metadata is registered for Colors itself rather than for any derived
            // type.
            Type type = typeof(Colors);
			
			// Created empty here, before any instance can exist. Because the field is static, this
			// one set is shared by all Colors objects. A SortedSet keeps its strings in comparer
			// order and ignores a second Add of an equal string.
			s_createMap = new SortedSet<string>();
            
			// One scratch list is reused for every property. Each block fills it, copies it out
			// with ToArray and clears it. The copy is what gets registered, so clearing the list
			// afterwards does not alter attributes already handed over.
			List<Attribute> attributeList = new List<Attribute>();
			// Collects category ordering for the whole class. Unlike attributeList it is never
			// cleared, and it is registered only once, after all property blocks.
			List<Attribute> classAttributeList = new List<Attribute>();
			
			// Each entry pairs a category resource string with an order value; the same resource
			// strings are used for the properties' CategoryAttribute values below. The values are
			// not in source order: PD_ColorCategory8 gets 7, PD_ColorCategory6 gets 8 and
			// PD_ColorCategory10 gets 4, so the order of these Add calls does not set placement.
			// PD_ColorCategory5 and PD_ColorCategory4 both receive 5, and this code sets nothing
			// that orders one before the other.
			classAttributeList.Add(new CustomCategoryOrderAttribute(doc.PD_ColorCategory8, 7));
			classAttributeList.Add(new CustomCategoryOrderAttribute(doc.PD_ColorCategory5, 5));
			classAttributeList.Add(new CustomCategoryOrderAttribute(doc.PD_ColorCategory2, 2));
			classAttributeList.Add(new CustomCategoryOrderAttribute(doc.PD_ColorCategory6, 8));
			classAttributeList.Add(new CustomCategoryOrderAttribute(doc.PD_ColorCategory1, 1));
			classAttributeList.Add(new CustomCategoryOrderAttribute(doc.PD_ColorCategory3, 3));
			classAttributeList.Add(new CustomCategoryOrderAttribute(doc.PD_ColorCategory4, 5));
			classAttributeList.Add(new CustomCategoryOrderAttribute(doc.PD_ColorCategory7, 9));
			classAttributeList.Add(new CustomCategoryOrderAttribute(doc.PD_ColorCategory10, 4));
			classAttributeList.Add(new CustomCategoryOrderAttribute(doc.PD_ColorCategory9, 10));
			classAttributeList.Add(new CustomCategoryOrderAttribute(doc.PD_ColorCategory11, 11));
			classAttributeList.Add(new CustomCategoryOrderAttribute(doc.PD_ColorCategory12, 12));
			
			// First property block and the template for all the others. It adds an order value, a
			// Browsable flag, the colour editor, an optional category, a display name and a
			// description, and registers them under the name Construction. Construction gets order
			// value 1 of the values 1 to 10 used in PD_ColorCategory1, which the class list above
			// also gives order value 1. Order values restart at 1 in each category.
			attributeList.Add(new CustomOrderPropertyAttribute(1));
			// Visibility is computed here, once, from SelroLiaInitializer.IsVisible with Visible.A
			// and ColorVersion.V_16_0. The resulting bool is fixed inside the attribute, so a
			// later change to anything IsVisible reads does not alter this registration.
			attributeList.Add(new System.ComponentModel.BrowsableAttribute(Attributes.SelroLiaInitializer.IsVisible(Attributes.SelroLiaInitializer.Visible.A, Attributes.SelroLiaInitializer.ColorVersion.V_16_0)));
		    // The editor is named by an assembly-qualified type string. The type is resolved by
		    // name when a consumer asks for the editor, not while this constructor runs. The same
		    // string is passed as both arguments of EditorAttribute, here and in every later
		    // block.
		    string constructEditor = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.ColorEditor, SelroLia.CAD.Presentation";
			attributeList.Add(new System.ComponentModel.EditorAttribute(constructEditor,constructEditor));
			string categoryColorConstruction = doc.PD_ColorCategory1;
			// The category is added only when the resource string is neither null nor empty. With
			// an empty string the property gets no CategoryAttribute at all, so it is grouped by
			// the grid's default rule rather than under PD_ColorCategory1.
			if (!string.IsNullOrEmpty(categoryColorConstruction))
				attributeList.Add(new System.ComponentModel.CategoryAttribute(categoryColorConstruction));
			// Display name and description take the resource strings as they are, with no empty
			// check, unlike the category just above.
			attributeList.Add(new System.ComponentModel.DisplayNameAttribute(doc.PD_Construction_Caption));
			attributeList.Add(new System.ComponentModel.DescriptionAttribute(doc.PD_Construction_Description));
            // The property is identified only by this string literal, which the compiler does not
            // check against the members of Colors. A renamed property keeps this metadata only if
            // the literal is changed too.
            AttributePropertyManager.AddAttributes(type, "Construction", attributeList.ToArray());
            // Without this Clear, the next block would start with Construction's attributes still
            // in the list and pass them again, mixed with its own, for ActiveView.
            attributeList.Clear();
			
			// ActiveView takes order value 2 in PD_ColorCategory1, with the same IsVisible
			// arguments as Construction. Each block declares its own editor and category locals,
			// and their values match the first block's.
			attributeList.Add(new CustomOrderPropertyAttribute(2));
			attributeList.Add(new System.ComponentModel.BrowsableAttribute(Attributes.SelroLiaInitializer.IsVisible(Attributes.SelroLiaInitializer.Visible.A, Attributes.SelroLiaInitializer.ColorVersion.V_16_0)));
		    string activeViewEditor = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.ColorEditor, SelroLia.CAD.Presentation";
			attributeList.Add(new System.ComponentModel.EditorAttribute(activeViewEditor,activeViewEditor));
			string categoryColorActiveview = doc.PD_ColorCategory1;
			if (!string.IsNullOrEmpty(categoryColorActiveview))
				attributeList.Add(new System.ComponentModel.CategoryAttribute(categoryColorActiveview));
			attributeList.Add(new System.ComponentModel.DisplayNameAttribute(doc.PD_ActiveView_Caption));
			attributeList.Add(new System.ComponentModel.DescriptionAttribute(doc.PD_ActiveView_Description));
            AttributePropertyManager.AddAttributes(type, "ActiveView", attributeList.ToArray());
            attributeList.Clear();
			
			// PageBorder takes order value 3 in PD_ColorCategory1. Visibility again comes from
			// Visible.A with ColorVersion.V_16_0.
			attributeList.Add(new CustomOrderPropertyAttribute(3));
			attributeList.Add(new System.ComponentModel.BrowsableAttribute(Attributes.SelroLiaInitializer.IsVisible(Attributes.SelroLiaInitializer.Visible.A, Attributes.SelroLiaInitializer.ColorVersion.V_16_0)));
		    string pageBorderEditor = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.ColorEditor, SelroLia.CAD.Presentation";
			attributeList.Add(new System.ComponentModel.EditorAttribute(pageBorderEditor,pageBorderEditor));
			string categoryColorPageborder = doc.PD_ColorCategory1;
			if (!string.IsNullOrEmpty(categoryColorPageborder))
				attributeList.Add(new System.ComponentModel.CategoryAttribute(categoryColorPageborder));
			attributeList.Add(new System.ComponentModel.DisplayNameAttribute(doc.PD_PageBorder_Caption));
			attributeList.Add(new System.ComponentModel.DescriptionAttribute(doc.PD_PageBorder_Description));
            AttributePropertyManager.AddAttributes(type, "PageBorder", attributeList.ToArray());
            attributeList.Clear();
			
			// Grid takes order value 4 in PD_ColorCategory1, between PageBorder (3) and Nodes (5).
			attributeList.Add(new CustomOrderPropertyAttribute(4));
			attributeList.Add(new System.ComponentModel.BrowsableAttribute(Attributes.SelroLiaInitializer.IsVisible(Attributes.SelroLiaInitializer.Visible.A, Attributes.SelroLiaInitializer.ColorVersion.V_16_0)));
		    string gridEditor = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.ColorEditor, SelroLia.CAD.Presentation";
			attributeList.Add(new System.ComponentModel.EditorAttribute(gridEditor,gridEditor));
			string categoryColorGrid = doc.PD_ColorCategory1;
			if (!string.IsNullOrEmpty(categoryColorGrid))
				attributeList.Add(new System.ComponentModel.CategoryAttribute(categoryColorGrid));
			attributeList.Add(new System.ComponentModel.DisplayNameAttribute(doc.PD_Grid_Caption));
			attributeList.Add(new System.ComponentModel.DescriptionAttribute(doc.PD_Grid_Description));
            AttributePropertyManager.AddAttributes(type, "Grid", attributeList.ToArray());
            attributeList.Clear();
			
			// Nodes takes order value 5 in PD_ColorCategory1, halfway through that category's ten
			// values.
			attributeList.Add(new CustomOrderPropertyAttribute(5));
			attributeList.Add(new System.ComponentModel.BrowsableAttribute(Attributes.SelroLiaInitializer.IsVisible(Attributes.SelroLiaInitializer.Visible.A, Attributes.SelroLiaInitializer.ColorVersion.V_16_0)));
		    string nodesEditor = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.ColorEditor, SelroLia.CAD.Presentation";
			attributeList.Add(new System.ComponentModel.EditorAttribute(nodesEditor,nodesEditor));
			string categoryColorNodes = doc.PD_ColorCategory1;
			if (!string.IsNullOrEmpty(categoryColorNodes))
				attributeList.Add(new System.ComponentModel.CategoryAttribute(categoryColorNodes));
			attributeList.Add(new System.ComponentModel.DisplayNameAttribute(doc.PD_Nodes_Caption));
			attributeList.Add(new System.ComponentModel.DescriptionAttribute(doc.PD_Nodes_Description));
            AttributePropertyManager.AddAttributes(type, "Nodes", attributeList.ToArray());
            attributeList.Clear();
			
			// BkColor takes order value 6 in PD_ColorCategory1 and uses the same ColorEditor type
			// string as every other block.
			attributeList.Add(new CustomOrderPropertyAttribute(6));
			attributeList.Add(new System.ComponentModel.BrowsableAttribute(Attributes.SelroLiaInitializer.IsVisible(Attributes.SelroLiaInitializer.Visible.A, Attributes.SelroLiaInitializer.ColorVersion.V_16_0)));
		    string bkColorEditor = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.ColorEditor, SelroLia.CAD.Presentation";
			attributeList.Add(new System.ComponentModel.EditorAttribute(bkColorEditor,bkColorEditor));
			string categoryColorBkcolor = doc.PD_ColorCategory1;
			if (!string.IsNullOrEmpty(categoryColorBkcolor))
				attributeList.Add(new System.ComponentModel.CategoryAttribute(categoryColorBkcolor));
			attributeList.Add(new System.ComponentModel.DisplayNameAttribute(doc.PD_BkColor_Caption));
			attributeList.Add(new System.ComponentModel.DescriptionAttribute(doc.PD_BkColor_Description));
            AttributePropertyManager.AddAttributes(type, "BkColor", attributeList.ToArray());
            attributeList.Clear();
			
			// SameAsBk takes order value 7 in PD_ColorCategory1 and is registered with the
			// ColorEditor like the rest, not with a different editor.
			attributeList.Add(new CustomOrderPropertyAttribute(7));
			attributeList.Add(new System.ComponentModel.BrowsableAttribute(Attributes.SelroLiaInitializer.IsVisible(Attributes.SelroLiaInitializer.Visible.A, Attributes.SelroLiaInitializer.ColorVersion.V_16_0)));
		    string sameAsBkEditor = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.ColorEditor, SelroLia.CAD.Presentation";
			attributeList.Add(new System.ComponentModel.EditorAttribute(sameAsBkEditor,sameAsBkEditor));
			string categoryColorSameasbk = doc.PD_ColorCategory1;
			if (!string.IsNullOrEmpty(categoryColorSameasbk))
				attributeList.Add(new System.ComponentModel.CategoryAttribute(categoryColorSameasbk));
			attributeList.Add(new System.ComponentModel.DisplayNameAttribute(doc.PD_SameAsBk_Caption));
			attributeList.Add(new System.ComponentModel.DescriptionAttribute(doc.PD_SameAsBk_Description));
            AttributePropertyManager.AddAttributes(type, "SameAsBk", attributeList.ToArray());
            attributeList.Clear();
			
			// ActiveObjSel takes order value 8 in PD_ColorCategory1, with visibility from
			// Visible.A and ColorVersion.V_16_0.
			attributeList.Add(new CustomOrderPropertyAttribute(8));
			attributeList.Add(new System.ComponentModel.BrowsableAttribute(Attributes.SelroLiaInitializer.IsVisible(Attributes.SelroLiaInitializer.Visible.A, Attributes.SelroLiaInitializer.ColorVersion.V_16_0)));
		    string activeObjSelEditor = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.ColorEditor, SelroLia.CAD.Presentation";
			attributeList.Add(new System.ComponentModel.EditorAttribute(activeObjSelEditor,activeObjSelEditor));
			string categoryColorActiveobjsel = doc.PD_ColorCategory1;
			if (!string.IsNullOrEmpty(categoryColorActiveobjsel))
				attributeList.Add(new System.ComponentModel.CategoryAttribute(categoryColorActiveobjsel));
			attributeList.Add(new System.ComponentModel.DisplayNameAttribute(doc.PD_ActiveObjSel_Caption));
			attributeList.Add(new System.ComponentModel.DescriptionAttribute(doc.PD_ActiveObjSel_Description));
            AttributePropertyManager.AddAttributes(type, "ActiveObjSel", attributeList.ToArray());
            attributeList.Clear();
			
			// ActiveProjection takes order value 9 in PD_ColorCategory1.
			attributeList.Add(new CustomOrderPropertyAttribute(9));
			attributeList.Add(new System.ComponentModel.BrowsableAttribute(Attributes.SelroLiaInitializer.IsVisible(Attributes.SelroLiaInitializer.Visible.A, Attributes.SelroLiaInitializer.ColorVersion.V_16_0)));
		    string activeProjectionEditor = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.ColorEditor, SelroLia.CAD.Presentation";
			attributeList.Add(new System.ComponentModel.EditorAttribute(activeProjectionEditor,activeProjectionEditor));
			string categoryColorActiveprojection = doc.PD_ColorCategory1;
			if (!string.IsNullOrEmpty(categoryColorActiveprojection))
				attributeList.Add(new System.ComponentModel.CategoryAttribute(categoryColorActiveprojection));
			attributeList.Add(new System.ComponentModel.DisplayNameAttribute(doc.PD_ActiveProjection_Caption));
			attributeList.Add(new System.ComponentModel.DescriptionAttribute(doc.PD_ActiveProjection_Description));
            AttributePropertyManager.AddAttributes(type, "ActiveProjection", attributeList.ToArray());
            attributeList.Clear();
			
			// FixingVectorColor takes order value 10 and is the last of the ten properties in
			// PD_ColorCategory1. The next block moves to another category, so order values start
			// over there.
			attributeList.Add(new CustomOrderPropertyAttribute(10));
			attributeList.Add(new System.ComponentModel.BrowsableAttribute(Attributes.SelroLiaInitializer.IsVisible(Attributes.SelroLiaInitializer.Visible.A, Attributes.SelroLiaInitializer.ColorVersion.V_16_0)));
		    string fixingVectorColorEditor = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.ColorEditor, SelroLia.CAD.Presentation";
			attributeList.Add(new System.ComponentModel.EditorAttribute(fixingVectorColorEditor,fixingVectorColorEditor));
			string categoryColorFixingvectorcolor = doc.PD_ColorCategory1;
			if (!string.IsNullOrEmpty(categoryColorFixingvectorcolor))
				attributeList.Add(new System.ComponentModel.CategoryAttribute(categoryColorFixingvectorcolor));
			attributeList.Add(new System.ComponentModel.DisplayNameAttribute(doc.PD_FixingVectorColor_Caption));
			attributeList.Add(new System.ComponentModel.DescriptionAttribute(doc.PD_FixingVectorColor_Description));
            AttributePropertyManager.AddAttributes(type, "FixingVectorColor", attributeList.ToArray());
            attributeList.Clear();
			
			// ClipPlane3D restarts at order value 1 because it opens PD_ColorCategory2, which the
			// class list gives order value 2. It is the only property in that category. It is also
			// the first block whose visibility uses ColorVersion.V_18_0 instead of V_16_0.
			attributeList.Add(new CustomOrderPropertyAttribute(1));
			attributeList.Add(new System.ComponentModel.BrowsableAttribute(Attributes.SelroLiaInitializer.IsVisible(Attributes.SelroLiaInitializer.Visible.A, Attributes.SelroLiaInitializer.ColorVersion.V_18_0)));
		    string clipPlane3DEditor = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.ColorEditor, SelroLia.CAD.Presentation";
			attributeList.Add(new System.ComponentModel.EditorAttribute(clipPlane3DEditor,clipPlane3DEditor));
			string categoryColorClipplane3D = doc.PD_ColorCategory2;
			if (!string.IsNullOrEmpty(categoryColorClipplane3D))
				attributeList.Add(new System.ComponentModel.CategoryAttribute(categoryColorClipplane3D));
			attributeList.Add(new System.ComponentModel.DisplayNameAttribute(doc.PD_ClipPlane3D_Caption));
			attributeList.Add(new System.ComponentModel.DescriptionAttribute(doc.PD_ClipPlane3D_Description));
            AttributePropertyManager.AddAttributes(type, "ClipPlane3D", attributeList.ToArray());
            attributeList.Clear();
			
			// XorMark returns to ColorVersion.V_16_0 and opens PD_ColorCategory3 at order value 1.
			// That category has order value 3 in the class list and holds six properties, XorMark
			// through MarkNodes.
			attributeList.Add(new CustomOrderPropertyAttribute(1));
			attributeList.Add(new System.ComponentModel.BrowsableAttribute(Attributes.SelroLiaInitializer.IsVisible(Attributes.SelroLiaInitializer.Visible.A, Attributes.SelroLiaInitializer.ColorVersion.V_16_0)));
		    string xorMarkEditor = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.ColorEditor, SelroLia.CAD.Presentation";
			attributeList.Add(new System.ComponentModel.EditorAttribute(xorMarkEditor,xorMarkEditor));
			string categoryColorXormark = doc.PD_ColorCategory3;
			if (!string.IsNullOrEmpty(categoryColorXormark))
				attributeList.Add(new System.ComponentModel.CategoryAttribute(categoryColorXormark));
			attributeList.Add(new System.ComponentModel.DisplayNameAttribute(doc.PD_XorMark_Caption));
			attributeList.Add(new System.ComponentModel.DescriptionAttribute(doc.PD_XorMark_Description));
            AttributePropertyManager.AddAttributes(type, "XorMark", attributeList.ToArray());
            attributeList.Clear();
			
			// MarkElemgroup takes order value 2 in PD_ColorCategory3.
			attributeList.Add(new CustomOrderPropertyAttribute(2));
			attributeList.Add(new System.ComponentModel.BrowsableAttribute(Attributes.SelroLiaInitializer.IsVisible(Attributes.SelroLiaInitializer.Visible.A, Attributes.SelroLiaInitializer.ColorVersion.V_16_0)));
		    string markElemgroupEditor = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.ColorEditor, SelroLia.CAD.Presentation";
			attributeList.Add(new System.ComponentModel.EditorAttribute(markElemgroupEditor,markElemgroupEditor));
			string categoryColorMarkelemgroup = doc.PD_ColorCategory3;
			if (!string.IsNullOrEmpty(categoryColorMarkelemgroup))
				attributeList.Add(new System.ComponentModel.CategoryAttribute(categoryColorMarkelemgroup));
			attributeList.Add(new System.ComponentModel.DisplayNameAttribute(doc.PD_MarkElemgroup_Caption));
			attributeList.Add(new System.ComponentModel.DescriptionAttribute(doc.PD_MarkElemgroup_Description));
            AttributePropertyManager.AddAttributes(type, "MarkElemgroup", attributeList.ToArray());
            attributeList.Clear();
			
			// MarkOther takes order value 3 in PD_ColorCategory3.
			attributeList.Add(new CustomOrderPropertyAttribute(3));
			attributeList.Add(new System.ComponentModel.BrowsableAttribute(Attributes.SelroLiaInitializer.IsVisible(Attributes.SelroLiaInitializer.Visible.A, Attributes.SelroLiaInitializer.ColorVersion.V_16_0)));
		    string markOtherEditor = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.ColorEditor, SelroLia.CAD.Presentation";
			attributeList.Add(new System.ComponentModel.EditorAttribute(markOtherEditor,markOtherEditor));
			string categoryColorMarkother = doc.PD_ColorCategory3;
			if (!string.IsNullOrEmpty(categoryColorMarkother))
				attributeList.Add(new System.ComponentModel.CategoryAttribute(categoryColorMarkother));
			attributeList.Add(new System.ComponentModel.DisplayNameAttribute(doc.PD_MarkOther_Caption));
			attributeList.Add(new System.ComponentModel.DescriptionAttribute(doc.PD_MarkOther_Description));
            AttributePropertyManager.AddAttributes(type, "MarkOther", attributeList.ToArray());
            attributeList.Clear();
			
			// MarkImage takes order value 4 in PD_ColorCategory3.
			attributeList.Add(new CustomOrderPropertyAttribute(4));
			attributeList.Add(new System.ComponentModel.BrowsableAttribute(Attributes.SelroLiaInitializer.IsVisible(Attributes.SelroLiaInitializer.Visible.A, Attributes.SelroLiaInitializer.ColorVersion.V_16_0)));
		    string markImageEditor = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.ColorEditor, SelroLia.CAD.Presentation";
			attributeList.Add(new System.ComponentModel.EditorAttribute(markImageEditor,markImageEditor));
			string categoryColorMarkimage = doc.PD_ColorCategory3;
			if (!string.IsNullOrEmpty(categoryColorMarkimage))
				attributeList.Add(new System.ComponentModel.CategoryAttribute(categoryColorMarkimage));
			attributeList.Add(new System.ComponentModel.DisplayNameAttribute(doc.PD_MarkImage_Caption));
			attributeList.Add(new System.ComponentModel.DescriptionAttribute(doc.PD_MarkImage_Description));
            AttributePropertyManager.AddAttributes(type, "MarkImage", attributeList.ToArray());
            attributeList.Clear();
			
			// MarkConstruction takes order value 5 in PD_ColorCategory3. It is a separate entry
			// from Construction in PD_ColorCategory1, with its own caption and description
			// resources.
			attributeList.Add(new CustomOrderPropertyAttribute(5));
			attributeList.Add(new System.ComponentModel.BrowsableAttribute(Attributes.SelroLiaInitializer.IsVisible(Attributes.SelroLiaInitializer.Visible.A, Attributes.SelroLiaInitializer.ColorVersion.V_16_0)));
		    string markConstructionEditor = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.ColorEditor, SelroLia.CAD.Presentation";
			attributeList.Add(new System.ComponentModel.EditorAttribute(markConstructionEditor,markConstructionEditor));
			string categoryColorMarkconstruction = doc.PD_ColorCategory3;
			if (!string.IsNullOrEmpty(categoryColorMarkconstruction))
				attributeList.Add(new System.ComponentModel.CategoryAttribute(categoryColorMarkconstruction));
			attributeList.Add(new System.ComponentModel.DisplayNameAttribute(doc.PD_MarkConstruction_Caption));
			attributeList.Add(new System.ComponentModel.DescriptionAttribute(doc.PD_MarkConstruction_Description));
            AttributePropertyManager.AddAttributes(type, "MarkConstruction", attributeList.ToArray());
            attributeList.Clear();
			
			// MarkNodes takes order value 6 and closes PD_ColorCategory3. It is likewise separate
			// from Nodes in the first category.
			attributeList.Add(new CustomOrderPropertyAttribute(6));
			attributeList.Add(new System.ComponentModel.BrowsableAttribute(Attributes.SelroLiaInitializer.IsVisible(Attributes.SelroLiaInitializer.Visible.A, Attributes.SelroLiaInitializer.ColorVersion.V_16_0)));
		    string markNodesEditor = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.ColorEditor, SelroLia.CAD.Presentation";
			attributeList.Add(new System.ComponentModel.EditorAttribute(markNodesEditor,markNodesEditor));
			string categoryColorMarknodes = doc.PD_ColorCategory3;
			if (!string.IsNullOrEmpty(categoryColorMarknodes))
				attributeList.Add(new System.ComponentModel.CategoryAttribute(categoryColorMarknodes));
			attributeList.Add(new System.ComponentModel.DisplayNameAttribute(doc.PD_MarkNodes_Caption));
			attributeList.Add(new System.ComponentModel.DescriptionAttribute(doc.PD_MarkNodes_Description));
            AttributePropertyManager.AddAttributes(type, "MarkNodes", attributeList.ToArray());
            attributeList.Clear();
			
			// MarkPath3D1 opens PD_ColorCategory4 at order value 1. This is the largest category,
			// with 34 properties numbered 1 to 34. The class list gives it order value 5, the same
			// value as PD_ColorCategory5. Most blocks here use ColorVersion.V_18_0; the exceptions
			// are value 24, hidden outright, and values 25 and 26, which use V_19_0.
			attributeList.Add(new CustomOrderPropertyAttribute(1));
			attributeList.Add(new System.ComponentModel.BrowsableAttribute(Attributes.SelroLiaInitializer.IsVisible(Attributes.SelroLiaInitializer.Visible.A, Attributes.SelroLiaInitializer.ColorVersion.V_18_0)));
		    string markPath3D1Editor = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.ColorEditor, SelroLia.CAD.Presentation";
			attributeList.Add(new System.ComponentModel.EditorAttribute(markPath3D1Editor,markPath3D1Editor));
			string categoryColorMarkpath3d1 = doc.PD_ColorCategory4;
			if (!string.IsNullOrEmpty(categoryColorMarkpath3d1))
				attributeList.Add(new System.ComponentModel.CategoryAttribute(categoryColorMarkpath3d1));
			attributeList.Add(new System.ComponentModel.DisplayNameAttribute(doc.PD_MarkPath3D1_Caption));
			attributeList.Add(new System.ComponentModel.DescriptionAttribute(doc.PD_MarkPath3D1_Description));
            AttributePropertyManager.AddAttributes(type, "MarkPath3D1", attributeList.ToArray());
            attributeList.Clear();
			
			// MarkPath3D2 takes order value 2 in PD_ColorCategory4, with visibility from
			// ColorVersion.V_18_0.
			attributeList.Add(new CustomOrderPropertyAttribute(2));
			attributeList.Add(new System.ComponentModel.BrowsableAttribute(Attributes.SelroLiaInitializer.IsVisible(Attributes.SelroLiaInitializer.Visible.A, Attributes.SelroLiaInitializer.ColorVersion.V_18_0)));
		    string markPath3D2Editor = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.ColorEditor, SelroLia.CAD.Presentation";
			attributeList.Add(new System.ComponentModel.EditorAttribute(markPath3D2Editor,markPath3D2Editor));
			string categoryColorMarkpath3d2 = doc.PD_ColorCategory4;
			if (!string.IsNullOrEmpty(categoryColorMarkpath3d2))
				attributeList.Add(new System.ComponentModel.CategoryAttribute(categoryColorMarkpath3d2));
			attributeList.Add(new System.ComponentModel.DisplayNameAttribute(doc.PD_MarkPath3D2_Caption));
			attributeList.Add(new System.ComponentModel.DescriptionAttribute(doc.PD_MarkPath3D2_Description));
            AttributePropertyManager.AddAttributes(type, "MarkPath3D2", attributeList.ToArray());
            attributeList.Clear();
			
			// MarkPath3D3 takes order value 3 in PD_ColorCategory4 and ends the MarkPath3D1..3
			// run.
			attributeList.Add(new CustomOrderPropertyAttribute(3));
			attributeList.Add(new System.ComponentModel.BrowsableAttribute(Attributes.SelroLiaInitializer.IsVisible(Attributes.SelroLiaInitializer.Visible.A, Attributes.SelroLiaInitializer.ColorVersion.V_18_0)));
		    string markPath3D3Editor = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.ColorEditor, SelroLia.CAD.Presentation";
			attributeList.Add(new System.ComponentModel.EditorAttribute(markPath3D3Editor,markPath3D3Editor));
			string categoryColorMarkpath3d3 = doc.PD_ColorCategory4;
			if (!string.IsNullOrEmpty(categoryColorMarkpath3d3))
				attributeList.Add(new System.ComponentModel.CategoryAttribute(categoryColorMarkpath3d3));
			attributeList.Add(new System.ComponentModel.DisplayNameAttribute(doc.PD_MarkPath3D3_Caption));
			attributeList.Add(new System.ComponentModel.DescriptionAttribute(doc.PD_MarkPath3D3_Description));
            AttributePropertyManager.AddAttributes(type, "MarkPath3D3", attributeList.ToArray());
            attributeList.Clear();
			
			// MarkNode3D1 takes order value 4 in PD_ColorCategory4. The three MarkNode3D entries
			// follow the three MarkPath3D entries as values 4 to 6.
			attributeList.Add(new CustomOrderPropertyAttribute(4));
			attributeList.Add(new System.ComponentModel.BrowsableAttribute(Attributes.SelroLiaInitializer.IsVisible(Attributes.SelroLiaInitializer.Visible.A, Attributes.SelroLiaInitializer.ColorVersion.V_18_0)));
		    string markNode3D1Editor = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.ColorEditor, SelroLia.CAD.Presentation";
			attributeList.Add(new System.ComponentModel.EditorAttribute(markNode3D1Editor,markNode3D1Editor));
			string categoryColorMarknode3d1 = doc.PD_ColorCategory4;
			if (!string.IsNullOrEmpty(categoryColorMarknode3d1))
				attributeList.Add(new System.ComponentModel.CategoryAttribute(categoryColorMarknode3d1));
			attributeList.Add(new System.ComponentModel.DisplayNameAttribute(doc.PD_MarkNode3D1_Caption));
			attributeList.Add(new System.ComponentModel.DescriptionAttribute(doc.PD_MarkNode3D1_Description));
            AttributePropertyManager.AddAttributes(type, "MarkNode3D1", attributeList.ToArray());
            attributeList.Clear();
			
			// MarkNode3D2 takes order value 5 in PD_ColorCategory4.
			attributeList.Add(new CustomOrderPropertyAttribute(5));
			attributeList.Add(new System.ComponentModel.BrowsableAttribute(Attributes.SelroLiaInitializer.IsVisible(Attributes.SelroLiaInitializer.Visible.A, Attributes.SelroLiaInitializer.ColorVersion.V_18_0)));
		    string markNode3D2Editor = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.ColorEditor, SelroLia.CAD.Presentation";
			attributeList.Add(new System.ComponentModel.EditorAttribute(markNode3D2Editor,markNode3D2Editor));
			string categoryColorMarknode3d2 = doc.PD_ColorCategory4;
			if (!string.IsNullOrEmpty(categoryColorMarknode3d2))
				attributeList.Add(new System.ComponentModel.CategoryAttribute(categoryColorMarknode3d2));
			attributeList.Add(new System.ComponentModel.DisplayNameAttribute(doc.PD_MarkNode3D2_Caption));
			attributeList.Add(new System.ComponentModel.DescriptionAttribute(doc.PD_MarkNode3D2_Description));
            AttributePropertyManager.AddAttributes(type, "MarkNode3D2", attributeList.ToArray());
            attributeList.Clear();
			
			// MarkNode3D3 takes order value 6 in PD_ColorCategory4.
			attributeList.Add(new CustomOrderPropertyAttribute(6));
			attributeList.Add(new System.ComponentModel.BrowsableAttribute(Attributes.SelroLiaInitializer.IsVisible(Attributes.SelroLiaInitializer.Visible.A, Attributes.SelroLiaInitializer.ColorVersion.V_18_0)));
		    string markNode3D3Editor = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.ColorEditor, SelroLia.CAD.Presentation";
			attributeList.Add(new System.ComponentModel.EditorAttribute(markNode3D3Editor,markNode3D3Editor));
			string categoryColorMarknode3d3 = doc.PD_ColorCategory4;
			if (!string.IsNullOrEmpty(categoryColorMarknode3d3))
				attributeList.Add(new System.ComponentModel.CategoryAttribute(categoryColorMarknode3d3));
			attributeList.Add(new System.ComponentModel.DisplayNameAttribute(doc.PD_MarkNode3D3_Caption));
			attributeList.Add(new System.ComponentModel.DescriptionAttribute(doc.PD_MarkNode3D3_Description));
            AttributePropertyManager.AddAttributes(type, "MarkNode3D3", attributeList.ToArray());
            attributeList.Clear();
			
			// MarkPathActive3D takes order value 7 in PD_ColorCategory4.
			attributeList.Add(new CustomOrderPropertyAttribute(7));
			attributeList.Add(new System.ComponentModel.BrowsableAttribute(Attributes.SelroLiaInitializer.IsVisible(Attributes.SelroLiaInitializer.Visible.A, Attributes.SelroLiaInitializer.ColorVersion.V_18_0)));
		    string markPathActive3DEditor = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.ColorEditor, SelroLia.CAD.Presentation";
			attributeList.Add(new System.ComponentModel.EditorAttribute(markPathActive3DEditor,markPathActive3DEditor));
			string categoryColorMarkpathactive3d = doc.PD_ColorCategory4;
			if (!string.IsNullOrEmpty(categoryColorMarkpathactive3d))
				attributeList.Add(new System.ComponentModel.CategoryAttribute(categoryColorMarkpathactive3d));
			attributeList.Add(new System.ComponentModel.DisplayNameAttribute(doc.PD_MarkPathActive3D_Caption));
			attributeList.Add(new System.ComponentModel.DescriptionAttribute(doc.PD_MarkPathActive3D_Description));
            AttributePropertyManager.AddAttributes(type, "MarkPathActive3D", attributeList.ToArray());
            attributeList.Clear();
			
			// MarkNodeActive3D takes order value 8 in PD_ColorCategory4.
			attributeList.Add(new CustomOrderPropertyAttribute(8));
			attributeList.Add(new System.ComponentModel.BrowsableAttribute(Attributes.SelroLiaInitializer.IsVisible(Attributes.SelroLiaInitializer.Visible.A, Attributes.SelroLiaInitializer.ColorVersion.V_18_0)));
		    string markNodeActive3DEditor = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.ColorEditor, SelroLia.CAD.Presentation";
			attributeList.Add(new System.ComponentModel.EditorAttribute(markNodeActive3DEditor,markNodeActive3DEditor));
			string categoryColorMarknodeactive3d = doc.PD_ColorCategory4;
			if (!string.IsNullOrEmpty(categoryColorMarknodeactive3d))
				attributeList.Add(new System.ComponentModel.CategoryAttribute(categoryColorMarknodeactive3d));
			attributeList.Add(new System.ComponentModel.DisplayNameAttribute(doc.PD_MarkNodeActive3D_Caption));
			attributeList.Add(new System.ComponentModel.DescriptionAttribute(doc.PD_MarkNodeActive3D_Description));
            AttributePropertyManager.AddAttributes(type, "MarkNodeActive3D", attributeList.ToArray());
            attributeList.Clear();
			
			// ServiceActive3D takes order value 9 in PD_ColorCategory4. Service3D1..4 come later,
			// at values 12 to 15.
			attributeList.Add(new CustomOrderPropertyAttribute(9));
			attributeList.Add(new System.ComponentModel.BrowsableAttribute(Attributes.SelroLiaInitializer.IsVisible(Attributes.SelroLiaInitializer.Visible.A, Attributes.SelroLiaInitializer.ColorVersion.V_18_0)));
		    string serviceActive3DEditor = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.ColorEditor, SelroLia.CAD.Presentation";
			attributeList.Add(new System.ComponentModel.EditorAttribute(serviceActive3DEditor,serviceActive3DEditor));
			string categoryColorServiceactive3d = doc.PD_ColorCategory4;
			if (!string.IsNullOrEmpty(categoryColorServiceactive3d))
				attributeList.Add(new System.ComponentModel.CategoryAttribute(categoryColorServiceactive3d));
			attributeList.Add(new System.ComponentModel.DisplayNameAttribute(doc.PD_ServiceActive3D_Caption));
			attributeList.Add(new System.ComponentModel.DescriptionAttribute(doc.PD_ServiceActive3D_Description));
            AttributePropertyManager.AddAttributes(type, "ServiceActive3D", attributeList.ToArray());
            attributeList.Clear();
			
			// MarkFaceActive3D takes order value 10 in PD_ColorCategory4.
			attributeList.Add(new CustomOrderPropertyAttribute(10));
			attributeList.Add(new System.ComponentModel.BrowsableAttribute(Attributes.SelroLiaInitializer.IsVisible(Attributes.SelroLiaInitializer.Visible.A, Attributes.SelroLiaInitializer.ColorVersion.V_18_0)));
		    string markFaceActive3DEditor = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.ColorEditor, SelroLia.CAD.Presentation";
			attributeList.Add(new System.ComponentModel.EditorAttribute(markFaceActive3DEditor,markFaceActive3DEditor));
			string categoryColorMarkfaceactive3d = doc.PD_ColorCategory4;
			if (!string.IsNullOrEmpty(categoryColorMarkfaceactive3d))
				attributeList.Add(new System.ComponentModel.CategoryAttribute(categoryColorMarkfaceactive3d));
			attributeList.Add(new System.ComponentModel.DisplayNameAttribute(doc.PD_MarkFaceActive3D_Caption));
			attributeList.Add(new System.ComponentModel.DescriptionAttribute(doc.PD_MarkFaceActive3D_Description));
            AttributePropertyManager.AddAttributes(type, "MarkFaceActive3D", attributeList.ToArray());
            attributeList.Clear();
			
			// MarkEdgeActive3D takes order value 11 in PD_ColorCategory4.
			attributeList.Add(new CustomOrderPropertyAttribute(11));
			attributeList.Add(new System.ComponentModel.BrowsableAttribute(Attributes.SelroLiaInitializer.IsVisible(Attributes.SelroLiaInitializer.Visible.A, Attributes.SelroLiaInitializer.ColorVersion.V_18_0)));
		    string markEdgeActive3DEditor = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.ColorEditor, SelroLia.CAD.Presentation";
			attributeList.Add(new System.ComponentModel.EditorAttribute(markEdgeActive3DEditor,markEdgeActive3DEditor));
			string categoryColorMarkedgeactive3d = doc.PD_ColorCategory4;
			if (!string.IsNullOrEmpty(categoryColorMarkedgeactive3d))
				attributeList.Add(new System.ComponentModel.CategoryAttribute(categoryColorMarkedgeactive3d));
			attributeList.Add(new System.ComponentModel.DisplayNameAttribute(doc.PD_MarkEdgeActive3D_Caption));
			attributeList.Add(new System.ComponentModel.DescriptionAttribute(doc.PD_MarkEdgeActive3D_Description));
            AttributePropertyManager.AddAttributes(type, "MarkEdgeActive3D", attributeList.ToArray());
            attributeList.Clear();
			
			// Service3D1 takes order value 12 in PD_ColorCategory4 and opens a run of four
			// Service3D entries.
			attributeList.Add(new CustomOrderPropertyAttribute(12));
			attributeList.Add(new System.ComponentModel.BrowsableAttribute(Attributes.SelroLiaInitializer.IsVisible(Attributes.SelroLiaInitializer.Visible.A, Attributes.SelroLiaInitializer.ColorVersion.V_18_0)));
		    string service3D1Editor = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.ColorEditor, SelroLia.CAD.Presentation";
			attributeList.Add(new System.ComponentModel.EditorAttribute(service3D1Editor,service3D1Editor));
			string categoryColorService3D1 = doc.PD_ColorCategory4;
			if (!string.IsNullOrEmpty(categoryColorService3D1))
				attributeList.Add(new System.ComponentModel.CategoryAttribute(categoryColorService3D1));
			attributeList.Add(new System.ComponentModel.DisplayNameAttribute(doc.PD_Service3D1_Caption));
			attributeList.Add(new System.ComponentModel.DescriptionAttribute(doc.PD_Service3D1_Description));
            AttributePropertyManager.AddAttributes(type, "Service3D1", attributeList.ToArray());
            attributeList.Clear();
			
			// Service3D2 takes order value 13 in PD_ColorCategory4.
			attributeList.Add(new CustomOrderPropertyAttribute(13));
			attributeList.Add(new System.ComponentModel.BrowsableAttribute(Attributes.SelroLiaInitializer.IsVisible(Attributes.SelroLiaInitializer.Visible.A, Attributes.SelroLiaInitializer.ColorVersion.V_18_0)));
		    string service3D2Editor = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.ColorEditor, SelroLia.CAD.Presentation";
			attributeList.Add(new System.ComponentModel.EditorAttribute(service3D2Editor,service3D2Editor));
			string categoryColorService3D2 = doc.PD_ColorCategory4;
			if (!string.IsNullOrEmpty(categoryColorService3D2))
				attributeList.Add(new System.ComponentModel.CategoryAttribute(categoryColorService3D2));
			attributeList.Add(new System.ComponentModel.DisplayNameAttribute(doc.PD_Service3D2_Caption));
			attributeList.Add(new System.ComponentModel.DescriptionAttribute(doc.PD_Service3D2_Description));
            AttributePropertyManager.AddAttributes(type, "Service3D2", attributeList.ToArray());
            attributeList.Clear();
			
			// Service3D3 takes order value 14 in PD_ColorCategory4.
			attributeList.Add(new CustomOrderPropertyAttribute(14));
			attributeList.Add(new System.ComponentModel.BrowsableAttribute(Attributes.SelroLiaInitializer.IsVisible(Attributes.SelroLiaInitializer.Visible.A, Attributes.SelroLiaInitializer.ColorVersion.V_18_0)));
		    string service3D3Editor = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.ColorEditor, SelroLia.CAD.Presentation";
			attributeList.Add(new System.ComponentModel.EditorAttribute(service3D3Editor,service3D3Editor));
			string categoryColorService3D3 = doc.PD_ColorCategory4;
			if (!string.IsNullOrEmpty(categoryColorService3D3))
				attributeList.Add(new System.ComponentModel.CategoryAttribute(categoryColorService3D3));
			attributeList.Add(new System.ComponentModel.DisplayNameAttribute(doc.PD_Service3D3_Caption));
			attributeList.Add(new System.ComponentModel.DescriptionAttribute(doc.PD_Service3D3_Description));
            AttributePropertyManager.AddAttributes(type, "Service3D3", attributeList.ToArray());
            attributeList.Clear();
			
			// Service3D4 takes order value 15 in PD_ColorCategory4 and ends the Service3D run.
			attributeList.Add(new CustomOrderPropertyAttribute(15));
			attributeList.Add(new System.ComponentModel.BrowsableAttribute(Attributes.SelroLiaInitializer.IsVisible(Attributes.SelroLiaInitializer.Visible.A, Attributes.SelroLiaInitializer.ColorVersion.V_18_0)));
		    string service3D4Editor = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.ColorEditor, SelroLia.CAD.Presentation";
			attributeList.Add(new System.ComponentModel.EditorAttribute(service3D4Editor,service3D4Editor));
			string categoryColorService3D4 = doc.PD_ColorCategory4;
			if (!string.IsNullOrEmpty(categoryColorService3D4))
				attributeList.Add(new System.ComponentModel.CategoryAttribute(categoryColorService3D4));
			attributeList.Add(new System.ComponentModel.DisplayNameAttribute(doc.PD_Service3D4_Caption));
			attributeList.Add(new System.ComponentModel.DescriptionAttribute(doc.PD_Service3D4_Description));
            AttributePropertyManager.AddAttributes(type, "Service3D4", attributeList.ToArray());
            attributeList.Clear();
			
			// MarkFace3D1 takes order value 16 in PD_ColorCategory4, starting three MarkFace3D
			// entries at values 16 to 18.
			attributeList.Add(new CustomOrderPropertyAttribute(16));
			attributeList.Add(new System.ComponentModel.BrowsableAttribute(Attributes.SelroLiaInitializer.IsVisible(Attributes.SelroLiaInitializer.Visible.A, Attributes.SelroLiaInitializer.ColorVersion.V_18_0)));
		    string markFace3D1Editor = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.ColorEditor, SelroLia.CAD.Presentation";
			attributeList.Add(new System.ComponentModel.EditorAttribute(markFace3D1Editor,markFace3D1Editor));
			string categoryColorMarkface3d1 = doc.PD_ColorCategory4;
			if (!string.IsNullOrEmpty(categoryColorMarkface3d1))
				attributeList.Add(new System.ComponentModel.CategoryAttribute(categoryColorMarkface3d1));
			attributeList.Add(new System.ComponentModel.DisplayNameAttribute(doc.PD_MarkFace3D1_Caption));
			attributeList.Add(new System.ComponentModel.DescriptionAttribute(doc.PD_MarkFace3D1_Description));
            AttributePropertyManager.AddAttributes(type, "MarkFace3D1", attributeList.ToArray());
            attributeList.Clear();
			
			// MarkFace3D2 takes order value 17 in PD_ColorCategory4.
			attributeList.Add(new CustomOrderPropertyAttribute(17));
			attributeList.Add(new System.ComponentModel.BrowsableAttribute(Attributes.SelroLiaInitializer.IsVisible(Attributes.SelroLiaInitializer.Visible.A, Attributes.SelroLiaInitializer.ColorVersion.V_18_0)));
		    string markFace3D2Editor = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.ColorEditor, SelroLia.CAD.Presentation";
			attributeList.Add(new System.ComponentModel.EditorAttribute(markFace3D2Editor,markFace3D2Editor));
			string categoryColorMarkface3d2 = doc.PD_ColorCategory4;
			if (!string.IsNullOrEmpty(categoryColorMarkface3d2))
				attributeList.Add(new System.ComponentModel.CategoryAttribute(categoryColorMarkface3d2));
			attributeList.Add(new System.ComponentModel.DisplayNameAttribute(doc.PD_MarkFace3D2_Caption));
			attributeList.Add(new System.ComponentModel.DescriptionAttribute(doc.PD_MarkFace3D2_Description));
            AttributePropertyManager.AddAttributes(type, "MarkFace3D2", attributeList.ToArray());
            attributeList.Clear();
			
			// MarkFace3D3 takes order value 18 in PD_ColorCategory4.
			attributeList.Add(new CustomOrderPropertyAttribute(18));
			attributeList.Add(new System.ComponentModel.BrowsableAttribute(Attributes.SelroLiaInitializer.IsVisible(Attributes.SelroLiaInitializer.Visible.A, Attributes.SelroLiaInitializer.ColorVersion.V_18_0)));
		    string markFace3D3Editor = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.ColorEditor, SelroLia.CAD.Presentation";
			attributeList.Add(new System.ComponentModel.EditorAttribute(markFace3D3Editor,markFace3D3Editor));
			string categoryColorMarkface3d3 = doc.PD_ColorCategory4;
			if (!string.IsNullOrEmpty(categoryColorMarkface3d3))
				attributeList.Add(new System.ComponentModel.CategoryAttribute(categoryColorMarkface3d3));
			attributeList.Add(new System.ComponentModel.DisplayNameAttribute(doc.PD_MarkFace3D3_Caption));
			attributeList.Add(new System.ComponentModel.DescriptionAttribute(doc.PD_MarkFace3D3_Description));
            AttributePropertyManager.AddAttributes(type, "MarkFace3D3", attributeList.ToArray());
            attributeList.Clear();
			
			// MarkFaceEdgeActive3D takes order value 19 in PD_ColorCategory4, just before the
			// three MarkFaceEdge3D entries.
			attributeList.Add(new CustomOrderPropertyAttribute(19));
			attributeList.Add(new System.ComponentModel.BrowsableAttribute(Attributes.SelroLiaInitializer.IsVisible(Attributes.SelroLiaInitializer.Visible.A, Attributes.SelroLiaInitializer.ColorVersion.V_18_0)));
		    string markFaceEdgeActive3DEditor = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.ColorEditor, SelroLia.CAD.Presentation";
			attributeList.Add(new System.ComponentModel.EditorAttribute(markFaceEdgeActive3DEditor,markFaceEdgeActive3DEditor));
			string categoryColorMarkfaceedgeactive3d = doc.PD_ColorCategory4;
			if (!string.IsNullOrEmpty(categoryColorMarkfaceedgeactive3d))
				attributeList.Add(new System.ComponentModel.CategoryAttribute(categoryColorMarkfaceedgeactive3d));
			attributeList.Add(new System.ComponentModel.DisplayNameAttribute(doc.PD_MarkFaceEdgeActive3D_Caption));
			attributeList.Add(new System.ComponentModel.DescriptionAttribute(doc.PD_MarkFaceEdgeActive3D_Description));
            AttributePropertyManager.AddAttributes(type, "MarkFaceEdgeActive3D", attributeList.ToArray());
            attributeList.Clear();
			
			// MarkFaceEdge3D1 takes order value 20 in PD_ColorCategory4.
			attributeList.Add(new CustomOrderPropertyAttribute(20));
			attributeList.Add(new System.ComponentModel.BrowsableAttribute(Attributes.SelroLiaInitializer.IsVisible(Attributes.SelroLiaInitializer.Visible.A, Attributes.SelroLiaInitializer.ColorVersion.V_18_0)));
		    string markFaceEdge3D1Editor = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.ColorEditor, SelroLia.CAD.Presentation";
			attributeList.Add(new System.ComponentModel.EditorAttribute(markFaceEdge3D1Editor,markFaceEdge3D1Editor));
			string categoryColorMarkfaceedge3d1 = doc.PD_ColorCategory4;
			if (!string.IsNullOrEmpty(categoryColorMarkfaceedge3d1))
				attributeList.Add(new System.ComponentModel.CategoryAttribute(categoryColorMarkfaceedge3d1));
			attributeList.Add(new System.ComponentModel.DisplayNameAttribute(doc.PD_MarkFaceEdge3D1_Caption));
			attributeList.Add(new System.ComponentModel.DescriptionAttribute(doc.PD_MarkFaceEdge3D1_Description));
            AttributePropertyManager.AddAttributes(type, "MarkFaceEdge3D1", attributeList.ToArray());
            attributeList.Clear();
			
			// MarkFaceEdge3D2 takes order value 21 in PD_ColorCategory4.
			attributeList.Add(new CustomOrderPropertyAttribute(21));
			attributeList.Add(new System.ComponentModel.BrowsableAttribute(Attributes.SelroLiaInitializer.IsVisible(Attributes.SelroLiaInitializer.Visible.A, Attributes.SelroLiaInitializer.ColorVersion.V_18_0)));
		    string markFaceEdge3D2Editor = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.ColorEditor, SelroLia.CAD.Presentation";
			attributeList.Add(new System.ComponentModel.EditorAttribute(markFaceEdge3D2Editor,markFaceEdge3D2Editor));
			string categoryColorMarkfaceedge3d2 = doc.PD_ColorCategory4;
			if (!string.IsNullOrEmpty(categoryColorMarkfaceedge3d2))
				attributeList.Add(new System.ComponentModel.CategoryAttribute(categoryColorMarkfaceedge3d2));
			attributeList.Add(new System.ComponentModel.DisplayNameAttribute(doc.PD_MarkFaceEdge3D2_Caption));
			attributeList.Add(new System.ComponentModel.DescriptionAttribute(doc.PD_MarkFaceEdge3D2_Description));
            AttributePropertyManager.AddAttributes(type, "MarkFaceEdge3D2", attributeList.ToArray());
            attributeList.Clear();
			
			// MarkFaceEdge3D3 takes order value 22 in PD_ColorCategory4.
			attributeList.Add(new CustomOrderPropertyAttribute(22));
			attributeList.Add(new System.ComponentModel.BrowsableAttribute(Attributes.SelroLiaInitializer.IsVisible(Attributes.SelroLiaInitializer.Visible.A, Attributes.SelroLiaInitializer.ColorVersion.V_18_0)));
		    string markFaceEdge3D3Editor = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.ColorEditor, SelroLia.CAD.Presentation";
			attributeList.Add(new System.ComponentModel.EditorAttribute(markFaceEdge3D3Editor,markFaceEdge3D3Editor));
			string categoryColorMarkfaceedge3d3 = doc.PD_ColorCategory4;
			if (!string.IsNullOrEmpty(categoryColorMarkfaceedge3d3))
				attributeList.Add(new System.ComponentModel.CategoryAttribute(categoryColorMarkfaceedge3d3));
			attributeList.Add(new System.ComponentModel.DisplayNameAttribute(doc.PD_MarkFaceEdge3D3_Caption));
			attributeList.Add(new System.ComponentModel.DescriptionAttribute(doc.PD_MarkFaceEdge3D3_Description));
            AttributePropertyManager.AddAttributes(type, "MarkFaceEdge3D3", attributeList.ToArray());
            attributeList.Clear();
			
			// MarkDynamic3D takes order value 23 in PD_ColorCategory4 and is the last V_18_0 entry
			// before the hidden one.
			attributeList.Add(new CustomOrderPropertyAttribute(23));
			attributeList.Add(new System.ComponentModel.BrowsableAttribute(Attributes.SelroLiaInitializer.IsVisible(Attributes.SelroLiaInitializer.Visible.A, Attributes.SelroLiaInitializer.ColorVersion.V_18_0)));
		    string markDynamic3DEditor = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.ColorEditor, SelroLia.CAD.Presentation";
			attributeList.Add(new System.ComponentModel.EditorAttribute(markDynamic3DEditor,markDynamic3DEditor));
			string categoryColorMarkdynamic3d = doc.PD_ColorCategory4;
			if (!string.IsNullOrEmpty(categoryColorMarkdynamic3d))
				attributeList.Add(new System.ComponentModel.CategoryAttribute(categoryColorMarkdynamic3d));
			attributeList.Add(new System.ComponentModel.DisplayNameAttribute(doc.PD_MarkDynamic3D_Caption));
			attributeList.Add(new System.ComponentModel.DescriptionAttribute(doc.PD_MarkDynamic3D_Description));
            AttributePropertyManager.AddAttributes(type, "MarkDynamic3D", attributeList.ToArray());
            attributeList.Clear();
			
			// MarkDynamicNoGeometry3D passes a literal false to BrowsableAttribute instead of
			// calling IsVisible, so it is hidden whatever IsVisible would return. It still
			// receives an editor, category, caption, description and order value 24. The values
			// after it therefore continue at 25 rather than closing the gap.
			attributeList.Add(new CustomOrderPropertyAttribute(24));
			attributeList.Add(new System.ComponentModel.BrowsableAttribute(false));
		    string markDynamicNoGeometry3DEditor = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.ColorEditor, SelroLia.CAD.Presentation";
			attributeList.Add(new System.ComponentModel.EditorAttribute(markDynamicNoGeometry3DEditor,markDynamicNoGeometry3DEditor));
			string categoryColorMarkdynamicnogeometry3d = doc.PD_ColorCategory4;
			if (!string.IsNullOrEmpty(categoryColorMarkdynamicnogeometry3d))
				attributeList.Add(new System.ComponentModel.CategoryAttribute(categoryColorMarkdynamicnogeometry3d));
			attributeList.Add(new System.ComponentModel.DisplayNameAttribute(doc.PD_MarkDynamicNoGeometry3D_Caption));
			attributeList.Add(new System.ComponentModel.DescriptionAttribute(doc.PD_MarkDynamicNoGeometry3D_Description));
            AttributePropertyManager.AddAttributes(type, "MarkDynamicNoGeometry3D", attributeList.ToArray());
            attributeList.Clear();
			
			// MarkOperFace3D takes order value 25 in PD_ColorCategory4. Its visibility uses
			// ColorVersion.V_19_0, the first such block in this category.
			attributeList.Add(new CustomOrderPropertyAttribute(25));
			attributeList.Add(new System.ComponentModel.BrowsableAttribute(Attributes.SelroLiaInitializer.IsVisible(Attributes.SelroLiaInitializer.Visible.A, Attributes.SelroLiaInitializer.ColorVersion.V_19_0)));
		    string markOperFace3DEditor = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.ColorEditor, SelroLia.CAD.Presentation";
			attributeList.Add(new System.ComponentModel.EditorAttribute(markOperFace3DEditor,markOperFace3DEditor));
			string categoryColorMarkoperface3d = doc.PD_ColorCategory4;
			if (!string.IsNullOrEmpty(categoryColorMarkoperface3d))
				attributeList.Add(new System.ComponentModel.CategoryAttribute(categoryColorMarkoperface3d));
			attributeList.Add(new System.ComponentModel.DisplayNameAttribute(doc.PD_MarkOperFace3D_Caption));
			attributeList.Add(new System.ComponentModel.DescriptionAttribute(doc.PD_MarkOperFace3D_Description));
            AttributePropertyManager.AddAttributes(type, "MarkOperFace3D", attributeList.ToArray());
            attributeList.Clear();
			
			// MarkDynamicQuad3D takes order value 26 in PD_ColorCategory4 and also uses
			// ColorVersion.V_19_0.
			attributeList.Add(new CustomOrderPropertyAttribute(26));
			attributeList.Add(new System.ComponentModel.BrowsableAttribute(Attributes.SelroLiaInitializer.IsVisible(Attributes.SelroLiaInitializer.Visible.A, Attributes.SelroLiaInitializer.ColorVersion.V_19_0)));
		    string markDynamicQuad3DEditor = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.ColorEditor, SelroLia.CAD.Presentation";
			attributeList.Add(new System.ComponentModel.EditorAttribute(markDynamicQuad3DEditor,markDynamicQuad3DEditor));
			string categoryColorMarkdynamicquad3d = doc.PD_ColorCategory4;
			if (!string.IsNullOrEmpty(categoryColorMarkdynamicquad3d))
				attributeList.Add(new System.ComponentModel.CategoryAttribute(categoryColorMarkdynamicquad3d));
			attributeList.Add(new System.ComponentModel.DisplayNameAttribute(doc.PD_MarkDynamicQuad3D_Caption));
			attributeList.Add(new System.ComponentModel.DescriptionAttribute(doc.PD_MarkDynamicQuad3D_Description));
            AttributePropertyManager.AddAttributes(type, "MarkDynamicQuad3D", attributeList.ToArray());
            attributeList.Clear();
			
			// MarkWorkplane3D takes order value 27 in PD_ColorCategory4 and goes back to
			// ColorVersion.V_18_0, which the rest of this category keeps.
			attributeList.Add(new CustomOrderPropertyAttribute(27));
			attributeList.Add(new System.ComponentModel.BrowsableAttribute(Attributes.SelroLiaInitializer.IsVisible(Attributes.SelroLiaInitializer.Visible.A, Attributes.SelroLiaInitializer.ColorVersion.V_18_0)));
		    string markWorkplane3DEditor = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.ColorEditor, SelroLia.CAD.Presentation";
			attributeList.Add(new System.ComponentModel.EditorAttribute(markWorkplane3DEditor,markWorkplane3DEditor));
			string categoryColorMarkworkplane3d = doc.PD_ColorCategory4;
			if (!string.IsNullOrEmpty(categoryColorMarkworkplane3d))
				attributeList.Add(new System.ComponentModel.CategoryAttribute(categoryColorMarkworkplane3d));
			attributeList.Add(new System.ComponentModel.DisplayNameAttribute(doc.PD_MarkWorkplane3D_Caption));
			attributeList.Add(new System.ComponentModel.DescriptionAttribute(doc.PD_MarkWorkplane3D_Description));
            AttributePropertyManager.AddAttributes(type, "MarkWorkplane3D", attributeList.ToArray());
            attributeList.Clear();
			
			// MarkEdge3D takes order value 28 in PD_ColorCategory4. It is a separate entry from
			// MarkEdgeActive3D at value 11.
			attributeList.Add(new CustomOrderPropertyAttribute(28));
			attributeList.Add(new System.ComponentModel.BrowsableAttribute(Attributes.SelroLiaInitializer.IsVisible(Attributes.SelroLiaInitializer.Visible.A, Attributes.SelroLiaInitializer.ColorVersion.V_18_0)));
		    string markEdge3DEditor = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.ColorEditor, SelroLia.CAD.Presentation";
			attributeList.Add(new System.ComponentModel.EditorAttribute(markEdge3DEditor,markEdge3DEditor));
			string categoryColorMarkedge3d = doc.PD_ColorCategory4;
			if (!string.IsNullOrEmpty(categoryColorMarkedge3d))
				attributeList.Add(new System.ComponentModel.CategoryAttribute(categoryColorMarkedge3d));
			attributeList.Add(new System.ComponentModel.DisplayNameAttribute(doc.PD_MarkEdge3D_Caption));
			attributeList.Add(new System.ComponentModel.DescriptionAttribute(doc.PD_MarkEdge3D_Description));
            AttributePropertyManager.AddAttributes(type, "MarkEdge3D", attributeList.ToArray());
            attributeList.Clear();
			
			// MarkSection3D takes order value 29 in PD_ColorCategory4.
			attributeList.Add(new CustomOrderPropertyAttribute(29));
			attributeList.Add(new System.ComponentModel.BrowsableAttribute(Attributes.SelroLiaInitializer.IsVisible(Attributes.SelroLiaInitializer.Visible.A, Attributes.SelroLiaInitializer.ColorVersion.V_18_0)));
		    string markSection3DEditor = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.ColorEditor, SelroLia.CAD.Presentation";
			attributeList.Add(new System.ComponentModel.EditorAttribute(markSection3DEditor,markSection3DEditor));
			string categoryColorMarksection3d = doc.PD_ColorCategory4;
			if (!string.IsNullOrEmpty(categoryColorMarksection3d))
				attributeList.Add(new System.ComponentModel.CategoryAttribute(categoryColorMarksection3d));
			attributeList.Add(new System.ComponentModel.DisplayNameAttribute(doc.PD_MarkSection3D_Caption));
			attributeList.Add(new System.ComponentModel.DescriptionAttribute(doc.PD_MarkSection3D_Description));
            AttributePropertyManager.AddAttributes(type, "MarkSection3D", attributeList.ToArray());
            attributeList.Clear();
			
			// MarkLcs3D takes order value 30 in PD_ColorCategory4.
			attributeList.Add(new CustomOrderPropertyAttribute(30));
			attributeList.Add(new System.ComponentModel.BrowsableAttribute(Attributes.SelroLiaInitializer.IsVisible(Attributes.SelroLiaInitializer.Visible.A, Attributes.SelroLiaInitializer.ColorVersion.V_18_0)));
		    string markLcs3DEditor = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.ColorEditor, SelroLia.CAD.Presentation";
			attributeList.Add(new System.ComponentModel.EditorAttribute(markLcs3DEditor,markLcs3DEditor));
			string categoryColorMarklcs3d = doc.PD_ColorCategory4;
			if (!string.IsNullOrEmpty(categoryColorMarklcs3d))
				attributeList.Add(new System.ComponentModel.CategoryAttribute(categoryColorMarklcs3d));
			attributeList.Add(new System.ComponentModel.DisplayNameAttribute(doc.PD_MarkLcs3D_Caption));
			attributeList.Add(new System.ComponentModel.DescriptionAttribute(doc.PD_MarkLcs3D_Description));
            AttributePropertyManager.AddAttributes(type, "MarkLcs3D", attributeList.ToArray());
            attributeList.Clear();
			
			// MarkSolid3D1 takes order value 31 in PD_ColorCategory4, starting three MarkSolid3D
			// entries at values 31 to 33.
			attributeList.Add(new CustomOrderPropertyAttribute(31));
			attributeList.Add(new System.ComponentModel.BrowsableAttribute(Attributes.SelroLiaInitializer.IsVisible(Attributes.SelroLiaInitializer.Visible.A, Attributes.SelroLiaInitializer.ColorVersion.V_18_0)));
		    string markSolid3D1Editor = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.ColorEditor, SelroLia.CAD.Presentation";
			attributeList.Add(new System.ComponentModel.EditorAttribute(markSolid3D1Editor,markSolid3D1Editor));
			string categoryColorMarksolid3d1 = doc.PD_ColorCategory4;
			if (!string.IsNullOrEmpty(categoryColorMarksolid3d1))
				attributeList.Add(new System.ComponentModel.CategoryAttribute(categoryColorMarksolid3d1));
			attributeList.Add(new System.ComponentModel.DisplayNameAttribute(doc.PD_MarkSolid3D1_Caption));
			attributeList.Add(new System.ComponentModel.DescriptionAttribute(doc.PD_MarkSolid3D1_Description));
            AttributePropertyManager.AddAttributes(type, "MarkSolid3D1", attributeList.ToArray());
            attributeList.Clear();
			
			// MarkSolid3D2 takes order value 32 in PD_ColorCategory4.
			attributeList.Add(new CustomOrderPropertyAttribute(32));
			attributeList.Add(new System.ComponentModel.BrowsableAttribute(Attributes.SelroLiaInitializer.IsVisible(Attributes.SelroLiaInitializer.Visible.A, Attributes.SelroLiaInitializer.ColorVersion.V_18_0)));
		    string markSolid3D2Editor = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.ColorEditor, SelroLia.CAD.Presentation";
			attributeList.Add(new System.ComponentModel.EditorAttribute(markSolid3D2Editor,markSolid3D2Editor));
			string categoryColorMarksolid3d2 = doc.PD_ColorCategory4;
			if (!string.IsNullOrEmpty(categoryColorMarksolid3d2))
				attributeList.Add(new System.ComponentModel.CategoryAttribute(categoryColorMarksolid3d2));
			attributeList.Add(new System.ComponentModel.DisplayNameAttribute(doc.PD_MarkSolid3D2_Caption));
			attributeList.Add(new System.ComponentModel.DescriptionAttribute(doc.PD_MarkSolid3D2_Description));
            AttributePropertyManager.AddAttributes(type, "MarkSolid3D2", attributeList.ToArray());
            attributeList.Clear();
			
			// MarkSolid3D3 takes order value 33 in PD_ColorCategory4.
			attributeList.Add(new CustomOrderPropertyAttribute(33));
			attributeList.Add(new System.ComponentModel.BrowsableAttribute(Attributes.SelroLiaInitializer.IsVisible(Attributes.SelroLiaInitializer.Visible.A, Attributes.SelroLiaInitializer.ColorVersion.V_18_0)));
		    string markSolid3D3Editor = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.ColorEditor, SelroLia.CAD.Presentation";
			attributeList.Add(new System.ComponentModel.EditorAttribute(markSolid3D3Editor,markSolid3D3Editor));
			string categoryColorMarksolid3d3 = doc.PD_ColorCategory4;
			if (!string.IsNullOrEmpty(categoryColorMarksolid3d3))
				attributeList.Add(new System.ComponentModel.CategoryAttribute(categoryColorMarksolid3d3));
			attributeList.Add(new System.ComponentModel.DisplayNameAttribute(doc.PD_MarkSolid3D3_Caption));
			attributeList.Add(new System.ComponentModel.DescriptionAttribute(doc.PD_MarkSolid3D3_Description));
            AttributePropertyManager.AddAttributes(type, "MarkSolid3D3", attributeList.ToArray());
            attributeList.Clear();
			
			// Fantom3D takes order value 34 and closes PD_ColorCategory4. Any property added to
			// this category after it would take value 35 to stay last.
			attributeList.Add(new CustomOrderPropertyAttribute(34));
			attributeList.Add(new System.ComponentModel.BrowsableAttribute(Attributes.SelroLiaInitializer.IsVisible(Attributes.SelroLiaInitializer.Visible.A, Attributes.SelroLiaInitializer.ColorVersion.V_18_0)));
		    string fantom3DEditor = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.ColorEditor, SelroLia.CAD.Presentation";
			attributeList.Add(new System.ComponentModel.EditorAttribute(fantom3DEditor,fantom3DEditor));
			string categoryColorFantom3D = doc.PD_ColorCategory4;
			if (!string.IsNullOrEmpty(categoryColorFantom3D))
				attributeList.Add(new System.ComponentModel.CategoryAttribute(categoryColorFantom3D));
			attributeList.Add(new System.ComponentModel.DisplayNameAttribute(doc.PD_Fantom3D_Caption));
			attributeList.Add(new System.ComponentModel.DescriptionAttribute(doc.PD_Fantom3D_Description));
            AttributePropertyManager.AddAttributes(type, "Fantom3D", attributeList.ToArray());
            attributeList.Clear();
			
			// DraggerActive3D opens PD_ColorCategory5 at order value 1, with visibility from
			// ColorVersion.V_19_0. The class list gives this category order value 5, the same as
			// PD_ColorCategory4. It holds six properties.
			attributeList.Add(new CustomOrderPropertyAttribute(1));
			attributeList.Add(new System.ComponentModel.BrowsableAttribute(Attributes.SelroLiaInitializer.IsVisible(Attributes.SelroLiaInitializer.Visible.A, Attributes.SelroLiaInitializer.ColorVersion.V_19_0)));
		    string draggerActive3DEditor = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.ColorEditor, SelroLia.CAD.Presentation";
			attributeList.Add(new System.ComponentModel.EditorAttribute(draggerActive3DEditor,draggerActive3DEditor));
			string categoryColorDraggeractive3d = doc.PD_ColorCategory5;
			if (!string.IsNullOrEmpty(categoryColorDraggeractive3d))
				attributeList.Add(new System.ComponentModel.CategoryAttribute(categoryColorDraggeractive3d));
			attributeList.Add(new System.ComponentModel.DisplayNameAttribute(doc.PD_DraggerActive3D_Caption));
			attributeList.Add(new System.ComponentModel.DescriptionAttribute(doc.PD_DraggerActive3D_Description));
            AttributePropertyManager.AddAttributes(type, "DraggerActive3D", attributeList.ToArray());
            attributeList.Clear();
			
			// Decoration3D1 takes order value 2 in PD_ColorCategory5, with ColorVersion.V_19_0.
			attributeList.Add(new CustomOrderPropertyAttribute(2));
			attributeList.Add(new System.ComponentModel.BrowsableAttribute(Attributes.SelroLiaInitializer.IsVisible(Attributes.SelroLiaInitializer.Visible.A, Attributes.SelroLiaInitializer.ColorVersion.V_19_0)));
		    string decoration3D1Editor = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.ColorEditor, SelroLia.CAD.Presentation";
			attributeList.Add(new System.ComponentModel.EditorAttribute(decoration3D1Editor,decoration3D1Editor));
			string categoryColorDecoration3d1 = doc.PD_ColorCategory5;
			if (!string.IsNullOrEmpty(categoryColorDecoration3d1))
				attributeList.Add(new System.ComponentModel.CategoryAttribute(categoryColorDecoration3d1));
			attributeList.Add(new System.ComponentModel.DisplayNameAttribute(doc.PD_Decoration3D1_Caption));
			attributeList.Add(new System.ComponentModel.DescriptionAttribute(doc.PD_Decoration3D1_Description));
            AttributePropertyManager.AddAttributes(type, "Decoration3D1", attributeList.ToArray());
            attributeList.Clear();
			
			// Decoration3D2 takes order value 3 in PD_ColorCategory5, with ColorVersion.V_19_0.
			attributeList.Add(new CustomOrderPropertyAttribute(3));
			attributeList.Add(new System.ComponentModel.BrowsableAttribute(Attributes.SelroLiaInitializer.IsVisible(Attributes.SelroLiaInitializer.Visible.A, Attributes.SelroLiaInitializer.ColorVersion.V_19_0)));
		    string decoration3D2Editor = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.ColorEditor, SelroLia.CAD.Presentation";
			attributeList.Add(new System.ComponentModel.EditorAttribute(decoration3D2Editor,decoration3D2Editor));
			string categoryColorDecoration3d2 = doc.PD_ColorCategory5;
			if (!string.IsNullOrEmpty(categoryColorDecoration3d2))
				attributeList.Add(new System.ComponentModel.CategoryAttribute(categoryColorDecoration3d2));
			attributeList.Add(new System.ComponentModel.DisplayNameAttribute(doc.PD_Decoration3D2_Caption));
			attributeList.Add(new System.ComponentModel.DescriptionAttribute(doc.PD_Decoration3D2_Description));
            AttributePropertyManager.AddAttributes(type, "Decoration3D2", attributeList.ToArray());
            attributeList.Clear();
			
			// Decoration3D3 takes order value 4 in PD_ColorCategory5, with ColorVersion.V_19_0.
			attributeList.Add(new CustomOrderPropertyAttribute(4));
			attributeList.Add(new System.ComponentModel.BrowsableAttribute(Attributes.SelroLiaInitializer.IsVisible(Attributes.SelroLiaInitializer.Visible.A, Attributes.SelroLiaInitializer.ColorVersion.V_19_0)));
		    string decoration3D3Editor = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.ColorEditor, SelroLia.CAD.Presentation";
			attributeList.Add(new System.ComponentModel.EditorAttribute(decoration3D3Editor,decoration3D3Editor));
			string categoryColorDecoration3d3 = doc.PD_ColorCategory5;
			if (!string.IsNullOrEmpty(categoryColorDecoration3d3))
				attributeList.Add(new System.ComponentModel.CategoryAttribute(categoryColorDecoration3d3));
			attributeList.Add(new System.ComponentModel.DisplayNameAttribute(doc.PD_Decoration3D3_Caption));
			attributeList.Add(new System.ComponentModel.DescriptionAttribute(doc.PD_Decoration3D3_Description));
            AttributePropertyManager.AddAttributes(type, "Decoration3D3", attributeList.ToArray());
            attributeList.Clear();
			
			// Dragger3D takes order value 5 in PD_ColorCategory5, with ColorVersion.V_19_0.
			attributeList.Add(new CustomOrderPropertyAttribute(5));
			attributeList.Add(new System.ComponentModel.BrowsableAttribute(Attributes.SelroLiaInitializer.IsVisible(Attributes.SelroLiaInitializer.Visible.A, Attributes.SelroLiaInitializer.ColorVersion.V_19_0)));
		    string dragger3DEditor = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.ColorEditor, SelroLia.CAD.Presentation";
			attributeList.Add(new System.ComponentModel.EditorAttribute(dragger3DEditor,dragger3DEditor));
			string categoryColorDragger3D = doc.PD_ColorCategory5;
			if (!string.IsNullOrEmpty(categoryColorDragger3D))
				attributeList.Add(new System.ComponentModel.CategoryAttribute(categoryColorDragger3D));
			attributeList.Add(new System.ComponentModel.DisplayNameAttribute(doc.PD_Dragger3D_Caption));
			attributeList.Add(new System.ComponentModel.DescriptionAttribute(doc.PD_Dragger3D_Description));
            AttributePropertyManager.AddAttributes(type, "Dragger3D", attributeList.ToArray());
            attributeList.Clear();
			
			// EdgesWithShading3D takes order value 6 and closes PD_ColorCategory5. It is the only
			// property in that category whose visibility uses ColorVersion.V_18_0 rather than
			// V_19_0.
			attributeList.Add(new CustomOrderPropertyAttribute(6));
			attributeList.Add(new System.ComponentModel.BrowsableAttribute(Attributes.SelroLiaInitializer.IsVisible(Attributes.SelroLiaInitializer.Visible.A, Attributes.SelroLiaInitializer.ColorVersion.V_18_0)));
		    string edgesWithShading3DEditor = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.ColorEditor, SelroLia.CAD.Presentation";
			attributeList.Add(new System.ComponentModel.EditorAttribute(edgesWithShading3DEditor,edgesWithShading3DEditor));
			string categoryColorEdgeswithshading3d = doc.PD_ColorCategory5;
			if (!string.IsNullOrEmpty(categoryColorEdgeswithshading3d))
				attributeList.Add(new System.ComponentModel.CategoryAttribute(categoryColorEdgeswithshading3d));
			attributeList.Add(new System.ComponentModel.DisplayNameAttribute(doc.PD_EdgesWithShading3D_Caption));
			attributeList.Add(new System.ComponentModel.DescriptionAttribute(doc.PD_EdgesWithShading3D_Description));
            AttributePropertyManager.AddAttributes(type, "EdgesWithShading3D", attributeList.ToArray());
            attributeList.Clear();
			
			// Relation opens PD_ColorCategory6 at order value 1, back on ColorVersion.V_16_0. That
			// category has order value 8 in the class list and holds nine properties.
			attributeList.Add(new CustomOrderPropertyAttribute(1));
			attributeList.Add(new System.ComponentModel.BrowsableAttribute(Attributes.SelroLiaInitializer.IsVisible(Attributes.SelroLiaInitializer.Visible.A, Attributes.SelroLiaInitializer.ColorVersion.V_16_0)));
		    string relationEditor = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.ColorEditor, SelroLia.CAD.Presentation";
			attributeList.Add(new System.ComponentModel.EditorAttribute(relationEditor,relationEditor));
			string categoryColorRelation = doc.PD_ColorCategory6;
			if (!string.IsNullOrEmpty(categoryColorRelation))
				attributeList.Add(new System.ComponentModel.CategoryAttribute(categoryColorRelation));
			attributeList.Add(new System.ComponentModel.DisplayNameAttribute(doc.PD_Relation_Caption));
			attributeList.Add(new System.ComponentModel.DescriptionAttribute(doc.PD_Relation_Description));
            AttributePropertyManager.AddAttributes(type, "Relation", attributeList.ToArray());
            attributeList.Clear();
			
			// LostElements takes order value 2 in PD_ColorCategory6. It is the only property whose
			// visibility is computed with ColorVersion.V_16_1.
			attributeList.Add(new CustomOrderPropertyAttribute(2));
			attributeList.Add(new System.ComponentModel.BrowsableAttribute(Attributes.SelroLiaInitializer.IsVisible(Attributes.SelroLiaInitializer.Visible.A, Attributes.SelroLiaInitializer.ColorVersion.V_16_1)));
		    string lostElementsEditor = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.ColorEditor, SelroLia.CAD.Presentation";
			attributeList.Add(new System.ComponentModel.EditorAttribute(lostElementsEditor,lostElementsEditor));
			string categoryColorLostelements = doc.PD_ColorCategory6;
			if (!string.IsNullOrEmpty(categoryColorLostelements))
				attributeList.Add(new System.ComponentModel.CategoryAttribute(categoryColorLostelements));
			attributeList.Add(new System.ComponentModel.DisplayNameAttribute(doc.PD_LostElements_Caption));
			attributeList.Add(new System.ComponentModel.DescriptionAttribute(doc.PD_LostElements_Description));
            AttributePropertyManager.AddAttributes(type, "LostElements", attributeList.ToArray());
            attributeList.Clear();
			
			// LabelBorder takes order value 3 in PD_ColorCategory6, the first of the Label
			// entries.
			attributeList.Add(new CustomOrderPropertyAttribute(3));
			attributeList.Add(new System.ComponentModel.BrowsableAttribute(Attributes.SelroLiaInitializer.IsVisible(Attributes.SelroLiaInitializer.Visible.A, Attributes.SelroLiaInitializer.ColorVersion.V_16_0)));
		    string labelBorderEditor = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.ColorEditor, SelroLia.CAD.Presentation";
			attributeList.Add(new System.ComponentModel.EditorAttribute(labelBorderEditor,labelBorderEditor));
			string categoryColorLabelborder = doc.PD_ColorCategory6;
			if (!string.IsNullOrEmpty(categoryColorLabelborder))
				attributeList.Add(new System.ComponentModel.CategoryAttribute(categoryColorLabelborder));
			attributeList.Add(new System.ComponentModel.DisplayNameAttribute(doc.PD_LabelBorder_Caption));
			attributeList.Add(new System.ComponentModel.DescriptionAttribute(doc.PD_LabelBorder_Description));
            AttributePropertyManager.AddAttributes(type, "LabelBorder", attributeList.ToArray());
            attributeList.Clear();
			
			// LabelIcon takes order value 4 in PD_ColorCategory6.
			attributeList.Add(new CustomOrderPropertyAttribute(4));
			attributeList.Add(new System.ComponentModel.BrowsableAttribute(Attributes.SelroLiaInitializer.IsVisible(Attributes.SelroLiaInitializer.Visible.A, Attributes.SelroLiaInitializer.ColorVersion.V_16_0)));
		    string labelIconEditor = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.ColorEditor, SelroLia.CAD.Presentation";
			attributeList.Add(new System.ComponentModel.EditorAttribute(labelIconEditor,labelIconEditor));
			string categoryColorLabelicon = doc.PD_ColorCategory6;
			if (!string.IsNullOrEmpty(categoryColorLabelicon))
				attributeList.Add(new System.ComponentModel.CategoryAttribute(categoryColorLabelicon));
			attributeList.Add(new System.ComponentModel.DisplayNameAttribute(doc.PD_LabelIcon_Caption));
			attributeList.Add(new System.ComponentModel.DescriptionAttribute(doc.PD_LabelIcon_Description));
            AttributePropertyManager.AddAttributes(type, "LabelIcon", attributeList.ToArray());
            attributeList.Clear();
			
			// Label takes order value 5 in PD_ColorCategory6.
			attributeList.Add(new CustomOrderPropertyAttribute(5));
			attributeList.Add(new System.ComponentModel.BrowsableAttribute(Attributes.SelroLiaInitializer.IsVisible(Attributes.SelroLiaInitializer.Visible.A, Attributes.SelroLiaInitializer.ColorVersion.V_16_0)));
		    string labelEditor = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.ColorEditor, SelroLia.CAD.Presentation";
			attributeList.Add(new System.ComponentModel.EditorAttribute(labelEditor,labelEditor));
			string categoryColorLabel = doc.PD_ColorCategory6;
			if (!string.IsNullOrEmpty(categoryColorLabel))
				attributeList.Add(new System.ComponentModel.CategoryAttribute(categoryColorLabel));
			attributeList.Add(new System.ComponentModel.DisplayNameAttribute(doc.PD_Label_Caption));
			attributeList.Add(new System.ComponentModel.DescriptionAttribute(doc.PD_Label_Description));
            AttributePropertyManager.AddAttributes(type, "Label", attributeList.ToArray());
            attributeList.Clear();
			
			// LabelMax takes order value 6 in PD_ColorCategory6.
			attributeList.Add(new CustomOrderPropertyAttribute(6));
			attributeList.Add(new System.ComponentModel.BrowsableAttribute(Attributes.SelroLiaInitializer.IsVisible(Attributes.SelroLiaInitializer.Visible.A, Attributes.SelroLiaInitializer.ColorVersion.V_16_0)));
		    string labelMaxEditor = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.ColorEditor, SelroLia.CAD.Presentation";
			attributeList.Add(new System.ComponentModel.EditorAttribute(labelMaxEditor,labelMaxEditor));
			string categoryColorLabelmax = doc.PD_ColorCategory6;
			if (!string.IsNullOrEmpty(categoryColorLabelmax))
				attributeList.Add(new System.ComponentModel.CategoryAttribute(categoryColorLabelmax));
			attributeList.Add(new System.ComponentModel.DisplayNameAttribute(doc.PD_LabelMax_Caption));
			attributeList.Add(new System.ComponentModel.DescriptionAttribute(doc.PD_LabelMax_Description));
            AttributePropertyManager.AddAttributes(type, "LabelMax", attributeList.ToArray());
            attributeList.Clear();
			
			// LabelMin takes order value 7 in PD_ColorCategory6, after LabelMax as set by the
			// order values, not by name.
			attributeList.Add(new CustomOrderPropertyAttribute(7));
			attributeList.Add(new System.ComponentModel.BrowsableAttribute(Attributes.SelroLiaInitializer.IsVisible(Attributes.SelroLiaInitializer.Visible.A, Attributes.SelroLiaInitializer.ColorVersion.V_16_0)));
		    string labelMinEditor = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.ColorEditor, SelroLia.CAD.Presentation";
			attributeList.Add(new System.ComponentModel.EditorAttribute(labelMinEditor,labelMinEditor));
			string categoryColorLabelmin = doc.PD_ColorCategory6;
			if (!string.IsNullOrEmpty(categoryColorLabelmin))
				attributeList.Add(new System.ComponentModel.CategoryAttribute(categoryColorLabelmin));
			attributeList.Add(new System.ComponentModel.DisplayNameAttribute(doc.PD_LabelMin_Caption));
			attributeList.Add(new System.ComponentModel.DescriptionAttribute(doc.PD_LabelMin_Description));
            AttributePropertyManager.AddAttributes(type, "LabelMin", attributeList.ToArray());
            attributeList.Clear();
			
			// LabelText takes order value 8 in PD_ColorCategory6.
			attributeList.Add(new CustomOrderPropertyAttribute(8));
			attributeList.Add(new System.ComponentModel.BrowsableAttribute(Attributes.SelroLiaInitializer.IsVisible(Attributes.SelroLiaInitializer.Visible.A, Attributes.SelroLiaInitializer.ColorVersion.V_16_0)));
		    string labelTextEditor = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.ColorEditor, SelroLia.CAD.Presentation";
			attributeList.Add(new System.ComponentModel.EditorAttribute(labelTextEditor,labelTextEditor));
			string categoryColorLabeltext = doc.PD_ColorCategory6;
			if (!string.IsNullOrEmpty(categoryColorLabeltext))
				attributeList.Add(new System.ComponentModel.CategoryAttribute(categoryColorLabeltext));
			attributeList.Add(new System.ComponentModel.DisplayNameAttribute(doc.PD_LabelText_Caption));
			attributeList.Add(new System.ComponentModel.DescriptionAttribute(doc.PD_LabelText_Description));
            AttributePropertyManager.AddAttributes(type, "LabelText", attributeList.ToArray());
            attributeList.Clear();
			
			// MeasureLabel takes order value 9 and closes PD_ColorCategory6.
			attributeList.Add(new CustomOrderPropertyAttribute(9));
			attributeList.Add(new System.ComponentModel.BrowsableAttribute(Attributes.SelroLiaInitializer.IsVisible(Attributes.SelroLiaInitializer.Visible.A, Attributes.SelroLiaInitializer.ColorVersion.V_16_0)));
		    string measureLabelEditor = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.ColorEditor, SelroLia.CAD.Presentation";
			attributeList.Add(new System.ComponentModel.EditorAttribute(measureLabelEditor,measureLabelEditor));
			string categoryColorMeasurelabel = doc.PD_ColorCategory6;
			if (!string.IsNullOrEmpty(categoryColorMeasurelabel))
				attributeList.Add(new System.ComponentModel.CategoryAttribute(categoryColorMeasurelabel));
			attributeList.Add(new System.ComponentModel.DisplayNameAttribute(doc.PD_MeasureLabel_Caption));
			attributeList.Add(new System.ComponentModel.DescriptionAttribute(doc.PD_MeasureLabel_Description));
            AttributePropertyManager.AddAttributes(type, "MeasureLabel", attributeList.ToArray());
            attributeList.Clear();
			
			// PageviewBreaksOrigin opens PD_ColorCategory7 at order value 1. That category has
			// order value 9 in the class list and holds eight properties, all on
			// ColorVersion.V_16_0.
			attributeList.Add(new CustomOrderPropertyAttribute(1));
			attributeList.Add(new System.ComponentModel.BrowsableAttribute(Attributes.SelroLiaInitializer.IsVisible(Attributes.SelroLiaInitializer.Visible.A, Attributes.SelroLiaInitializer.ColorVersion.V_16_0)));
		    string pageviewBreaksOriginEditor = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.ColorEditor, SelroLia.CAD.Presentation";
			attributeList.Add(new System.ComponentModel.EditorAttribute(pageviewBreaksOriginEditor,pageviewBreaksOriginEditor));
			string categoryColorPageviewbreaksorigin = doc.PD_ColorCategory7;
			if (!string.IsNullOrEmpty(categoryColorPageviewbreaksorigin))
				attributeList.Add(new System.ComponentModel.CategoryAttribute(categoryColorPageviewbreaksorigin));
			attributeList.Add(new System.ComponentModel.DisplayNameAttribute(doc.PD_PageviewBreaksOrigin_Caption));
			attributeList.Add(new System.ComponentModel.DescriptionAttribute(doc.PD_PageviewBreaksOrigin_Description));
            AttributePropertyManager.AddAttributes(type, "PageviewBreaksOrigin", attributeList.ToArray());
            attributeList.Clear();
			
			// PageviewBreaksLayout takes order value 2 in PD_ColorCategory7.
			attributeList.Add(new CustomOrderPropertyAttribute(2));
			attributeList.Add(new System.ComponentModel.BrowsableAttribute(Attributes.SelroLiaInitializer.IsVisible(Attributes.SelroLiaInitializer.Visible.A, Attributes.SelroLiaInitializer.ColorVersion.V_16_0)));
		    string pageviewBreaksLayoutEditor = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.ColorEditor, SelroLia.CAD.Presentation";
			attributeList.Add(new System.ComponentModel.EditorAttribute(pageviewBreaksLayoutEditor,pageviewBreaksLayoutEditor));
			string categoryColorPageviewbreakslayout = doc.PD_ColorCategory7;
			if (!string.IsNullOrEmpty(categoryColorPageviewbreakslayout))
				attributeList.Add(new System.ComponentModel.CategoryAttribute(categoryColorPageviewbreakslayout));
			attributeList.Add(new System.ComponentModel.DisplayNameAttribute(doc.PD_PageviewBreaksLayout_Caption));
			attributeList.Add(new System.ComponentModel.DescriptionAttribute(doc.PD_PageviewBreaksLayout_Description));
            AttributePropertyManager.AddAttributes(type, "PageviewBreaksLayout", attributeList.ToArray());
            attributeList.Clear();
			
			// MarkPageviewErrorBreak takes order value 3 in PD_ColorCategory7. The unmarked
			// PageviewErrorBreak comes later, at value 7.
			attributeList.Add(new CustomOrderPropertyAttribute(3));
			attributeList.Add(new System.ComponentModel.BrowsableAttribute(Attributes.SelroLiaInitializer.IsVisible(Attributes.SelroLiaInitializer.Visible.A, Attributes.SelroLiaInitializer.ColorVersion.V_16_0)));
		    string markPageviewErrorBreakEditor = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.ColorEditor, SelroLia.CAD.Presentation";
			attributeList.Add(new System.ComponentModel.EditorAttribute(markPageviewErrorBreakEditor,markPageviewErrorBreakEditor));
			string categoryColorMarkpageviewerrorbreak = doc.PD_ColorCategory7;
			if (!string.IsNullOrEmpty(categoryColorMarkpageviewerrorbreak))
				attributeList.Add(new System.ComponentModel.CategoryAttribute(categoryColorMarkpageviewerrorbreak));
			attributeList.Add(new System.ComponentModel.DisplayNameAttribute(doc.PD_MarkPageviewErrorBreak_Caption));
			attributeList.Add(new System.ComponentModel.DescriptionAttribute(doc.PD_MarkPageviewErrorBreak_Description));
            AttributePropertyManager.AddAttributes(type, "MarkPageviewErrorBreak", attributeList.ToArray());
            attributeList.Clear();
			
			// MarkPageviewSkipBreak takes order value 4 in PD_ColorCategory7. Its unmarked
			// counterpart PageviewSkipBreak is at value 6.
			attributeList.Add(new CustomOrderPropertyAttribute(4));
			attributeList.Add(new System.ComponentModel.BrowsableAttribute(Attributes.SelroLiaInitializer.IsVisible(Attributes.SelroLiaInitializer.Visible.A, Attributes.SelroLiaInitializer.ColorVersion.V_16_0)));
		    string markPageviewSkipBreakEditor = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.ColorEditor, SelroLia.CAD.Presentation";
			attributeList.Add(new System.ComponentModel.EditorAttribute(markPageviewSkipBreakEditor,markPageviewSkipBreakEditor));
			string categoryColorMarkpageviewskipbreak = doc.PD_ColorCategory7;
			if (!string.IsNullOrEmpty(categoryColorMarkpageviewskipbreak))
				attributeList.Add(new System.ComponentModel.CategoryAttribute(categoryColorMarkpageviewskipbreak));
			attributeList.Add(new System.ComponentModel.DisplayNameAttribute(doc.PD_MarkPageviewSkipBreak_Caption));
			attributeList.Add(new System.ComponentModel.DescriptionAttribute(doc.PD_MarkPageviewSkipBreak_Description));
            AttributePropertyManager.AddAttributes(type, "MarkPageviewSkipBreak", attributeList.ToArray());
            attributeList.Clear();
			
			// MarkPageviewBreak takes order value 5 in PD_ColorCategory7.
			attributeList.Add(new CustomOrderPropertyAttribute(5));
			attributeList.Add(new System.ComponentModel.BrowsableAttribute(Attributes.SelroLiaInitializer.IsVisible(Attributes.SelroLiaInitializer.Visible.A, Attributes.SelroLiaInitializer.ColorVersion.V_16_0)));
		    string markPageviewBreakEditor = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.ColorEditor, SelroLia.CAD.Presentation";
			attributeList.Add(new System.ComponentModel.EditorAttribute(markPageviewBreakEditor,markPageviewBreakEditor));
			string categoryColorMarkpageviewbreak = doc.PD_ColorCategory7;
			if (!string.IsNullOrEmpty(categoryColorMarkpageviewbreak))
				attributeList.Add(new System.ComponentModel.CategoryAttribute(categoryColorMarkpageviewbreak));
			attributeList.Add(new System.ComponentModel.DisplayNameAttribute(doc.PD_MarkPageviewBreak_Caption));
			attributeList.Add(new System.ComponentModel.DescriptionAttribute(doc.PD_MarkPageviewBreak_Description));
            AttributePropertyManager.AddAttributes(type, "MarkPageviewBreak", attributeList.ToArray());
            attributeList.Clear();
			
			// PageviewSkipBreak takes order value 6 in PD_ColorCategory7.
			attributeList.Add(new CustomOrderPropertyAttribute(6));
			attributeList.Add(new System.ComponentModel.BrowsableAttribute(Attributes.SelroLiaInitializer.IsVisible(Attributes.SelroLiaInitializer.Visible.A, Attributes.SelroLiaInitializer.ColorVersion.V_16_0)));
		    string pageviewSkipBreakEditor = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.ColorEditor, SelroLia.CAD.Presentation";
			attributeList.Add(new System.ComponentModel.EditorAttribute(pageviewSkipBreakEditor,pageviewSkipBreakEditor));
			string categoryColorPageviewskipbreak = doc.PD_ColorCategory7;
			if (!string.IsNullOrEmpty(categoryColorPageviewskipbreak))
				attributeList.Add(new System.ComponentModel.CategoryAttribute(categoryColorPageviewskipbreak));
			attributeList.Add(new System.ComponentModel.DisplayNameAttribute(doc.PD_PageviewSkipBreak_Caption));
			attributeList.Add(new System.ComponentModel.DescriptionAttribute(doc.PD_PageviewSkipBreak_Description));
            AttributePropertyManager.AddAttributes(type, "PageviewSkipBreak", attributeList.ToArray());
            attributeList.Clear();
			
			// PageviewErrorBreak takes order value 7 in PD_ColorCategory7.
			attributeList.Add(new CustomOrderPropertyAttribute(7));
			attributeList.Add(new System.ComponentModel.BrowsableAttribute(Attributes.SelroLiaInitializer.IsVisible(Attributes.SelroLiaInitializer.Visible.A, Attributes.SelroLiaInitializer.ColorVersion.V_16_0)));
		    string pageviewErrorBreakEditor = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.ColorEditor, SelroLia.CAD.Presentation";
			attributeList.Add(new System.ComponentModel.EditorAttribute(pageviewErrorBreakEditor,pageviewErrorBreakEditor));
			string categoryColorPageviewerrorbreak = doc.PD_ColorCategory7;
			if (!string.IsNullOrEmpty(categoryColorPageviewerrorbreak))
				attributeList.Add(new System.ComponentModel.CategoryAttribute(categoryColorPageviewerrorbreak));
			attributeList.Add(new System.ComponentModel.DisplayNameAttribute(doc.PD_PageviewErrorBreak_Caption));
			attributeList.Add(new System.ComponentModel.DescriptionAttribute(doc.PD_PageviewErrorBreak_Description));
            AttributePropertyManager.AddAttributes(type, "PageviewErrorBreak", attributeList.ToArray());
            attributeList.Clear();
			
			// PageviewBorder takes order value 8 and closes PD_ColorCategory7. It is a separate
			// entry from PageBorder in the first category.
			attributeList.Add(new CustomOrderPropertyAttribute(8));
			attributeList.Add(new System.ComponentModel.BrowsableAttribute(Attributes.SelroLiaInitializer.IsVisible(Attributes.SelroLiaInitializer.Visible.A, Attributes.SelroLiaInitializer.ColorVersion.V_16_0)));
		    string pageviewBorderEditor = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.ColorEditor, SelroLia.CAD.Presentation";
			attributeList.Add(new System.ComponentModel.EditorAttribute(pageviewBorderEditor,pageviewBorderEditor));
			string categoryColorPageviewborder = doc.PD_ColorCategory7;
			if (!string.IsNullOrEmpty(categoryColorPageviewborder))
				attributeList.Add(new System.ComponentModel.CategoryAttribute(categoryColorPageviewborder));
			attributeList.Add(new System.ComponentModel.DisplayNameAttribute(doc.PD_PageviewBorder_Caption));
			attributeList.Add(new System.ComponentModel.DescriptionAttribute(doc.PD_PageviewBorder_Description));
            AttributePropertyManager.AddAttributes(type, "PageviewBorder", attributeList.ToArray());
            attributeList.Clear();
			
			// RulerManipLabel opens PD_ColorCategory8 at order value 1, with ColorVersion.V_18_0.
			// The class list gives that category order value 7, so its value is below
			// PD_ColorCategory6's 8 even though it comes later in the source. The category local
			// declared here is reused by the next four blocks.
			attributeList.Add(new CustomOrderPropertyAttribute(1));
			attributeList.Add(new System.ComponentModel.BrowsableAttribute(Attributes.SelroLiaInitializer.IsVisible(Attributes.SelroLiaInitializer.Visible.A, Attributes.SelroLiaInitializer.ColorVersion.V_18_0)));
		    string rulerManipLabelEditor = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.ColorEditor, SelroLia.CAD.Presentation";
			attributeList.Add(new System.ComponentModel.EditorAttribute(rulerManipLabelEditor,rulerManipLabelEditor));
			string categoryColorRulermanipulation = doc.PD_ColorCategory8;
			if (!string.IsNullOrEmpty(categoryColorRulermanipulation))
				attributeList.Add(new System.ComponentModel.CategoryAttribute(categoryColorRulermanipulation));
			attributeList.Add(new System.ComponentModel.DisplayNameAttribute(doc.PD_RulerManipLabel_Caption));
			attributeList.Add(new System.ComponentModel.DescriptionAttribute(doc.PD_RulerManipLabel_Description));
            AttributePropertyManager.AddAttributes(type, "RulerManipLabel", attributeList.ToArray());
            attributeList.Clear();
			
			// RulerManipGuide takes order value 2 in PD_ColorCategory8. It assigns the local
			// declared in the previous block instead of declaring a new one, because C# allows one
			// declaration of a name per scope. The resource is read and checked again each time.
			attributeList.Add(new CustomOrderPropertyAttribute(2));
			attributeList.Add(new System.ComponentModel.BrowsableAttribute(Attributes.SelroLiaInitializer.IsVisible(Attributes.SelroLiaInitializer.Visible.A, Attributes.SelroLiaInitializer.ColorVersion.V_18_0)));
		    string rulerManipGuideEditor = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.ColorEditor, SelroLia.CAD.Presentation";
			attributeList.Add(new System.ComponentModel.EditorAttribute(rulerManipGuideEditor,rulerManipGuideEditor));
			categoryColorRulermanipulation = doc.PD_ColorCategory8;
			if (!string.IsNullOrEmpty(categoryColorRulermanipulation))
				attributeList.Add(new System.ComponentModel.CategoryAttribute(categoryColorRulermanipulation));
			attributeList.Add(new System.ComponentModel.DisplayNameAttribute(doc.PD_RulerManipGuide_Caption));
			attributeList.Add(new System.ComponentModel.DescriptionAttribute(doc.PD_RulerManipGuide_Description));
            AttributePropertyManager.AddAttributes(type, "RulerManipGuide", attributeList.ToArray());
            attributeList.Clear();
			
			// RulerManipStart takes order value 3 in PD_ColorCategory8 and reuses the same
			// category local.
			attributeList.Add(new CustomOrderPropertyAttribute(3));
			attributeList.Add(new System.ComponentModel.BrowsableAttribute(Attributes.SelroLiaInitializer.IsVisible(Attributes.SelroLiaInitializer.Visible.A, Attributes.SelroLiaInitializer.ColorVersion.V_18_0)));
		    string rulerManipStartEditor = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.ColorEditor, SelroLia.CAD.Presentation";
			attributeList.Add(new System.ComponentModel.EditorAttribute(rulerManipStartEditor,rulerManipStartEditor));
			categoryColorRulermanipulation = doc.PD_ColorCategory8;
			if (!string.IsNullOrEmpty(categoryColorRulermanipulation))
				attributeList.Add(new System.ComponentModel.CategoryAttribute(categoryColorRulermanipulation));
			attributeList.Add(new System.ComponentModel.DisplayNameAttribute(doc.PD_RulerManipStart_Caption));
			attributeList.Add(new System.ComponentModel.DescriptionAttribute(doc.PD_RulerManipStart_Description));
            AttributePropertyManager.AddAttributes(type, "RulerManipStart", attributeList.ToArray());
            attributeList.Clear();
			
			// RulerManipCurrent takes order value 4 in PD_ColorCategory8.
			attributeList.Add(new CustomOrderPropertyAttribute(4));
			attributeList.Add(new System.ComponentModel.BrowsableAttribute(Attributes.SelroLiaInitializer.IsVisible(Attributes.SelroLiaInitializer.Visible.A, Attributes.SelroLiaInitializer.ColorVersion.V_18_0)));
		    string rulerManipCurrentEditor = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.ColorEditor, SelroLia.CAD.Presentation";
			attributeList.Add(new System.ComponentModel.EditorAttribute(rulerManipCurrentEditor,rulerManipCurrentEditor));
			categoryColorRulermanipulation = doc.PD_ColorCategory8;
			if (!string.IsNullOrEmpty(categoryColorRulermanipulation))
				attributeList.Add(new System.ComponentModel.CategoryAttribute(categoryColorRulermanipulation));
			attributeList.Add(new System.ComponentModel.DisplayNameAttribute(doc.PD_RulerManipCurrent_Caption));
			attributeList.Add(new System.ComponentModel.DescriptionAttribute(doc.PD_RulerManipCurrent_Description));
            AttributePropertyManager.AddAttributes(type, "RulerManipCurrent", attributeList.ToArray());
            attributeList.Clear();
			
			// RulerManipScale takes order value 5 and closes PD_ColorCategory8.
			attributeList.Add(new CustomOrderPropertyAttribute(5));
			attributeList.Add(new System.ComponentModel.BrowsableAttribute(Attributes.SelroLiaInitializer.IsVisible(Attributes.SelroLiaInitializer.Visible.A, Attributes.SelroLiaInitializer.ColorVersion.V_18_0)));
		    string rulerManipScaleEditor = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.ColorEditor, SelroLia.CAD.Presentation";
			attributeList.Add(new System.ComponentModel.EditorAttribute(rulerManipScaleEditor,rulerManipScaleEditor));
			categoryColorRulermanipulation = doc.PD_ColorCategory8;
			if (!string.IsNullOrEmpty(categoryColorRulermanipulation))
				attributeList.Add(new System.ComponentModel.CategoryAttribute(categoryColorRulermanipulation));
			attributeList.Add(new System.ComponentModel.DisplayNameAttribute(doc.PD_RulerManipScale_Caption));
			attributeList.Add(new System.ComponentModel.DescriptionAttribute(doc.PD_RulerManipScale_Description));
            AttributePropertyManager.AddAttributes(type, "RulerManipScale", attributeList.ToArray());
            attributeList.Clear();
			
			// ServiceDimensionsColor opens PD_ColorCategory9 at order value 1, on
			// ColorVersion.V_16_0. That category has order value 10 in the class list and holds
			// six properties.
			attributeList.Add(new CustomOrderPropertyAttribute(1));
			attributeList.Add(new System.ComponentModel.BrowsableAttribute(Attributes.SelroLiaInitializer.IsVisible(Attributes.SelroLiaInitializer.Visible.A, Attributes.SelroLiaInitializer.ColorVersion.V_16_0)));
		    string serviceDimensionsColorEditor = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.ColorEditor, SelroLia.CAD.Presentation";
			attributeList.Add(new System.ComponentModel.EditorAttribute(serviceDimensionsColorEditor,serviceDimensionsColorEditor));
			string categoryColorServicedimensionscolor = doc.PD_ColorCategory9;
			if (!string.IsNullOrEmpty(categoryColorServicedimensionscolor))
				attributeList.Add(new System.ComponentModel.CategoryAttribute(categoryColorServicedimensionscolor));
			attributeList.Add(new System.ComponentModel.DisplayNameAttribute(doc.PD_ServiceDimensionsColor_Caption));
			attributeList.Add(new System.ComponentModel.DescriptionAttribute(doc.PD_ServiceDimensionsColor_Description));
            AttributePropertyManager.AddAttributes(type, "ServiceDimensionsColor", attributeList.ToArray());
            attributeList.Clear();
			
			// SketchConstraintUnderDefined takes order value 2 in PD_ColorCategory9. It declares a
			// category local that the next two blocks assign again.
			attributeList.Add(new CustomOrderPropertyAttribute(2));
			attributeList.Add(new System.ComponentModel.BrowsableAttribute(Attributes.SelroLiaInitializer.IsVisible(Attributes.SelroLiaInitializer.Visible.A, Attributes.SelroLiaInitializer.ColorVersion.V_16_0)));
		    string sketchConstraintUnderDefinedEditor = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.ColorEditor, SelroLia.CAD.Presentation";
			attributeList.Add(new System.ComponentModel.EditorAttribute(sketchConstraintUnderDefinedEditor,sketchConstraintUnderDefinedEditor));
			string categoryColorSketchconstraintcolors = doc.PD_ColorCategory9;
			if (!string.IsNullOrEmpty(categoryColorSketchconstraintcolors))
				attributeList.Add(new System.ComponentModel.CategoryAttribute(categoryColorSketchconstraintcolors));
			attributeList.Add(new System.ComponentModel.DisplayNameAttribute(doc.PD_SketchConstraintUnderDefined_Caption));
			attributeList.Add(new System.ComponentModel.DescriptionAttribute(doc.PD_SketchConstraintUnderDefined_Description));
            AttributePropertyManager.AddAttributes(type, "SketchConstraintUnderDefined", attributeList.ToArray());
            attributeList.Clear();
			
			// SketchConstraintOverDefined takes order value 3 in PD_ColorCategory9.
			attributeList.Add(new CustomOrderPropertyAttribute(3));
			attributeList.Add(new System.ComponentModel.BrowsableAttribute(Attributes.SelroLiaInitializer.IsVisible(Attributes.SelroLiaInitializer.Visible.A, Attributes.SelroLiaInitializer.ColorVersion.V_16_0)));
		    string sketchConstraintOverDefinedEditor = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.ColorEditor, SelroLia.CAD.Presentation";
			attributeList.Add(new System.ComponentModel.EditorAttribute(sketchConstraintOverDefinedEditor,sketchConstraintOverDefinedEditor));
			categoryColorSketchconstraintcolors = doc.PD_ColorCategory9;
			if (!string.IsNullOrEmpty(categoryColorSketchconstraintcolors))
				attributeList.Add(new System.ComponentModel.CategoryAttribute(categoryColorSketchconstraintcolors));
			attributeList.Add(new System.ComponentModel.DisplayNameAttribute(doc.PD_SketchConstraintOverDefined_Caption));
			attributeList.Add(new System.ComponentModel.DescriptionAttribute(doc.PD_SketchConstraintOverDefined_Description));
            AttributePropertyManager.AddAttributes(type, "SketchConstraintOverDefined", attributeList.ToArray());
            attributeList.Clear();
			
			// SketchConstraintDefined takes order value 4 in PD_ColorCategory9, the last of the
			// three entries that share one category local.
			attributeList.Add(new CustomOrderPropertyAttribute(4));
			attributeList.Add(new System.ComponentModel.BrowsableAttribute(Attributes.SelroLiaInitializer.IsVisible(Attributes.SelroLiaInitializer.Visible.A, Attributes.SelroLiaInitializer.ColorVersion.V_16_0)));
		    string sketchConstraintDefinedEditor = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.ColorEditor, SelroLia.CAD.Presentation";
			attributeList.Add(new System.ComponentModel.EditorAttribute(sketchConstraintDefinedEditor,sketchConstraintDefinedEditor));
			categoryColorSketchconstraintcolors = doc.PD_ColorCategory9;
			if (!string.IsNullOrEmpty(categoryColorSketchconstraintcolors))
				attributeList.Add(new System.ComponentModel.CategoryAttribute(categoryColorSketchconstraintcolors));
			attributeList.Add(new System.ComponentModel.DisplayNameAttribute(doc.PD_SketchConstraintDefined_Caption));
			attributeList.Add(new System.ComponentModel.DescriptionAttribute(doc.PD_SketchConstraintDefined_Description));
            AttributePropertyManager.AddAttributes(type, "SketchConstraintDefined", attributeList.ToArray());
            attributeList.Clear();
			
			// ServiceLinesColor takes order value 5 in PD_ColorCategory9 and declares a fresh
			// category local holding the same resource string.
			attributeList.Add(new CustomOrderPropertyAttribute(5));
			attributeList.Add(new System.ComponentModel.BrowsableAttribute(Attributes.SelroLiaInitializer.IsVisible(Attributes.SelroLiaInitializer.Visible.A, Attributes.SelroLiaInitializer.ColorVersion.V_16_0)));
		    string serviceLinesColorEditor = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.ColorEditor, SelroLia.CAD.Presentation";
			attributeList.Add(new System.ComponentModel.EditorAttribute(serviceLinesColorEditor,serviceLinesColorEditor));
			string categoryColorServicelinescolor = doc.PD_ColorCategory9;
			if (!string.IsNullOrEmpty(categoryColorServicelinescolor))
				attributeList.Add(new System.ComponentModel.CategoryAttribute(categoryColorServicelinescolor));
			attributeList.Add(new System.ComponentModel.DisplayNameAttribute(doc.PD_ServiceLinesColor_Caption));
			attributeList.Add(new System.ComponentModel.DescriptionAttribute(doc.PD_ServiceLinesColor_Description));
            AttributePropertyManager.AddAttributes(type, "ServiceLinesColor", attributeList.ToArray());
            attributeList.Clear();
			
			// ServiceProjectionLinesColor takes order value 6 and closes PD_ColorCategory9.
			attributeList.Add(new CustomOrderPropertyAttribute(6));
			attributeList.Add(new System.ComponentModel.BrowsableAttribute(Attributes.SelroLiaInitializer.IsVisible(Attributes.SelroLiaInitializer.Visible.A, Attributes.SelroLiaInitializer.ColorVersion.V_16_0)));
		    string serviceProjectionLinesColorEditor = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.ColorEditor, SelroLia.CAD.Presentation";
			attributeList.Add(new System.ComponentModel.EditorAttribute(serviceProjectionLinesColorEditor,serviceProjectionLinesColorEditor));
			string categoryColorServiceprojectionlinescolor = doc.PD_ColorCategory9;
			if (!string.IsNullOrEmpty(categoryColorServiceprojectionlinescolor))
				attributeList.Add(new System.ComponentModel.CategoryAttribute(categoryColorServiceprojectionlinescolor));
			attributeList.Add(new System.ComponentModel.DisplayNameAttribute(doc.PD_ServiceProjectionLinesColor_Caption));
			attributeList.Add(new System.ComponentModel.DescriptionAttribute(doc.PD_ServiceProjectionLinesColor_Description));
            AttributePropertyManager.AddAttributes(type, "ServiceProjectionLinesColor", attributeList.ToArray());
            attributeList.Clear();
			
			// MarkDragger2D is the only property in PD_ColorCategory10. The class list gives that
			// category order value 4, between PD_ColorCategory3 (3) and the two categories sharing
			// 5.
			attributeList.Add(new CustomOrderPropertyAttribute(1));
			attributeList.Add(new System.ComponentModel.BrowsableAttribute(Attributes.SelroLiaInitializer.IsVisible(Attributes.SelroLiaInitializer.Visible.A, Attributes.SelroLiaInitializer.ColorVersion.V_16_0)));
		    string markDragger2DEditor = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.ColorEditor, SelroLia.CAD.Presentation";
			attributeList.Add(new System.ComponentModel.EditorAttribute(markDragger2DEditor,markDragger2DEditor));
			string categoryColorMarkdragger2d = doc.PD_ColorCategory10;
			if (!string.IsNullOrEmpty(categoryColorMarkdragger2d))
				attributeList.Add(new System.ComponentModel.CategoryAttribute(categoryColorMarkdragger2d));
			attributeList.Add(new System.ComponentModel.DisplayNameAttribute(doc.PD_MarkDragger2D_Caption));
			attributeList.Add(new System.ComponentModel.DescriptionAttribute(doc.PD_MarkDragger2D_Description));
            AttributePropertyManager.AddAttributes(type, "MarkDragger2D", attributeList.ToArray());
            attributeList.Clear();
			
			// SketchAnalysisIntersect opens PD_ColorCategory11 at order value 1. That category has
			// order value 11 in the class list and holds six properties; one category local serves
			// all six blocks.
			attributeList.Add(new CustomOrderPropertyAttribute(1));
			attributeList.Add(new System.ComponentModel.BrowsableAttribute(Attributes.SelroLiaInitializer.IsVisible(Attributes.SelroLiaInitializer.Visible.A, Attributes.SelroLiaInitializer.ColorVersion.V_16_0)));
		    string sketchAnalysisIntersectEditor = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.ColorEditor, SelroLia.CAD.Presentation";
			attributeList.Add(new System.ComponentModel.EditorAttribute(sketchAnalysisIntersectEditor,sketchAnalysisIntersectEditor));
			string categoryColorSketchanalysiscolors = doc.PD_ColorCategory11;
			if (!string.IsNullOrEmpty(categoryColorSketchanalysiscolors))
				attributeList.Add(new System.ComponentModel.CategoryAttribute(categoryColorSketchanalysiscolors));
			attributeList.Add(new System.ComponentModel.DisplayNameAttribute(doc.PD_SketchAnalysisIntersect_Caption));
			attributeList.Add(new System.ComponentModel.DescriptionAttribute(doc.PD_SketchAnalysisIntersect_Description));
            AttributePropertyManager.AddAttributes(type, "SketchAnalysisIntersect", attributeList.ToArray());
            attributeList.Clear();
			
			// SketchAnalysisSelfIntersect takes order value 2 in PD_ColorCategory11.
			attributeList.Add(new CustomOrderPropertyAttribute(2));
			attributeList.Add(new System.ComponentModel.BrowsableAttribute(Attributes.SelroLiaInitializer.IsVisible(Attributes.SelroLiaInitializer.Visible.A, Attributes.SelroLiaInitializer.ColorVersion.V_16_0)));
		    string sketchAnalysisSelfIntersectEditor = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.ColorEditor, SelroLia.CAD.Presentation";
			attributeList.Add(new System.ComponentModel.EditorAttribute(sketchAnalysisSelfIntersectEditor,sketchAnalysisSelfIntersectEditor));
			categoryColorSketchanalysiscolors = doc.PD_ColorCategory11;
			if (!string.IsNullOrEmpty(categoryColorSketchanalysiscolors))
				attributeList.Add(new System.ComponentModel.CategoryAttribute(categoryColorSketchanalysiscolors));
			attributeList.Add(new System.ComponentModel.DisplayNameAttribute(doc.PD_SketchAnalysisSelfIntersect_Caption));
			attributeList.Add(new System.ComponentModel.DescriptionAttribute(doc.PD_SketchAnalysisSelfIntersect_Description));
            AttributePropertyManager.AddAttributes(type, "SketchAnalysisSelfIntersect", attributeList.ToArray());
            attributeList.Clear();
			
			// SketchAnalysisClearance takes order value 3 in PD_ColorCategory11.
			attributeList.Add(new CustomOrderPropertyAttribute(3));
			attributeList.Add(new System.ComponentModel.BrowsableAttribute(Attributes.SelroLiaInitializer.IsVisible(Attributes.SelroLiaInitializer.Visible.A, Attributes.SelroLiaInitializer.ColorVersion.V_16_0)));
		    string sketchAnalysisClearanceEditor = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.ColorEditor, SelroLia.CAD.Presentation";
			attributeList.Add(new System.ComponentModel.EditorAttribute(sketchAnalysisClearanceEditor,sketchAnalysisClearanceEditor));
			categoryColorSketchanalysiscolors = doc.PD_ColorCategory11;
			if (!string.IsNullOrEmpty(categoryColorSketchanalysiscolors))
				attributeList.Add(new System.ComponentModel.CategoryAttribute(categoryColorSketchanalysiscolors));
			attributeList.Add(new System.ComponentModel.DisplayNameAttribute(doc.PD_SketchAnalysisClearance_Caption));
			attributeList.Add(new System.ComponentModel.DescriptionAttribute(doc.PD_SketchAnalysisClearance_Description));
            AttributePropertyManager.AddAttributes(type, "SketchAnalysisClearance", attributeList.ToArray());
            attributeList.Clear();
			
			// SketchAnalysisRadius takes order value 4 in PD_ColorCategory11.
			attributeList.Add(new CustomOrderPropertyAttribute(4));
			attributeList.Add(new System.ComponentModel.BrowsableAttribute(Attributes.SelroLiaInitializer.IsVisible(Attributes.SelroLiaInitializer.Visible.A, Attributes.SelroLiaInitializer.ColorVersion.V_16_0)));
		    string sketchAnalysisRadiusEditor = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.ColorEditor, SelroLia.CAD.Presentation";
			attributeList.Add(new System.ComponentModel.EditorAttribute(sketchAnalysisRadiusEditor,sketchAnalysisRadiusEditor));
			categoryColorSketchanalysiscolors = doc.PD_ColorCategory11;
			if (!string.IsNullOrEmpty(categoryColorSketchanalysiscolors))
				attributeList.Add(new System.ComponentModel.CategoryAttribute(categoryColorSketchanalysiscolors));
			attributeList.Add(new System.ComponentModel.DisplayNameAttribute(doc.PD_SketchAnalysisRadius_Caption));
			attributeList.Add(new System.ComponentModel.DescriptionAttribute(doc.PD_SketchAnalysisRadius_Description));
            AttributePropertyManager.AddAttributes(type, "SketchAnalysisRadius", attributeList.ToArray());
            attributeList.Clear();
			
			// SketchAnalysisShort takes order value 5 in PD_ColorCategory11.
			attributeList.Add(new CustomOrderPropertyAttribute(5));
			attributeList.Add(new System.ComponentModel.BrowsableAttribute(Attributes.SelroLiaInitializer.IsVisible(Attributes.SelroLiaInitializer.Visible.A, Attributes.SelroLiaInitializer.ColorVersion.V_16_0)));
		    string sketchAnalysisShortEditor = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.ColorEditor, SelroLia.CAD.Presentation";
			attributeList.Add(new System.ComponentModel.EditorAttribute(sketchAnalysisShortEditor,sketchAnalysisShortEditor));
			categoryColorSketchanalysiscolors = doc.PD_ColorCategory11;
			if (!string.IsNullOrEmpty(categoryColorSketchanalysiscolors))
				attributeList.Add(new System.ComponentModel.CategoryAttribute(categoryColorSketchanalysiscolors));
			attributeList.Add(new System.ComponentModel.DisplayNameAttribute(doc.PD_SketchAnalysisShort_Caption));
			attributeList.Add(new System.ComponentModel.DescriptionAttribute(doc.PD_SketchAnalysisShort_Description));
            AttributePropertyManager.AddAttributes(type, "SketchAnalysisShort", attributeList.ToArray());
            attributeList.Clear();
			
			// SketchAnalysisBranch takes order value 6 and closes PD_ColorCategory11.
			attributeList.Add(new CustomOrderPropertyAttribute(6));
			attributeList.Add(new System.ComponentModel.BrowsableAttribute(Attributes.SelroLiaInitializer.IsVisible(Attributes.SelroLiaInitializer.Visible.A, Attributes.SelroLiaInitializer.ColorVersion.V_16_0)));
		    string sketchAnalysisBranchEditor = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.ColorEditor, SelroLia.CAD.Presentation";
			attributeList.Add(new System.ComponentModel.EditorAttribute(sketchAnalysisBranchEditor,sketchAnalysisBranchEditor));
			categoryColorSketchanalysiscolors = doc.PD_ColorCategory11;
			if (!string.IsNullOrEmpty(categoryColorSketchanalysiscolors))
				attributeList.Add(new System.ComponentModel.CategoryAttribute(categoryColorSketchanalysiscolors));
			attributeList.Add(new System.ComponentModel.DisplayNameAttribute(doc.PD_SketchAnalysisBranch_Caption));
			attributeList.Add(new System.ComponentModel.DescriptionAttribute(doc.PD_SketchAnalysisBranch_Description));
            AttributePropertyManager.AddAttributes(type, "SketchAnalysisBranch", attributeList.ToArray());
            attributeList.Clear();
			
			// CurvatureAnalysisMaximum opens PD_ColorCategory12 at order value 1. That category
			// has order value 12, the highest in the class list, and holds ten properties sharing
			// one category local.
			attributeList.Add(new CustomOrderPropertyAttribute(1));
			attributeList.Add(new System.ComponentModel.BrowsableAttribute(Attributes.SelroLiaInitializer.IsVisible(Attributes.SelroLiaInitializer.Visible.A, Attributes.SelroLiaInitializer.ColorVersion.V_16_0)));
		    string curvatureAnalysisMaximumEditor = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.ColorEditor, SelroLia.CAD.Presentation";
			attributeList.Add(new System.ComponentModel.EditorAttribute(curvatureAnalysisMaximumEditor,curvatureAnalysisMaximumEditor));
			string categoryColorCurvatureanalysiscolors = doc.PD_ColorCategory12;
			if (!string.IsNullOrEmpty(categoryColorCurvatureanalysiscolors))
				attributeList.Add(new System.ComponentModel.CategoryAttribute(categoryColorCurvatureanalysiscolors));
			attributeList.Add(new System.ComponentModel.DisplayNameAttribute(doc.PD_CurvatureAnalysisMaximum_Caption));
			attributeList.Add(new System.ComponentModel.DescriptionAttribute(doc.PD_CurvatureAnalysisMaximum_Description));
            AttributePropertyManager.AddAttributes(type, "CurvatureAnalysisMaximum", attributeList.ToArray());
            attributeList.Clear();
			
			// CurvatureAnalysisMinimum takes order value 2 in PD_ColorCategory12.
			attributeList.Add(new CustomOrderPropertyAttribute(2));
			attributeList.Add(new System.ComponentModel.BrowsableAttribute(Attributes.SelroLiaInitializer.IsVisible(Attributes.SelroLiaInitializer.Visible.A, Attributes.SelroLiaInitializer.ColorVersion.V_16_0)));
		    string curvatureAnalysisMinimumEditor = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.ColorEditor, SelroLia.CAD.Presentation";
			attributeList.Add(new System.ComponentModel.EditorAttribute(curvatureAnalysisMinimumEditor,curvatureAnalysisMinimumEditor));
			categoryColorCurvatureanalysiscolors = doc.PD_ColorCategory12;
			if (!string.IsNullOrEmpty(categoryColorCurvatureanalysiscolors))
				attributeList.Add(new System.ComponentModel.CategoryAttribute(categoryColorCurvatureanalysiscolors));
			attributeList.Add(new System.ComponentModel.DisplayNameAttribute(doc.PD_CurvatureAnalysisMinimum_Caption));
			attributeList.Add(new System.ComponentModel.DescriptionAttribute(doc.PD_CurvatureAnalysisMinimum_Description));
            AttributePropertyManager.AddAttributes(type, "CurvatureAnalysisMinimum", attributeList.ToArray());
            attributeList.Clear();
			
			// CurvatureAnalysisGlobalMaximum takes order value 3 in PD_ColorCategory12.
			attributeList.Add(new CustomOrderPropertyAttribute(3));
			attributeList.Add(new System.ComponentModel.BrowsableAttribute(Attributes.SelroLiaInitializer.IsVisible(Attributes.SelroLiaInitializer.Visible.A, Attributes.SelroLiaInitializer.ColorVersion.V_16_0)));
		    string curvatureAnalysisGlobalMaximumEditor = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.ColorEditor, SelroLia.CAD.Presentation";
			attributeList.Add(new System.ComponentModel.EditorAttribute(curvatureAnalysisGlobalMaximumEditor,curvatureAnalysisGlobalMaximumEditor));
			categoryColorCurvatureanalysiscolors = doc.PD_ColorCategory12;
			if (!string.IsNullOrEmpty(categoryColorCurvatureanalysiscolors))
				attributeList.Add(new System.ComponentModel.CategoryAttribute(categoryColorCurvatureanalysiscolors));
			attributeList.Add(new System.ComponentModel.DisplayNameAttribute(doc.PD_CurvatureAnalysisGlobalMaximum_Caption));
			attributeList.Add(new System.ComponentModel.DescriptionAttribute(doc.PD_CurvatureAnalysisGlobalMaximum_Description));
            AttributePropertyManager.AddAttributes(type, "CurvatureAnalysisGlobalMaximum", attributeList.ToArray());
            attributeList.Clear();
			
			// CurvatureAnalysisGlobalMinimum takes order value 4 in PD_ColorCategory12.
			attributeList.Add(new CustomOrderPropertyAttribute(4));
			attributeList.Add(new System.ComponentModel.BrowsableAttribute(Attributes.SelroLiaInitializer.IsVisible(Attributes.SelroLiaInitializer.Visible.A, Attributes.SelroLiaInitializer.ColorVersion.V_16_0)));
		    string curvatureAnalysisGlobalMinimumEditor = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.ColorEditor, SelroLia.CAD.Presentation";
			attributeList.Add(new System.ComponentModel.EditorAttribute(curvatureAnalysisGlobalMinimumEditor,curvatureAnalysisGlobalMinimumEditor));
			categoryColorCurvatureanalysiscolors = doc.PD_ColorCategory12;
			if (!string.IsNullOrEmpty(categoryColorCurvatureanalysiscolors))
				attributeList.Add(new System.ComponentModel.CategoryAttribute(categoryColorCurvatureanalysiscolors));
			attributeList.Add(new System.ComponentModel.DisplayNameAttribute(doc.PD_CurvatureAnalysisGlobalMinimum_Caption));
			attributeList.Add(new System.ComponentModel.DescriptionAttribute(doc.PD_CurvatureAnalysisGlobalMinimum_Description));
            AttributePropertyManager.AddAttributes(type, "CurvatureAnalysisGlobalMinimum", attributeList.ToArray());
            attributeList.Clear();
			
			// CurvatureAnalysisInflection takes order value 5 in PD_ColorCategory12.
			attributeList.Add(new CustomOrderPropertyAttribute(5));
			attributeList.Add(new System.ComponentModel.BrowsableAttribute(Attributes.SelroLiaInitializer.IsVisible(Attributes.SelroLiaInitializer.Visible.A, Attributes.SelroLiaInitializer.ColorVersion.V_16_0)));
		    string curvatureAnalysisInflectionEditor = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.ColorEditor, SelroLia.CAD.Presentation";
			attributeList.Add(new System.ComponentModel.EditorAttribute(curvatureAnalysisInflectionEditor,curvatureAnalysisInflectionEditor));
			categoryColorCurvatureanalysiscolors = doc.PD_ColorCategory12;
			if (!string.IsNullOrEmpty(categoryColorCurvatureanalysiscolors))
				attributeList.Add(new System.ComponentModel.CategoryAttribute(categoryColorCurvatureanalysiscolors));
			attributeList.Add(new System.ComponentModel.DisplayNameAttribute(doc.PD_CurvatureAnalysisInflection_Caption));
			attributeList.Add(new System.ComponentModel.DescriptionAttribute(doc.PD_CurvatureAnalysisInflection_Description));
            AttributePropertyManager.AddAttributes(type, "CurvatureAnalysisInflection", attributeList.ToArray());
            attributeList.Clear();
			
			// CurvatureAnalysisUser takes order value 6 in PD_ColorCategory12.
			attributeList.Add(new CustomOrderPropertyAttribute(6));
			attributeList.Add(new System.ComponentModel.BrowsableAttribute(Attributes.SelroLiaInitializer.IsVisible(Attributes.SelroLiaInitializer.Visible.A, Attributes.SelroLiaInitializer.ColorVersion.V_16_0)));
		    string curvatureAnalysisUserEditor = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.ColorEditor, SelroLia.CAD.Presentation";
			attributeList.Add(new System.ComponentModel.EditorAttribute(curvatureAnalysisUserEditor,curvatureAnalysisUserEditor));
			categoryColorCurvatureanalysiscolors = doc.PD_ColorCategory12;
			if (!string.IsNullOrEmpty(categoryColorCurvatureanalysiscolors))
				attributeList.Add(new System.ComponentModel.CategoryAttribute(categoryColorCurvatureanalysiscolors));
			attributeList.Add(new System.ComponentModel.DisplayNameAttribute(doc.PD_CurvatureAnalysisUser_Caption));
			attributeList.Add(new System.ComponentModel.DescriptionAttribute(doc.PD_CurvatureAnalysisUser_Description));
            AttributePropertyManager.AddAttributes(type, "CurvatureAnalysisUser", attributeList.ToArray());
            attributeList.Clear();
			
			// CurvatureAnalysisSystem takes order value 7 in PD_ColorCategory12.
			attributeList.Add(new CustomOrderPropertyAttribute(7));
			attributeList.Add(new System.ComponentModel.BrowsableAttribute(Attributes.SelroLiaInitializer.IsVisible(Attributes.SelroLiaInitializer.Visible.A, Attributes.SelroLiaInitializer.ColorVersion.V_16_0)));
		    string curvatureAnalysisSystemEditor = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.ColorEditor, SelroLia.CAD.Presentation";
			attributeList.Add(new System.ComponentModel.EditorAttribute(curvatureAnalysisSystemEditor,curvatureAnalysisSystemEditor));
			categoryColorCurvatureanalysiscolors = doc.PD_ColorCategory12;
			if (!string.IsNullOrEmpty(categoryColorCurvatureanalysiscolors))
				attributeList.Add(new System.ComponentModel.CategoryAttribute(categoryColorCurvatureanalysiscolors));
			attributeList.Add(new System.ComponentModel.DisplayNameAttribute(doc.PD_CurvatureAnalysisSystem_Caption));
			attributeList.Add(new System.ComponentModel.DescriptionAttribute(doc.PD_CurvatureAnalysisSystem_Description));
            AttributePropertyManager.AddAttributes(type, "CurvatureAnalysisSystem", attributeList.ToArray());
            attributeList.Clear();
			
			// CurvatureAnalysisSmoothness takes order value 8 in PD_ColorCategory12.
			attributeList.Add(new CustomOrderPropertyAttribute(8));
			attributeList.Add(new System.ComponentModel.BrowsableAttribute(Attributes.SelroLiaInitializer.IsVisible(Attributes.SelroLiaInitializer.Visible.A, Attributes.SelroLiaInitializer.ColorVersion.V_16_0)));
		    string curvatureAnalysisSmoothnessEditor = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.ColorEditor, SelroLia.CAD.Presentation";
			attributeList.Add(new System.ComponentModel.EditorAttribute(curvatureAnalysisSmoothnessEditor,curvatureAnalysisSmoothnessEditor));
			categoryColorCurvatureanalysiscolors = doc.PD_ColorCategory12;
			if (!string.IsNullOrEmpty(categoryColorCurvatureanalysiscolors))
				attributeList.Add(new System.ComponentModel.CategoryAttribute(categoryColorCurvatureanalysiscolors));
			attributeList.Add(new System.ComponentModel.DisplayNameAttribute(doc.PD_CurvatureAnalysisSmoothness_Caption));
			attributeList.Add(new System.ComponentModel.DescriptionAttribute(doc.PD_CurvatureAnalysisSmoothness_Description));
            AttributePropertyManager.AddAttributes(type, "CurvatureAnalysisSmoothness", attributeList.ToArray());
            attributeList.Clear();
			
			// CurvatureAnalysisSmoothnessDefect takes order value 9 in PD_ColorCategory12.
			attributeList.Add(new CustomOrderPropertyAttribute(9));
			attributeList.Add(new System.ComponentModel.BrowsableAttribute(Attributes.SelroLiaInitializer.IsVisible(Attributes.SelroLiaInitializer.Visible.A, Attributes.SelroLiaInitializer.ColorVersion.V_16_0)));
		    string curvatureAnalysisSmoothnessDefectEditor = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.ColorEditor, SelroLia.CAD.Presentation";
			attributeList.Add(new System.ComponentModel.EditorAttribute(curvatureAnalysisSmoothnessDefectEditor,curvatureAnalysisSmoothnessDefectEditor));
			categoryColorCurvatureanalysiscolors = doc.PD_ColorCategory12;
			if (!string.IsNullOrEmpty(categoryColorCurvatureanalysiscolors))
				attributeList.Add(new System.ComponentModel.CategoryAttribute(categoryColorCurvatureanalysiscolors));
			attributeList.Add(new System.ComponentModel.DisplayNameAttribute(doc.PD_CurvatureAnalysisSmoothnessDefect_Caption));
			attributeList.Add(new System.ComponentModel.DescriptionAttribute(doc.PD_CurvatureAnalysisSmoothnessDefect_Description));
            AttributePropertyManager.AddAttributes(type, "CurvatureAnalysisSmoothnessDefect", attributeList.ToArray());
            attributeList.Clear();
			
			// CurvatureAnalysisSmoothnessDefectPartial takes order value 10. It is the last of the
			// 102 property blocks, after which attributeList is left empty.
			attributeList.Add(new CustomOrderPropertyAttribute(10));
			attributeList.Add(new System.ComponentModel.BrowsableAttribute(Attributes.SelroLiaInitializer.IsVisible(Attributes.SelroLiaInitializer.Visible.A, Attributes.SelroLiaInitializer.ColorVersion.V_16_0)));
		    string curvatureAnalysisSmoothnessDefectPartialEditor = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.ColorEditor, SelroLia.CAD.Presentation";
			attributeList.Add(new System.ComponentModel.EditorAttribute(curvatureAnalysisSmoothnessDefectPartialEditor,curvatureAnalysisSmoothnessDefectPartialEditor));
			categoryColorCurvatureanalysiscolors = doc.PD_ColorCategory12;
			if (!string.IsNullOrEmpty(categoryColorCurvatureanalysiscolors))
				attributeList.Add(new System.ComponentModel.CategoryAttribute(categoryColorCurvatureanalysiscolors));
			attributeList.Add(new System.ComponentModel.DisplayNameAttribute(doc.PD_CurvatureAnalysisSmoothnessDefectPartial_Caption));
			attributeList.Add(new System.ComponentModel.DescriptionAttribute(doc.PD_CurvatureAnalysisSmoothnessDefectPartial_Description));
            AttributePropertyManager.AddAttributes(type, "CurvatureAnalysisSmoothnessDefectPartial", attributeList.ToArray());
            attributeList.Clear();
			
			// The twelve category-order entries are handed over in one array, after all 102
			// property registrations. The order of Add calls into classAttributeList does not
			// matter; only the values given to each category do.
			AttributePropertyManager.AddClassAttributes(type,classAttributeList.ToArray());
		}
		
		/// <summary>
		/// Internal, so other types in this assembly can reach it. It is assigned in the static
		/// constructor above before any instance can use it.
		/// </summary>
		internal static SortedSet<string> s_createMap;
		
		/// <summary>
		/// Wraps a native options pointer and passes isOwned to the base unchanged. The base
		/// constructor has already run when the body starts, so the object holds the pointer even
		/// if Init then fails.
		/// </summary>
		public Colors(IntPtr nativeOptionsPointer, bool isOwned) : base(nativeOptionsPointer, isOwned) 
		{
            // Set to true only after Init returns. If Init throws, the flag stays false and the
            // finally block disposes the base. This matters because a constructor that throws
            // never gives the caller a reference it could dispose.
            bool disposeNeeded = false;
		    try
		    {
                Init();
                disposeNeeded = true;
            }
		    finally
		    {
                if (!disposeNeeded)
                {
                    // Runs only on the failure path. The exception from Init still propagates once
                    // this call returns.
                    base.Dispose(true);
                }
            }
		}
		
		/// <summary>
		/// Copies the native options of source into this object, then refreshes managed state. A
		/// null source throws NullReferenceException at the source pointer lookup, before this
		/// object is changed.
		/// </summary>
		public unsafe void Assign (Colors source)
		{
            // Context is captured before the native copy and written back at the end. Whatever the
            // copy does to context data, this object ends with the context it had when Assign was
            // called.
            var context = Context;
			// Fetched first, so a failure on the source side is raised before the target's pointer
			// is requested or any data is copied.
			Colors.__Internal *source_ = (Colors.__Internal *)source.GetCastedOptionsWithException();
			// Both pointers are typed as Colors.__Internal, so source and target blocks are
			// handled with the same layout.
			NativeSettings.Assign(GetCastedOptionsWithException(true), source_);
            // These refresh calls come after the native copy, so they see the copied values rather
            // than the previous ones.
            ApplyToObjectParams();
            RefillCollections();

            SetContextToOptions(context);
        }

        /// <summary>
        /// Заполняет параметры из родительских настроек типа source.
        /// </summary>
        public override void AssignBaseOptions(SettingsGroup source)
        {
            // A null source is ignored, not rejected: the method returns with nothing changed.
            if (source != null)
            {
                var type = GetType();
                // This compares exact runtime types, not an is-check. When both objects are plain
                // Colors, Assign runs. A source from a class derived from Colors, or a plain
                // Colors source when this object is of a derived class, is skipped without error.
                if (source.GetType() == type)
                    Assign((Colors)source);
            }
        }
    }
}
