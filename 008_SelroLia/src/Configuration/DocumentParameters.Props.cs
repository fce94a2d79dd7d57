/*
 * Sets up the managed wrapper for a group of document settings that sits over a native options
 * block. The static constructor runs once per type and registers thirteen child item names in a
 * sorted set. For each name it attaches a localized display name and description, plus an extra
 * attribute for two of them, through AttributePropertyManager. The instance constructor runs Init
 * and disposes the object if that fails. Assign copies the native options from another instance
 * and then rebuilds the managed state while keeping the current Context. The child groups are
 * exposed as properties that only this assembly can set.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using SelroLia.Configuration;
using SelroLia.Configuration.Attributes;
using SelroLia.CAD.Strings;
using Strings = SelroLia.CAD.Strings;

namespace SelroLia.Configuration
{
    public partial class DocumentParameters : SettingsGroup
    {
        /// <summary>
        /// The native options of this group; throws when they are disposed.
        /// </summary>
        internal unsafe NativeSettings.DocumentParameters* GetCastedOptionsWithException(bool writable = true)
        {
            // Passes the writable flag through to the generic base helper, typed to this group's
            // native struct. Assign uses true for the target and false for the source.
            return GetCastedOptionsWithException<NativeSettings.DocumentParameters>(writable);
        }

        /// <summary>
        /// Holds every item name registered in the static constructor. A SortedSet keeps one copy
        /// of each name and orders them with the default string comparer, not in registration
        /// order.
        /// </summary>
        internal static System.Collections.Generic.SortedSet<string> s_createMap;

        /// <summary>
        /// The runtime runs this once, before the type is first used, so the attribute
        /// registrations exist before any instance is built.
        /// </summary>
        static DocumentParameters()
        {
        System.Type objType = typeof(DocumentParameters);

        s_createMap = new System.Collections.Generic.SortedSet<string>();
        // One list is reused for every item. It is cleared after each registration, so no item
        // inherits attributes meant for the item before it.
        System.Collections.Generic.List<Attribute> attributes = new System.Collections.Generic.List<Attribute>();

        string name;
        
            name = @"Open3D";
            s_createMap.Add(name);
            // Caption and description come from the resource manager under the current resource
            // culture. The key is built as PD_, then the item name, then _Item_Caption or
            // _Item_Description.
            attributes.Add(new DisplayNameAttribute(Strings.Resources.ResourceManager.GetString("PD_Open3D_Item_Caption", Strings.Resources.Culture)));
            attributes.Add(new DescriptionAttribute(Strings.Resources.ResourceManager.GetString("PD_Open3D_Item_Description", Strings.Resources.Culture)));
            // ToArray takes a copy before Clear runs, so clearing the list does not empty the
            // array that was just registered.
            AttributePropertyManager.AddAttributes(objType, @"Open3D", attributes.ToArray());
            attributes.Clear();
        
            name = @"Save3D";
            s_createMap.Add(name);
            attributes.Add(new DisplayNameAttribute(Strings.Resources.ResourceManager.GetString("PD_Save3D_Item_Caption", Strings.Resources.Culture)));
            attributes.Add(new DescriptionAttribute(Strings.Resources.ResourceManager.GetString("PD_Save3D_Item_Description", Strings.Resources.Culture)));
            AttributePropertyManager.AddAttributes(objType, @"Save3D", attributes.ToArray());
            attributes.Clear();
        
            name = @"Performance3D";
            s_createMap.Add(name);
            attributes.Add(new DisplayNameAttribute(Strings.Resources.ResourceManager.GetString("PD_Performance3D_Item_Caption", Strings.Resources.Culture)));
            attributes.Add(new DescriptionAttribute(Strings.Resources.ResourceManager.GetString("PD_Performance3D_Item_Description", Strings.Resources.Culture)));
            AttributePropertyManager.AddAttributes(objType, @"Performance3D", attributes.ToArray());
            attributes.Clear();
        
            name = @"Compatibility";
            s_createMap.Add(name);
            attributes.Add(new DisplayNameAttribute(Strings.Resources.ResourceManager.GetString("PD_Compatibility_Item_Caption", Strings.Resources.Culture)));
            attributes.Add(new DescriptionAttribute(Strings.Resources.ResourceManager.GetString("PD_Compatibility_Item_Description", Strings.Resources.Culture)));
            AttributePropertyManager.AddAttributes(objType, @"Compatibility", attributes.ToArray());
            attributes.Clear();
        
            name = @"Settings3D";
            s_createMap.Add(name);
            attributes.Add(new DisplayNameAttribute(Strings.Resources.ResourceManager.GetString("PD_Settings3D_Item_Caption", Strings.Resources.Culture)));
            attributes.Add(new DescriptionAttribute(Strings.Resources.ResourceManager.GetString("PD_Settings3D_Item_Description", Strings.Resources.Culture)));
            AttributePropertyManager.AddAttributes(objType, @"Settings3D", attributes.ToArray());
            attributes.Clear();
        
            name = @"Assembly";
            s_createMap.Add(name);
            attributes.Add(new DisplayNameAttribute(Strings.Resources.ResourceManager.GetString("PD_Assembly_Item_Caption", Strings.Resources.Culture)));
            attributes.Add(new DescriptionAttribute(Strings.Resources.ResourceManager.GetString("PD_Assembly_Item_Description", Strings.Resources.Culture)));
            AttributePropertyManager.AddAttributes(objType, @"Assembly", attributes.ToArray());
            attributes.Clear();
        
            name = @"Fragment2D";
            s_createMap.Add(name);
            attributes.Add(new DisplayNameAttribute(Strings.Resources.ResourceManager.GetString("PD_Fragment2D_Item_Caption", Strings.Resources.Culture)));
            attributes.Add(new DescriptionAttribute(Strings.Resources.ResourceManager.GetString("PD_Fragment2D_Item_Description", Strings.Resources.Culture)));
            AttributePropertyManager.AddAttributes(objType, @"Fragment2D", attributes.ToArray());
            attributes.Clear();
        
            name = @"Fragment3D";
            s_createMap.Add(name);
            attributes.Add(new DisplayNameAttribute(Strings.Resources.ResourceManager.GetString("PD_Fragment3D_Item_Caption", Strings.Resources.Culture)));
            attributes.Add(new DescriptionAttribute(Strings.Resources.ResourceManager.GetString("PD_Fragment3D_Item_Description", Strings.Resources.Culture)));
            AttributePropertyManager.AddAttributes(objType, @"Fragment3D", attributes.ToArray());
            attributes.Clear();
        
            // Only VariableEditor gets this attribute. It is added before the name is set, so it
            // ends up first in the array, ahead of the display name and description. The control
            // is named by its full type name as a string.
            attributes.Add(new CustomUserControlAttribute("SelroLia.CAD.Presentation.PropertiesDialog.UserControls.VariableEditorControl"));
            name = @"VariableEditor";
            s_createMap.Add(name);
            attributes.Add(new DisplayNameAttribute(Strings.Resources.ResourceManager.GetString("PD_VariableEditor_Item_Caption", Strings.Resources.Culture)));
            attributes.Add(new DescriptionAttribute(Strings.Resources.ResourceManager.GetString("PD_VariableEditor_Item_Description", Strings.Resources.Culture)));
            AttributePropertyManager.AddAttributes(objType, @"VariableEditor", attributes.ToArray());
            attributes.Clear();
        
            name = @"NamingRules";
            s_createMap.Add(name);
            attributes.Add(new DisplayNameAttribute(Strings.Resources.ResourceManager.GetString("PD_NamingRules_Item_Caption", Strings.Resources.Culture)));
            attributes.Add(new DescriptionAttribute(Strings.Resources.ResourceManager.GetString("PD_NamingRules_Item_Description", Strings.Resources.Culture)));
            AttributePropertyManager.AddAttributes(objType, @"NamingRules", attributes.ToArray());
            attributes.Clear();
        
            name = @"ShowPages";
            s_createMap.Add(name);
            attributes.Add(new DisplayNameAttribute(Strings.Resources.ResourceManager.GetString("PD_ShowPages_Item_Caption", Strings.Resources.Culture)));
            attributes.Add(new DescriptionAttribute(Strings.Resources.ResourceManager.GetString("PD_ShowPages_Item_Description", Strings.Resources.Culture)));
            AttributePropertyManager.AddAttributes(objType, @"ShowPages", attributes.ToArray());
            attributes.Clear();
        
            // Only Electric is marked with CustomBrowsableTreeAttribute(false). Like the custom
            // control above, it is added before the common caption and description.
            attributes.Add(new CustomBrowsableTreeAttribute(false));
            // The name registered here is the property name Electric, not the name of its type,
            // ElectricProperties.
            name = @"Electric";
            s_createMap.Add(name);
            attributes.Add(new DisplayNameAttribute(Strings.Resources.ResourceManager.GetString("PD_Electric_Item_Caption", Strings.Resources.Culture)));
            attributes.Add(new DescriptionAttribute(Strings.Resources.ResourceManager.GetString("PD_Electric_Item_Description", Strings.Resources.Culture)));
            AttributePropertyManager.AddAttributes(objType, @"Electric", attributes.ToArray());
            attributes.Clear();
        
            name = @"Metalware";
            s_createMap.Add(name);
            attributes.Add(new DisplayNameAttribute(Strings.Resources.ResourceManager.GetString("PD_Metalware_Item_Caption", Strings.Resources.Culture)));
            attributes.Add(new DescriptionAttribute(Strings.Resources.ResourceManager.GetString("PD_Metalware_Item_Description", Strings.Resources.Culture)));
            AttributePropertyManager.AddAttributes(objType, @"Metalware", attributes.ToArray());
            attributes.Clear();

            // The list was cleared after Metalware, so the class itself is registered with an
            // empty attribute array.
            AttributePropertyManager.AddClassAttributes(objType, attributes.ToArray()); 
        }

        /// <summary>
        /// isOwned is marshalled as a one-byte boolean and passed to the base class along with the
        /// native pointer.
        /// </summary>
        public DocumentParameters(IntPtr nativeOptionsPointer, [MarshalAs(UnmanagedType.U1)] bool isOwned) : 
            base(nativeOptionsPointer, isOwned)
        {
            // If Init throws, the flag stays false, so the finally block disposes the half-built
            // object before the exception propagates. When Init succeeds, nothing is disposed.
            bool fullyInitialized = false;
            try
            {
                this.Init();
                fullyInitialized = true;
            }
            finally
            {
                if (!fullyInitialized)
                {
                    this.Dispose(true);
                }
            }
        }

        public unsafe void Assign(DocumentParameters source)
        {
            // Copies at the native level, with the target opened writable and the source
            // read-only. Per the helper's summary, this throws if either side's native options are
            // disposed.
            NativeSettings.Assign(this.GetCastedOptionsWithException(true), 
                                                source.GetCastedOptionsWithException(false));
            // Runs only after the native copy, so the managed side is updated from the values that
            // were just copied.
            ApplyToObjectParams();
            // Context is captured before RefillCollections and reapplied afterward, so the
            // instance keeps the context it had before the copy and does not take the source's.
            var holdContext = Context;
            RefillCollections();
            SetContextToOptions(holdContext);
        }

        public override void AssignBaseOptions(SettingsGroup source)
        {
            // Requires an exact runtime type match. A null source, a different type or a subclass
            // of this type is ignored without any error.
            if (source != null && source.GetType() == this.GetType())
                this.Assign((DocumentParameters)source);
        }

        /// <summary>
        /// Child groups can be replaced only from inside this assembly. Each property name matches
        /// a name registered in the static constructor, which is how those attributes reach these
        /// properties.
        /// </summary>
        public Settings3D Settings3D { get; internal set; }
        public Fragment2D Fragment2D { get; internal set; }
        public Fragment3D Fragment3D { get; internal set; }
        public Assembly Assembly { get; internal set; }
        public Performance3D Performance3D { get; internal set; }
        public Compatibility Compatibility { get; internal set; }
        public VariableEditor VariableEditor { get; internal set; }
        public NamingRules NamingRules { get; internal set; }
        public ShowPages ShowPages { get; internal set; }
        public Open3D Open3D { get; internal set; }
        public Save3D Save3D { get; internal set; }
        public ElectricProperties Electric { get; internal set; }
        public Metalware Metalware { get; internal set; }
    }
}
