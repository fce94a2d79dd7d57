/*
 * Attaches localized property-grid metadata (category, caption, description, order and a range
 * editor) to the camera movement settings, and copies them between instances through their native
 * option blocks. The static constructor registers all four properties under one shared category
 * key through RegisterProperty. No class-level attributes are added here, so an empty array is
 * passed. Assign copies the native block, then rebuilds the managed state while keeping the
 * current Context.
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
	/// <summary>
	/// Camera settings.
	/// </summary>
	public partial class UserCamera : SettingsGroup
	{
		/// <summary>
		/// The native options of this group; throws when they are disposed.
		/// </summary>
		internal unsafe NativeSettings.UserCamera* GetCastedOptionsWithException(bool writable = true)
		{
			return GetCastedOptionsWithException<NativeSettings.UserCamera>(writable);
		}

		internal static SortedSet<string> s_createMap;

		/// <summary>
		/// Assembly-qualified editor name, used as both arguments of EditorAttribute.
		/// </summary>
		private const String DoubleRangeEditorTypeName = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.DoubleUpDownRangeEditor, SelroLia.CAD.Presentation";

		static UserCamera()
		{
			Type type = typeof(UserCamera);
			s_createMap = new SortedSet<string>();

			// Left empty: no category ordering is needed because every property uses the same
			// category.
			var classAttributes = new List<Attribute>();

			// All four registrations pass a non-null range; RegisterProperty in this class adds it
			// without checking.
			RegisterProperty(type, "WalkInfoSpeed", 1, new CustomDoubleRangeAttribute(0.0, Double.MaxValue, 1.0),
				"PD_UserCamera_Item_Caption", "PD_WalkInfoSpeed_Caption", "PD_WalkInfoSpeed_Description");
			RegisterProperty(type, "WalkInfoAngleSpeed", 2, new CustomDoubleRangeAttribute(0.0, Double.MaxValue, 1.0),
				"PD_UserCamera_Item_Caption", "PD_WalkInfoAngleSpeed_Caption", "PD_WalkInfoAngleSpeed_Description");
			RegisterProperty(type, "ScreenPlaneSpeed", 3, new CustomDoubleRangeAttribute(0.0, 100.0, 1.0),
				"PD_UserCamera_Item_Caption", "PD_ScreenPlaneSpeed_Caption", "PD_ScreenPlaneSpeed_Description");
			RegisterProperty(type, "WasdStep", 4, new CustomDoubleRangeAttribute(0.0, Double.MaxValue, 1.0),
				"PD_UserCamera_Item_Caption", "PD_WasdStep_Caption", "PD_WasdStep_Description");

			AttributePropertyManager.AddClassAttributes(type, classAttributes.ToArray());
		}

		/// <summary>
		/// Looks the key up in the shared resources under Resources.Culture; a missing key yields
		/// null.
		/// </summary>
		private static String GetResourceString(String key)
		{
			return SelroLia.CAD.Strings.Resources.ResourceManager.GetString(key, SelroLia.CAD.Strings.Resources.Culture);
		}

		/// <summary>
		/// The order attribute, range editor and range are always added. The category is added only
		/// when its resource text is non-empty, while caption and description are added even when
		/// null.
		/// </summary>
		private static void RegisterProperty(Type type, String propertyName, Int32 order, CustomDoubleRangeAttribute range,
			String categoryKey, String captionKey, String descriptionKey)
		{
			var attributes = new List<Attribute>();
			attributes.Add(new CustomOrderPropertyAttribute(order));
			attributes.Add(new EditorAttribute(DoubleRangeEditorTypeName, DoubleRangeEditorTypeName));
			attributes.Add(range);
			String category = GetResourceString(categoryKey);
			if (!String.IsNullOrEmpty(category))
				attributes.Add(new CategoryAttribute(category));
			attributes.Add(new DisplayNameAttribute(GetResourceString(captionKey)));
			attributes.Add(new DescriptionAttribute(GetResourceString(descriptionKey)));
			AttributePropertyManager.AddAttributes(type, propertyName, attributes.ToArray());
		}

		public UserCamera(System.IntPtr nativeOptionsPointer, [MarshalAs(UnmanagedType.U1)] Boolean isOwned) : base(nativeOptionsPointer, isOwned)
		{
			// If Init throws, the finally block disposes the base and the exception still
			// propagates; on success the flag prevents disposal.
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
		public unsafe void Assign(UserCamera source)
		{
			// Reads the source read-only and this group writable; a disposed group on either side
			// throws before the copy.
			var srcOptions = source.GetCastedOptionsWithException(false);
			NativeSettings.Assign(GetCastedOptionsWithException(true), srcOptions);
			ApplyToObjectParams();
			// The context is saved before the collections are refilled and restored after.
			var context = Context;
			RefillCollections();
			SetContextToOptions(context);
		}

		public override void AssignBaseOptions(SettingsGroup source)
		{
			// Copies only when the runtime types match exactly; otherwise nothing happens.
			if (source != null && source.GetType() == GetType())
				Assign((UserCamera)source);
		}
	}
}
