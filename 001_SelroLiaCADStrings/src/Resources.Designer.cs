namespace SelroLia.CAD.Strings {
    public partial class Resources {
        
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
