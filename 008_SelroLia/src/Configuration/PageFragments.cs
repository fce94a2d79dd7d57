/*
 * Wraps one native block of page-fragment settings as a managed settings group. The static
 * constructor runs once, before any instance exists, and registers property-grid metadata for
 * DynamicFragmentEdit and FragmentForNewPage. Each instance binds to a native pointer when
 * constructed. Assign copies another group's native data and then brings the managed parameters
 * and collections back in line with it.
 */
namespace SelroLia.Configuration
{
	using System;
	using System.Collections.Generic;
	using System.Runtime.InteropServices;
	using System.ComponentModel;
	using SelroLia.CAD.Strings;
	using SelroLia.Configuration.Attributes;

	public partial class PageFragments : SettingsGroup
	{
		/// <summary>
		/// The native options of this group; throws when they are disposed.
		/// </summary>
		internal unsafe NativeSettings.PageFragments* GetCastedOptionsWithException(bool writable = true)
		{
			return GetCastedOptionsWithException<NativeSettings.PageFragments>(writable);
		}

		/// <summary>
		/// Each property's attributes are collected in a list and copied out with ToArray before
		/// the list is cleared, so clearing or reusing the list does not change what
		/// AttributePropertyManager already received.
		/// </summary>
		static PageFragments()
		{
			s_createMap = new SortedSet<string>();
			var createMap = new List<Attribute>();
			createMap.Add(new CustomOrderPropertyAttribute(2));
			string customCategory;
			customCategory = Resources.PD_PageFragments_Item_Caption;
			// A null or empty caption resource adds no CategoryAttribute, so a missing string
			// never creates a category with a blank name.
			if (!String.IsNullOrEmpty(customCategory))
			{
				createMap.Add(new CategoryAttribute(customCategory));
			}
			createMap.Add(new DisplayNameAttribute(Resources.PD_DynamicFragmentEdit_Caption));
			createMap.Add(new DescriptionAttribute(Resources.PD_DynamicFragmentEdit_Description));
			AttributePropertyManager.AddAttributes(typeof(PageFragments), "DynamicFragmentEdit", createMap.ToArray());
			createMap.Clear();
			List<Attribute> attributes = new List<Attribute>();
			attributes.Add(new CustomFilePathAttribute(Resources.PD_NULL_string, Resources.PD_Prototype_FilterST, Resources.PD_NULL_string));
			// Order 1 here against 2 for DynamicFragmentEdit places the file link first within the
			// shared PD_PageFragments_Item_Caption category.
			attributes.Add(new CustomOrderPropertyAttribute(1));
			attributes.Add(new EditorAttribute("SelroLia.CAD.Presentation.PropertiesDialog.UserControls.FileLinkControl, SelroLia.CAD.Presentation", "SelroLia.CAD.Presentation.PropertiesDialog.UserControls.FileLinkControl, SelroLia.CAD.Presentation"));
			customCategory = Resources.PD_PageFragments_Item_Caption;
			if (!String.IsNullOrEmpty(customCategory))
			{
				attributes.Add(new CategoryAttribute(customCategory));
			}
			attributes.Add(new DisplayNameAttribute(Resources.PD_FragmentForNewPage_Caption));
			attributes.Add(new DescriptionAttribute(Resources.PD_FragmentForNewPage_Description));
			AttributePropertyManager.AddAttributes(typeof(PageFragments), "FragmentForNewPage", attributes.ToArray());
			attributes.Clear();
			AttributePropertyManager.AddClassAttributes(typeof(PageFragments), createMap.ToArray());
		}

		internal static SortedSet<String> s_createMap;

		private FileLinkParameter _FragmentForNewPage;

		public PageFragments(IntPtr nativeOptionsPointer, [MarshalAs(UnmanagedType.U1)] Boolean isOwned)
			: base(nativeOptionsPointer, isOwned)
		{
			// The flag turns true only after Init returns. If Init throws, the finally block calls
			// base.Dispose(true) before the exception leaves the constructor, so the caller never
			// gets a half-built object tied to the native pointer.
			Boolean disposed = false;
			try
			{
				Init();
				disposed = true;
			}
			finally
			{
				if (!disposed)
					base.Dispose(true);
			}
		}

		public unsafe void Assign(PageFragments source)
		{
			// The source is opened read-only and the target writable, and the native data is
			// copied before any managed state is touched.
			var sourceCastedOptions = source.GetCastedOptionsWithException(false);
			NativeSettings.Assign(GetCastedOptionsWithException(true), sourceCastedOptions);
			ApplyToObjectParams();
			// Context is captured before RefillCollections and given back through
			// SetContextToOptions afterwards, so the group ends the copy with the context it had
			// before it.
			OptionsContext oldContext = Context;
			RefillCollections();
			SetContextToOptions(oldContext);
		}

		public override void AssignBaseOptions(SettingsGroup source)
		{
			if (source != null)
			{
				Type type = this.GetType();
				Type sourceType = source.GetType();
				// Only an exact runtime-type match is copied. A null source, a derived type or any
				// other group is silently ignored.
				if (sourceType == type)
					this.Assign((PageFragments)source);
			}
		}

		public FileLinkParameter FragmentForNewPage
		{
			get { return _FragmentForNewPage; }
			set
			{
			}
		}
	}
}
