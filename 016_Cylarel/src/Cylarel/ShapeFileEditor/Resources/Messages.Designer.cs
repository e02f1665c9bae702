namespace Cylarel.ShapeFileEditor.Resources {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Messages {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Messages() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Cylarel.ShapeFileEditor.Resources.Messages", typeof(Messages).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string LocalizedString01 {
            get {
                return ResourceManager.GetString(ResourceKeys.qn, resourceCulture);
            }
        }

        internal static string LocalizedString02 {
            get {
                return ResourceManager.GetString(ResourceKeys.qo, resourceCulture);
            }
        }
        
        internal static string LocalizedString03 {
            get {
                return ResourceManager.GetString(ResourceKeys.qp, resourceCulture);
            }
        }
        
        internal static string LocalizedString04 {
            get {
                return ResourceManager.GetString(ResourceKeys.qq, resourceCulture);
            }
        }
        
        internal static string LocalizedString05 {
            get {
                return ResourceManager.GetString(ResourceKeys.qr, resourceCulture);
            }
        }
        
        internal static string LocalizedString06 {
            get {
                return ResourceManager.GetString(ResourceKeys.qs, resourceCulture);
            }
        }
        
        internal static string LocalizedString07 {
            get {
                return ResourceManager.GetString(ResourceKeys.qt, resourceCulture);
            }
        }
        
        internal static string LocalizedString08 {
            get {
                return ResourceManager.GetString(ResourceKeys.qu, resourceCulture);
            }
        }
        
        internal static string LocalizedString09 {
            get {
                return ResourceManager.GetString(ResourceKeys.qv, resourceCulture);
            }
        }
        
        internal static string LocalizedString10 {
            get {
                return ResourceManager.GetString(ResourceKeys.qw, resourceCulture);
            }
        }
        
        internal static string LocalizedString11 {
            get {
                return ResourceManager.GetString(ResourceKeys.qx, resourceCulture);
            }
        }
        
        internal static string LocalizedString12 {
            get {
                return ResourceManager.GetString(ResourceKeys.qy, resourceCulture);
            }
        }
        
        internal static string LocalizedString13 {
            get {
                return ResourceManager.GetString(ResourceKeys.qz, resourceCulture);
            }
        }
        
        internal static string LocalizedString14 {
            get {
                return ResourceManager.GetString(ResourceKeys.ra, resourceCulture);
            }
        }
        
        internal static string LocalizedString15 {
            get {
                return ResourceManager.GetString(ResourceKeys.rb, resourceCulture);
            }
        }
        
        internal static string LocalizedString16 {
            get {
                return ResourceManager.GetString(ResourceKeys.rc, resourceCulture);
            }
        }
        
        internal static string LocalizedString17 {
            get {
                return ResourceManager.GetString(ResourceKeys.rd, resourceCulture);
            }
        }
        
        internal static string LocalizedString18 {
            get {
                return ResourceManager.GetString(ResourceKeys.re, resourceCulture);
            }
        }
        
        internal static string LocalizedString19 {
            get {
                return ResourceManager.GetString(ResourceKeys.rf, resourceCulture);
            }
        }
        
        internal static string LocalizedString20 {
            get {
                return ResourceManager.GetString(ResourceKeys.rg, resourceCulture);
            }
        }
        
        internal static string LocalizedString21 {
            get {
                return ResourceManager.GetString(ResourceKeys.rh, resourceCulture);
            }
        }
        
        internal static string LocalizedString22 {
            get {
                return ResourceManager.GetString(ResourceKeys.ri, resourceCulture);
            }
        }
        
        internal static string LocalizedString23 {
            get {
                return ResourceManager.GetString(ResourceKeys.rj, resourceCulture);
            }
        }

        internal static string LocalizedString24 {
            get {
                return ResourceManager.GetString(ResourceKeys.rk, resourceCulture);
            }
        }
        
        internal static string ControlPointSettings_1 {
            get {
                return ResourceManager.GetString("ControlPointSettings_1", resourceCulture);
            }
        }
        
        internal static string EvaluationWindow_Message3 {
            get {
                return ResourceManager.GetString("EvaluationWindow_Message3", resourceCulture);
            }
        }
        
        internal static string XML_FILES_FILTER {
            get {
                return ResourceManager.GetString("XML_FILES_FILTER", resourceCulture);
            }
        }
    }
}
