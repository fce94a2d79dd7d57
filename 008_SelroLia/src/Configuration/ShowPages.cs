/*
 * Describes the flat-graphics page settings group to the property dialog and exposes page
 * visibility switches as bit flags of the current document. The static constructor registers a
 * sort order, a localized category, a display name and a description for eight properties by name
 * with AttributePropertyManager. Seven boolean properties read and write bits 0 to 6 of the mask
 * that Module1.GetDocShownPageTypes returns for Context.Document, and PageOrderUsed uses bit 31.
 * Each setter reads the mask, changes one bit and writes it back with SetDocShownPageTypes.
 * Construction and Assign follow the group pattern: Init with dispose on failure, then a native
 * copy and a refresh of parameters and collections with the context preserved.
 */
using System;
using SelroLia.Configuration.Attributes;
using System.ComponentModel;
using System.Resources;
using Strings = SelroLia.CAD.Strings.Resources;
using System.Collections.Generic;

namespace SelroLia.Configuration
{
	// Далее идут опции, которые описаны в описании источника NativeSettingsPageMgmt.cs

	/// <summary>
	/// Настройки страниц для плоской графики
	/// </summary>
	public class ShowPages:SettingsGroup
	{
		/// <summary>
		/// The native options of this group; throws when they are disposed.
		/// </summary>
		internal unsafe NativeSettings.ShowPages* GetCastedOptionsWithException(bool writable = true)
		{
			// Returns the native ShowPages block through the generic base helper. Assign passes
			// writable true for the target and false for the source side.
			return GetCastedOptionsWithException<NativeSettings.ShowPages>(writable);
		}

		/// <summary>
		/// Static and shared by all ShowPages instances; it is set to a new empty sorted set when
		/// the type is initialized, before any attributes are registered.
		/// </summary>
		internal static SortedSet<string> s_createMap;

