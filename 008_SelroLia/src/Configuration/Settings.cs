/*
 * Wraps five groups of native program settings as managed SettingsGroup objects and describes
 * their properties for a property editor. Each group's static constructor builds an attribute
 * array for each property and registers it with AttributePropertyManager under the property name.
 * The arrays come from localized resource strings, order numbers and optional editor, range or
 * collection attributes. Instances take a native options pointer and run Init, and they dispose
 * through the base class if Init throws. Assign copies another instance's native block and then
 * resyncs the managed side in a fixed order.
 */
namespace SelroLia.Configuration
{
	#region

	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Runtime.CompilerServices;
	using SelroLia.Configuration.Attributes;
	using NativeSettings = SelroLia.NativeSettings;
	using SelroLia.CAD.Strings;

	#endregion

	/// <summary>
	/// Параметры введенных в шаблон элементов панели ?инамических инструментов
	/// </summary>
	public partial class DynamicToolbar : SettingsGroup
	{
        /// <summary>
        /// The native options of this group; throws when they are disposed.
        /// </summary>
        internal unsafe NativeSettings.DynamicToolbar* GetCastedOptionsWithException(bool writable = true)
        {
            // The generic base helper is called with this group's native struct type, and writable
            // is passed straight through. Assign asks for false on the source side and true on the
            // target side.
            return GetCastedOptionsWithException<NativeSettings.DynamicToolbar>(writable);
        }

        /// <summary>
        /// Runs once per type, before the first instance or static member is used, so the
        /// registrations exist before any DynamicToolbar is built. Each braced block fills the
        /// shared list for one property, registers a copy of it and clears it for the next block.
        /// </summary>
        static DynamicToolbar()
        {
			var attributes = new List<Attribute>();
			var type = typeof(DynamicToolbar);

            {
                // Order numbers differ from block order: UseDynamicToolbar gets 1, HotDistance 2,
                // UseTransparency 3 and DontHide 4. Sorting by them puts HotDistance, the last
                // block, in second place.
                attributes.Add(new CustomOrderPropertyAttribute(1));
                var caption0 = Resources.ResourceManager.GetString("PD_DynamicToolbar_Item_Caption", Resources.Culture);
                // ResourceManager.GetString returns null for a missing key. On null or an empty
                // string no CategoryAttribute is added, and the property is left without a
                // category.
                if (!string.IsNullOrEmpty(caption0))
                    attributes.Add(new CategoryAttribute(caption0));
                // Display name and description are added whatever the lookup returns, including
                // null.
                attributes.Add(new DisplayNameAttribute(Resources.ResourceManager.GetString("PD_UseDynamicToolbar_Caption", Resources.Culture)));
                attributes.Add(new DescriptionAttribute(Resources.ResourceManager.GetString("PD_UseDynamicToolbar_Description", Resources.Culture)));
                // ToArray makes a new array, so the Clear below does not empty what was just
                // registered.
                var attribs = attributes.ToArray();
                AttributePropertyManager.AddAttributes(type, "UseDynamicToolbar", attribs);
                attributes.Clear();
            }

            {
                attributes.Add(new CustomOrderPropertyAttribute(3));
                var caption0 = Resources.ResourceManager.GetString("PD_DynamicToolbar_Item_Caption", Resources.Culture);
                if (!string.IsNullOrEmpty(caption0))
                    attributes.Add(new CategoryAttribute(caption0));
                attributes.Add(new DisplayNameAttribute(Resources.ResourceManager.GetString("PD_UseTransparency_Caption", Resources.Culture)));
                attributes.Add(new DescriptionAttribute(Resources.ResourceManager.GetString("PD_UseTransparency_Description", Resources.Culture)));
                var attribs = attributes.ToArray();
                AttributePropertyManager.AddAttributes(type, "UseTransparency", attribs);
                attributes.Clear();
            }

            {
                attributes.Add(new CustomOrderPropertyAttribute(4));
                var caption0 = Resources.ResourceManager.GetString("PD_DynamicToolbar_Item_Caption", Resources.Culture);
                if (!string.IsNullOrEmpty(caption0))
                    attributes.Add(new CategoryAttribute(caption0));
                attributes.Add(new DisplayNameAttribute(Resources.ResourceManager.GetString("PD_DontHide_Caption", Resources.Culture)));
                attributes.Add(new DescriptionAttribute(Resources.ResourceManager.GetString("PD_DontHide_Description", Resources.Culture)));
                var attribs = attributes.ToArray();
                AttributePropertyManager.AddAttributes(type, "DontHide", attribs);
                attributes.Clear();
            }

            {
                attributes.Add(new CustomOrderPropertyAttribute(2));
                // The editor is given as an assembly-qualified type name, used for both the editor
                // and its base type, so it is resolved by name rather than through a compile-time
                // type reference.
                var editorType = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.IntegerUpDownRangeEditor, SelroLia.CAD.Presentation";
                attributes.Add(new EditorAttribute(editorType, editorType));
                // HotDistance's range attribute gets 0, int.MaxValue and 1. Compare MaxMRU in
                // Start, which gets 0, 16 and 1.
                attributes.Add(new CustomIntRangeAttribute(0, int.MaxValue, 1));
                var caption0 = Resources.ResourceManager.GetString("PD_DynamicToolbar_Item_Caption", Resources.Culture);
                if (!string.IsNullOrEmpty(caption0))
                    attributes.Add(new CategoryAttribute(caption0));
                attributes.Add(new DisplayNameAttribute(Resources.ResourceManager.GetString("PD_HotDistance_Caption", Resources.Culture)));
                attributes.Add(new DescriptionAttribute(Resources.ResourceManager.GetString("PD_HotDistance_Description", Resources.Culture)));
                var attribs = attributes.ToArray();
                AttributePropertyManager.AddAttributes(type, "HotDistance", attribs);
                attributes.Clear();
            }

            // Every block above ends with Clear, so the class-level registration receives an empty
            // array.
            AttributePropertyManager.AddClassAttributes(type, attributes.ToArray());
        }

