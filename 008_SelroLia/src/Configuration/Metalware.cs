/*
 * Describes the metalware settings group to the property dialog and copies its native option block
 * between instances. The static constructor runs once for the type. For each of six properties it
 * gathers a sort order, a localized category, a display name and a description, and BeamView also
 * gets a combo-box editor. Each set is registered under the property name with
 * AttributePropertyManager. Instances wrap a native options pointer: the constructor runs Init and
 * disposes itself if that fails. Assign copies the native block, then refreshes managed parameters
 * and collections while keeping the options context.
 */
using System;
using SelroLia.Configuration.Attributes;
using System.ComponentModel;
using System.Resources;
using Strings = SelroLia.CAD.Strings.Resources;
using System.Collections.Generic;

namespace SelroLia.Configuration
{
  // Далее идут опции, которые описаны в описании источника NativeSettingsMetalware.cs


  /// <summary>
  /// Настройки металлоконструкций.
  /// </summary>
  public partial class Metalware : SettingsGroup
  {
    /// <summary>
    /// The native options of this group; throws when they are disposed.
    /// </summary>
    internal unsafe NativeSettings.Metalware* GetCastedOptionsWithException(bool writable = true)
    {
        // Delegates to the generic base helper with the native struct type. Assign passes writable
        // true for the target being changed and false for the source, which is only read.
        return GetCastedOptionsWithException<NativeSettings.Metalware>(writable);
    }

    /// <summary>
    /// Static, so one set is shared by all Metalware instances; the static constructor assigns it a
    /// new empty sorted set before registering any attributes.
    /// </summary>
    internal static SortedSet<string> s_createMap;