		#region Инициализация группы опций (формируется из .CPP файла)
		static ShowPages()
		{
			// Attribute lists are filled per property, copied with ToArray and then cleared, so
			// every registered array keeps its own contents.
			List<System.Attribute> attributes = new List<System.Attribute>();
			Type propOwnerType = typeof(SelroLia.Configuration.ShowPages);

			s_createMap = new SortedSet<string>();

			attributes = new List<System.Attribute>();
			// Order values 1 to 8 follow the declaration order of the properties below, with
			// PageOrderUsed last.
			attributes.Add(new CustomOrderPropertyAttribute(1));
			var rm = Strings.ResourceManager;
			var cultureInfo = Strings.Culture;
			// The key is looked up in Strings.Culture once, when the type is initialized. A
			// missing key gives null, and then no CategoryAttribute is added.
			string categoryName =  "PD_ShowPages_Category" ;
			if (categoryName!= null && categoryName != string.Empty)
				// Decode it
				categoryName = rm.GetString(categoryName, cultureInfo);
			if (!string.IsNullOrEmpty(categoryName))
				attributes.Add(new CategoryAttribute(categoryName));
			rm = Strings.ResourceManager;
			cultureInfo = Strings.Culture;
			string displayName =  "PD_WorkplaneVisible_Caption" ;
			if (displayName!= null && displayName != string.Empty)
				// Decode it
				displayName = rm.GetString(displayName, cultureInfo);
			// DisplayName and Description attributes are added even when their lookups return
			// null.
			attributes.Add(new DisplayNameAttribute(displayName));
			rm = Strings.ResourceManager;
			cultureInfo = Strings.Culture;
			string description =  "PD_WorkplaneVisible_Description" ;
			if (description!= null && description != string.Empty)
				// Decode it
				description = rm.GetString(description, cultureInfo);
			attributes.Add(new DescriptionAttribute(description));
			var optWorkplaneVisibleAttributes = attributes.ToArray();

			// Metadata is bound by the property name string, so this string must match the
			// property name exactly.
			AttributePropertyManager.AddAttributes(propOwnerType, "WorkplaneVisible", optWorkplaneVisibleAttributes);

			attributes.Clear();
			attributes.Add(new CustomOrderPropertyAttribute(2));
			rm = Strings.ResourceManager;
			cultureInfo = Strings.Culture;
			categoryName =  "PD_ShowPages_Category" ;
			if (categoryName!= null && categoryName != string.Empty)
				// Decode it
				categoryName = rm.GetString(categoryName, cultureInfo);
			if (!string.IsNullOrEmpty(categoryName))
				attributes.Add(new CategoryAttribute(categoryName));
			rm = Strings.ResourceManager;
			cultureInfo = Strings.Culture;
			displayName =  "PD_DialogVisible_Caption" ;
			if (displayName!= null && displayName != string.Empty)
				// Decode it
				displayName = rm.GetString(displayName, cultureInfo);
			attributes.Add(new DisplayNameAttribute(displayName));
			rm = Strings.ResourceManager;
			cultureInfo = Strings.Culture;
			description =  "PD_DialogVisible_Description" ;
			if (description!= null && description != string.Empty)
				// Decode it
				description = rm.GetString(description, cultureInfo);
			attributes.Add(new DescriptionAttribute(description));
			var optDialogVisibleAttributes = attributes.ToArray();

			AttributePropertyManager.AddAttributes(propOwnerType, "DialogVisible", optDialogVisibleAttributes);

			attributes.Clear();
			attributes.Add(new CustomOrderPropertyAttribute(3));
			rm = Strings.ResourceManager;
			cultureInfo = Strings.Culture;
			categoryName =  "PD_ShowPages_Category" ;
			if (categoryName!= null && categoryName != string.Empty)
				// Decode it
				categoryName = rm.GetString(categoryName, cultureInfo);
			if (!string.IsNullOrEmpty(categoryName))
				attributes.Add(new CategoryAttribute(categoryName));
			rm = Strings.ResourceManager;
			cultureInfo = Strings.Culture;
			displayName =  "PD_AuxiliaryVisible_Caption" ;
			if (displayName!= null && displayName != string.Empty)
				// Decode it
				displayName = rm.GetString(displayName, cultureInfo);
			attributes.Add(new DisplayNameAttribute(displayName));
			rm = Strings.ResourceManager;
			cultureInfo = Strings.Culture;
			description =  "PD_AuxiliaryVisible_Description" ;
			if (description!= null && description != string.Empty)
				// Decode it
				description = rm.GetString(description, cultureInfo);
			attributes.Add(new DescriptionAttribute(description));
			var optAuxiliaryVisibleAttributes = attributes.ToArray();

			AttributePropertyManager.AddAttributes(propOwnerType, "AuxiliaryVisible", optAuxiliaryVisibleAttributes);

			attributes.Clear();
			attributes.Add(new CustomOrderPropertyAttribute(4));
			rm = Strings.ResourceManager;
			cultureInfo = Strings.Culture;
			categoryName =  "PD_ShowPages_Category" ;
			if (categoryName!= null && categoryName != string.Empty)
				// Decode it
				categoryName = rm.GetString(categoryName, cultureInfo);
			if (!string.IsNullOrEmpty(categoryName))
				attributes.Add(new CategoryAttribute(categoryName));
			rm = Strings.ResourceManager;
			cultureInfo = Strings.Culture;
			displayName =  "PD_TextVisible_Caption" ;
			if (displayName!= null && displayName != string.Empty)
				// Decode it
				displayName = rm.GetString(displayName, cultureInfo);
			attributes.Add(new DisplayNameAttribute(displayName));
			rm = Strings.ResourceManager;
			cultureInfo = Strings.Culture;
			description =  "PD_TextVisible_Description" ;
			if (description!= null && description != string.Empty)
				// Decode it
				description = rm.GetString(description, cultureInfo);
			attributes.Add(new DescriptionAttribute(description));
			var optTextVisibleAttributes = attributes.ToArray();

			AttributePropertyManager.AddAttributes(propOwnerType, "TextVisible", optTextVisibleAttributes);

			attributes.Clear();
			attributes.Add(new CustomOrderPropertyAttribute(5));
			rm = Strings.ResourceManager;
			cultureInfo = Strings.Culture;
			categoryName =  "PD_ShowPages_Category" ;
			if (categoryName!= null && categoryName != string.Empty)
				// Decode it
				categoryName = rm.GetString(categoryName, cultureInfo);
			if (!string.IsNullOrEmpty(categoryName))
				attributes.Add(new CategoryAttribute(categoryName));
			rm = Strings.ResourceManager;
			cultureInfo = Strings.Culture;
			displayName =  "PD_BillOfMaterialsVisible_Caption" ;
			if (displayName!= null && displayName != string.Empty)
				// Decode it
				displayName = rm.GetString(displayName, cultureInfo);
			attributes.Add(new DisplayNameAttribute(displayName));
			rm = Strings.ResourceManager;
			cultureInfo = Strings.Culture;
			description =  "PD_BillOfMaterialsVisible_Description" ;
			if (description!= null && description != string.Empty)
				// Decode it
				description = rm.GetString(description, cultureInfo);
			attributes.Add(new DescriptionAttribute(description));
			var optBillOfMaterialsVisibleAttributes = attributes.ToArray();

			AttributePropertyManager.AddAttributes(propOwnerType, "BillOfMaterialsVisible", optBillOfMaterialsVisibleAttributes);

			attributes.Clear();
			attributes.Add(new CustomOrderPropertyAttribute(6));
			rm = Strings.ResourceManager;
			cultureInfo = Strings.Culture;
			categoryName =  "PD_ShowPages_Category" ;
			if (categoryName!= null && categoryName != string.Empty)
				// Decode it
				categoryName = rm.GetString(categoryName, cultureInfo);
			if (!string.IsNullOrEmpty(categoryName))
				attributes.Add(new CategoryAttribute(categoryName));
			rm = Strings.ResourceManager;
			cultureInfo = Strings.Culture;
			displayName =  "PD_CircuitVisible_Caption" ;
			if (displayName!= null && displayName != string.Empty)
				// Decode it
				displayName = rm.GetString(displayName, cultureInfo);
			attributes.Add(new DisplayNameAttribute(displayName));
			rm = Strings.ResourceManager;
			cultureInfo = Strings.Culture;
			description =  "PD_CircuitVisible_Description" ;
			if (description!= null && description != string.Empty)
				// Decode it
				description = rm.GetString(description, cultureInfo);
			attributes.Add(new DescriptionAttribute(description));
			var optCircuitVisibleAttributes = attributes.ToArray();

			AttributePropertyManager.AddAttributes(propOwnerType, "CircuitVisible", optCircuitVisibleAttributes);

			attributes.Clear();
			attributes.Add(new CustomOrderPropertyAttribute(7));
			rm = Strings.ResourceManager;
			cultureInfo = Strings.Culture;
			categoryName =  "PD_ShowPages_Category" ;
			if (categoryName!= null && categoryName != string.Empty)
				// Decode it
				categoryName = rm.GetString(categoryName, cultureInfo);
			if (!string.IsNullOrEmpty(categoryName))
				attributes.Add(new CategoryAttribute(categoryName));
			rm = Strings.ResourceManager;
			cultureInfo = Strings.Culture;
			displayName =  "PD_ProjectionVisible_Caption" ;
			if (displayName!= null && displayName != string.Empty)
				// Decode it
				displayName = rm.GetString(displayName, cultureInfo);
			attributes.Add(new DisplayNameAttribute(displayName));
			rm = Strings.ResourceManager;
			cultureInfo = Strings.Culture;
			description =  "PD_ProjectionVisible_Description" ;
			if (description!= null && description != string.Empty)
				// Decode it
				description = rm.GetString(description, cultureInfo);
			attributes.Add(new DescriptionAttribute(description));
			var optProjectionVisibleAttributes = attributes.ToArray();

			AttributePropertyManager.AddAttributes(propOwnerType, "ProjectionVisible", optProjectionVisibleAttributes);

			attributes.Clear();
			attributes.Add(new CustomOrderPropertyAttribute(8));
			rm = Strings.ResourceManager;
			cultureInfo = Strings.Culture;
			// PageOrderUsed is given its own category, separate from the seven visibility switches
			// that share the ShowPages category.
			categoryName =  "PD_PageOrder_Category" ;
			if (categoryName!= null && categoryName != string.Empty)
				// Decode it
				categoryName = rm.GetString(categoryName, cultureInfo);
			if (!string.IsNullOrEmpty(categoryName))
				attributes.Add(new CategoryAttribute(categoryName));
			rm = Strings.ResourceManager;
			cultureInfo = Strings.Culture;
			displayName =  "PD_PageOrderUsed_Caption" ;
			if (displayName!= null && displayName != string.Empty)
				// Decode it
				displayName = rm.GetString(displayName, cultureInfo);
			attributes.Add(new DisplayNameAttribute(displayName));
			rm = Strings.ResourceManager;
			cultureInfo = Strings.Culture;
			description =  "PD_PageOrderUsed_Description" ;
			if (description!= null && description != string.Empty)
				// Decode it
				description = rm.GetString(description, cultureInfo);
			attributes.Add(new DescriptionAttribute(description));
			var optPageOrderUsedAttributes = attributes.ToArray();

			AttributePropertyManager.AddAttributes(propOwnerType, "PageOrderUsed", optPageOrderUsedAttributes);

			attributes.Clear();
			// An empty array is passed, so no class-level attributes are registered for ShowPages
			// here.
			var attrs = new List<System.Attribute>();
			
			AttributePropertyManager.AddClassAttributes(propOwnerType, attrs.ToArray());
		}
		#endregion