        /// <summary>
        /// Static, so there is one set per group type, shared by all its instances. A SortedSet
        /// keeps each string once and enumerates the strings in sorted order.
        /// </summary>
        internal static SortedSet<string> s_createMap = new SortedSet<string>();

        public DynamicToolbar(IntPtr nativeOptionsPointer, bool isOwned)
            : base(nativeOptionsPointer, isOwned)
        {
            // The flag turns true only after Init returns. If Init throws, the finally block sees
            // false and calls base.Dispose(true), and then the exception continues to the caller.
            var initialized = false;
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
        /// Copies the whole native options block of source into this group and then rebuilds the
        /// managed view over it. A null source fails with NullReferenceException on the first call,
        /// before anything is written.
        /// </summary>
        public unsafe void Assign(DynamicToolbar source)
        {
            // The source is only read, so its options are fetched with writable false. The target
            // on the next line is fetched with true.
            NativeSettings.DynamicToolbar* sourceOptions = source.GetCastedOptionsWithException(false);
            NativeSettings.Assign(GetCastedOptionsWithException(true), sourceOptions);
            // ApplyToObjectParams runs directly after the native copy and before the Context read
            // and the collection refill.
            ApplyToObjectParams();
            // Context is read before RefillCollections and the same value is passed to
            // SetContextToOptions afterwards. Reading it after the refill would pass on whatever
            // value the refill left.
            var context = Context;
            RefillCollections();
            SetContextToOptions(context);
        }

        /// <summary>
        /// Acts only when source is non-null and of exactly this runtime type, and otherwise
        /// returns silently. A subclass instance is ignored too. For example, passing a Start to
        /// DynamicToolbar.AssignBaseOptions changes nothing.
        /// </summary>
        public override void AssignBaseOptions(SettingsGroup source)
        {
            if (source != null && source.GetType() == GetType())
                Assign((DynamicToolbar)source);
        }
};

