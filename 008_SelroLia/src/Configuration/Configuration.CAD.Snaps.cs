/*
 * Wraps the native snap options in a managed settings group. The pointer and its ownership are
 * held by the SettingsGroup base. The static constructor runs once for the type and registers
 * property-grid metadata with AttributePropertyManager under each property's name string: order,
 * category, display name, description, and for one property an editor and range. It also records
 * "Items" in s_createMap. Instances run Init during construction, and Assign copies native options
 * from another Snaps before re-syncing managed values and collections.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using SelroLia.Configuration.Attributes;

namespace SelroLia.Configuration
{
	#region Параметры привязок
	/// <summary>
	/// Параметры привязок
	/// </summary>
	public partial class Snaps : SettingsGroup
	{
		/// <summary>
		/// The native options of this group; throws when they are disposed.
		/// </summary>
		internal unsafe NativeSettings.Snaps* GetCastedOptionsWithException(bool writable = true)
		{
			// Forwards the writable flag to the generic base helper. Assign requests read-only
			// access for the source and writable access for the target.
			return GetCastedOptionsWithException<NativeSettings.Snaps>(writable);
		}

		#region Параметры привязок
		/// <summary>
		/// The backing field for Items. Only code in this assembly can replace it through the
		/// internal setter; outside callers can only read it.
		/// </summary>
		private SnapItems m_Items;
		
		/// <summary>
		/// Состояние элементов интерфейса привязок
		/// </summary>
		public SnapItems Items 
		{
			get { return m_Items; } 
			internal set { m_Items = value; }
		}
		#endregion

		#region Конструктор
		/// <summary>
		/// Создаёт объект опций
		/// </summary>
		public Snaps(IntPtr nativeOptionsPointer, bool isOwned)
			: base(nativeOptionsPointer, isOwned)
		{
			// If Init throws, success stays false and the finally block disposes the base, so a
			// half-built object does not keep the native pointer it was given. The exception still
			// propagates to the caller.
			bool success = false;
			try
			{
				Init();
				success = true;
			}
			finally
			{
				if (!success)
					base.Dispose(true);
			}
		}
		#endregion

		#region Конструктор класса
		/// <summary>
		/// This set is static, so every instance shares it. In this file only "Items" is added, and
		/// a SortedSet ignores a repeated Add of the same name.
		/// </summary>
		internal static SortedSet<string> s_createMap = new SortedSet<string>();
		static Snaps()
		{
			{ // Параметры
                // Each property follows the same steps: fill the list, copy it with ToArray,
                // register the array under the property name, then Clear the list for the next
                // property. The order numbers (SnapSearchRadius 1, SnapSelectImage 2,
                // SnapShowTooltips 3, SnapToFrozenObjects 4, SplineApproximationAccuracy 5) differ
                // from the order of registration here.
                var attributes = new List<Attribute>();

				attributes.Add(new SelroLia.Configuration.Attributes.CustomOrderPropertyAttribute(3));
                {
                	string caption = SelroLia.CAD.Strings.Resources.PD_Snaps_Item_Caption;
                	// A CategoryAttribute is added only when the resource caption is non-empty.
                	// With an empty or null caption the property gets no category attribute.
                	if (!String.IsNullOrEmpty(caption))
				        attributes.Add(new CategoryAttribute(caption));
				}
				attributes.Add(new DisplayNameAttribute(SelroLia.CAD.Strings.Resources.PD_SnapShowTooltips_Caption));
				attributes.Add(new DescriptionAttribute(SelroLia.CAD.Strings.Resources.PD_SnapShowTooltips_Description));
				var attrs_forSnapShowTooltips = attributes.ToArray();
				AttributePropertyManager.AddAttributes(typeof(Snaps), "SnapShowTooltips", attrs_forSnapShowTooltips);
				attributes.Clear();
				attributes.Add(new SelroLia.Configuration.Attributes.CustomOrderPropertyAttribute(4));
                {
                	string caption = SelroLia.CAD.Strings.Resources.PD_Snaps_Item_Caption;
                	if (!String.IsNullOrEmpty(caption))
				        attributes.Add(new CategoryAttribute(caption));
				}
				attributes.Add(new DisplayNameAttribute(SelroLia.CAD.Strings.Resources.PD_SnapToFrozenObjects_Caption));
				attributes.Add(new DescriptionAttribute(SelroLia.CAD.Strings.Resources.PD_SnapToFrozenObjects_Description));
				var attrs_forSnapToFrozenObjects = attributes.ToArray();
				AttributePropertyManager.AddAttributes(typeof(Snaps), "SnapToFrozenObjects", attrs_forSnapToFrozenObjects);
				attributes.Clear();
				attributes.Add(new SelroLia.Configuration.Attributes.CustomOrderPropertyAttribute(2));
                {
                	string caption = SelroLia.CAD.Strings.Resources.PD_Snaps_Item_Caption;
                	if (!String.IsNullOrEmpty(caption))
				        attributes.Add(new CategoryAttribute(caption));
				}
				attributes.Add(new DisplayNameAttribute(SelroLia.CAD.Strings.Resources.PD_SnapSelectImage_Caption));
				attributes.Add(new DescriptionAttribute(SelroLia.CAD.Strings.Resources.PD_SnapSelectImage_Description));
				var attrs_forSnapSelectImage = attributes.ToArray();
				AttributePropertyManager.AddAttributes(typeof(Snaps), "SnapSelectImage", attrs_forSnapSelectImage);
				attributes.Clear();
				attributes.Add(new SelroLia.Configuration.Attributes.CustomOrderPropertyAttribute(1));
                {
                	string caption = SelroLia.CAD.Strings.Resources.PD_Snaps_Item_Caption;
                	if (!String.IsNullOrEmpty(caption))
				        attributes.Add(new CategoryAttribute(caption));
				}
				attributes.Add(new DisplayNameAttribute(SelroLia.CAD.Strings.Resources.PD_SnapSearchRadius_Caption));
				attributes.Add(new DescriptionAttribute(SelroLia.CAD.Strings.Resources.PD_SnapSearchRadius_Description));
				var attrs_forSnapSearchRadius = attributes.ToArray();
				AttributePropertyManager.AddAttributes(typeof(Snaps), "SnapSearchRadius", attrs_forSnapSearchRadius);
				attributes.Clear();
				attributes.Add(new SelroLia.Configuration.Attributes.CustomOrderPropertyAttribute(5));
				// This range attribute is paired with the range editor registered just below. Both
				// apply only to SplineApproximationAccuracy.
				attributes.Add(new CustomDoubleRangeAttribute(1, 100, 1));
				{
					// The editor is named by its assembly-qualified type name string, so this
					// assembly needs no compile-time reference to the presentation assembly. The
					// same string is passed as both the editor type and the base type.
					const string convertTypeName = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.DoubleUpDownRangeEditor, SelroLia.CAD.Presentation";
					attributes.Add(new EditorAttribute(convertTypeName, convertTypeName));
				}
                {
                	string caption = SelroLia.CAD.Strings.Resources.PD_Snaps_Item_Caption;
                	if (!String.IsNullOrEmpty(caption))
				        attributes.Add(new CategoryAttribute(caption));
				}
				attributes.Add(new DisplayNameAttribute(SelroLia.CAD.Strings.Resources.PD_SplineApproximationAccuracy_Caption));
				attributes.Add(new DescriptionAttribute(SelroLia.CAD.Strings.Resources.PD_SplineApproximationAccuracy_Description));
				var attrs_forSplineApproximationAccuracy = attributes.ToArray();
				AttributePropertyManager.AddAttributes(typeof(Snaps), "SplineApproximationAccuracy", attrs_forSplineApproximationAccuracy);
				attributes.Clear();
			}
			{ // Режимы привязки к различным объектам
				var attributes = new List<Attribute>();

				// Items is hidden from the standard property list (Browsable false). It is meant
				// to be shown through the custom user control named below, which is also given by
				// a type name string.
				attributes.Add(new BrowsableAttribute(false));
				attributes.Add(new CustomUserControlAttribute("SelroLia.CAD.Presentation.PropertiesDialog.UserControls.SnapControl"));
				s_createMap.Add("Items");
				attributes.Add(new DisplayNameAttribute(SelroLia.CAD.Strings.Resources.PD_Items_Item_Caption));
				attributes.Add(new DescriptionAttribute(SelroLia.CAD.Strings.Resources.PD_Items_Item_Description));
				var attrs_forItems = attributes.ToArray();
				AttributePropertyManager.AddAttributes(typeof(Snaps), "Items", attrs_forItems);
				attributes.Clear();
			}
			{ // NULL
                var attributes = new List<Attribute>();

                {
                	// The next three properties take their category from the PD_NULL_string
                	// resource, under the same non-empty check, and get no order attribute.
                	string caption = SelroLia.CAD.Strings.Resources.PD_NULL_string;
                	if (!String.IsNullOrEmpty(caption))
				        attributes.Add(new CategoryAttribute(caption));
				}
				attributes.Add(new DisplayNameAttribute(SelroLia.CAD.Strings.Resources.PD_SnapSelectDraw_Caption));
				attributes.Add(new DescriptionAttribute(SelroLia.CAD.Strings.Resources.PD_SnapSelectDraw_Description));
				var attrs_forSnapSelectDraw = attributes.ToArray();
				AttributePropertyManager.AddAttributes(typeof(Snaps), "SnapSelectDraw", attrs_forSnapSelectDraw);
				attributes.Clear();
			}
			{ // NULL
                var attributes = new List<Attribute>();

                {
                	string caption = SelroLia.CAD.Strings.Resources.PD_NULL_string;
                	if (!String.IsNullOrEmpty(caption))
				        attributes.Add(new CategoryAttribute(caption));
				}
				attributes.Add(new DisplayNameAttribute(SelroLia.CAD.Strings.Resources.PD_CreateFragmentImages_Caption));
				attributes.Add(new DescriptionAttribute(SelroLia.CAD.Strings.Resources.PD_CreateFragmentImages_Description));
				var attrs_forCreateFragmentImages = attributes.ToArray();
				AttributePropertyManager.AddAttributes(typeof(Snaps), "CreateFragmentImages", attrs_forCreateFragmentImages);
				attributes.Clear();
			}
			{ // NULL
                var attributes = new List<Attribute>();

                {
                	string caption = SelroLia.CAD.Strings.Resources.PD_NULL_string;
                	if (!String.IsNullOrEmpty(caption))
				        attributes.Add(new CategoryAttribute(caption));
				}
				attributes.Add(new DisplayNameAttribute(SelroLia.CAD.Strings.Resources.PD_CreateImageNodes_Caption));
				attributes.Add(new DescriptionAttribute(SelroLia.CAD.Strings.Resources.PD_CreateImageNodes_Description));
				var attrs_forCreateImageNodes = attributes.ToArray();
				AttributePropertyManager.AddAttributes(typeof(Snaps), "CreateImageNodes", attrs_forCreateImageNodes);
				attributes.Clear();
			}
			{ // Атрибуты класса
				var classAttributes = new List<Attribute>();
				// The class-level registration passes an empty array, because nothing is added to
				// classAttributes.
				AttributePropertyManager.AddClassAttributes(typeof(Snaps), classAttributes.ToArray());
			}
		}
		#endregion

		#region Методы
        /// <summary>
        /// Скопировать настройки из указанного объекта
        /// </summary>
        /// <param name="source">Исходный объект</param>
		unsafe public void Assign(Snaps source)
        {
			// The source is opened read-only and the target writable. Either call throws if its
			// options are disposed, so nothing is copied from or into a disposed object. A null
			// source fails here when its method is called.
			NativeSettings.Snaps* sourcePtr = (NativeSettings.Snaps*)source.GetCastedOptionsWithException(false);
			// After the native copy, the managed objects are refreshed first. The context is then
			// captured before RefillCollections, so it can be restored afterwards with
			// SetContextToOptions.
			NativeSettings.Snaps* targetPtr = (NativeSettings.Snaps*)GetCastedOptionsWithException(true);
			// Копируем опции
			NativeSettings.Assign(targetPtr, sourcePtr);
			// Сохраняем значения в управляемых объектах
			ApplyToObjectParams();
			// Запоминаем контекст
            var context = Context;
			// Копируем коллекции
            RefillCollections();
			// Восстанавливаем контекст, если он сбросился
            SetContextToOptions(context);

		}
		/// <summary>
		/// Returns without copying or throwing when the source is null or is not exactly a Snaps.
		/// Otherwise it delegates to the typed Assign.
		/// </summary>
		public override void AssignBaseOptions(SettingsGroup source)
		{
			if (source == null)
				return;
			var sourceType = source.GetType();
			var thisType = this.GetType();
			// The exact runtime types are compared, so a source whose type derives from Snaps is
			// ignored even though the cast below would succeed.
			if (sourceType != thisType)
				return;

			Assign((Snaps)source);
		}
		#endregion
	}
	#endregion
}
