/*
 * Exposes application-scoped settings through one shared instance that is synchronized across
 * threads; the setting shown holds the URL of the floating license web service.
 */
namespace Cylarel.Licensing.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "9.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        /// <summary>
        /// Synchronized wraps the new instance so that access through Default is serialized across
        /// threads; it is built once, when the class is first used.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost:3476/FloatingLicenseService.asmx")]
        public string Cylarel_Licensing_FLWS_FloatingLicenseService {
            get {
                // The indexer key must match the property name; when configuration supplies no
                // value, the default from the attribute above is returned.
                return ((string)(this["Cylarel_Licensing_FLWS_FloatingLicenseService"]));
            }
        }
    }
}