	/// <summary>
	/// Параметры запуска программы
	/// </summary>
	public partial class Start : SettingsGroup
	{
        /// <summary>
        /// The native options of this group; throws when they are disposed.
        /// </summary>
        internal unsafe NativeSettings.Start* GetCastedOptionsWithException(bool writable = true)
        {
            // Same pattern as DynamicToolbar's helper, typed to the native Start struct.
            return GetCastedOptionsWithException<NativeSettings.Start>(writable);
        }

        /// <summary>
        /// Registers eight properties the same way, each under the category text from
        /// PD_Start_Item_Caption when that text is not empty.
        /// </summary>
        static Start()
        {
			var attributes = new List<Attribute>();
			var type = typeof(Start);

            {
                // The order numbers run LoadFilesOnStart 1, BlockDocumentMacros 2, MaxMRU 3,
                // CloseStartupPageAfterOpenDocument 4, ShowStartupDlg 5, DocsStartupDlgUid 6,
                // StartupDlgSource 7 and StartAsServer 8. ShowStartupDlg is registered first but
                // sorts fifth.
                attributes.Add(new CustomOrderPropertyAttribute(5));
                var caption0 = Resources.ResourceManager.GetString("PD_Start_Item_Caption", Resources.Culture);
                if (!string.IsNullOrEmpty(caption0))
                    attributes.Add(new CategoryAttribute(caption0));
                attributes.Add(new DisplayNameAttribute(Resources.ResourceManager.GetString("PD_ShowStartupDlg_Caption", Resources.Culture)));
                attributes.Add(new DescriptionAttribute(Resources.ResourceManager.GetString("PD_ShowStartupDlg_Description", Resources.Culture)));
                var attribs = attributes.ToArray();
                AttributePropertyManager.AddAttributes(type, "ShowStartupDlg", attribs);
                attributes.Clear();
            }

            {
                var attribute = new CustomCollectionAttribute();
                // A delegate to GetDocsStartupPagesList is stored, not a list, so the method does
                // not run in this static constructor. It runs only when something invokes
                // CollectionGetter.
                attribute.CollectionGetter = ManagedFuncImpl.GetDocsStartupPagesList;
                attributes.Add(attribute);
                // In this block the collection and editor attributes go into the array before the
                // order attribute. In the other blocks the order attribute comes first.
                var editorType = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.ComboBoxEditor, SelroLia.CAD.Presentation";
                attributes.Add(new EditorAttribute(editorType, editorType));
                attributes.Add(new CustomOrderPropertyAttribute(6));
                var caption0 = Resources.ResourceManager.GetString("PD_Start_Item_Caption", Resources.Culture);
                if (!string.IsNullOrEmpty(caption0))
                    attributes.Add(new CategoryAttribute(caption0));
                attributes.Add(new DisplayNameAttribute(Resources.ResourceManager.GetString("PD_DocsStartupDlgUid_Caption", Resources.Culture)));
                attributes.Add(new DescriptionAttribute(Resources.ResourceManager.GetString("PD_DocsStartupDlgUid_Description", Resources.Culture)));
                var attribs = attributes.ToArray();
                AttributePropertyManager.AddAttributes(type, "DocsStartupDlgUid", attribs);
                attributes.Clear();
            }

            {
                // StartupDlgSource gets only the enum combo box editor, with no range or
                // collection attribute.
                var editorType = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.EnumComboBoxEditor, SelroLia.CAD.Presentation";
                attributes.Add(new EditorAttribute(editorType, editorType));
                attributes.Add(new CustomOrderPropertyAttribute(7));
                var caption0 = Resources.ResourceManager.GetString("PD_Start_Item_Caption", Resources.Culture);
                if (!string.IsNullOrEmpty(caption0))
                    attributes.Add(new CategoryAttribute(caption0));
                attributes.Add(new DisplayNameAttribute(Resources.ResourceManager.GetString("PD_StartupDlgSource_Caption", Resources.Culture)));
                attributes.Add(new DescriptionAttribute(Resources.ResourceManager.GetString("PD_StartupDlgSource_Description", Resources.Culture)));
                var attribs = attributes.ToArray();
                AttributePropertyManager.AddAttributes(type, "StartupDlgSource", attribs);
                attributes.Clear();
            }

            {
                attributes.Add(new CustomOrderPropertyAttribute(4));
                var caption0 = Resources.ResourceManager.GetString("PD_Start_Item_Caption", Resources.Culture);
                if (!string.IsNullOrEmpty(caption0))
                    attributes.Add(new CategoryAttribute(caption0));
                attributes.Add(new DisplayNameAttribute(Resources.ResourceManager.GetString("PD_CloseStartupPageAfterOpenDocument_Caption", Resources.Culture)));
                attributes.Add(new DescriptionAttribute(Resources.ResourceManager.GetString("PD_CloseStartupPageAfterOpenDocument_Description", Resources.Culture)));
                var attribs = attributes.ToArray();
                AttributePropertyManager.AddAttributes(type, "CloseStartupPageAfterOpenDocument", attribs);
                attributes.Clear();
            }

            {
                attributes.Add(new CustomOrderPropertyAttribute(1));
                var caption0 = Resources.ResourceManager.GetString("PD_Start_Item_Caption", Resources.Culture);
                if (!string.IsNullOrEmpty(caption0))
                    attributes.Add(new CategoryAttribute(caption0));
                attributes.Add(new DisplayNameAttribute(Resources.ResourceManager.GetString("PD_LoadFilesOnStart_Caption", Resources.Culture)));
                attributes.Add(new DescriptionAttribute(Resources.ResourceManager.GetString("PD_LoadFilesOnStart_Description", Resources.Culture)));
                var attribs = attributes.ToArray();
                AttributePropertyManager.AddAttributes(type, "LoadFilesOnStart", attribs);
                attributes.Clear();
            }

            {
                attributes.Add(new CustomOrderPropertyAttribute(2));
                var caption0 = Resources.ResourceManager.GetString("PD_Start_Item_Caption", Resources.Culture);
                if (!string.IsNullOrEmpty(caption0))
                    attributes.Add(new CategoryAttribute(caption0));
                attributes.Add(new DisplayNameAttribute(Resources.ResourceManager.GetString("PD_BlockDocumentMacros_Caption", Resources.Culture)));
                attributes.Add(new DescriptionAttribute(Resources.ResourceManager.GetString("PD_BlockDocumentMacros_Description", Resources.Culture)));
                var attribs = attributes.ToArray();
                AttributePropertyManager.AddAttributes(type, "BlockDocumentMacros", attribs);
                attributes.Clear();
            }

            {
                attributes.Add(new CustomOrderPropertyAttribute(3));
                var editorType = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.IntegerUpDownRangeEditor, SelroLia.CAD.Presentation";
                attributes.Add(new EditorAttribute(editorType, editorType));
                // MaxMRU's range attribute gets 0, 16 and 1, a far tighter pair than HotDistance's
                // 0 and int.MaxValue.
                attributes.Add(new CustomIntRangeAttribute(0, 16, 1));
                var caption0 = Resources.ResourceManager.GetString("PD_Start_Item_Caption", Resources.Culture);
                if (!string.IsNullOrEmpty(caption0))
                    attributes.Add(new CategoryAttribute(caption0));
                attributes.Add(new DisplayNameAttribute(Resources.ResourceManager.GetString("PD_MaxMRU_Caption", Resources.Culture)));
                attributes.Add(new DescriptionAttribute(Resources.ResourceManager.GetString("PD_MaxMRU_Description", Resources.Culture)));
                var attribs = attributes.ToArray();
                AttributePropertyManager.AddAttributes(type, "MaxMRU", attribs);
                attributes.Clear();
            }

            {
                attributes.Add(new CustomOrderPropertyAttribute(8));
                var caption0 = Resources.ResourceManager.GetString("PD_Start_Item_Caption", Resources.Culture);
                if (!string.IsNullOrEmpty(caption0))
                    attributes.Add(new CategoryAttribute(caption0));
                attributes.Add(new DisplayNameAttribute(Resources.ResourceManager.GetString("PD_StartAsServer_Caption", Resources.Culture)));
                attributes.Add(new DescriptionAttribute(Resources.ResourceManager.GetString("PD_StartAsServer_Description", Resources.Culture)));
                var attribs = attributes.ToArray();
                AttributePropertyManager.AddAttributes(type, "StartAsServer", attribs);
                attributes.Clear();
            }

            // The list has been cleared after each block, so this array is empty as well.
            AttributePropertyManager.AddClassAttributes(type, attributes.ToArray());
        }