    static Metalware()
    {
      // One list is reused for every property: each block fills it, copies it out with ToArray and
      // clears it, so the arrays already registered don't change when the list is cleared.
      List<System.Attribute> attributes = new List<System.Attribute>() ;
      Type propertyOwnerType = typeof(SelroLia.Configuration.Metalware) ;
      s_createMap = new SortedSet<string>();
      // The editor is named by an assembly-qualified type name string, so it is resolved by name
      // rather than through a typeof reference here. The same string is passed as both the editor
      // type and the editor base type.
      string editorType = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.EnumComboBoxEditor, SelroLia.CAD.Presentation" ;
      attributes.Add(new EditorAttribute(editorType, editorType));
			// Sort key 1 puts BeamView first among this group's ordered properties.
			attributes.Add(new Attributes.CustomOrderPropertyAttribute(1));
			var rm = Strings.ResourceManager;
			var cultureInfo = Strings.Culture;
			// Resource keys are turned into text with Strings.ResourceManager in Strings.Culture
			// as they stand when the type is initialized. The static constructor runs only once,
			// so a later culture change doesn't update these captions.
			string categoryName =  "PD_Metalware_Item_Caption" ;
			// The check always passes for this literal key. If the key is absent from the
			// resources, GetString yields null, and the category attribute is then left out by the
			// next test.
			if (categoryName!= null && categoryName != string.Empty)
				// Decode it
				categoryName = rm.GetString(categoryName, cultureInfo);
			if (!string.IsNullOrEmpty(categoryName))
				attributes.Add(new CategoryAttribute(categoryName));
			rm = Strings.ResourceManager;
			cultureInfo = Strings.Culture;
			string displayName =  "PD_BeamView_Caption" ;
			if (displayName!= null && displayName != string.Empty)
				// Decode it
				displayName = rm.GetString(displayName, cultureInfo);
			// Unlike the category, the display name attribute is added even when the lookup gave
			// null or an empty string.
			attributes.Add(new DisplayNameAttribute(displayName));
			rm = Strings.ResourceManager;
			cultureInfo = Strings.Culture;
			string description =  "PD_BeamView_Description" ;
			if (description!= null && description != string.Empty)
				// Decode it
				description = rm.GetString(description, cultureInfo);
			attributes.Add(new DescriptionAttribute(description));
			var OptBeamViewAttributes = attributes.ToArray();

			// Metadata is bound by the property name string, so this string must match the
			// property's name exactly or the attributes won't attach to it.
			AttributePropertyManager.AddAttributes(propertyOwnerType, "BeamView", OptBeamViewAttributes);

			attributes.Clear();
			// FixingPointIDFormat and the prefix properties after it share the naming category, so
			// they are grouped apart from BeamView.
			attributes.Add(new Attributes.CustomOrderPropertyAttribute(2));
			rm = Strings.ResourceManager;
			cultureInfo = Strings.Culture;
			categoryName =  "PD_MetalwareNaming_Category" ;
			if (categoryName!= null && categoryName != string.Empty)
				// Decode it
				categoryName = rm.GetString(categoryName, cultureInfo);
			if (!string.IsNullOrEmpty(categoryName))
				attributes.Add(new CategoryAttribute(categoryName));
			rm = Strings.ResourceManager;
			cultureInfo = Strings.Culture;
			displayName =  "PD_FixingPointIDFormat_Caption" ;
			if (displayName!= null && displayName != string.Empty)
				// Decode it
				displayName = rm.GetString(displayName, cultureInfo);
			attributes.Add(new DisplayNameAttribute(displayName));
			rm = Strings.ResourceManager;
			cultureInfo = Strings.Culture;
			description =  "PD_FixingPointIDFormat_Description" ;
			if (description!= null && description != string.Empty)
				// Decode it
				description = rm.GetString(description, cultureInfo);
			attributes.Add(new DescriptionAttribute(description));
			var OptFixingPointIDFormatAttributes = attributes.ToArray();

			AttributePropertyManager.AddAttributes(propertyOwnerType, "FixingPointIDFormat", OptFixingPointIDFormatAttributes);

			attributes.Clear();
			attributes.Add(new Attributes.CustomOrderPropertyAttribute(3));
			rm = Strings.ResourceManager;
			cultureInfo = Strings.Culture;
			categoryName =  "PD_MetalwareNaming_Category" ;
			if (categoryName!= null && categoryName != string.Empty)
				// Decode it
				categoryName = rm.GetString(categoryName, cultureInfo);
			if (!string.IsNullOrEmpty(categoryName))
				attributes.Add(new CategoryAttribute(categoryName));
			rm = Strings.ResourceManager;
			cultureInfo = Strings.Culture;
			displayName =  "PD_FixingPointPrefix_Caption" ;
			if (displayName!= null && displayName != string.Empty)
				// Decode it
				displayName = rm.GetString(displayName, cultureInfo);
			attributes.Add(new DisplayNameAttribute(displayName));
			rm = Strings.ResourceManager;
			cultureInfo = Strings.Culture;
			description =  "PD_FixingPointPrefix_Description" ;
			if (description!= null && description != string.Empty)
				// Decode it
				description = rm.GetString(description, cultureInfo);
			attributes.Add(new DescriptionAttribute(description));
			var OptFixingPointPrefixAttributes = attributes.ToArray();

			AttributePropertyManager.AddAttributes(propertyOwnerType, "FixingPointPrefix", OptFixingPointPrefixAttributes);

			attributes.Clear();
			attributes.Add(new Attributes.CustomOrderPropertyAttribute(3));
			rm = Strings.ResourceManager;
			cultureInfo = Strings.Culture;
			categoryName =  "PD_MetalwareNaming_Category" ;
			if (categoryName!= null && categoryName != string.Empty)
				// Decode it
				categoryName = rm.GetString(categoryName, cultureInfo);
			if (!string.IsNullOrEmpty(categoryName))
				attributes.Add(new CategoryAttribute(categoryName));
			rm = Strings.ResourceManager;
			cultureInfo = Strings.Culture;
			displayName =  "PD_WeldingPointPrefix_Caption" ;
			if (displayName!= null && displayName != string.Empty)
				// Decode it
				displayName = rm.GetString(displayName, cultureInfo);
			attributes.Add(new DisplayNameAttribute(displayName));
			rm = Strings.ResourceManager;
			cultureInfo = Strings.Culture;
			description =  "PD_WeldingPointPrefix_Description" ;
			if (description!= null && description != string.Empty)
				// Decode it
				description = rm.GetString(description, cultureInfo);
			attributes.Add(new DescriptionAttribute(description));
			var OptWeldingPointPrefixAttributes = attributes.ToArray();

			AttributePropertyManager.AddAttributes(propertyOwnerType, "WeldingPointPrefix", OptWeldingPointPrefixAttributes);

			attributes.Clear();
			attributes.Add(new Attributes.CustomOrderPropertyAttribute(4));
			rm = Strings.ResourceManager;
			cultureInfo = Strings.Culture;
			categoryName =  "PD_MetalwareNaming_Category" ;
			if (categoryName!= null && categoryName != string.Empty)
				// Decode it
				categoryName = rm.GetString(categoryName, cultureInfo);
			if (!string.IsNullOrEmpty(categoryName))
				attributes.Add(new CategoryAttribute(categoryName));
			rm = Strings.ResourceManager;
			cultureInfo = Strings.Culture;
			displayName =  "PD_SolderingPointPrefix_Caption" ;
			if (displayName!= null && displayName != string.Empty)
				// Decode it
				displayName = rm.GetString(displayName, cultureInfo);
			attributes.Add(new DisplayNameAttribute(displayName));
			rm = Strings.ResourceManager;
			cultureInfo = Strings.Culture;
			description =  "PD_SolderingPointPrefix_Description" ;
			if (description!= null && description != string.Empty)
				// Decode it
				description = rm.GetString(description, cultureInfo);
			attributes.Add(new DescriptionAttribute(description));
			var OptSolderingPointPrefixAttributes = attributes.ToArray();

			AttributePropertyManager.AddAttributes(propertyOwnerType, "SolderingPointPrefix", OptSolderingPointPrefixAttributes);

			attributes.Clear();
			attributes.Add(new Attributes.CustomOrderPropertyAttribute(5));
			rm = Strings.ResourceManager;
			cultureInfo = Strings.Culture;
			categoryName =  "PD_MetalwareNaming_Category" ;
			if (categoryName!= null && categoryName != string.Empty)
				// Decode it
				categoryName = rm.GetString(categoryName, cultureInfo);
			if (!string.IsNullOrEmpty(categoryName))
				attributes.Add(new CategoryAttribute(categoryName));
			rm = Strings.ResourceManager;
			cultureInfo = Strings.Culture;
			displayName =  "PD_GluingPointPrefix_Caption" ;
			if (displayName!= null && displayName != string.Empty)
				// Decode it
				displayName = rm.GetString(displayName, cultureInfo);
			attributes.Add(new DisplayNameAttribute(displayName));
			rm = Strings.ResourceManager;
			cultureInfo = Strings.Culture;
			description =  "PD_GluingPointPrefix_Description" ;
			if (description!= null && description != string.Empty)
				// Decode it
				description = rm.GetString(description, cultureInfo);
			attributes.Add(new DescriptionAttribute(description));
			var OptGluingPointPrefixAttributes = attributes.ToArray();

			AttributePropertyManager.AddAttributes(propertyOwnerType, "GluingPointPrefix", OptGluingPointPrefixAttributes);

			// After the last property the list is cleared. The class-level registration below
			// receives an empty array, so this constructor adds no class attributes.
			attributes.Clear();
      var ea = new List<System.Attribute>();
      
      AttributePropertyManager.AddClassAttributes(propertyOwnerType, ea.ToArray());
    }

