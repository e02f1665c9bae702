namespace Cylarel.Licensing.LicenseManager.Resources {
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    ///   The WinForms program's messages (Messages.resx beside this file); the WPF program has its own
    ///   Messages class in src/Resources.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Messages {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal Messages() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Cylarel.Licensing.LicenseManager.Resources.Messages", typeof(Messages).Assembly);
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
        
        internal static string ActivationError {
            get {
                return ResourceManager.GetString("ActivationError", resourceCulture);
            }
        }
        
        internal static string ActivationService_ConfirmPassword {
            get {
                return ResourceManager.GetString("ActivationService_ConfirmPassword", resourceCulture);
            }
        }
        
        internal static string ActivationService_IllegalUserName {
            get {
                return ResourceManager.GetString("ActivationService_IllegalUserName", resourceCulture);
            }
        }
        
        internal static string ActivationService_LoggedIn {
            get {
                return ResourceManager.GetString("ActivationService_LoggedIn", resourceCulture);
            }
        }
        
        internal static string ActivationService_NotLoggedIn {
            get {
                return ResourceManager.GetString("ActivationService_NotLoggedIn", resourceCulture);
            }
        }
        
        internal static string ActivationService_Title {
            get {
                return ResourceManager.GetString("ActivationService_Title", resourceCulture);
            }
        }
        
        internal static string ActivationService_TotalSynchronize {
            get {
                return ResourceManager.GetString("ActivationService_TotalSynchronize", resourceCulture);
            }
        }
        
        internal static string ActivationSuccess {
            get {
                return ResourceManager.GetString("ActivationSuccess", resourceCulture);
            }
        }
        
        internal static string ActivationUnlockKeyMissed {
            get {
                return ResourceManager.GetString("ActivationUnlockKeyMissed", resourceCulture);
            }
        }
        
        internal static string CryptoHelper_LoadError {
            get {
                return ResourceManager.GetString("CryptoHelper_LoadError", resourceCulture);
            }
        }
        
        internal static string DbVersionTheSame {
            get {
                return ResourceManager.GetString("DbVersionTheSame", resourceCulture);
            }
        }
        
        internal static string ExpirationInfo {
            get {
                return ResourceManager.GetString("ExpirationInfo", resourceCulture);
            }
        }
        
        internal static string Import_MissedCustomer {
            get {
                return ResourceManager.GetString("Import_MissedCustomer", resourceCulture);
            }
        }
        
        internal static string NoDbVersionFound {
            get {
                return ResourceManager.GetString("NoDbVersionFound", resourceCulture);
            }
        }
        
        internal static string SettingsChangedReload {
            get {
                return ResourceManager.GetString("SettingsChangedReload", resourceCulture);
            }
        }
        
        internal static string SynchronizeAction_PurchaseInfo {
            get {
                return ResourceManager.GetString("SynchronizeAction_PurchaseInfo", resourceCulture);
            }
        }
    }
}
