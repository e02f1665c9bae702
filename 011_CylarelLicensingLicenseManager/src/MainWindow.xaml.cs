namespace Cylarel.Licensing.LicenseManager {
    using System;
    using System.Threading;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using Cylarel.Licensing;
    using Cylarel.Licensing.Common;
    using Cylarel.Licensing.CommonUI;
    using Cylarel.Licensing.DataServiceClient.DataEntities;
    using Cylarel.Licensing.LicenseManager.ActivationWebService;
    using Cylarel.Licensing.LicenseManager.GuiSettings;
    using Cylarel.Licensing.LicenseManager.Properties;
    using Cylarel.Logger;
    using Telerik.Windows.Controls;
    using Cylarel.Licensing.LicenseManager.Views;
    using Cylarel.HttpNamespaceConfig;
    using Cylarel.HttpNamespaceConfig.AccessControl;
    using Cylarel.Licensing.LicenseManager.Windows;
    using System.Collections.Generic;
    using System.IO;
    using System.Data.Services.Client;
    using Cylarel.Licensing.Operations;
    using Cylarel.Licensing.DataExchange;
    using System.Security.Principal;
    using System.Net;
    using System.Web.ClientServices;
    using Cylarel.Licensing.LicenseManager.Resources;
    using System.Windows.Threading;
    using System.Diagnostics;
    using System.Linq;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window, ILicenseKeyProvider, IMessenger {
        #region Constants
        /// <summary>
        /// The constant field holding the name of logger.
        /// </summary>
        public const string LOGGER_NAME = "LicenseManager";

        /// <summary>
        /// The constant field holding the database server name.
        /// </summary>
        internal static readonly string ServerName = "(localdb)\\v11.0";

        /// <summary>
        /// The constant field holding the SQL connection string template (server name and database name).
        /// </summary>
        internal static readonly string ConnectionTemplate = string.Format("Data Source={{0}}; Integrated Security=SSPI; Initial Catalog={0};", ApplicationData.DATABASE_NAME);

        /// <summary>
        /// The constant field holding the resource namespace.
        /// </summary>
        internal static readonly string ResourceNamespace = "LicenseManager";

        /// <summary>
        /// The constant field holding the resource settings file name.
        /// </summary>
        private static readonly string ConfigFileName = "appsettings.txt";

        /// <summary>
        /// Placeholder for the strong name public key of the calling assembly.
        /// </summary>
        private static readonly byte[] CallingAssemblyPublicKey = new byte[0];

        #endregion

        #region Fields

        private License license;

        private ILicenseState licenseState;

        private ILicenseProperties licenseProperties;

        /// <summary>
        /// The field holding the logger.
        /// </summary>
        private SimpleLogger logger;

        /// <summary>
        /// The splash window field.
        /// </summary>
        private SplashWindow splash;

        /// <summary>
        /// The auto reset event field.
        /// </summary>
        private AutoResetEvent autoResetEvent;

        /// <summary>
        /// The data service authentication cookie.
        /// </summary>
        private IPrincipal dataServicePrincipal;

        /// <summary>
        /// The remote data service authentication cookie.
        /// </summary>
        private IPrincipal remoteServicePrincipal;

        /// <summary>
        /// The data service context.
        /// </summary>
        private CylarelLicensingEntities context;

        /// <summary>
        /// The remote data service context.
        /// </summary>
        private CylarelLicensingEntities remoteContext;

        /// <summary>
        /// The data service client.
        /// </summary>
        private LicenseProcessor licenseProcessor;

        /// <summary>
        /// The data operations.
        /// </summary>
        private EntitlementProxy dataOperations;

        /// <summary>
        /// The ribbon group list.
        /// </summary>
        private List<RadRibbonGroup> ribbonGroupList = new List<RadRibbonGroup>();

        /// <summary>
        /// The license rule collection.
        /// </summary>
        private LicenseRuleCollection licenseRuleCollection = new LicenseRuleCollection();

        /// <summary>
        /// The navigation stack.
        /// </summary>
        private Stack<object> navigationStack = new Stack<object>();

        /// <summary>
        /// The local data service base path.
        /// </summary>
        private string localDataServiceBasePath = string.Empty;

        /// <summary>
        /// The log file path.
        /// </summary>
        private string logFilePath = string.Empty;

        /// <summary>
        /// The messenger.
        /// </summary>
        private DispatchMessenger messenger;

        /// <summary>
        /// The GUI settings field.
        /// </summary>
        private LicenseManagerGuiSettings guiSettings;

        /// <summary>
        /// The keep alive timer field.
        /// </summary>
        private DispatcherTimer keepAliveTimer;

        /// <summary>
        /// The fields indicates whether the window have been loaded.
        /// </summary>
        private bool isLoaded;
        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="MainWindow"/> class.
        /// </summary>
        public MainWindow() {
            // The logger is configured first, so WriteLog and HandleException work in every
            // failure path below. It also sets localDataServiceBasePath, which GetDataDirectory
            // falls back on.
            this.ConfigureLogger();

            try {
                Telerik.Windows.Controls.StyleManager.ApplicationTheme = new Windows7Theme();

                this.InitializeComponent();
                this.splash = new SplashWindow();
                this.splash.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                this.splash.Show();

                // The data directory is published before the license is created and the licensed
                // assemblies are loaded.
                this.ResetDataDirectory();

                this.license = new License(this);

                // Set licensed assembly.
                this.license.LicensedAssembly = this.license.GetType().Assembly;

                // Add caller assembly strong name.
                this.license.SetCallingAssembly(
                    typeof(MainWindow).Assembly,
                    CallingAssemblyPublicKey);

                LicensedAssemblyLoader.LoadAssemblies(this.license);

                DomainProcessor.EncryptedCaller = true;

                this.licenseProperties = this.license.GetLicenseProperties();
                this.licenseState = this.license.GetLicenseState(true);

                this.messenger = new DispatchMessenger {
                    Dispatcher = this.Dispatcher,
                    HandleExceptionDelegate = this.HandleException,
                    MessageDelegate = this.Message,
                    ParametrizedMessageDelegate = this.Message
                };

                this.SettingsView.MainWindow = this;

                // ServiceUrl must be set before HostDataService and before the service is started,
                // since both use the internal data service port.
                DataServiceRunner.ServiceUrl = string.Format(ApplicationData.DataServerUri, Cylarel.Licensing.LicenseManager.Properties.Settings.Default.InternalDataServicePort);

                // HostDataService returns false when the URL reservation is missing and the
                // process is not elevated. In that case an elevated copy has already been started
                // and this instance is shutting down, so only the splash is closed.
                if (this.HostDataService()) {
                    this.dataOperations = new EntitlementProxy(this.licenseState, this);

                    this.licenseRuleCollection.Load();

                    // Setting LoginWindow.DataSource to MainWindow to let LoginWindow has an access to this.DataService and other
                    // properties.
                    DataServiceLoginWindow.MainWindow = this;
                }
                else {
                    this.CloseSplashWindow();
                }
            }
            catch (Exception e) {
                // Any failure during construction ends the application after the error dialog. The
                // splash is closed first so the dialog is not hidden behind it.
                this.CloseSplashWindow();

                HandleException(Messages.ApplicationInitializationError, e);

                // Exit the LiceneManager on failed
                // current state.
                Application.Current.Shutdown();
            }
        }
        #endregion

        #region Properties

        /// <summary>
        /// Gets the messenger.
        /// </summary>
        internal DispatchMessenger Messenger {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.messenger; }
        }

        /// <summary>
        /// Gets the data service context object.
        /// </summary>
        internal CylarelLicensingEntities LocalData {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.context; }
        }

        /// <summary>
        /// Gets the data service user principal.
        /// </summary>
        internal IPrincipal ServiceUser {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.dataServicePrincipal; }
        }

        /// <summary>
        /// Gets the remote data service context object.
        /// </summary>
        internal CylarelLicensingEntities RemoteData {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                // The remote context is created lazily, on first use. If the login fails or
                // throws, the field stays null, this getter returns null, and the next access
                // tries again.
                if (this.remoteContext == null) {
                    try {
                        bool isLoaded = ServiceHelpers.LoginToService(Cylarel.Licensing.LicenseManager.Properties.Settings.Default.RemoteDataServiceUri, out this.remoteServicePrincipal);

                        if (isLoaded) {
                            Uri remoteDataServiceUri = new Uri(Cylarel.Licensing.LicenseManager.Properties.Settings.Default.RemoteDataServiceUri);
                            this.remoteContext = new CylarelLicensingEntities(remoteDataServiceUri);
                            this.remoteContext.SendingRequest += this.RemoteContextSendingRequest;
                            TimeSpan timeout = TimeSpan.FromSeconds(this.AppSettings.AWSConnectTimeout);
                            this.remoteContext.Timeout = (int)timeout.TotalMilliseconds;
                            // This uses the local context, so the local data service must already
                            // be connected before RemoteData is first read.
                            ServiceHelpers.SynchronizeLastID(this.context, this.remoteContext, this);
                        }
                    }
                    catch (Exception e) {
                        HandleException(Messages.RemoteServiceLoginError, e);
                    }
                }

                return this.remoteContext;
            }
        }

        /// <summary>
        /// Gets the license.
        /// </summary>
        internal License License {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.license; }
        }

        /// <summary>
        /// Gets the license properties.
        /// </summary>
        internal ILicenseProperties LicenseProperties2 {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.licenseProperties; }
        }

        /// <summary>
        /// Gets the license state.
        /// </summary>
        internal ILicenseState LicenseStatus {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.licenseState; }
        }

        /// <summary>
        /// Gets the license processor.
        /// </summary>
        internal LicenseProcessor Processor2 {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.licenseProcessor; }
        }

        /// <summary>
        /// Gets the license rule collection.
        /// </summary>
        internal LicenseRuleCollection Rules {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.licenseRuleCollection; }
        }

        /// <summary>
        /// Gets the GUI settings.
        /// </summary>
        internal LicenseManagerGuiSettings GuiConfig2 {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.guiSettings; }
        }

        /// <summary>
        /// Gets the log file path.
        /// </summary>
        internal string LogFile {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.logFilePath; }
        }

        /// <summary>
        /// Gets the data operations.
        /// </summary>
        internal EntitlementProxy DataOperations {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.dataOperations; }
        }

        /// <summary>
        /// Gets the product view control.
        /// </summary>
        internal ProductTabView ProductTab {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.ProductView; }
        }

        /// <summary>
        /// Gets the settings.
        /// </summary>
        internal Settings AppSettings {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return Settings.Default; }
        }
        #endregion

        #region Public methods

        /// <summary>
        /// Starts the data service, validates the license online, loads the GUI settings and connects the data service.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void InitializeLicensing() {
            // This blocks the UI thread until DataServiceRunner reports that the service has
            // started. In modes other than LocalInternal it returns false at once.
            bool isDataServiceAvailable = this.IsDataServiceManuallyStarted();

            this.CloseSplashWindow();

            // Online validation and the customer info query run only once an activation key has
            // been stored in the license.
            if (!string.IsNullOrEmpty(this.license.ActivationKey)) {
                TimeSpan timeout = TimeSpan.FromSeconds(Cylarel.Licensing.LicenseManager.Properties.Settings.Default.AWSConnectTimeout);
                ActivationServiceSoapClient client = ServiceHelpers.InitializeAwsClient(ApplicationData.AwsServerUri, timeout, timeout);

                LicenseControlFactory.ShowWaitCursor(this);

                this.ValidateLicenseWithAWS(client);
                this.QueryAndSaveCustomerNameInfo(client);

                LicenseControlFactory.HideWaitCursor(this);
            }

            // After this block guiSettings is never null. An empty setting, a null parse result,
            // or a parse exception all fall back to default settings, so a corrupt saved layout
            // cannot stop startup.
            try {
                if (!string.IsNullOrEmpty(this.AppSettings.GuiSettings)) {
                    this.guiSettings = LicenseManagerGuiSettings.Parse(this.AppSettings.GuiSettings);

                    if (this.guiSettings == null) {
                        this.guiSettings = new LicenseManagerGuiSettings();
                    }
                }
                else {
                    this.guiSettings = new LicenseManagerGuiSettings();
                }
            }
            catch {
                this.guiSettings = new LicenseManagerGuiSettings();
            }

            this.ResetDataService(isDataServiceAvailable);
            // This is set only after the data service has been reset.
            // RestartApplicationCommandExecuted uses it to choose between a plain service restart
            // and the full initialization.
            this.isLoaded = true;
        }

        /// <summary>
        /// Gets the data directory value, which depends on <see cref="Cylarel.Licensing.LicenseManager.Properties.Settings.DataDirectory"/> value.
        /// </summary>
        /// <param name="expandMacros">A value indicating whether to expand #(AppPath) macros
        /// into an actual path. Only needed on initialization before the logger has been started yet.</param>
        /// <returns>A data directory absolute path.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal string GetDataDirectory(bool expandMacros) {
            if (!string.IsNullOrEmpty(Cylarel.Licensing.LicenseManager.Properties.Settings.Default.DataDirectory)) {
                string path = Cylarel.Licensing.LicenseManager.Properties.Settings.Default.DataDirectory;
                // The macro is expanded only when the trimmed setting equals it exactly. Any other
                // value, even one that contains the macro, is returned untrimmed and unchanged.
                switch (path.Trim()) {
                    case DataDirectoryFolderSelector.APP_PATH_MACRO_PREFIX:
                        // Expand #AppPath# to the directory
                        // containing the executable, if we have the
                        // permission (expandMacros).
                        path = expandMacros ? Path.GetDirectoryName(this.GetType().Assembly.Location) : "";
                        break;
                }

                return path;
            }

            // An empty setting falls back to CommonDocuments\COMPANY_APP_DIR\DATA_DIRECTORY, as
            // set in ConfigureLogger.
            return this.localDataServiceBasePath;
        }

        /// <summary>
        /// Applies the changes of all views and saves them to the data service.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SaveAllChanges() {
            try {
                // View edits are pushed into the context first, so SaveChanges sends them too.
                this.ApplyChanges();

                SaveChangesOptions saveChangesOptions = SaveChangesOptions.None;
                // With SaveChangesOptions.None, changes go out as separate requests, and saving
                // stops at the first one that fails.
                this.context.SaveChanges(saveChangesOptions);
            }
            catch (Exception e) {
                this.HandleException(Messages.DataServiceSaveChangesError, e);
            }
        }

        /// <summary>
        /// Asks to save data if it is required.
        /// </summary>
        /// <returns>Message box yes or cancel.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal MessageBoxResult ConfirmSaveChanges(bool showCancel) {
            // With no context or no pending changes, Yes is returned without asking, so callers go
            // ahead. No is returned without saving. Cancel can only come back when showCancel is
            // true.
            if (this.LocalData != null && this.LocalData.IsDirty) {
                MessageBoxResult askResult = MessageBoxResult.Yes;
                MessageBoxButton buttons = showCancel ? MessageBoxButton.YesNoCancel : MessageBoxButton.YesNo;

                askResult = MessageBox.Show(
                    Messages.ResourceText61,
                    Messages.ResourceText48,
                    buttons,
                    MessageBoxImage.Question);

                if (askResult == MessageBoxResult.Yes) {
                    this.SaveAllChanges();
                }

                return askResult;
            }

            return MessageBoxResult.Yes;
        }

        /// <summary>
        /// Presents a fatal error message to the user and logs it.
        /// </summary>
        /// <param name="message">The error message.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ShowFatalError(string message) {
            this.CloseSplashWindow();

            MessageBox.Show(
                message,
                Messages.ResourceText48,
                MessageBoxButton.OK,
                MessageBoxImage.Hand);

            this.WriteLog(LogLevel.Warning, message);
        }

        /// <summary>
        /// Writes the message to the log.
        /// </summary>
        /// <param name="level">The log level.</param>
        /// <param name="message">The message to be logged.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void WriteLog(LogLevel level, string message) {
            try {
                // If ConfigureLogger failed, logger is null, so the call throws into the catch
                // below and the user sees the logging error box instead.
                this.logger.Write(LOGGER_NAME, level, message);
            }
            catch (Exception ex) {
                string text = string.Format(Messages.ResourceText33, ex.Message);
                MessageBox.Show(text, Messages.ResourceText48, MessageBoxButton.OK, MessageBoxImage.Hand);
            }
        }

        /// <summary>
        /// Handles a get object exception and asks whether to continue or exit the application.
        /// </summary>
        /// <param name="e">The recognized exception.</param>
        /// <returns>A value indicating whether to continue or exit the application. The default
        /// value is <b>false</b>, which means exit the application.</returns>
        public bool HandleGetObjectException(Exception e, string location) {
            // Callers may run off the UI thread, so the dialog is shown through the Dispatcher. A
            // true result tells the caller to retry the operation. False, which also covers a
            // missing Dispatcher, tells it to stop.
            if (this.Dispatcher != null) {
                try {
                    return (bool)this.Dispatcher.Invoke(new HandleGetObjectExceptionDelegate(this.HandleGetObjectExceptionInvoked), e, location);
                }
                catch {
                    // If the synchronous call fails, the dialog is still queued for the user, but
                    // the caller gets false and does not retry.
                    this.Dispatcher.BeginInvoke(new HandleGetObjectExceptionDelegate(this.HandleGetObjectExceptionInvoked), e, location);
                }
            }

            return false;
        }

        /// <summary>
        /// Handles a get object exception and asks whether to continue or exit the application.
        /// </summary>
        /// <param name="e">The recognized exception.</param>
        /// <returns>A value indicating whether to continue or exit the application. The default
        /// value is <b>false</b>, which means exit the application.</returns>
        public bool HandleGetObjectExceptionInvoked(Exception e, string location) {
            // Close splash screen if it is opened.
            this.CloseSplashWindow();

            // Creates error details to be presented in the <details>
            // node of the ExceptionWindow.
            string details = string.Format(Messages.ResourceText32, e.ToString(), location);

            ExceptionWindow exceptionWindow = new ExceptionWindow();
            exceptionWindow.MessageBoxButton = MessageBoxButton.YesNo;
            exceptionWindow.Message = e.Message;
            exceptionWindow.Details = details;
            exceptionWindow.Owner = this;
            exceptionWindow.WindowStartupLocation = WindowStartupLocation.CenterOwner;

            bool? dialogResult = exceptionWindow.ShowDialog();

            // Only an explicit Yes (dialog result true) means retry. No and closing the window
            // both give false.
            bool? showMessageBox = (dialogResult != null && dialogResult == true);

            // The details are logged only after the user has answered the dialog.
            this.WriteLog(LogLevel.Error, details);

            return showMessageBox ?? false;
        }

        /// <summary>
        /// Presents the message box to the user and logs the message.
        /// </summary>
        /// <param name="message">The message to be logged.</param>
        public void Message(string message) {
            this.CloseSplashWindow();

            this.WriteLog(LogLevel.Debug, message);

            MessageBox.Show(
                message,
                Messages.ResourceText48,
                MessageBoxButton.OK,
                MessageBoxImage.Exclamation);
        }

        /// <summary>
        /// Presents the message box to the user.
        /// </summary>
        /// <param name="message">The message id.</param>
        public void Message(string message, object[] parameters) {
            this.CloseSplashWindow();

            // The message argument is treated as a resource key. If no resource matches, the key
            // text itself is shown unformatted.
            string messageTemplate = Messages.ResourceMgr.GetString(message, Messages.Culture);

            if (!string.IsNullOrEmpty(messageTemplate)) {
                // A null parameter array is replaced with an empty one, so templates without
                // placeholders still format.
                message = string.Format(messageTemplate, parameters ?? new object[0]);
            }

            MessageBox.Show(
                message,
                Messages.ResourceText48,
                MessageBoxButton.OK,
                MessageBoxImage.Exclamation);

            this.WriteLog(LogLevel.Debug, message);
        }
        #endregion

        #region Private methods

        /// <summary>
        /// Closes the splash window.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CloseSplashWindow() {
            // The reference is cleared, so the many callers can close the splash again without
            // effect.
            if (this.splash != null) {
                this.splash.Close();
                this.splash = null;
            }
        }

        /// <summary>
        /// Handles host service event.
        /// </summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">The event arguments.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void HostServiceComplete(object sender, EventArgs e) {
            // This is the completion callback for DataServiceRunner.Start and Stop. It releases
            // the thread blocked in WaitOne.
            if (this.autoResetEvent != null) {
                this.autoResetEvent.Set();
            }
        }

        /// <summary>
        /// Asks whether to skip the online validation.
        /// </summary>
        /// <returns><b>True</b> if the user answered yes, otherwise <b>false</b>.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool AskToSkipValidation() {
            return MessageBox.Show(
                Messages.ResourceText12,
                Messages.ResourceText48,
                MessageBoxButton.YesNo,
                MessageBoxImage.Question) == MessageBoxResult.Yes;
        }
        
        /// <summary>
        /// Configures the logger.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ConfigureLogger() {
            try {
                DefaultFormatter formatter = new DefaultFormatter(Messages.ResourceMgr);

                LogLevel logLevel = Cylarel.Licensing.LicenseManager.Properties.Settings.Default.LogLevel;

                string logPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonDocuments), ApplicationData.COMPANY_APP_DIR);
                // This must be set before GetLogFilePath, which can fall back on it through
                // GetDataDirectory.
                this.localDataServiceBasePath = Path.Combine(logPath, ApplicationData.DATA_DIRECTORY);

                this.logFilePath = this.GetLogFilePath();

                // A configured log folder that does not exist is replaced with the Logs folder
                // under the default data path.
                if (string.IsNullOrEmpty(this.logFilePath) || !Directory.Exists(this.logFilePath)) {
                    this.logFilePath = Path.Combine(this.localDataServiceBasePath, ApplicationData.LOGS_DIRECTORY);
                }

                FilePublisher publisher = new FilePublisher(this.logFilePath, ApplicationData.LOG_FILENAME, formatter, logLevel);
                this.logger = new SimpleLogger();
                this.logger.RegisterPublisher(LOGGER_NAME, publisher);
            }
            catch (Exception ex) {
                string message = string.Format(Messages.ResourceText33, ex.Message);
                MessageBox.Show(message, Messages.ResourceText48, MessageBoxButton.OK, MessageBoxImage.Hand);
            }
        }

        /// <summary>
        /// Gets a value representing the data service host connection string (see <b>System.Data.SqlClient.SqlConnectionStringBuilder</b>).
        /// </summary>
        private string GetHostDataServiceConnectionString {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                string hostConnectionString = string.Empty;
                // Outside LocalInternal mode the result is empty, so HandleSendingRequest adds no
                // identity header.
                if (Cylarel.Licensing.LicenseManager.Properties.Settings.Default.DataServiceMode == DataServiceMode.LocalInternal) {
                    string provider, connectionString;

                    if (this.AppSettings.DataProvider == DatabaseProvider.EmbeddedDatabase) {
                        provider = ApplicationData.EMBEDDED_DB_PROVIDER_NAME;
                    }
                    else {
                        provider = ApplicationData.SQLSERVER_PROVIDER_NAME;
                    }

                    connectionString = this.AppSettings.ConnectionString;
                    if (string.IsNullOrEmpty(connectionString)) {
                        // The template has a single remaining placeholder, the data source. The
                        // catalog was fixed to DATABASE_NAME when the template was built, e.g.
                        // Data Source=(server); Integrated Security=SSPI; Initial
                        // Catalog=(DATABASE_NAME);.
                        connectionString = string.Format(ConnectionTemplate, ServerName, ApplicationData.COMPANY_APP_DIR);
                    }

                    hostConnectionString = string.Format(ApplicationData.DefaultApplicationConnectionStringFormat, provider, connectionString);
                }

                return hostConnectionString;
            }
        }

        /// <summary>
        /// Ensures the HTTP namespace reservation of the internal data service.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool HostDataService() {
            bool isDataServiceAvailable = true;
            if (Cylarel.Licensing.LicenseManager.Properties.Settings.Default.DataServiceMode == DataServiceMode.LocalInternal) {
                HttpApi http = new HttpApi();
                Dictionary<string, SecurityDescriptor> acls = http.QueryHttpNamespaceAcls();

                // Errors collected while the HTTP API was queried are joined one per line and
                // logged at Info level. They do not stop hosting.
                if (http.ExternalExceptions.Count > 0) {
                    string e = string.Empty;
                    foreach (string s in http.ExternalExceptions) {
                        if (e.Length > 0) {
                            e += "\r\n";
                        }

                        e += s;
                    }

                    this.WriteLog(LogLevel.Info, e);
                }

                string internalService = string.Format(ApplicationData.DefaultLocalInternalUrlFormat, Cylarel.Licensing.LicenseManager.Properties.Settings.Default.InternalDataServicePort);

                // A missing URL reservation can be created only with elevation. A
                // non-administrator is relaunched elevated, and this instance returns false.
                if (!acls.ContainsKey(internalService)) {
                    isDataServiceAvailable = this.IsAdministrator();

                    if (isDataServiceAvailable) {
                        SecurityDescriptor sd = new SecurityDescriptor();
                        sd.DACL = new AccessControlList();
                        // Authenticated users are granted read, write, write-DAC and read-control
                        // rights on the internal service URL.
                        SecurityIdentity si = SecurityIdentity.SecurityIdentityFromWellKnownSid(WELL_KNOWN_SID_TYPE.WinAuthenticatedUserSid);
                        if (si != null) {
                            AccessControlEntry ace = new AccessControlEntry(si);
                            ace.AceType = AceType.ACCESS_ALLOWED;
                            ace.Add(AceRights.GENERIC_READ);
                            ace.Add(AceRights.GENERIC_WRITE);
                            ace.Add(AceRights.GENERIC_WRITE_DAC);
                            ace.Add(AceRights.READ_CONTROL);
                            sd.DACL.Add(ace);
                            try {
                                http.SetHttpNamespaceAcl(internalService, sd);
                                // If setting the ACL throws, the error is shown but the method
                                // still returns true.
                                acls.Add(internalService, sd);
                            }
                            catch (Exception ex) {
                                HandleException(Messages.HttpNamespaceAclSet, ex);
                            }
                        }
                    }
                }
            }

            return isDataServiceAvailable;
        }

        /// <summary>
        /// Determines whether an application instance is administrator.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool IsAdministrator() {
            bool isAdministrator = Win32Api.IsUserAnAdmin();

            if (!isAdministrator) {
                // CodeBase is a file URI, and LocalPath turns it into a file system path that can
                // be started.
                Uri executablePath = new Uri(this.GetType().Assembly.GetName().CodeBase);

                string path = executablePath.LocalPath;

                ProcessStartInfo appStartInfo = new ProcessStartInfo(path, null);
                appStartInfo.UseShellExecute = true;
                // The runas verb with UseShellExecute asks Windows to start the new process
                // elevated.
                appStartInfo.Verb = "runas";
                appStartInfo.WindowStyle = ProcessWindowStyle.Normal;

                Process.Start(appStartInfo);

                // The non-elevated instance exits so that only the elevated copy stays running.
                Application.Current.Shutdown();
            }

            return isAdministrator;
        }
        #endregion
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Window_Loaded(object sender, RoutedEventArgs e) {
            // Evaluation and invalid licenses must go through the unlock dialog. Existing unlock
            // keys are cleared first, so only keys entered now are applied.
            if (this.licenseState.IsEvaluation || !this.licenseState.IsValid) {
                // Ask user to enter unlock key for its product.
                this.license.ClearUnlockKeys();
                EvaluationInfoWindow window = new EvaluationInfoWindow(this.license);
                window.Owner = this;
                bool? showDialogResult = window.ShowDialog();

                // If wasn't closed using <X>, save unlock key to license.
                if (showDialogResult.GetValueOrDefault() && showDialogResult.HasValue
                    && window.UnlockKey.Trim() != string.Empty
                    && window.ActivationKey.Trim() != string.Empty) {
                    // Keys are stored only if the dialog reached the activation service, or if the
                    // license does not force online validation.
                    if (window.IsAwsCalled || !this.licenseProperties.DoForceValidation) {
                        this.license.UnlockKey = window.UnlockKey;
                        this.license.ActivationKey = window.ActivationKey;
                    }
                    else {
                        this.Message(Messages.ResourceText62);
                    }
                }
                else {
                    // A cancelled dialog ends the application when the evaluation has expired or
                    // the license is invalid. A running evaluation goes on.
                    if (this.licenseState.IsEvaluationExpired) {
                        this.CloseSplashWindow();

                        // Quit the LiceneManager on failed
                        // current state.
                        Application.Current.Shutdown();
                        return;
                    }
                    else {
                        if (!this.licenseState.IsValid) {
                            this.CloseSplashWindow();

                            this.WriteLog(LogLevel.Error, Messages.ResourceText49 + this.licenseState.InvalidValidator.ToString());

                            MessageBox.Show(
                                Messages.ResourceText49 + this.licenseState.InvalidValidator.ToString(),
                                Messages.ResourceText48,
                                MessageBoxButton.OK,
                                MessageBoxImage.Hand);

                            // Quit the LiceneManager on failed
                            // current state.
                            Application.Current.Shutdown();
                            return;
                        }
                    }
                }
            }

            if (this.licenseState.IsValid) {
                this.licenseProcessor = new LicenseProcessor(this.license, this.messenger);

                bool isSqlConnectionStringRequired = false;
                // The SQL probe runs only for a local mode that has neither a saved connection
                // string nor an earlier successful probe. A failed probe leaves the flag false, so
                // it runs again on the next start.
                if (!this.AppSettings.IsDataConnectionConfigured
                    && this.AppSettings.DataServiceMode != DataServiceMode.Remote
                    && string.IsNullOrEmpty(this.AppSettings.ConnectionString)) {
                    string connectionString = string.Format(ConnectionTemplate, ServerName, ApplicationData.COMPANY_APP_DIR);

                    bool isNewSqlConnectionStringConfiguredSuccessfully = SqlServerHelper.OpenConnection(this.AppSettings.DataProvider, connectionString, true);

                    if (!isNewSqlConnectionStringConfiguredSuccessfully) {
                        // Possibly a new instance connected.
                        string connectedSqlServerInstance = SqlServerHelper.FindLocalInstance();

                        if (!string.IsNullOrEmpty(connectedSqlServerInstance)) {
                            connectionString = string.Format(ConnectionTemplate, Environment.MachineName + "\\" + connectedSqlServerInstance, ApplicationData.COMPANY_APP_DIR);

                            isNewSqlConnectionStringConfiguredSuccessfully = SqlServerHelper.OpenConnection(this.AppSettings.DataProvider, connectionString, true);

                            if (isNewSqlConnectionStringConfiguredSuccessfully) {
                                // Only the discovered instance is saved. The default string need
                                // not be stored, because GetHostDataServiceConnectionString
                                // rebuilds it when ConnectionString is empty.
                                this.AppSettings.ConnectionString = connectionString;
                            }
                        }
                    }

                    this.AppSettings.IsDataConnectionConfigured = isNewSqlConnectionStringConfiguredSuccessfully;
                    isSqlConnectionStringRequired = !isNewSqlConnectionStringConfiguredSuccessfully;
                }

                // Without a working connection, licensing is not initialized. The user is sent to
                // the data connection tab, and the restart command later completes the
                // initialization.
                if (isSqlConnectionStringRequired) {
                    this.CloseSplashWindow();

                    this.MainTabControl.SelectedItem = this.DataConnectionTabItem;
                    this.Message(Messages.ResourceText08);
                    return;
                }

                this.InitializeLicensing();
                return;
            }

            this.CloseSplashWindow();

            this.WriteLog(LogLevel.Error, Messages.ResourceText49 + this.licenseState.InvalidValidator.ToString());

            MessageBox.Show(
                Messages.ResourceText49 + this.licenseState.InvalidValidator.ToString(),
                Messages.ResourceText48,
                MessageBoxButton.OK,
                MessageBoxImage.Hand);

            // Quit the LiceneManager on failed
            // current state.
            Application.Current.Shutdown();
        }

        /// <summary>
        /// Applies the pending changes of the product, customer, email and ACL views.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ApplyChanges() {
            this.ProductView.ApplyChanges(false);
            this.CustomerSearchView.ApplyChanges(false);
            this.EmailView.ApplyChanges(false);
            this.AclView.ApplyChanges(false);
        }

        /// <summary>
        /// Handles the window closing event.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event arguments.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void MainWindow_Closing(object sender, System.ComponentModel.CancelEventArgs e) {
            // Views are applied before the dirty check, so edits still held in the views count as
            // unsaved changes.
            this.ApplyChanges();

            // Doesn't matter because this operation will
            // be cancelled if one operation return Cancel
            // option.
            MessageBoxResult askResult = this.ConfirmSaveChanges(true);
            // Cancel keeps the window open and skips stopping the service and saving settings.
            e.Cancel = askResult == MessageBoxResult.Cancel;

            if (!e.Cancel) {
                if (this.AppSettings.DataServiceMode == DataServiceMode.LocalInternal) {
                    if (autoResetEvent == null) {
                        autoResetEvent = new AutoResetEvent(false);
                    }

                    // Closing blocks until the internal service reports that it has stopped.
                    DataServiceRunner.Stop(new EventHandler(this.HostServiceComplete));
                    autoResetEvent.WaitOne();
                }
                else {
                    try {
                        if (this.keepAliveTimer != null) {
                            this.keepAliveTimer.Stop();
                        }

                        ServiceHelpers.LogoutFromService(Cylarel.Licensing.LicenseManager.Properties.Settings.Default.DataServiceUri);
                    }
                    catch (Exception ex) {
                        HandleException(Messages.RemoteDataServiceLogoutError, ex);
                    }
                }

                if (this.guiSettings != null) {
                    TabSettings settings;

                    for (int i = 0; i < this.MainTabControl.Items.Count; i++) {
                        RadTabItem tabItem = this.MainTabControl.Items[i] as RadTabItem;
                        if (tabItem != null) {
                            ChildView view = tabItem.Content as ChildView;

                            if (view != null) {
                                // Some times there could be no item and fetibale to initialized the setting
                                // to save view layout details.
                                settings = this.guiSettings.TabSettings.Where(s => s.Type == view.GetType().FullName).FirstOrDefault();
                                if (settings == null) {
                                    settings = new TabSettings();
                                    settings.Type = view.GetType().FullName;
                                    this.guiSettings.TabSettings.Add(settings);
                                }

                                if (settings != null) {
                                    string dockingLayoutSettings = view.SaveLayoutAsString();
                                    settings.DockingSettings = dockingLayoutSettings;
                                }
                            }
                        }
                    }

                    // GUI settings are kept only if InitializeLicensing ran. Otherwise guiSettings
                    // is null and the saved value is left as it was.
                    this.AppSettings.GuiSettings = this.guiSettings.ToString();
                }

                Cylarel.Licensing.LicenseManager.Properties.Settings.Default.MainWindowHeight = this.Height;
                Cylarel.Licensing.LicenseManager.Properties.Settings.Default.MainWindowWidth = this.Width;
                Cylarel.Licensing.LicenseManager.Properties.Settings.Default.MainWindowTop = this.Top;
                Cylarel.Licensing.LicenseManager.Properties.Settings.Default.MainWindowLeft = this.Left;
                Cylarel.Licensing.LicenseManager.Properties.Settings.Default.Save();
            }
        }

        /// <summary>
        /// Starts the internal data service and waits until it has been started.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool IsDataServiceManuallyStarted() {
            bool isStarted = false;
            if (this.AppSettings.DataServiceMode == DataServiceMode.LocalInternal) {
                // A new event is created on each start. HostServiceComplete signals whichever
                // event is current.
                this.autoResetEvent = new AutoResetEvent(false);

                DataServiceRunner.Start(new EventHandler(this.HostServiceComplete), this);

                this.autoResetEvent.WaitOne();

                isStarted = true;
            }

            return isStarted;
        }

        /// <summary>
        /// Resets the data service.
        /// </summary>
        /// <param name="isSkip">A value indicating whether the data service is available.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ResetDataService(bool isSkip) {
            if (this.context != null) {
                try {
                    // Pending changes on the old context are saved before it is dropped. If saving
                    // fails, the error is shown, the reset goes on, and those changes are
                    // discarded with the context.
                    this.context.SaveChanges();
                }
                catch (Exception ex) {
                    HandleException(Messages.MainWindowResetSaveChangesError, ex);
                }

                // The handler is detached so the discarded context stops calling back into this
                // window.
                this.context.SendingRequest -= this.HandleSendingRequest;
                
                this.context = null;
            }

            if (this.keepAliveTimer != null) {
                this.keepAliveTimer.Stop();
            }

            if (Cylarel.Licensing.LicenseManager.Properties.Settings.Default.DataServiceMode == DataServiceMode.Remote) {
                try {
                    // The login result replaces the caller's value, so the context is created only
                    // after a successful login.
                    isSkip = ServiceHelpers.LoginToService(Cylarel.Licensing.LicenseManager.Properties.Settings.Default.DataServiceUri, out this.dataServicePrincipal);
                }
                catch (Exception ex) {
                    HandleException(Messages.DataServiceLoginError, ex);
                }
            }

            // In Remote mode isSkip is the login result. Outside LocalInternal mode callers pass
            // the result of IsDataServiceManuallyStarted, which is false there, so a login that
            // throws leaves the context null.
            if (isSkip) {
                Uri uri;
                if (Cylarel.Licensing.LicenseManager.Properties.Settings.Default.DataServiceMode == DataServiceMode.LocalInternal) {
                    uri = new Uri(DataServiceRunner.ServiceUrl);
                }
                else {
                    uri = new Uri(Cylarel.Licensing.LicenseManager.Properties.Settings.Default.DataServiceUri);
                    if (this.keepAliveTimer == null) {
                        // The interval is read only when the timer is first created. Later resets
                        // reuse the same timer.
                        this.keepAliveTimer = new DispatcherTimer { Interval = TimeSpan.FromMinutes(Cylarel.Licensing.LicenseManager.Properties.Settings.Default.KeepAliveTimeout) };
                        this.keepAliveTimer.Tick += this.KeepAliveTick;
                    }

                    this.keepAliveTimer.Start();
                }

                this.context = new CylarelLicensingEntities(uri);
                this.context.SendingRequest += this.HandleSendingRequest;

                TimeSpan timeout = TimeSpan.FromSeconds(this.AppSettings.AWSConnectTimeout);
                this.context.Timeout = (int)timeout.TotalMilliseconds;

                // The views get their back reference before RefreshData, which calls into
                // CustomerSearchView and AclView.
                this.ProductView.MainWindow = this;
                this.CustomerSearchView.MainWindow = this;
                this.EmailView.MainWindow = this;
                this.AclView.MainWindow = this;
                this.RemoteDataServiceView.MainWindow = this;

                this.RefreshData();
            }
        }

        /// <summary>
        /// Keeps the data service instance alive.
        /// </summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">The event arguments.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void KeepAliveTick(object sender, EventArgs e) {
            // The timer is stopped while the probe runs, because the retry dialog pumps messages
            // and further ticks could otherwise start a second probe on top of this one.
            this.keepAliveTimer.Stop();

            bool again = true;
            // The loop repeats while the user chooses to retry. Each retry logs in to
            // DataServiceUri again first. Declining ends the loop, and the timer is restarted
            // either way.
            while (again) {
                try {
                    // A one-row customer query keeps the remote session in use at low cost.
                    this.LocalData.GetCustomerList(new CustomerSearchCondition(1), 1);
                    again = false;
                }
                catch (Exception ex) {
                    again = this.HandleGetObjectException(ex, Messages.DataCacheAccessLayerLocation);
                    if (again) {
                        try {
                            // Log in to the data service again.
                            ServiceHelpers.LoginToService(Cylarel.Licensing.LicenseManager.Properties.Settings.Default.DataServiceUri, out this.dataServicePrincipal);
                        }
                        catch (Exception ex1) {
                            HandleException(Messages.DataServiceLoginError, ex1);
                        }
                    }
                }
            }

            this.keepAliveTimer.Start();
        }

        /// <summary>
        /// Attaches <see cref="System.Net.HttpWebRequest.CookieContainer"/> to the sefvice request if it is not null.
        /// </summary>
        /// <param name="p">The user principal.</param>
        /// <param name="e">The event arguments.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AttachCookieContainer(SendingRequestEventArgs e, IPrincipal p) {
            // Cookies are attached only for a ClientFormsIdentity. Other principals, or none, send
            // the request without cookies.
            if (p != null) {
                ClientFormsIdentity identity = p.Identity as ClientFormsIdentity;
                HttpWebRequest webRequest = e.Request as HttpWebRequest;

                if (identity != null) {
                    webRequest.CookieContainer = identity.AuthenticationCookies;
                }
            }
        }

        /// <summary>
        /// Adds an authentication cookies and custom identity request header to the request.
        /// </summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">The event arguments.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void HandleSendingRequest(object sender, SendingRequestEventArgs e) {
            this.AttachCookieContainer(e, this.dataServicePrincipal);

            // The value is rebuilt on every request, so a changed provider or connection string
            // takes effect on the next request.
            string customIdentity = this.GetHostDataServiceConnectionString;
            if (!string.IsNullOrEmpty(customIdentity)) {
                e.RequestHeaders.Add("CylarelIdentity", customIdentity);
            }
        }

        /// <summary>
        /// Adds an authentication cookies to the remote data service request.
        /// </summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">The event arguments.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RemoteContextSendingRequest(object sender, SendingRequestEventArgs e) {
            this.AttachCookieContainer(e, this.remoteServicePrincipal);
        }

        /// <summary>
        /// Gets the log file path from user settings.
        /// </summary>
        /// <returns>A log file path.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string GetLogFilePath() {
            if (!string.IsNullOrEmpty(Cylarel.Licensing.LicenseManager.Properties.Settings.Default.LogFilePath)) {
                // The macro is replaced wherever it appears in the path, using the expanded data
                // directory.
                string logPath = Cylarel.Licensing.LicenseManager.Properties.Settings.Default.LogFilePath.Replace(DataDirectoryFolderSelector.APP_PATH_MACRO_PREFIX, this.GetDataDirectory(true));
                return logPath;
            }

            return Path.Combine(this.GetDataDirectory(true), ApplicationData.LOGS_DIRECTORY);
        }

        /// <summary>
        /// Sets application data directory containing the
        /// log files plus the default location for the
        /// database containing license(s).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ResetDataDirectory() {
            string dataDirectory = this.GetDataDirectory(false);
            // ADO.NET substitutes this app-domain value for |DataDirectory| in connection strings,
            // so it must be set before any database is opened.
            AppDomain.CurrentDomain.SetData("DataDirectory", dataDirectory);
        }

        /// <summary>
        /// Validates the product on AWS portal and initialize licensing state data.
        /// </summary>
        /// <param name="client">The AWS Activation server WCF client.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ValidateLicenseWithAWS(ActivationServiceSoapClient client) {
            try {
                ValidationParameters validationParameters = new ValidationParameters();
                validationParameters.NumberOfFailureAllowed = 4;

                Exception ex;

                // AskToSkipValidation is passed as a callback, so the user may choose to skip
                // online validation. An exception reported through ex is shown, but only the
                // returned result decides shutdown.
                bool awsResult = this.license.ValidateProductOnline(this.AskToSkipValidation, client.ValidateProduct, validationParameters, out ex);

                if (ex != null) {
                    this.HandleException(Messages.AWSProductValidationError, ex);
                }

                if (!awsResult) {
                    Application.Current.Shutdown();
                }
            }
            catch (Exception ex) {
                this.HandleException(Messages.AWSProductValidationError, ex);
                // An exception thrown during validation always shuts the application down.
                Application.Current.Shutdown();
            }
        }

        /// <summary>
        /// Querie the AWS customer info dataset using AWS Activation Web Service provider
        /// and saves the result to the license as a custom value (if possible).
        /// </summary>
        /// <param name="client">The AWS Activation server WCF client.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void QueryAndSaveCustomerNameInfo(ActivationServiceSoapClient client) {
            // The customer info is cached in the license. The service is asked only when no value
            // is stored, and an empty reply is not stored, so the query repeats on the next start.
            string customerInfo = this.license.GetCustomValue(ApplicationData.LicenseCustomValueKeys.CustomerInfo);
            if (string.IsNullOrEmpty(customerInfo)) {
                try {
                    customerInfo = client.GetCustomerInfo(this.license.ProductID);

                    // Checks whether the CustomerInfo custom value could be added to the license.
                    if (!string.IsNullOrEmpty(customerInfo)) {
                        this.license.SetCustomValue(ApplicationData.LicenseCustomValueKeys.CustomerInfo, customerInfo);
                    }
                }
                catch
                (Exception ex) {
                    this.HandleException(Messages.AWSQueryValuesError, ex);
                }
            }
        }

        /// <summary>
        /// Selects the tree view item depending on context menu invocation type (keyboard [select current item] or mouse [select item pointed by the mouse]).
        /// </summary>
        /// <param name="sender">The context menu.</param>
        /// <param name="e">The event arguments.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LicenseTreeView_ContextMenuOpening(object sender, System.Windows.Controls.ContextMenuEventArgs e) {
            FrameworkElement fe = sender as FrameworkElement;

            // Selecting the item under the context menu makes the menu commands act on the clicked
            // item rather than on the previous selection.
            RadTreeViewItem item = fe.GetVisualParent<RadTreeViewItem>(false);
            if (item != null) {
                item.IsSelected = true;
            }
        }

        /// <summary>
        /// Reloads the products and refreshes the customer search and ACL views.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void RefreshData() {
            bool again = true;
            while (again) {
                try {
                    // Cached entities are cleared first, so a reload or retry does not mix old and
                    // new rows.
                    this.LocalData.Clear();

                    int maxProductToGetAtTime = this.dataOperations.GetQuota(ApplicationData.MAX_PRODUCTS_TO_GET_PROPERTY_NAME);

                    // Pick up the values from the context into the local entities;
                    if (maxProductToGetAtTime == -1) {
                        this.LocalData.Products.Load(
                            from data in this.context.Product
                            orderby data.Name
                            select data);
                    }
                    else {
                        this.LocalData.Products.Load(
                            (from data in this.context.Product
                            orderby data.Name
                            select data).Take(maxProductToGetAtTime));
                    }

                    var q = this.context.EmailList;
                    var country = this.context.CountryList;

                    this.CustomerSearchView.ClearSearchConditions();

                    this.AclView.LoadData();

                    again = false;
                }
                catch (Exception e) {
                    // Yes in the exception dialog reloads everything again. No leaves the data as
                    // far as it got.
                    again = this.HandleGetObjectException(e, Messages.DataCacheLoadFailed);
                }
            }
        }

        #region ILicenseKeyProvider implementation
        public string BaseContainerName {
            get { return string.Empty; }
        }

        public bool BypassExpirationCheck {
            get { return true; }
        }

        public bool BypassSignatureForEmbedded {
            get { return false; }
        }

        public bool DoLoadLicense {
            get { return true; }
        }

        public System.Reflection.Assembly EmbeddedLicenseAssembly {
            get { return null; }
        }

        public bool EmbeddedOnly {
            get { return false; }
        }

        public string LicenseFileName {
            get { return ApplicationData.LicenseFileName; }
        }

        public string LicenseKey {
            get {
                string licKey;

                // appsettings.txt holds the license parameters on its first line and the key on
                // its second. A missing file gives an empty key, and a file with only one line
                // gives null.
                using (Stream stream = ResourceLoader.GetFileStream(ConfigFileName, false)) {
                    if (stream != null) {
                        using (StreamReader strmReader = new StreamReader(stream)) {
                            // The first line holds the license parameters.
                            strmReader.ReadLine();
                            licKey = strmReader.ReadLine();
                        }
                    }
                    else {
                        licKey = "";
                    }
                }

                return licKey;
            }
        }

        public string LicenseParameters {
            get {
                string licParamStr;

                using (Stream stream = ResourceLoader.GetFileStream(ConfigFileName, false)) {
                    if (stream == null) {
                        licParamStr = "";
                    }
                    else {
                        using (StreamReader strmReader = new StreamReader(stream)) {
                            // Only the first line is read. A missing file gives an empty string.
                            licParamStr = strmReader.ReadLine();
                        }
                    }
                }

                return licParamStr;
            }
        }

        public int MaxContainersNumber {
            get { return 20; }
        }

        public int ProtectedStorage {
            get { return 2; }
        }

        public int ServiceIndex {
            get { return 2; }
        }

        public bool UseMachineKeyStore {
            get { return false; }
        }

        public bool UseMachineProtectedStorage {
            get { return false; }
        }
        #endregion

        #region IMessanger implementation

        /// <summary>
        /// Handles an exception, logs its details and presents the exception dialog to a user.
        /// </summary>
        /// <param name="message">The message about where the exception recognized.</param>
        /// <param name="e">The occurred exception.</param>
        /// <returns>Always <b>false</b>.</returns>
        public bool HandleException(string message, Exception e) {
            // Close splash screen if it is opened.
            this.CloseSplashWindow();

            string text;
            // Without a caller message, only the chain of exception messages is shown. With one,
            // the message is followed by the full exception text.
            if (message == null) {
                text = string.Format(Messages.ResourceText34, GetExceptionMessages(e));
            }
            else {
                text = string.Format(Messages.ResourceText16, message, e.ToString());
            }

            // Creates error details to be presented in the <details>
            // node of the ExceptionWindow.
            string details = GetExceptionDetails(e);

            this.WriteLog(LogLevel.Error, details);

            ExceptionWindow exceptionWindow = new ExceptionWindow();
            exceptionWindow.Title = Messages.ResourceText35;
            // This tests the WPF IsLoaded property, not the isLoaded field. A window can become
            // Owner only after it has been shown, so during construction the dialog is centered on
            // the screen instead.
            if (this.IsLoaded) {
                exceptionWindow.Owner = this;
                exceptionWindow.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            }
            else {
                exceptionWindow.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            }

            exceptionWindow.Message = text;
            exceptionWindow.Details = details;
            exceptionWindow.MessageBoxButton = MessageBoxButton.OK;

            exceptionWindow.ShowDialog();

            // Always false, so IMessenger callers never retry after this dialog.
            return false;
        }

        /// <summary>
        /// Gets the full details of the exception including its inner exceptions.
        /// </summary>
        /// <param name="e">The exception.</param>
        /// <returns>The exception details.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string GetExceptionDetails(Exception e) {
            string details = string.Empty;
            AggregateException aggregateException = e as AggregateException;
            // AggregateException is expanded recursively, one entry per inner exception. An
            // aggregate with no inner exceptions gives an empty string.
            if (aggregateException == null) {
                AwsException awsException = e as AwsException;
                // AwsException carries its details in Info, which is used instead of ToString.
                if (awsException != null) {
                    details = string.Concat(
                        awsException.Info.TypeName,
                        Environment.NewLine,
                        awsException.Info.Message,
                        Environment.NewLine,
                        awsException.Info.CallStack);
                }
                else {
                    details = e.ToString();
                    for (Exception inner = e.InnerException; inner != null; inner = inner.InnerException) {
                        details = details + Environment.NewLine + inner.ToString();
                    }
                }
            }
            else {
                foreach (Exception inner in aggregateException.InnerExceptions) {
                    if (!string.IsNullOrEmpty(details)) {
                        details += Environment.NewLine;
                    }

                    details += GetExceptionDetails(inner);
                }
            }

            return details;
        }

        /// <summary>
        /// Gets the messages of the exception and its inner exceptions.
        /// </summary>
        /// <param name="e">The exception.</param>
        /// <returns>The exception messages.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string GetExceptionMessages(Exception e) {
            string messages = string.Empty;
            AggregateException aggregateException = e as AggregateException;
            // Messages run outermost first, one per line. AggregateException entries are expanded
            // recursively in the same way.
            if (aggregateException == null) {
                AwsException awsException = e as AwsException;
                if (awsException != null) {
                    messages = awsException.Info.Message;
                }
                else {
                    messages = e.Message;
                    for (Exception inner = e.InnerException; inner != null; inner = inner.InnerException) {
                        messages = messages + Environment.NewLine + inner.Message;
                    }
                }
            }
            else {
                foreach (Exception inner in aggregateException.InnerExceptions) {
                    if (!string.IsNullOrEmpty(messages)) {
                        messages += Environment.NewLine;
                    }

                    messages += GetExceptionMessages(inner);
                }
            }

            return messages;
        }
        #endregion

        /// <summary>
        /// Handles the save changed command.
        /// </summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">The event arguments.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SaveChangesCommandExecuted(object sender, ExecutedRoutedEventArgs e) {
            this.SaveAllChanges();
        }

        /// <summary>
        /// Determines whether the save change command could be invoked or not.
        /// </summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">The event arguments.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SaveChangesCommandCanExecuted(object sender, CanExecuteRoutedEventArgs e) {
            // Saving is enabled only once ResetDataService has created the context.
            e.CanExecute = this.context != null;
        }

        /// <summary>
        /// Hanles restart application data service.
        /// </summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">The event arguments.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RestartApplicationCommandExecuted(object sender, ExecutedRoutedEventArgs e) {
            // Settings are persisted first, and the data directory is published again, so the
            // restarted service picks up any changed values.
            Cylarel.Licensing.LicenseManager.Properties.Settings.Default.Save();

            this.ResetDataDirectory();

            if (this.autoResetEvent == null) {
                this.autoResetEvent = new AutoResetEvent(false);
            }

            DataServiceRunner.Stop(new EventHandler(this.HostServiceComplete));

            // The service is stopped and the thread waits for HostServiceComplete before the URL
            // reservation is checked again.
            this.autoResetEvent.WaitOne();

            if (this.HostDataService()) {
                // After a full start only the service and context are recreated. If startup
                // stopped at the data connection tab, isLoaded is still false and the full
                // licensing initialization runs here instead.
                if (this.isLoaded) {
                    bool isSkip = this.IsDataServiceManuallyStarted();

                    this.ResetDataService(isSkip);
                    return;
                }

                this.InitializeLicensing();
            }
        }

        /// <summary>
        /// Determines whether the restart data service command could be invoked or not.
        /// </summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">The event arguments.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RestartApplicationCommandCanExecuted(object sender, CanExecuteRoutedEventArgs e) {
            e.CanExecute = true;
        }
    }
}
