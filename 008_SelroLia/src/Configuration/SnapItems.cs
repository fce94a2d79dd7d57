/*
 * Exposes a native snap-settings block as a managed settings group of SnapInfo properties. The
 * static constructor runs once per type. It records every snap item name in a shared sorted set
 * and attaches a localized display name and description to each property. It hides four items from
 * property browsers. Construction passes the native pointer to the base and calls Init, disposing
 * through the base if Init throws. Assign copies the native options from another instance,
 * reapplies object parameters and rebuilds the collections while keeping the current context.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Resources;

namespace SelroLia.Configuration
{
	/// <summary>
	/// Настройки привязок
	/// </summary>
	public partial class SnapItems : SettingsGroup
	{
		/// <summary>
		/// The native options of this group; throws when they are disposed.
		/// </summary>
		internal unsafe NativeSettings.SnapItems* GetCastedOptionsWithException(bool writable = true)
		{
			// Passes writable through unchanged to the generic base helper, typed to the native
			// struct; Assign asks for false on the source and true on the target.
			return GetCastedOptionsWithException<NativeSettings.SnapItems>(writable);
		}

		/// <summary>
		/// Filled only by RegisterItem during type initialization, so afterwards it holds the 25
		/// registered item names in sorted order; registering a name twice would leave a single
		/// entry because SortedSet ignores duplicates.
		/// </summary>
		internal static SortedSet<string> s_createMap;

		/// <summary>
		/// Backing fields for the SnapInfo properties below; outside this class and assembly they
		/// can only be read, since every setter is internal.
		/// </summary>
		private SnapInfo m_FragmentNodes;
		private SnapInfo m_DimNodes;
		private SnapInfo m_RoughNodes;
		private SnapInfo m_InscrNodes;
		private SnapInfo m_TolerNodes;
		private SnapInfo m_TextNodes;
		private SnapInfo m_ExternalObjNodes;
		private SnapInfo m_CrossDraw;
		private SnapInfo m_Middle;
		private SnapInfo m_ImageBound;
		private SnapInfo m_ImageTouch;
		private SnapInfo m_CenterArc;
		private SnapInfo m_CharacteristicPoint;
		private SnapInfo m_Draw;
		private SnapInfo m_Image;
		private SnapInfo m_Origin;
		private SnapInfo m_ContinueImage;
		private SnapInfo m_ArcAngle;
		private SnapInfo m_OrthogonalLine;
		private SnapInfo m_ParallelLine;
		private SnapInfo m_HorzVert;
		private SnapInfo m_OrthogonalPoint;
		private SnapInfo m_VertHorzTangent;
		private SnapInfo m_ProjectionPoint;
		private SnapInfo m_CircleEllipseIntersectionPoints;

		static SnapItems()
		{
			Type type = typeof(SnapItems);
			s_createMap = new SortedSet<string>();

			// The third argument decides browser visibility: true leaves the property visible,
			// false hides it.
			RegisterItem(type, "FragmentNodes", true);
			RegisterItem(type, "DimNodes", true);
			RegisterItem(type, "RoughNodes", true);
			RegisterItem(type, "InscrNodes", true);
			RegisterItem(type, "TolerNodes", true);
			RegisterItem(type, "TextNodes", true);
			RegisterItem(type, "ExternalObjNodes", true);
			RegisterItem(type, "CrossDraw", true);
			RegisterItem(type, "Middle", true);
			RegisterItem(type, "ImageBound", true);
			RegisterItem(type, "ImageTouch", true);
			RegisterItem(type, "CenterArc", true);
			RegisterItem(type, "CharacteristicPoint", false);
			RegisterItem(type, "Draw", true);
			RegisterItem(type, "Image", true);
			RegisterItem(type, "Origin", true);
			RegisterItem(type, "ContinueImage", true);
			RegisterItem(type, "ArcAngle", true);
			RegisterItem(type, "OrthogonalLine", false);
			RegisterItem(type, "ParallelLine", false);
			RegisterItem(type, "HorzVert", true);
			RegisterItem(type, "OrthogonalPoint", true);
			RegisterItem(type, "VertHorzTangent", true);
			RegisterItem(type, "CircleEllipseIntersectionPoints", true);
			RegisterItem(type, "ProjectionPoint", false);

			// Registers class-level attributes for this type with an empty list, so the class
			// itself gets no extra attributes.
			AttributePropertyManager.AddClassAttributes(type, new List<Attribute>().ToArray());
		}

		private static void RegisterItem(Type type, string name, bool browsable)
		{
			List<Attribute> attributes = new List<Attribute>();
			// Visible items get no BrowsableAttribute at all, so the default visibility applies;
			// only hidden items get Browsable(false).
			if (!browsable)
				attributes.Add(new BrowsableAttribute(false));

			s_createMap.Add(name);

			// Resource keys are built from the item name; for "Middle" the lookups are
			// "PD_Middle_Item_Caption" and "PD_Middle_Item_Description", resolved in the
			// resources' current culture.
			ResourceManager resources = SelroLia.CAD.Strings.Resources.ResourceManager;
			CultureInfo culture = SelroLia.CAD.Strings.Resources.Culture;
			attributes.Add(new DisplayNameAttribute(resources.GetString("PD_" + name + "_Item_Caption", culture)));
			attributes.Add(new DescriptionAttribute(resources.GetString("PD_" + name + "_Item_Description", culture)));

			AttributePropertyManager.AddAttributes(type, name, attributes.ToArray());
		}

		public SnapItems(IntPtr nativeOptionsPointer, bool isOwned)
			: base(nativeOptionsPointer, isOwned)
		{
			// The flag is set only after Init returns. If Init throws, the finally block disposes
			// the base, so a half-built object does not keep its native options, and the exception
			// still propagates to the caller.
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

		public unsafe void Assign(SnapItems source)
		{
			// The source is fetched first, so a disposed source throws before anything is written
			// into this instance's native options.
			NativeSettings.SnapItems* sourceOptions = source.GetCastedOptionsWithException(false);
			NativeSettings.Assign(GetCastedOptionsWithException(true), sourceOptions);
			ApplyToObjectParams();
			// The context is saved before RefillCollections and applied again afterwards, so the
			// rebuilt collections keep the context the caller had set.
			OptionsContext context = Context;
			RefillCollections();
			SetContextToOptions(context);
		}

		public override void AssignBaseOptions(SettingsGroup source)
		{
			// Requires an exact runtime type match. A null source, or any other type, including a
			// subclass, is ignored without error.
			if (source != null && source.GetType() == GetType())
				Assign((SnapItems)source);
		}

		/// <summary>
		/// Each property returns its backing field as stored. The getters do no native lookup and
		/// no check for disposal.
		/// </summary>
		public SnapInfo FragmentNodes
		{
			get { return m_FragmentNodes; }
			internal set { m_FragmentNodes = value; }
		}

		public SnapInfo DimNodes
		{
			get { return m_DimNodes; }
			internal set { m_DimNodes = value; }
		}

		public SnapInfo RoughNodes
		{
			get { return m_RoughNodes; }
			internal set { m_RoughNodes = value; }
		}

		public SnapInfo InscrNodes
		{
			get { return m_InscrNodes; }
			internal set { m_InscrNodes = value; }
		}

		public SnapInfo TolerNodes
		{
			get { return m_TolerNodes; }
			internal set { m_TolerNodes = value; }
		}

		public SnapInfo TextNodes
		{
			get { return m_TextNodes; }
			internal set { m_TextNodes = value; }
		}

		public SnapInfo ExternalObjNodes
		{
			get { return m_ExternalObjNodes; }
			internal set { m_ExternalObjNodes = value; }
		}

		public SnapInfo CrossDraw
		{
			get { return m_CrossDraw; }
			internal set { m_CrossDraw = value; }
		}

		public SnapInfo Middle
		{
			get { return m_Middle; }
			internal set { m_Middle = value; }
		}

		public SnapInfo ImageBound
		{
			get { return m_ImageBound; }
			internal set { m_ImageBound = value; }
		}

		public SnapInfo ImageTouch
		{
			get { return m_ImageTouch; }
			internal set { m_ImageTouch = value; }
		}

		public SnapInfo CenterArc
		{
			get { return m_CenterArc; }
			internal set { m_CenterArc = value; }
		}

		public SnapInfo CharacteristicPoint
		{
			get { return m_CharacteristicPoint; }
			internal set { m_CharacteristicPoint = value; }
		}

		public SnapInfo Draw
		{
			get { return m_Draw; }
			internal set { m_Draw = value; }
		}

		public SnapInfo Image
		{
			get { return m_Image; }
			internal set { m_Image = value; }
		}

		public SnapInfo Origin
		{
			get { return m_Origin; }
			internal set { m_Origin = value; }
		}

		public SnapInfo ContinueImage
		{
			get { return m_ContinueImage; }
			internal set { m_ContinueImage = value; }
		}

		public SnapInfo ArcAngle
		{
			get { return m_ArcAngle; }
			internal set { m_ArcAngle = value; }
		}

		public SnapInfo OrthogonalLine
		{
			get { return m_OrthogonalLine; }
			internal set { m_OrthogonalLine = value; }
		}

		public SnapInfo ParallelLine
		{
			get { return m_ParallelLine; }
			internal set { m_ParallelLine = value; }
		}

		public SnapInfo HorzVert
		{
			get { return m_HorzVert; }
			internal set { m_HorzVert = value; }
		}

		public SnapInfo OrthogonalPoint
		{
			get { return m_OrthogonalPoint; }
			internal set { m_OrthogonalPoint = value; }
		}

		public SnapInfo VertHorzTangent
		{
			get { return m_VertHorzTangent; }
			internal set { m_VertHorzTangent = value; }
		}

		public SnapInfo ProjectionPoint
		{
			get { return m_ProjectionPoint; }
			internal set { m_ProjectionPoint = value; }
		}

		public SnapInfo CircleEllipseIntersectionPoints
		{
			get { return m_CircleEllipseIntersectionPoints; }
			internal set { m_CircleEllipseIntersectionPoints = value; }
		}
	}
}
