namespace SelroLia.CAD.Presentation.Properties {
    using System;
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("SelroLia.CAD.Presentation.Properties.Resources", typeof(Resources).Assembly);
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
        
        internal static string FD_TextBefore {
            get {
                return ResourceManager.GetString("FD_TextBefore", resourceCulture);
            }
        }
        
        internal static string SE_ErrorTitle {
            get {
                return ResourceManager.GetString("SE_ErrorTitle", resourceCulture);
            }
        }
        
        internal static string SE_ErrorWhileRunningEditor {
            get {
                return ResourceManager.GetString("SE_ErrorWhileRunningEditor", resourceCulture);
            }
        }
        
        internal static string SE_ErrorWhileRunningMethod {
            get {
                return ResourceManager.GetString("SE_ErrorWhileRunningMethod", resourceCulture);
            }
        }
        
        internal static string StdCmd_HorizontalLines {
            get {
                return ResourceManager.GetString("StdCmd_HorizontalLines", resourceCulture);
            }
        }
        
        internal static string StdCmd_ShowExtendedToolTips {
            get {
                return ResourceManager.GetString("StdCmd_ShowExtendedToolTips", resourceCulture);
            }
        }
        
        internal static string StdCmd_VerticalLines {
            get {
                return ResourceManager.GetString("StdCmd_VerticalLines", resourceCulture);
            }
        }
    }
}
