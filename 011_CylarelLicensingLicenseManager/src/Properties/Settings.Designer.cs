namespace Cylarel.Licensing.LicenseManager.Properties {
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "8.0.0.0")]
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=|DataDirectory|\\Database\\LicenseGenerato" +
            "r.mdb;Persist Security Info=True")]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.ConnectionString)]
        public string MSAccessConnectionString {
            get {
                return ((string)(this["MSAccessConnectionString"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Data Source=.\\SQLEXPRESS;AttachDbFilename=|DataDirectory|\\Database\\LicenseGenerator" +
            ".mdf;Integrated Security=True;User Instance=True")]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.ConnectionString)]
        public string MSSQLConnectionString {
            get {
                return ((string)(this["MSSQLConnectionString"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("MSAccess")]
        public Cylarel.Licensing.LicenseManager.DatabaseType DatabaseType {
            get {
                return ((Cylarel.Licensing.LicenseManager.DatabaseType)(this["DatabaseType"]));
            }
            set {
                this["DatabaseType"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("86")]
        public int DefaultCountry {
            get {
                return ((int)(this["DefaultCountry"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("21")]
        public int DefaultState {
            get {
                return ((int)(this["DefaultState"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://activation.example/ActivationService/ActivationService.asmx")]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        public string Cylarel_Licensing_ActivationService {
            get {
                return ((string)(this["Cylarel_Licensing_ActivationService"]));
            }
            set {
                this["Cylarel_Licensing_ActivationService"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("30")]
        public int ShowLastPurchases {
            get {
                return ((int)(this["ShowLastPurchases"]));
            }
            set {
                this["ShowLastPurchases"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"<?xml version=""1.0"" encoding=""utf-16""?>
<ImporterList>
  <Importer Name=""Regsoft"" Class=""Cylarel.Licensing.DataExchange.RegsoftOrderImporter, Cylarel.Licensing.DataExchange"" />
</ImporterList>")]
        public global::System.Xml.XmlElement ImporterList {
            get {
                return ((global::System.Xml.XmlElement)(this["ImporterList"]));
            }
            set {
                this["ImporterList"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string DefaultImporter {
            get {
                return ((string)(this["DefaultImporter"]));
            }
            set {
                this["DefaultImporter"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Purchase.PurchaseDate DESC, Customer.Name ASC")]
        public string CustomerOrder {
            get {
                return ((string)(this["CustomerOrder"]));
            }
            set {
                this["CustomerOrder"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"<?xml version=""1.0"" encoding=""utf-16""?>
<LicenseFormats>
  <Format Attribute=""IsEvaluation"" Validator="""" Label=""Is Evaluation"" Control=""System.Windows.Forms.CheckBox"" Readonly=""True"" />
  <Format Attribute=""ExpirationDates"" Validator="""" Label=""Expiration Dates"" Control=""System.Windows.Forms.NumericUpDown"" />
  <Format Attribute=""ExpirationDate"" Validator="""" Label=""Expiration Date"" Control=""System.Windows.Forms.DateTimePicker"" />
  <Format Attribute=""ExpirationRuns"" Validator="""" Label=""Expiration Runs"" Control=""System.Windows.Forms.NumericUpDown"" />
  <Format Attribute=""IsExtension"" Validator="""" Label=""Is Extension"" Control=""System.Windows.Forms.CheckBox"" Readonly=""True"" />
  <Format Attribute=""IsDesktopApplication"" Validator=""VerifyIsDesktop"" Label=""Is WinForm"" Control=""System.Windows.Forms.CheckBox"" Readonly=""True"" />
  <Format Attribute=""IsWebApplication"" Validator=""VerifyIsWeb"" Label=""Is Web"" Control=""System.Windows.Forms.CheckBox"" Readonly=""True"" />
  <Format Attribute=""OwnerName"" Validator=""VerifyRegisteredOwner"" Label=""Owner Name"" Control=""System.Windows.Forms.TextBox"" />
  <Format Attribute=""OrganizationName"" Validator=""VerifyRegisteredOrganization"" Label=""Organization Name"" Control=""System.Windows.Forms.TextBox"" />
  <Format Attribute=""CompanyName"" Validator=""VerifyAssemblyCompany"" Label=""Company Name"" Control=""System.Windows.Forms.TextBox"" />
  <Format Attribute=""Product"" Validator=""VerifyAssemblyProduct"" Label=""Product"" Control=""System.Windows.Forms.TextBox"" />
  <Format Attribute=""Version"" Validator=""VerifyAssemblyVersion"" Label=""Version"" Control=""System.Windows.Forms.TextBox"" />
  <Format Attribute=""Domain"" Validator=""VerifyDomain"" Label=""Domain"" Control=""System.Windows.Forms.TextBox"" />
  <Format Attribute=""IpAddress"" Validator=""VerifyIPAddress"" Label=""IP Address"" Control=""System.Windows.Forms.TextBox"" />
  <Format Attribute=""CPUs"" Validator=""VerifyProcessorsCount"" Label=""CPU Number"" Control=""System.Windows.Forms.NumericUpDown"" />
  <Format Attribute=""UnlockKey"" Validator=""VerifyUnlockKey"" Label=""Unlock Key"" Control=""System.Windows.Forms.TextBox"" />
  <Format Attribute=""WriteKey"" Validator="""" Label=""Write Key To File"" Control=""System.Windows.Forms.CheckBox"" />
  <Format Attribute=""BindToPC"" Validator=""VerifyComputerSystem"" Label=""Bind to PC"" Control=""System.Windows.Forms.CheckBox"" Readonly=""True"" />
  <Format Attribute=""UpdatableCustomValues"" Validator="""" Label=""Updatable Custom Values"" Control=""System.Windows.Forms.CheckBox"" Readonly=""True"" />
  <Format Attribute=""ActivationKey"" Validator=""VerifyActivationKey"" Label=""Activation Key"" Control=""System.Windows.Forms.TextBox"" Readonly=""True"" />
  <Format Attribute=""WebServiceNamespace"" Validator=""VerifyWebServiceNamespace"" Label=""Web Service"" Control=""System.Windows.Forms.TextBox"" />
  <Format Attribute=""NTPServerList"" Validator="""" Label=""NTP Servers"" Control=""System.Windows.Forms.TextBox"" />
  <Format Attribute=""SystemInfo"" Validator=""VerifySystemInformation"" Label=""System Information"" Control=""System.Windows.Forms.TextBox"" />
  <Format Attribute=""UnlockKeyMode"" Validator="""" Label=""Unlock Key Mode"" Control=""System.Windows.Forms.NumericUpDown;1;2;1"" />
  <Format Attribute=""UserData"" Validator="""" Label=""User Data"" Control=""System.Windows.Forms.TextBox"" />
  <Format Attribute=""SubscriptionDate"" Validator=""VerifySubscriptionDate"" Label=""Subscription Date"" Control=""System.Windows.Forms.DateTimePicker"" />
  <Format Attribute=""ExtensionID"" Validator="""" Label=""Extension ID"" Control=""System.Windows.Forms.NumericUpDown;1;1000;1"" />
  <Format Attribute=""HardwareToleranceLevel"" Validator="""" Label=""Hardware Tolerance Level"" Control=""System.Windows.Forms.NumericUpDown;1;15;1"" />
  <Format Attribute=""AssemblyVersionFormat"" Validator="""" Label=""Assembly Version Format"" Control=""System.Windows.Forms.TextBox"" />
  <Format Attribute=""OverrideLicenseFile"" Validator="""" Label=""Override License File"" Control=""System.Windows.Forms.CheckBox"" Readonly=""True"" />
</LicenseFormats>")]
        public global::System.Xml.XmlElement LicenseFormats {
            get {
                return ((global::System.Xml.XmlElement)(this["LicenseFormats"]));
            }
        }
    }
}