        /// <summary>
        /// This set is separate from DynamicToolbar's because each generic-free class declares its
        /// own static field.
        /// </summary>
        internal static SortedSet<string> s_createMap = new SortedSet<string>();

        public Start(IntPtr nativeOptionsPointer, bool isOwned)
            : base(nativeOptionsPointer, isOwned)
        {
            // If Init throws, the base is disposed before the exception leaves the constructor, as
            // in DynamicToolbar.
            var initialized = false;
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

        public unsafe void Assign(Start source)
        {
            // The source is read-only here and the target is writable. The native copy happens
            // before any managed resync.
            NativeSettings.Start* sourceOptions = source.GetCastedOptionsWithException(false);
            NativeSettings.Assign(GetCastedOptionsWithException(true), sourceOptions);
            ApplyToObjectParams();
            // Captured between ApplyToObjectParams and RefillCollections and restored after the
            // refill.
            var context = Context;
            RefillCollections();
            SetContextToOptions(context);
        }

        public override void AssignBaseOptions(SettingsGroup source)
        {
            // An exact type match is required. Null or any other SettingsGroup type leaves this
            // group unchanged.
            if (source != null && source.GetType() == GetType())
                Assign((Start)source);
        }
};

	/// <summary>
	/// Строки, задаваемые окружением, а не задаваемые пользователем
	/// </summary>
	public partial class StringWrap : SettingsGroup
	{
        /// <summary>
        /// The native options of this group; throws when they are disposed.
        /// </summary>
        internal unsafe NativeSettings.StringWrap* GetCastedOptionsWithException(bool writable = true)
        {
            return GetCastedOptionsWithException<NativeSettings.StringWrap>(writable);
        }

