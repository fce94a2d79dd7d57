/*
 * Attaches localized property-grid metadata (category, caption, description, order and, for
 * numeric settings, a range editor) to the cable product settings, and copies those settings
 * between instances through their native option blocks. The static constructor runs once per type
 * and registers every property through RegisterProperty, which resolves resource keys with
 * GetResourceString. Instances wrap a native options pointer whose lifetime the SettingsGroup base
 * manages. Assign copies the native block first, then refreshes the managed view, keeping the
 * caller's Context across the refill.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.Runtime.InteropServices;
using System.Windows.Forms.Design;
using NativeSettings = SelroLia.NativeSettings;
using SelroLia.Configuration.Attributes;
using SelroLia.Configuration;
using SelroLia.Model.Model2D;
using SelroLia.Model;
using SelroLia;
namespace SelroLia.Configuration
{
	public partial class CableProducts : SettingsGroup
	{
		/// <summary>
		/// The native options of this group; throws when they are disposed.
		/// </summary>
		internal unsafe NativeSettings.CableProducts* GetCastedOptionsWithException(bool writable = true)
		{
			return GetCastedOptionsWithException<NativeSettings.CableProducts>(writable);
		}

		internal static SortedSet<string> s_createMap;

		/// <summary>
		/// Assembly-qualified name of the range editor, given as a string so the editor type is
		/// resolved by name. EditorAttribute receives it as both the editor type and the base type.
		/// </summary>
		private const String DoubleRangeEditorTypeName = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.DoubleUpDownRangeEditor, SelroLia.CAD.Presentation";

		static CableProducts()
		{
			Type type = typeof(CableProducts);
			s_createMap = new SortedSet<string>();

			var classAttributes = new List<Attribute>();
			// Category ranks: Rounding is listed first and Allowance second. Property order
			// numbers restart inside each category, 1–3 for Rounding and 1–4 for Allowance.
			classAttributes.Add(new CustomCategoryOrderAttribute(GetResourceString("PD_Rounding_Caption"), 1));
			classAttributes.Add(new CustomCategoryOrderAttribute(GetResourceString("PD_Allowance_Caption"), 2));

			// A null range means no editor or range attribute, so the two Boolean-looking
			// settings, this one and UseRoundUp, keep the default editor for their property type.
			RegisterProperty(type, "EnableLengthRounding", 1, null,
				"PD_Rounding_Caption", "PD_EnableLengthRounding_Caption", "PD_EnableLengthRounding_Description");
			RegisterProperty(type, "RoundingPrecision", 2, new CustomDoubleRangeAttribute(0.000001, Double.MaxValue, 0.01),
				"PD_Rounding_Caption", "PD_RoundingPrecision_Caption", "PD_RoundingPrecision_Description");
			RegisterProperty(type, "UseRoundUp", 3, null,
				"PD_Rounding_Caption", "PD_UseRoundUp_Caption", "PD_UseRoundUp_Description");
			RegisterProperty(type, "WireAllowance", 1, new CustomDoubleRangeAttribute(0.0, 100.0, 0.1),
				"PD_Allowance_Caption", "PD_WireAllowance_Caption", "PD_WireAllowance_Description");
			RegisterProperty(type, "CableAllowance", 2, new CustomDoubleRangeAttribute(0.0, 100.0, 0.1),
				"PD_Allowance_Caption", "PD_CableAllowance_Caption", "PD_CableAllowance_Description");
			RegisterProperty(type, "TwistedPairAllowance", 3, new CustomDoubleRangeAttribute(0.0, 100.0, 0.1),
				"PD_Allowance_Caption", "PD_TwistedPairAllowance_Caption", "PD_TwistedPairAllowance_Description");
			RegisterProperty(type, "HarnessInsideAllowance", 4, new CustomDoubleRangeAttribute(0.0, 100.0, 0.1),
				"PD_Allowance_Caption", "PD_HarnessInsideAllowance_Caption", "PD_HarnessInsideAllowance_Description");

			// Class-level attributes are attached only after every property has been registered.
			AttributePropertyManager.AddClassAttributes(type, classAttributes.ToArray());
		}

		/// <summary>
		/// ResourceManager.GetString returns null for a missing key. When Resources.Culture is
		/// null, the current UI culture is used.
		/// </summary>
		private static String GetResourceString(String key)
		{
			return SelroLia.CAD.Strings.Resources.ResourceManager.GetString(key, SelroLia.CAD.Strings.Resources.Culture);
		}

		/// <summary>
		/// Builds one property's attribute list: the order always, the editor and range only when
		/// range is non-null, and the category only when its lookup yields text. Caption and
		/// description are added even if their lookup returns null.
		/// </summary>
		private static void RegisterProperty(Type type, String propertyName, Int32 order, CustomDoubleRangeAttribute range,
			String categoryKey, String captionKey, String descriptionKey)
		{
			var attributes = new List<Attribute>();
			attributes.Add(new CustomOrderPropertyAttribute(order));
			if (range != null)
			{
				attributes.Add(new EditorAttribute(DoubleRangeEditorTypeName, DoubleRangeEditorTypeName));
				attributes.Add(range);
			}
			String category = GetResourceString(categoryKey);
			if (!String.IsNullOrEmpty(category))
				attributes.Add(new CategoryAttribute(category));
			attributes.Add(new DisplayNameAttribute(GetResourceString(captionKey)));
			attributes.Add(new DescriptionAttribute(GetResourceString(descriptionKey)));
			AttributePropertyManager.AddAttributes(type, propertyName, attributes.ToArray());
		}

		public CableProducts(System.IntPtr nativeOptionsPointer, [MarshalAs(UnmanagedType.U1)] Boolean isOwned) : base(nativeOptionsPointer, isOwned)
		{
			// The flag stays false if Init throws. The finally block then disposes the base before
			// the exception propagates, so a half-built object does not keep the native pointer.
			Boolean isInitialized = false;
			try
			{
				Init();
				isInitialized = true;
			}
			finally
			{
				if (!isInitialized)
					base.Dispose(true);
			}
		}
		public unsafe void Assign(CableProducts source)
		{
			// The source is opened read-only and this instance writable. Either call throws if
			// that group is disposed, and a null source fails here before anything is copied.
			var srcOptions = source.GetCastedOptionsWithException(false);
			NativeSettings.Assign(GetCastedOptionsWithException(true), srcOptions);
			// The native copy happens first; managed state is then rebuilt from the new native
			// values.
			ApplyToObjectParams();
			// Context is captured before RefillCollections and set back afterwards, so the refill
			// runs under a fresh collection state while the caller's context is kept.
			var context = Context;
			RefillCollections();
			SetContextToOptions(context);
		}

		public override void AssignBaseOptions(SettingsGroup source)
		{
			// Only an exact runtime type match is copied. Null, a derived type or any other group
			// is silently ignored.
			if (source != null && source.GetType() == GetType())
				Assign((CableProducts)source);
		}
	}
}
