// The WPF program's settings (the WinForms program has its own in Settings.Designer.cs), written as
// the settings designer writes them: the settings the program reads and saves, user-scoped. The data
// service URL points at this machine.
namespace Cylarel.Licensing.LicenseManager.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        /// <summary>
        /// Created once, when the class is first used; Synchronized wraps it so reads and writes
        /// through the indexer are locked, which lets several threads share this one instance.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        /// <summary>
        /// Every caller gets the same object, so a value set through it is seen everywhere at once,
        /// but nothing is written to disk until Save is called on it.
        /// </summary>
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        /// <summary>
        /// User-scoped, so the value can be changed at run time and saved for each user; with no
        /// saved value, the default text is converted to the enum by member name.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("LocalInternal")]
        public global::Cylarel.Licensing.Common.DataServiceMode DataServiceMode {
            get {
                // The key must equal the property name; the indexer throws
                // SettingsPropertyNotFoundException for a name with no setting, and the cast
                // unboxes the stored enum.
                return ((global::Cylarel.Licensing.Common.DataServiceMode)(this["DataServiceMode"]));
            }
            set {
                // Setting raises SettingChanging, which a handler may cancel, then
                // PropertyChanged; the new value stays in memory only until Save.
                this["DataServiceMode"] = value;
            }
        }
        
        /// <summary>
        /// A plain string: nothing here checks that it is a well-formed URI, and it is kept and
        /// saved as entered.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1:8733/CylarelLicensingData.svc")]
        public string DataServiceUri {
            get {
                return ((string)(this["DataServiceUri"]));
            }
            set {
                this["DataServiceUri"] = value;
            }
        }
        
        /// <summary>
        /// Separate from DataServiceUri; neither setting is derived from the other here.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string RemoteDataServiceUri {
            get {
                return ((string)(this["RemoteDataServiceUri"]));
            }
            set {
                this["RemoteDataServiceUri"] = value;
            }
        }
        
        /// <summary>
        /// Its default is the same number as the port in the DataServiceUri default, but the two
        /// are separate settings, so changing the port does not change that URI.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("8733")]
        public int InternalDataServicePort {
            get {
                return ((int)(this["InternalDataServicePort"]));
            }
            set {
                this["InternalDataServicePort"] = value;
            }
        }
        
        /// <summary>
        /// The default text is converted to bool by its type converter, which reads True or False
        /// in any letter case.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool IsMaster {
            get {
                return ((bool)(this["IsMaster"]));
            }
            set {
                this["IsMaster"] = value;
            }
        }
        
        /// <summary>
        /// The default text must name a member of DatabaseProvider exactly as the enum converter
        /// reads it.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("SqlServer2008")]
        public global::Cylarel.Licensing.Common.DatabaseProvider DataProvider {
            get {
                return ((global::Cylarel.Licensing.Common.DatabaseProvider)(this["DataProvider"]));
            }
            set {
                this["DataProvider"] = value;
            }
        }
        
        /// <summary>
        /// Kept apart from DataProvider; the two are read and saved as separate values, so nothing
        /// here keeps them consistent.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ConnectionString {
            get {
                return ((string)(this["ConnectionString"]));
            }
            set {
                this["ConnectionString"] = value;
            }
        }
        
        /// <summary>
        /// Defaults to false, so a user with no saved settings reads it as not configured until
        /// true is set and saved.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool IsDataConnectionConfigured {
            get {
                return ((bool)(this["IsDataConnectionConfigured"]));
            }
            set {
                this["IsDataConnectionConfigured"] = value;
            }
        }
        
        /// <summary>
        /// Stored as an int with a default of 30; no range is enforced here, so zero or negative
        /// values are kept as set.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("30")]
        public int AWSConnectTimeout {
            get {
                return ((int)(this["AWSConnectTimeout"]));
            }
            set {
                this["AWSConnectTimeout"] = value;
            }
        }
        
        /// <summary>
        /// Another int with no range check; its default is 10.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("10")]
        public int KeepAliveTimeout {
            get {
                return ((int)(this["KeepAliveTimeout"]));
            }
            set {
                this["KeepAliveTimeout"] = value;
            }
        }
        
        /// <summary>
        /// The default text must name a member of Cylarel.Logger.LogLevel; the getter unboxes that
        /// enum.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Warning")]
        public global::Cylarel.Logger.LogLevel LogLevel {
            get {
                return ((global::Cylarel.Logger.LogLevel)(this["LogLevel"]));
            }
            set {
                this["LogLevel"] = value;
            }
        }
        
        /// <summary>
        /// Kept as free text; no path check happens here.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LogFilePath {
            get {
                return ((string)(this["LogFilePath"]));
            }
            set {
                this["LogFilePath"] = value;
            }
        }
        
        /// <summary>
        /// Read and saved as text only; nothing here creates or checks the directory.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string DataDirectory {
            get {
                return ((string)(this["DataDirectory"]));
            }
            set {
                this["DataDirectory"] = value;
            }
        }
        
        /// <summary>
        /// One string holds all of it, so any structure must be packed into this text and unpacked
        /// from it by its users.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string GuiSettings {
            get {
                return ((string)(this["GuiSettings"]));
            }
            set {
                this["GuiSettings"] = value;
            }
        }
        
        /// <summary>
        /// SearchCustomers, TopCustomers and TopSales share the default 100 but are independent;
        /// changing one leaves the others as they were.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100")]
        public int SearchCustomers {
            get {
                return ((int)(this["SearchCustomers"]));
            }
            set {
                this["SearchCustomers"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100")]
        public int TopCustomers {
            get {
                return ((int)(this["TopCustomers"]));
            }
            set {
                this["TopCustomers"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100")]
        public int TopSales {
            // The cast is an unboxing cast, so the stored object must be an Int32; the settings
            // class converts saved text to the property type on load.
            get {
                return ((int)(this["TopSales"]));
            }
            set {
                this["TopSales"] = value;
            }
        }
        
        /// <summary>
        /// An int with a default of 50; nothing here keeps it above zero.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("50")]
        public int EMailStopListPageSize {
            get {
                return ((int)(this["EMailStopListPageSize"]));
            }
            set {
                this["EMailStopListPageSize"] = value;
            }
        }
        
        /// <summary>
        /// EMailSendTimeout and EMailSendDelay are separate ints with defaults of 60000 and 1000;
        /// no relation between them is enforced here.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("60000")]
        public int EMailSendTimeout {
            get {
                return ((int)(this["EMailSendTimeout"]));
            }
            set {
                this["EMailSendTimeout"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1000")]
        public int EMailSendDelay {
            get {
                return ((int)(this["EMailSendDelay"]));
            }
            set {
                this["EMailSendDelay"] = value;
            }
        }
        
        /// <summary>
        /// A single string for the whole importer list, so its entries must be encoded in this text
        /// by the code that reads and writes it.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ImporterList {
            get {
                return ((string)(this["ImporterList"]));
            }
            set {
                this["ImporterList"] = value;
            }
        }
        
        /// <summary>
        /// Stored apart from ImporterList; nothing here checks that it names one of the listed
        /// importers.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string DefaultImporter {
            get {
                return ((string)(this["DefaultImporter"]));
            }
            set {
                this["DefaultImporter"] = value;
            }
        }
        
        /// <summary>
        /// User-scoped like the rest, so each user has a separate value, kept in that user's
        /// settings store when saved.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string DataServiceValidationKey {
            get {
                return ((string)(this["DataServiceValidationKey"]));
            }
            set {
                this["DataServiceValidationKey"] = value;
            }
        }
        
        /// <summary>
        /// Saved independently of DataServiceValidationKey; the two may be set and saved in any
        /// order.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string DataServiceDecryptionKey {
            get {
                return ((string)(this["DataServiceDecryptionKey"]));
            }
            set {
                this["DataServiceDecryptionKey"] = value;
            }
        }
        
        /// <summary>
        /// Window geometry is kept as double; the default texts are parsed as numbers, and the
        /// getter unboxes a Double.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("700")]
        public double MainWindowHeight {
            get {
                return ((double)(this["MainWindowHeight"]));
            }
            set {
                this["MainWindowHeight"] = value;
            }
        }
        
        /// <summary>
        /// The width default of 1000 and the height default of 700 are not tied; nothing here keeps
        /// them in any ratio.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1000")]
        public double MainWindowWidth {
            get {
                return ((double)(this["MainWindowWidth"]));
            }
            set {
                this["MainWindowWidth"] = value;
            }
        }
        
        /// <summary>
        /// Top and Left both default to 50 and are stored without checks, so a position off every
        /// screen is read back as saved.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("50")]
        public double MainWindowTop {
            get {
                return ((double)(this["MainWindowTop"]));
            }
            set {
                this["MainWindowTop"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("50")]
        public double MainWindowLeft {
            get {
                return ((double)(this["MainWindowLeft"]));
            }
            set {
                // Setting each geometry value separately raises PropertyChanged once per property.
                this["MainWindowLeft"] = value;
            }
        }
    }
}