    /// <summary>
    /// Конструктор класса Metalware.
    /// </summary>
    /// <param name="nativeOptionsPointer">
    /// Указатель на объект C++, содержащий данные.
    /// </param>
    /// <param name="isOwned">
    /// Признак владения объектом C++ (объект сам управляет своим временем жизни).
    /// </param>
    public Metalware(System.IntPtr nativeOptionsPointer, bool isOwned) : base(nativeOptionsPointer, isOwned)
    {
			// success stays false if Init throws. The finally block then calls Dispose(true), so
			// the half-built wrapper is torn down before the exception leaves the constructor.
			bool success = false;
			try
			{
				Init();
      success = true;
			}
			finally
			{
        if (success == false)
					Dispose(true);
			}
		}

		/// <summary>
		/// Копирует параметры из source в объект текущего класса
		/// </summary>
		/// <param name="source">
		///  Донор опций. Из данного объекта копируются все параметры.
		/// </param>
		public unsafe void Assign(Metalware source)
		{
			try
			{
				// The target is fetched writable and the source read-only. Either call throws for
				// disposed options before anything is copied, and a null source throws
				// NullReferenceException here.
				NativeSettings.Metalware* to = (NativeSettings.Metalware*)GetCastedOptionsWithException(true);
				NativeSettings.Metalware* from = (NativeSettings.Metalware*)source.GetCastedOptionsWithException(false);

				// Native data is copied first, then ApplyToObjectParams brings the managed side in
				// line with the new native values.
				NativeSettings.Assign(to, from);
				ApplyToObjectParams();
				// The current context is captured before RefillCollections and set on the options
				// again after it, so the refill ends with the same context that was in effect
				// before.
				OptionsContext context = Context;
				// 2012-08-29: После копирования, избранное и история становятся валидными
				RefillCollections();
				SetContextToOptions(context);
      }
			finally
			{
				// Keeps this wrapper reachable until the native copy and refresh have finished, so
				// it can't be collected while its native pointer is still in use.
				System.GC.KeepAlive(this);
			}            
		}

		/// <summary>
		/// Копирует параметры из source в объект текущего класса.
		/// </summary>
		/// <param name="source">
		///  Донор опций. Из данного объекта копируются все параметры..
		/// </param>
		public override void AssignBaseOptions(SettingsGroup source)
		{
			// Copies only on an exact runtime type match. Null, another group type or a derived
			// type is ignored without error.
			if (source != null)
				if (source.GetType() == GetType())
					Assign((Metalware)source);
		}
	}
}