        /// <summary>
        /// Registers a single property, Value, with no order, editor or range attribute.
        /// </summary>
        static StringWrap()
        {
			var attributes = new List<Attribute>();
			var type = typeof(StringWrap);

            {
                // The category key PD_NULL_string is shared with SnapInfo. If that resource is
                // missing or empty, Value gets no category at all.
                var caption0 = Resources.ResourceManager.GetString("PD_NULL_string", Resources.Culture);
                if (!string.IsNullOrEmpty(caption0))
                    attributes.Add(new CategoryAttribute(caption0));
                attributes.Add(new DisplayNameAttribute(Resources.ResourceManager.GetString("PD_Value_Caption", Resources.Culture)));
                attributes.Add(new DescriptionAttribute(Resources.ResourceManager.GetString("PD_Value_Description", Resources.Culture)));
                var attribs = attributes.ToArray();
                AttributePropertyManager.AddAttributes(type, "Value", attribs);
                attributes.Clear();
            }

            // Class-level registration again receives the empty, just-cleared list.
            AttributePropertyManager.AddClassAttributes(type, attributes.ToArray());
        }

        /// <summary>
        /// One set per type, shared across StringWrap instances.
        /// </summary>
        internal static SortedSet<string> s_createMap = new SortedSet<string>();

        public StringWrap(IntPtr nativeOptionsPointer, bool isOwned)
            : base(nativeOptionsPointer, isOwned)
        {
            // Same guard: a throwing Init leads to base.Dispose(true) before the exception
            // propagates.
            var initialized = false;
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

        public unsafe void Assign(StringWrap source)
        {
            // Reads the source without write access and overwrites this group's native block
            // through NativeSettings.Assign.
            NativeSettings.StringWrap* sourceOptions = source.GetCastedOptionsWithException(false);
            NativeSettings.Assign(GetCastedOptionsWithException(true), sourceOptions);
            ApplyToObjectParams();
            // The context read here is handed back after RefillCollections.
            var context = Context;
            RefillCollections();
            SetContextToOptions(context);
        }

        public override void AssignBaseOptions(SettingsGroup source)
        {
            // A non-null source of exactly StringWrap type is required, or nothing happens.
            if (source != null && source.GetType() == GetType())
                Assign((StringWrap)source);
        }
};

