namespace SelroLia.CAD.Strings {
    using System;
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public partial class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("SelroLia.CAD.Strings.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        
        public static string PD_Y_Description {
            get {
                return ResourceManager.GetString("PD_Y_Description", resourceCulture);
            }
        }
        
        public static string PD_YH_Caption {
            get {
                return ResourceManager.GetString("PD_YH_Caption", resourceCulture);
            }
        }
        
        public static string PD_YH_Description {
            get {
                return ResourceManager.GetString("PD_YH_Description", resourceCulture);
            }
        }
        
        public static string PD_YL_Caption {
            get {
                return ResourceManager.GetString("PD_YL_Caption", resourceCulture);
            }
        }
        
        public static string PD_YL_Description {
            get {
                return ResourceManager.GetString("PD_YL_Description", resourceCulture);
            }
        }
        
        public static string PD_Zones_Caption {
            get {
                return ResourceManager.GetString("PD_Zones_Caption", resourceCulture);
            }
        }
        
        public static string PD_Zones_Category {
            get {
                return ResourceManager.GetString("PD_Zones_Category", resourceCulture);
            }
        }
        
        public static string PD_Zones_Description {
            get {
                return ResourceManager.GetString("PD_Zones_Description", resourceCulture);
            }
        }
        
        public static string PD_Zones_Item_Caption {
            get {
                return ResourceManager.GetString("PD_Zones_Item_Caption", resourceCulture);
            }
        }
        
        public static string PD_Zones_Item_Description {
            get {
                return ResourceManager.GetString("PD_Zones_Item_Description", resourceCulture);
            }
        }
        
        public static string PD_ZonesMode_Caption {
            get {
                return ResourceManager.GetString("PD_ZonesMode_Caption", resourceCulture);
            }
        }
        
        public static string PD_ZonesMode_Description {
            get {
                return ResourceManager.GetString("PD_ZonesMode_Description", resourceCulture);
            }
        }
        
        public static string PD_Zoom_Caption {
            get {
                return ResourceManager.GetString("PD_Zoom_Caption", resourceCulture);
            }
        }
        
        public static string PD_Zoom_Description {
            get {
                return ResourceManager.GetString("PD_Zoom_Description", resourceCulture);
            }
        }
        
        public static string PD_ZoomByWheel_Caption {
            get {
                return ResourceManager.GetString("PD_ZoomByWheel_Caption", resourceCulture);
            }
        }
        
        public static string PD_ZoomByWheel_Description {
            get {
                return ResourceManager.GetString("PD_ZoomByWheel_Description", resourceCulture);
            }
        }
        
        public static string PD_ZoomMove_Caption {
            get {
                return ResourceManager.GetString("PD_ZoomMove_Caption", resourceCulture);
            }
        }
        
        public static string PD_ZoomMove_Description {
            get {
                return ResourceManager.GetString("PD_ZoomMove_Description", resourceCulture);
            }
        }
    }
}