		/// <summary>
		/// Конструктор класса ShowPages.
		/// </summary>
		/// <param name="nativeOptionsPointer">
		/// Указатель на объект C++, содержащий данные.
		/// </param>
		/// <param name="isOwned">
		/// Признак владения объектом C++(объект сам управляет своим временем жизни).
		/// </param>
		public ShowPages(System.IntPtr nativeOptionsPointer, bool isOwned)
			: base(nativeOptionsPointer, isOwned)
		{
      // If Init throws, success remains false and Dispose(true) runs in the finally block, so the
      // half-built object is disposed before the exception propagates.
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
		public unsafe void Assign(ShowPages source)
		{
			try
			{
				// The target is fetched writable and the source read-only. Either call throws for
				// disposed options before anything is copied, and a null source throws
				// NullReferenceException.
				NativeSettings.ShowPages* to = (NativeSettings.ShowPages*)GetCastedOptionsWithException(true);
				NativeSettings.ShowPages* from = (NativeSettings.ShowPages*)source.GetCastedOptionsWithException(false);

				// The visibility properties below read and write the document mask through
				// Context, not through the native block copied here.
				NativeSettings.Assign(to, from);
				ApplyToObjectParams();
				// The context is saved before RefillCollections and set on the options again
				// afterwards, so the refill ends with the context that was in effect before it.
				OptionsContext context = Context;

				// 2012-08-29: После копирования, избранное и история становятся валидными
				RefillCollections();

				SetContextToOptions(context);
      }
			finally
			{
				// Keeps this wrapper reachable until the native copy and refresh calls have
				// returned.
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
			// Copies only when source has exactly the same runtime type; null or any other type is
			// ignored silently.
			if (source != null)
				if (source.GetType() == GetType())
					Assign((ShowPages)source);
		}

		/// <summary>
		/// Видимость рабочей плоскости.
		/// Смотреть так же CTfw32Doc::bIsPlaneVisible.
		/// </summary>
		public unsafe bool WorkplaneVisible
		{
			get
			{
				// Reads bit 0 of the document mask. Example: with mask 45 (binary 101101) this
				// returns true, and bits 1 to 6 read as false, true, true, false, true, false.
				bool ret = unchecked((Module1.GetDocShownPageTypes
					  (Context.Document.GetDocument()) & 1u) != 0);
				// The mask is fetched through Context.Document on every access, so the value
				// follows whichever document the context refers to at that moment; nothing is
				// cached in this object.
				System.GC.KeepAlive(this);
				return ret;
			}
			set
			{
				unsafe
				{
					// Read-modify-write: the current mask is fetched, one bit is set or cleared,
					// and the whole mask is stored again, so the other flags keep their values.
					// With mask 45, setting true leaves 45 and setting false gives 44.
					var pDocument = Context.Document.GetDocument();
					if (value)
						Module1.SetDocShownPageTypes
							(pDocument, Module1.GetDocShownPageTypes
								(pDocument) | 1u);
					else
						Module1.SetDocShownPageTypes
							(pDocument, Module1.GetDocShownPageTypes
								(pDocument) & ~1u);
					// Keeps this wrapper alive until both the read and the write of the mask have
					// returned.
					System.GC.KeepAlive(this);
				}
			}
		}

		/// <summary>
		/// Видимость диалога.
		/// Смотреть так же CTfw32Doc::bIsDialogVisible.
		/// </summary>
		public unsafe bool DialogVisible
		{
			get
			{
				// Shifts bit 1 down to the lowest position and masks it; with mask 45 this yields
				// 0, so the result is false.
				bool ret = unchecked((Module1.GetDocShownPageTypes
					  (Context.Document.GetDocument()) >> 1 & 1) != 0);
				System.GC.KeepAlive(this);
				return ret;
			}
			set
			{
				unsafe
				{
					// Setting true on mask 45 gives 45 | 2 = 47. Setting false leaves 45, because
					// bit 1 was already clear.
					var pDocument = Context.Document.GetDocument();
					if (value)
						Module1.SetDocShownPageTypes
							(pDocument, Module1.GetDocShownPageTypes
								(pDocument) | 1u << 1);
					else
						Module1.SetDocShownPageTypes
							(pDocument, Module1.GetDocShownPageTypes
								(pDocument) & ~(1u << 1));
					System.GC.KeepAlive(this);
				}
			}
		}

		/// <summary>
		/// Видимость вспомогательных построений.
		/// Смотреть так же CTfw32Doc::bIsAuxVisible.
		/// </summary>
		public unsafe bool AuxiliaryVisible
		{
			get
			{
				// Bit 2 has weight 4; with mask 45 it is set, so the result is true.
				bool ret = unchecked((Module1.GetDocShownPageTypes
					  (Context.Document.GetDocument()) >> 2 & 1) != 0);
				System.GC.KeepAlive(this);
				return ret;
			}
			set
			{
				unsafe
				{
					// Clearing on mask 45 gives 45 & ~4 = 41; setting leaves 45 unchanged.
					var pDocument = Context.Document.GetDocument();
					if (value)
						Module1.SetDocShownPageTypes
							(pDocument, Module1.GetDocShownPageTypes
								(pDocument) | 1u << 2);
					else
						Module1.SetDocShownPageTypes
							(pDocument, Module1.GetDocShownPageTypes
								(pDocument) & ~(1u << 2));
					System.GC.KeepAlive(this);
				}
			}
		}

		/// <summary>
		/// Видимость пояснительного текста.
		/// Смотреть так же CTfw32Doc::bIsTextVisible.
		/// </summary>
		public unsafe bool TextVisible
		{
			get
			{
				// Bit 3 has weight 8; with mask 45 it is set.
				bool ret = unchecked((Module1.GetDocShownPageTypes
					  (Context.Document.GetDocument()) >> 3 & 1) != 0);
				System.GC.KeepAlive(this);
				return ret;
			}
			set
			{
				unsafe
				{
					// Clearing bit 3 on mask 45 gives 37; setting leaves 45.
					var pDocument = Context.Document.GetDocument();
					if (value)
						Module1.SetDocShownPageTypes
							(pDocument, Module1.GetDocShownPageTypes
								(pDocument) | 1u << 3);
					else
						Module1.SetDocShownPageTypes
							(pDocument, Module1.GetDocShownPageTypes
								(pDocument) & ~(1u << 3));
					System.GC.KeepAlive(this);
				}
			}
		}

		/// <summary>
		/// Видимость спецификации.
		/// Смотреть так же CTfw32Doc::bIsBillOfMaterialsVisible.
		/// </summary>
		public unsafe bool BillOfMaterialsVisible
		{
			get
			{
				// Bit 4 has weight 16; with mask 45 it is clear, so the result is false.
				bool ret = unchecked((Module1.GetDocShownPageTypes
					  (Context.Document.GetDocument()) >> 4 & 1) != 0);
				System.GC.KeepAlive(this);
				return ret;
			}
			set
			{
				unsafe
				{
					var pDocument = Context.Document.GetDocument();
					// Setting on mask 45 gives 45 | 16 = 61; clearing leaves 45.
					if (value)
						Module1.SetDocShownPageTypes
							(pDocument, Module1.GetDocShownPageTypes
								(pDocument) | 1u << 4);
					else
						Module1.SetDocShownPageTypes
							(pDocument, Module1.GetDocShownPageTypes
								(pDocument) & ~(1u << 4));
					System.GC.KeepAlive(this);
				}
			}
		}

		/// <summary>
		/// Видимость принципиальной схемы.
		/// Смотреть так же CTfw32Doc::bIsCircuitVisible.
		/// </summary>
		public unsafe bool CircuitVisible
		{
			get
			{
				// Bit 5 has weight 32; with mask 45 it is set.
				bool ret = unchecked((Module1.GetDocShownPageTypes
					  (Context.Document.GetDocument()) >> 5 & 1) != 0);
				System.GC.KeepAlive(this);
				return ret;
			}
			set
			{
				unsafe
				{
					var pDocument = Context.Document.GetDocument();
					// Clearing on mask 45 gives 45 & ~32 = 13; setting leaves 45.
					if (value)
						Module1.SetDocShownPageTypes
							(pDocument, Module1.GetDocShownPageTypes
								(pDocument) | 1u << 5);
					else
						Module1.SetDocShownPageTypes
							(pDocument, Module1.GetDocShownPageTypes
								(pDocument) & ~(1u << 5));
					System.GC.KeepAlive(this);
				}
			}
		}

		/// <summary>
		/// Видимость проекции.
		/// Смотреть так же CTfw32Doc::bIsProjectionVisible.
		/// </summary>
		public unsafe bool ProjectionVisible
		{
			get
			{
				// Bit 6 has weight 64 and is the highest of the seven visibility bits; with mask
				// 45 it is clear.
				bool ret = unchecked((Module1.GetDocShownPageTypes
					  (Context.Document.GetDocument()) >> 6 & 1) != 0);
				System.GC.KeepAlive(this);
				return ret;
			}
			set
			{
				unsafe
				{
					var pDocument = Context.Document.GetDocument();
					// Setting on mask 45 gives 45 | 64 = 109; clearing leaves 45.
					if (value)
						Module1.SetDocShownPageTypes
							(pDocument, Module1.GetDocShownPageTypes
								(pDocument) | 1u << 6);
					else
						Module1.SetDocShownPageTypes
							(pDocument, Module1.GetDocShownPageTypes
								(pDocument) & ~(1u << 6));
					System.GC.KeepAlive(this);
				}
			}
		}

		/// <summary>
		/// Использовать порядок страниц.
		/// </summary>
		public unsafe bool PageOrderUsed
		{
			get
			{
				// Bit 31 is kept apart from the visibility bits 0 to 6. Shifting right by 31 drops
				// bits 0 to 30, so the test is nonzero exactly when bit 31 is set, with no masking
				// needed.
				bool ret = unchecked((Module1.GetDocShownPageTypes
					  (Context.Document.GetDocument()) >> 31) != 0);
				System.GC.KeepAlive(this);
				return ret;
			}
			set
			{
				unsafe
				{
					var pDocument = Context.Document.GetDocument();
					// Setting ORs in 1u << 31, which is 2147483648, and clearing ANDs with its
					// complement. Either way the seven visibility bits are left as they were.
					if (value)
						Module1.SetDocShownPageTypes
							(pDocument, Module1.GetDocShownPageTypes
								(pDocument) | 1u << 31);
					else
						Module1.SetDocShownPageTypes
							(pDocument, Module1.GetDocShownPageTypes
								(pDocument) & ~(1u << 31));
					System.GC.KeepAlive(this);
				}
			}
		}
	}
}