	/// <summary>
	/// Параметры папок
	/// </summary>
	public partial class Folders : SettingsGroup
	{
        /// <summary>
        /// The native options of this group; throws when they are disposed.
        /// </summary>
        internal unsafe NativeSettings.Folders* GetCastedOptionsWithException(bool writable = true)
        {
            // Typed access to the native Folders struct, with writable passed through.
            return GetCastedOptionsWithException<NativeSettings.Folders>(writable);
        }

        /// <summary>
        /// The static constructor registers only the item group of the browser folder lists, so
        /// the properties get no localized captions, order or editors from this file.
        /// </summary>
        internal static SortedSet<string> s_createMap = new SortedSet<string>();

        /// <summary>
        /// Unlike the other groups, registers one attribute for each of five collection properties
        /// and makes no AddClassAttributes call. The properties get no order, category, display
        /// name or description here.
        /// </summary>
        static Folders()
        {
            // A fresh one-element attribute array is built for each of the five names inside the
            // loop.
            var type = typeof(Folders);
            // Each browser list holds its folders as StringWrap items.
            foreach (var name in new[] { "DatabaseBrowser", "DocumentBrowser", "BOMBrowser", "TextureBrowser", "FontBrowser" })
                AttributePropertyManager.AddAttributes(type, name, new Attribute[] { new CustomCollectionInfoAttribute(typeof(StringWrap), "", false) });
        }

        /// <summary>
        /// These are the backing fields of the five browser collection properties. They stay null
        /// until set through the internal setters below.
        /// </summary>
        private Collection m_DatabaseBrowser;
        private Collection m_DocumentBrowser;
        private Collection m_BOMBrowser;
        private Collection m_TextureBrowser;
        private Collection m_FontBrowser;

        public Folders(IntPtr nativeOptionsPointer, bool isOwned)
            : base(nativeOptionsPointer, isOwned)
        {
            // Init failure disposes the base before the exception continues, as for the other
            // groups.
            var initialized = false;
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

        public unsafe void Assign(Folders source)
        {
            // The native copy comes first; the browser collection wrappers are refilled afterwards
            // by RefillCollections.
            NativeSettings.Folders* sourceOptions = source.GetCastedOptionsWithException(false);
            NativeSettings.Assign(GetCastedOptionsWithException(true), sourceOptions);
            ApplyToObjectParams();
            // The context value from before the refill is restored after it.
            var context = Context;
            RefillCollections();
            SetContextToOptions(context);
        }

        public override void AssignBaseOptions(SettingsGroup source)
        {
            // Only an exactly matching Folders instance is copied. A null source or one of another
            // type is ignored.
            if (source != null && source.GetType() == GetType())
                Assign((Folders)source);
        }

        /// <summary>
        /// Public get with an internal set, so callers outside the assembly can read the collection
        /// reference but cannot replace it.
        /// </summary>
        public Collection DatabaseBrowser
        {
            get { return m_DatabaseBrowser; }
            internal set { m_DatabaseBrowser = value; }
        }

        /// <summary>
        /// Same access rule as DatabaseBrowser: readable by all, settable only internally.
        /// </summary>
        public Collection DocumentBrowser
        {
            get { return m_DocumentBrowser; }
            internal set { m_DocumentBrowser = value; }
        }

        /// <summary>
        /// Returns the stored reference, which is null if nothing has assigned it yet.
        /// </summary>
        public Collection BOMBrowser
        {
            get { return m_BOMBrowser; }
            internal set { m_BOMBrowser = value; }
        }

        /// <summary>
        /// Same internal-set rule as the other four collections.
        /// </summary>
        public Collection TextureBrowser
        {
            get { return m_TextureBrowser; }
            internal set { m_TextureBrowser = value; }
        }

        /// <summary>
        /// Last of the five collections, which are all registered with StringWrap as their item
        /// type.
        /// </summary>
        public Collection FontBrowser
        {
            get { return m_FontBrowser; }
            internal set { m_FontBrowser = value; }
        }
    }

