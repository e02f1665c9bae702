namespace Cylarel.ShapeFileEditor.Resources {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class LayerInfoProperties {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal LayerInfoProperties() {
        }
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Cylarel.ShapeFileEditor.Resources.LayerInfoProperties", typeof(LayerInfoProperties).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string LocalizedText20 {
            get {
                return ResourceManager.GetString("LocalizedText20", resourceCulture);
            }
        }
        
        internal static string LocalizedText23 {
            get {
                return ResourceManager.GetString("LocalizedText23", resourceCulture);
            }
        }
    }
}
