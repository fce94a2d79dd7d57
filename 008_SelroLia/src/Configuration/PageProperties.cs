/*
 * Wraps the native page-properties options block as a settings group made of ten sub-group
 * properties, from Paper to Grid. The static constructor records each sub-group's property name in
 * s_createMap and registers its display name and description with AttributePropertyManager. Paper,
 * Lines, Screen, PageColors, Fragments and Grid also get a browsable state computed by
 * ManagedFuncImpl.Is2DView. No categories are defined, so the class attributes array is empty.
 * Construction and Assign follow the same pattern as PageGrid: Init with disposal on failure, and
 * a native copy followed by ApplyToObjectParams and RefillCollections with the Context preserved.
 */
#pragma warning disable 1591

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

using SelroLia.Configuration.Attributes;

using Strings = SelroLia.CAD.Strings.Resources;

namespace SelroLia.Configuration
{
	// ReSharper disable InconsistentNaming

	public partial class PageProperties : SettingsGroup
	{
		/// <summary>
		/// The native options of this group; throws when they are disposed.
		/// </summary>
		internal unsafe NativeSettings.PageProperties* GetCastedOptionsWithException(bool writable = true)
		{
			// Casts through the generic base overload; writable is passed on unchanged.
			return GetCastedOptionsWithException<NativeSettings.PageProperties>(writable);
		}

		/// <summary>
		/// Holds the ten sub-group property names added in the static constructor; as a SortedSet
		/// it ignores duplicates and enumerates alphabetically, not in registration order.
		/// </summary>
		internal static SortedSet<string> s_createMap;

		[SuppressMessage("ReSharper", "ObjectCreationAsStatement")]
		static PageProperties()
		{
			s_createMap = new SortedSet<string>();

			var attributes = new List<Attribute>();
			// Nothing is added to this list, so AddClassAttributes at the end receives an empty
			// array.
			var classAttributes = new List<Attribute>();

			#region Формат

			// Visibility is taken from ManagedFuncImpl.Is2DView instead of a fixed
			// BrowsableAttribute.
			attributes.Add(new CustomDynamicBrowsableAttribute { IsBrowsable = ManagedFuncImpl.Is2DView });
			// Each string added to s_createMap and passed to AddAttributes must equal the property
			// name exactly.
			s_createMap.Add("Paper");
			attributes.Add(new DisplayNameAttribute(Strings.PD_Paper_Item_Caption));
			attributes.Add(new DescriptionAttribute(Strings.PD_Paper_Item_Description));

			AttributePropertyManager.AddAttributes(
				typeof(PageProperties),
				"Paper",
				attributes.ToArray());

			// Cleared after each registration so the dynamic-browsable attribute of one entry does
			// not leak into the next.
			attributes.Clear();

			#endregion

			#region Шрифт

			// Font, Annotations, Dimension and Symbol carry no CustomDynamicBrowsableAttribute.
			s_createMap.Add("Font");
			attributes.Add(new DisplayNameAttribute(Strings.PD_Font_Item_Caption));
			attributes.Add(new DescriptionAttribute(Strings.PD_Font_Item_Description));

			AttributePropertyManager.AddAttributes(
				typeof(PageProperties),
				"Font",
				attributes.ToArray());

			attributes.Clear();

			#endregion

			#region Примечания

			s_createMap.Add("Annotations");
			attributes.Add(new DisplayNameAttribute(Strings.PD_Annotations_Item_Caption));
			attributes.Add(new DescriptionAttribute(Strings.PD_Annotations_Item_Description));

			AttributePropertyManager.AddAttributes(
				typeof(PageProperties),
				"Annotations",
				attributes.ToArray());

			attributes.Clear();

			#endregion

			#region Размеры

			s_createMap.Add("Dimension");
			attributes.Add(new DisplayNameAttribute(Strings.PD_Dimension_Item_Caption));
			attributes.Add(new DescriptionAttribute(Strings.PD_Dimension_Item_Description));

			AttributePropertyManager.AddAttributes(
				typeof(PageProperties),
				"Dimension",
				attributes.ToArray());

			attributes.Clear();

			#endregion

			#region Типы линий (Только для 2D вида)

			attributes.Add(new CustomDynamicBrowsableAttribute { IsBrowsable = ManagedFuncImpl.Is2DView });
			s_createMap.Add("Lines");
			attributes.Add(new DisplayNameAttribute(Strings.PD_Lines_Item_Caption));
			attributes.Add(new DescriptionAttribute(Strings.PD_Lines_Item_Description));

			AttributePropertyManager.AddAttributes(
				typeof(PageProperties),
				"Lines",
				attributes.ToArray());

			attributes.Clear();

			#endregion

			#region Экран

			attributes.Add(new CustomDynamicBrowsableAttribute { IsBrowsable = ManagedFuncImpl.Is2DView });
			s_createMap.Add("Screen");
			attributes.Add(new DisplayNameAttribute(Strings.PD_Screen_Item_Caption));
			attributes.Add(new DescriptionAttribute(Strings.PD_Screen_Item_Description));

			AttributePropertyManager.AddAttributes(
				typeof(PageProperties),
				"Screen",
				attributes.ToArray());

			attributes.Clear();

			#endregion

			#region Цвета

			attributes.Add(new CustomDynamicBrowsableAttribute { IsBrowsable = ManagedFuncImpl.Is2DView });
			s_createMap.Add("PageColors");
			attributes.Add(new DisplayNameAttribute(Strings.PD_PageColors_Item_Caption));
			attributes.Add(new DescriptionAttribute(Strings.PD_PageColors_Item_Description));

			AttributePropertyManager.AddAttributes(
				typeof(PageProperties),
				"PageColors",
				attributes.ToArray());

			attributes.Clear();

			#endregion

			#region Пиктограмма

			s_createMap.Add("Symbol");
			attributes.Add(new DisplayNameAttribute(Strings.PD_Symbol_Item_Caption));
			attributes.Add(new DescriptionAttribute(Strings.PD_Symbol_Item_Description));

			AttributePropertyManager.AddAttributes(
				typeof(PageProperties),
				"Symbol",
				attributes.ToArray());

			attributes.Clear();

			#endregion

			#region Иллюстрации (Только для 2D вида)

			attributes.Add(new CustomDynamicBrowsableAttribute { IsBrowsable = ManagedFuncImpl.Is2DView });
			// The registered name is the property name Fragments, not its type name PageFragments.
			s_createMap.Add("Fragments");
			attributes.Add(new DisplayNameAttribute(Strings.PD_Fragments_Item_Caption));
			attributes.Add(new DescriptionAttribute(Strings.PD_Fragments_Item_Description));

			AttributePropertyManager.AddAttributes(
				typeof(PageProperties),
				"Fragments",
				attributes.ToArray());

			attributes.Clear();

			#endregion

			#region Сетка (Только для 2D вида)

			attributes.Add(new CustomDynamicBrowsableAttribute { IsBrowsable = ManagedFuncImpl.Is2DView });
			// This is the PageGrid sub-group, whose own property metadata is registered by
			// PageGrid's static constructor.
			s_createMap.Add("Grid");
			attributes.Add(new DisplayNameAttribute(Strings.PD_Grid_Item_Caption));
			attributes.Add(new DescriptionAttribute(Strings.PD_Grid_Item_Description));

			AttributePropertyManager.AddAttributes(
				typeof(PageProperties),
				"Grid",
				attributes.ToArray());

			attributes.Clear();

			#endregion

			AttributePropertyManager.AddClassAttributes(typeof(PageProperties), classAttributes.ToArray());
		}