	/// <summary>
	/// Соответствия идентификаторов компонентов и их СКП
	/// </summary>
	public partial class SnapInfo : SettingsGroup
	{
        /// <summary>
        /// The native options of this group; throws when they are disposed.
        /// </summary>
        internal unsafe NativeSettings.SnapInfo* GetCastedOptionsWithException(bool writable = true)
        {
            // Typed access to the native SnapInfo struct.
            return GetCastedOptionsWithException<NativeSettings.SnapInfo>(writable);
        }

        /// <summary>
        /// Registers two properties, Enabled and Priority, both under the PD_NULL_string category
        /// and neither with an order attribute.
        /// </summary>
        static SnapInfo()
        {
			var attributes = new List<Attribute>();
			var type = typeof(SnapInfo);

            {
                var caption0 = Resources.ResourceManager.GetString("PD_NULL_string", Resources.Culture);
                if (!string.IsNullOrEmpty(caption0))
                    attributes.Add(new CategoryAttribute(caption0));
                attributes.Add(new DisplayNameAttribute(Resources.ResourceManager.GetString("PD_Enabled_Caption", Resources.Culture)));
                attributes.Add(new DescriptionAttribute(Resources.ResourceManager.GetString("PD_Enabled_Description", Resources.Culture)));
                var attribs = attributes.ToArray();
                AttributePropertyManager.AddAttributes(type, "Enabled", attribs);
                attributes.Clear();
            }

            {
                var caption0 = Resources.ResourceManager.GetString("PD_NULL_string", Resources.Culture);
                if (!string.IsNullOrEmpty(caption0))
                    attributes.Add(new CategoryAttribute(caption0));
                // Priority gets display text only: there is no range or editor attribute, unlike
                // the integer properties in the other groups.
                attributes.Add(new DisplayNameAttribute(Resources.ResourceManager.GetString("PD_Priority_Caption", Resources.Culture)));
                attributes.Add(new DescriptionAttribute(Resources.ResourceManager.GetString("PD_Priority_Description", Resources.Culture)));
                var attribs = attributes.ToArray();
                AttributePropertyManager.AddAttributes(type, "Priority", attribs);
                attributes.Clear();
            }

            // This call receives an empty array, since the list was cleared after Priority.
            AttributePropertyManager.AddClassAttributes(type, attributes.ToArray());
        }

        /// <summary>
        /// Separate per-type static set for SnapInfo.
        /// </summary>
        internal static SortedSet<string> s_createMap = new SortedSet<string>();

        public SnapInfo(IntPtr nativeOptionsPointer, bool isOwned)
            : base(nativeOptionsPointer, isOwned)
        {
            // A throwing Init triggers base.Dispose(true) before the exception leaves the
            // constructor.
            var initialized = false;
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

        public unsafe void Assign(SnapInfo source)
        {
            // The source is fetched read-only and the target writable. The native copy precedes
            // the managed resync.
            NativeSettings.SnapInfo* sourceOptions = source.GetCastedOptionsWithException(false);
            NativeSettings.Assign(GetCastedOptionsWithException(true), sourceOptions);
            ApplyToObjectParams();
            // The context is saved before RefillCollections and reapplied after it.
            var context = Context;
            RefillCollections();
            SetContextToOptions(context);
        }

        public override void AssignBaseOptions(SettingsGroup source)
        {
            // Copies only from a non-null SnapInfo of exactly this type and otherwise does
            // nothing.
            if (source != null && source.GetType() == GetType())
                Assign((SnapInfo)source);
        }
};
}
