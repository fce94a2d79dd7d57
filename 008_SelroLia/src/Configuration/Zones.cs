/*
 * Wraps a native zone-layout block as a SettingsGroup that exposes five nested settings objects
 * through internally settable properties. The static constructor registers property-grid metadata
 * for seven properties, ordered 1 to 7. Five of them (Size, FirstCharacter, Direction, Offset,
 * Step) are expandable, are recorded in s_createMap and carry no CategoryAttribute. VBegin and
 * OffsetPoint use an enum combo-box editor and a resource-keyed category. Assign pushes another
 * instance's native options in through NativeSettings.Assign, then calls ApplyToObjectParams and
 * RefillCollections and hands the earlier Context back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using SelroLia.Configuration.Attributes;
using Internal = SelroLia.Configuration.Settings;
using System.Drawing.Design;
using SelroLia.CAD.Strings;

namespace SelroLia.Configuration
{
	public partial class Zones : SettingsGroup
	{
		/// <summary>
		/// The native options of this group; throws when they are disposed.
		/// </summary>
		internal unsafe NativeSettings.Zones* GetCastedOptionsWithException(bool writable = true)
		{
			return GetCastedOptionsWithException<NativeSettings.Zones>(writable);
		}

		#region private fields
		/// <summary>
		/// These five fields back the nested groups exposed below; their setters are internal, so
		/// only code in this assembly can swap them.
		/// </summary>
		private ZoneDirection m_Direction;
		private FirstCharacter m_FirstCharacter;
		private SizeDoubleStep m_Step;
		private SizeDoubleOffset m_Offset;
		private SizeInt m_Size;
		#endregion

		#region public properties
		public ZoneDirection Direction
		{
			get { return this.m_Direction; }
			internal set { this.m_Direction = value; }
		}

		public FirstCharacter FirstCharacter
		{
			get { return this.m_FirstCharacter; }
			internal set { this.m_FirstCharacter = value; }
		}

		public SizeDoubleStep Step
		{
			get { return this.m_Step; }
			internal set { this.m_Step = value; }
		}

		public SizeDoubleOffset Offset
		{
			get { return this.m_Offset; }
			internal set { this.m_Offset = value; }
		}

		public SizeInt Size
		{
			get { return this.m_Size; }
			internal set { this.m_Size = value; }
		}
		#endregion

		#region method 'ToString'
		public override String ToString()
			=> "";
		#endregion

		#region public method 'AssignBaseOptions'
		/// <summary>
		/// Null and any source whose runtime type is not exactly Zones, subclasses included, are
		/// ignored without an exception.
		/// </summary>
		public override void AssignBaseOptions(SettingsGroup source)
		{
			if (source != null)
			{
				Type type = this.GetType();
				Type sourceType = source.GetType();
				if (sourceType == type)
					this.Assign((Zones)source);
			}
		}
		#endregion

		#region public method 'Assign'
		public unsafe void Assign(Zones source)
		{
			// The source is fetched read-only before the writable pointer of this instance, so a
			// disposed or null source throws before anything here changes.
			NativeSettings.Zones* pSource = source.GetCastedOptionsWithException(false);
			NativeSettings.Assign(this.GetCastedOptionsWithException(true), pSource);
			this.ApplyToObjectParams();

			// The Context captured here is restored through SetContextToOptions after
			// RefillCollections, so the capture must stay ahead of the refill.
			OptionsContext context = this.Context;
			{
				this.RefillCollections();
			}
			this.SetContextToOptions(context);
		}
		#endregion

		#region public constructor
		public Zones(IntPtr nativeOptionsPointer, bool isOwned)
			: base(nativeOptionsPointer, isOwned)
		{
			// If Init throws, the finally block calls base.Dispose(true) and the exception still
			// propagates, because the caller never receives an instance to clean up.
			bool success = false;
			try
			{
				this.Init();
				success = true;
			}
			finally
			{
				if (!success)
					base.Dispose(true);
			}
		}
		#endregion

		/// <summary>
		/// Each property block fills one shared list, registers it under the property name and
		/// clears it. Expandable entries add their name to s_createMap and use the "_Item_"
		/// resource keys for their display name and description.
		/// </summary>
		static Zones()
		{
			s_createMap = new System.Collections.Generic.SortedSet<String>();
			Attribute[] category;
			var _zones_Category = new System.Collections.Generic.List<System.Attribute>();

			// 'Size'
			_zones_Category.Add(new CustomOrderPropertyAttribute(1));
			// Size is marked expandable and, like the other expandable entries, gets no
			// CategoryAttribute.
			_zones_Category.Add(new CustomExpandableObjectAttribute());
			const String Size_Name = "Size";
			// After this constructor the set holds Direction, FirstCharacter, Offset, Size and
			// Step, kept in sorted order. VBegin and OffsetPoint are never added.
			s_createMap.Add(Size_Name);
			{
				// 'DisplayNameAttribute'
				_zones_Category.Add(new DisplayNameAttribute(Resources.ResourceManager.GetString("PD_Size_Item_Caption", Resources.Culture)));
				// 'DescriptionAttribute'
				_zones_Category.Add(new DescriptionAttribute(Resources.ResourceManager.GetString("PD_Size_Item_Description", Resources.Culture)));
			}
			category = _zones_Category.ToArray();
			// Size reuses Size_Name for both the set and the registration, while FirstCharacter,
			// Direction, Offset and Step pass a separate literal to AddAttributes. Those paired
			// strings must stay equal.
			AttributePropertyManager.AddAttributes(typeof(Zones), Size_Name, category);
			_zones_Category.Clear();

			// 'VBegin'
			_zones_Category.Add(new CustomOrderPropertyAttribute(2));
			// The editor is named by an assembly-qualified string, so its assembly is loaded only
			// when the editor is needed; OffsetPoint below uses the same editor.
			const String VBegin_TypeEditor = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.EnumComboBoxEditor, SelroLia.CAD.Presentation";
			_zones_Category.Add(new EditorAttribute(VBegin_TypeEditor, VBegin_TypeEditor));
			// 'Category'
			const String VBegin_Category = "PD_NULL_string";
			// The category is added only if the resource lookup returns non-empty text; the
			// display name and description are added regardless.
			if (!String.IsNullOrEmpty(Resources.ResourceManager.GetString(VBegin_Category, Resources.Culture)))
				_zones_Category.Add(new CategoryAttribute(Resources.ResourceManager.GetString(VBegin_Category, Resources.Culture)));
			// 'DisplayNameAttribute'
			_zones_Category.Add(new DisplayNameAttribute(Resources.ResourceManager.GetString("PD_VBegin_Caption", Resources.Culture)));
			// 'DescriptionAttribute'
			_zones_Category.Add(new DescriptionAttribute(Resources.ResourceManager.GetString("PD_VBegin_Description", Resources.Culture)));
			category = _zones_Category.ToArray();
			AttributePropertyManager.AddAttributes(typeof(Zones), "VBegin", category);
			_zones_Category.Clear();

			// 'FirstCharacter'
			_zones_Category.Add(new CustomOrderPropertyAttribute(3));
			_zones_Category.Add(new CustomExpandableObjectAttribute());
			const String FirstCharacter_Name = "FirstCharacter";
			s_createMap.Add(FirstCharacter_Name);
			{
				// 'DisplayNameAttribute'
				_zones_Category.Add(new DisplayNameAttribute(Resources.ResourceManager.GetString("PD_FirstCharacter_Item_Caption", Resources.Culture)));
				// 'DescriptionAttribute'
				_zones_Category.Add(new DescriptionAttribute(Resources.ResourceManager.GetString("PD_FirstCharacter_Item_Description", Resources.Culture)));
			}
			category = _zones_Category.ToArray();
			// This literal must match FirstCharacter_Name added to s_createMap above.
			AttributePropertyManager.AddAttributes(typeof(Zones), "FirstCharacter", category);
			_zones_Category.Clear();

			// 'Direction'
			_zones_Category.Add(new CustomOrderPropertyAttribute(4));
			_zones_Category.Add(new CustomExpandableObjectAttribute());
			const String Direction_Name = "Direction";
			s_createMap.Add(Direction_Name);
			{
				// 'DisplayNameAttribute'
				_zones_Category.Add(new DisplayNameAttribute(Resources.ResourceManager.GetString("PD_Direction_Item_Caption", Resources.Culture)));
				// 'DescriptionAttribute'
				_zones_Category.Add(new DescriptionAttribute(Resources.ResourceManager.GetString("PD_Direction_Item_Description", Resources.Culture)));
			}
			category = _zones_Category.ToArray();
			// This literal must match Direction_Name added to s_createMap above.
			AttributePropertyManager.AddAttributes(typeof(Zones), "Direction", category);
			_zones_Category.Clear();

			// 'Offset'
			_zones_Category.Add(new CustomOrderPropertyAttribute(5));
			_zones_Category.Add(new CustomExpandableObjectAttribute());
			const String Offset_Name = "Offset";
			s_createMap.Add(Offset_Name);
			{
				// 'DisplayNameAttribute'
				_zones_Category.Add(new DisplayNameAttribute(Resources.ResourceManager.GetString("PD_Offset_Item_Caption", Resources.Culture)));
				// 'DescriptionAttribute'
				_zones_Category.Add(new DescriptionAttribute(Resources.ResourceManager.GetString("PD_Offset_Item_Description", Resources.Culture)));
			}
			category = _zones_Category.ToArray();
			// This literal must match Offset_Name added to s_createMap above.
			AttributePropertyManager.AddAttributes(typeof(Zones), "Offset", category);
			_zones_Category.Clear();

			// 'OffsetPoint'
			_zones_Category.Add(new CustomOrderPropertyAttribute(6));
			const String OffsetPoint_TypeEditor = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.EnumComboBoxEditor, SelroLia.CAD.Presentation";
			_zones_Category.Add(new EditorAttribute(OffsetPoint_TypeEditor, OffsetPoint_TypeEditor));
			// 'Category'
			const String OffsetPoint_Category = "PD_NULL_string";
			if (!String.IsNullOrEmpty(Resources.ResourceManager.GetString(OffsetPoint_Category, Resources.Culture)))
				_zones_Category.Add(new CategoryAttribute(Resources.ResourceManager.GetString(OffsetPoint_Category, Resources.Culture)));
			// 'DisplayNameAttribute'
			_zones_Category.Add(new DisplayNameAttribute(Resources.ResourceManager.GetString("PD_OffsetPoint_Caption", Resources.Culture)));
			// 'DescriptionAttribute'
			_zones_Category.Add(new DescriptionAttribute(Resources.ResourceManager.GetString("PD_OffsetPoint_Description", Resources.Culture)));
			// OffsetPoint is registered with attributes but, unlike the expandable entries, is not
			// placed in s_createMap.
			category = _zones_Category.ToArray();
			AttributePropertyManager.AddAttributes(typeof(Zones), "OffsetPoint", category);
			_zones_Category.Clear();

			// 'Step'
			_zones_Category.Add(new CustomOrderPropertyAttribute(7));
			_zones_Category.Add(new CustomExpandableObjectAttribute());
			const String Step_Name = "Step";
			s_createMap.Add(Step_Name);
			{
				// 'DisplayNameAttribute'
				_zones_Category.Add(new DisplayNameAttribute(Resources.ResourceManager.GetString("PD_Step_Item_Caption", Resources.Culture)));
				// 'DescriptionAttribute'
				_zones_Category.Add(new DescriptionAttribute(Resources.ResourceManager.GetString("PD_Step_Item_Description", Resources.Culture)));
			}
			category = _zones_Category.ToArray();
			// Step is the last property, at order 7; this literal must match Step_Name added to
			// s_createMap above.
			AttributePropertyManager.AddAttributes(typeof(Zones), "Step", category);
			_zones_Category.Clear();
			// The list was cleared just above, so the class-level registration receives an empty
			// array.
			AttributePropertyManager.AddClassAttributes(typeof(Zones), _zones_Category.ToArray());
		}
		/// <summary>
		/// Filled once by the static constructor with the names of the five expandable properties.
		/// </summary>
		internal static System.Collections.Generic.SortedSet<String> s_createMap;
	}
}