		public PageProperties(IntPtr nativeOptionsPointer, bool isOwned)
			: base(nativeOptionsPointer, isOwned)
		{
			// If Init throws, the base is disposed in finally before the exception propagates.
			bool initialized = false;
			try
			{
				Init();
				initialized = true;
			}
			finally
			{
				if (!initialized)
					base.Dispose(true);
			}
		}

		/// <summary>
		/// Setters are internal, so code outside this assembly can read the sub-groups but cannot
		/// replace them.
		/// </summary>
		public Paper Paper { get; internal set; }
		public Font Font { get; internal set; }
		public Dimension Dimension { get; internal set; }
		public Lines Lines { get; internal set; }
		public Screen Screen { get; internal set; }
		public PageFragments Fragments { get; internal set; }
		public Symbol Symbol { get; internal set; }
		public Annotations Annotations { get; internal set; }
		public PageColors PageColors { get; internal set; }
		public PageGrid Grid { get; internal set; }

		public unsafe void Assign(PageProperties source)
		{
			// Source is read without write access and target with write access; a null source
			// throws here rather than being skipped.
			NativeSettings.PageProperties* pSource = (NativeSettings.PageProperties*)source.GetCastedOptionsWithException(false);

			NativeSettings.Assign(
				GetCastedOptionsWithException(true), pSource);

			ApplyToObjectParams();

			// Context is read before RefillCollections and restored after it, so the assignment
			// does not change it.
			OptionsContext context = Context;
			RefillCollections();
			SetContextToOptions(context);
		}

		public override void AssignBaseOptions(SettingsGroup source)
		{
			// Copies only from an object of exactly the same runtime type; anything else,
			// including null, is ignored.
			if (source != null && source.GetType() == GetType())
				Assign((PageProperties)source);
		}
	}
}
