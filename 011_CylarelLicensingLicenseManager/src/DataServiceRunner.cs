using System;
using System.ComponentModel;
using System.ServiceModel;
using System.Threading;

using Cylarel.Licensing.Common;
using Cylarel.Licensing.CommonUI;
using Cylarel.Licensing.DataService;
using Cylarel.Licensing.LicenseManager;
using Cylarel.Licensing.LicenseManager.Resources;

/// <summary>
/// Data service host.
/// </summary>
internal class DataServiceRunner
{
    /// <summary>
    /// Refers to the URL where the data service can be located.
    /// </summary>
    internal static string ServiceUrl = Constants.ApplicationBaseAddress;

    /// <summary>
    /// Background worker used to host the data service.
    /// </summary>
    private static BackgroundWorker worker;

    /// <summary>
    /// Used to halt and release the background worker thread which hosts the data service.
    /// </summary>
    private static AutoResetEvent synchronization;

    /// <summary>
    /// Reference to the main window.
    /// </summary>
    private static MainWindow mainWindow;

    /// <summary>
    /// Thread safe worker message dispatcher.
    /// </summary>
    private static DispatchMessenger dispatchMessenger;

    /// <summary>
    /// Data service host for serving the clients.
    /// </summary>
    internal static System.Data.Services.DataServiceHost ServiceHost;

    /// <summary>
    /// The EventHandler to call in order to notify the components that the data service has been opened.
    /// </summary>
    private static EventHandler componentsLoader;

    /// <summary>
    /// Called after initializing the Licensing components. Hosts the data service.
    /// </summary>
    /// <param name="startAfterLoad">The event handler to be called after the data service is loaded</param>
    /// <param name="window">Reference to the main window.</param>
    internal static void Start(EventHandler startAfterLoad, MainWindow window)
    {
        synchronization = new AutoResetEvent(false);

        mainWindow = window;
        dispatchMessenger = new DispatchMessenger
                                {
                                    Dispatcher = mainWindow.Dispatcher,
                                    HandleExceptionDelegate = mainWindow.HandleException,
                                    MessageDelegate = mainWindow.Message,
                                    ParametrizedMessageDelegate = mainWindow.Message,
                                };

        componentsLoader = startAfterLoad;
        worker = new BackgroundWorker();
        worker.DoWork += LoadConfiguration;

        worker.RunWorkerAsync();
    }

    /// <summary>
    /// Hosts the data service when the background worker thread is started.
    /// </summary>
    /// <param name="sender">Indicates the background working thread.</param>
    /// <param name="e">Restrictions for the background worker thread.</param>
    private static void LoadConfiguration(object sender, DoWorkEventArgs e)
    {
        Uri baseAddress = new Uri(ServiceUrl);

        ServiceHost = new System.Data.Services.DataServiceHost(typeof(CylarelLicensingData), new Uri[1] { baseAddress });
        // Opened is raised on the worker thread that calls Open, not on the UI thread.
        ServiceHost.Opened += componentsLoader;
        var ext = new DataServiceConfigurationExtension()
        {
            LogLevel = mainWindow.AppSettings.LogLevel.ToString(),
            TextLoggerEnabled = true,
            TextLogFilePath = mainWindow.LogFile,
            XmlLoggerEnabled = false,
            XmlLogFilePath = null
        };

        ServiceHost.Extensions.Add(ext);

        try
        {
            ServiceHost.Open();
            // Blocks the worker thread so the host stays open until Stop signals the event; the
            // host is then closed on this same thread.
            synchronization.WaitOne();
        }
        catch (Exception ex)
        {
            // Startup continues even when the host fails to open, so the components are still
            // notified. The error is passed to the main window through its dispatcher.
            componentsLoader(null, EventArgs.Empty);
            dispatchMessenger.HandleException(Messages.ResourceText01, ex);
        }

        // Close is skipped for a host that is already closed or faulted, because closing a faulted
        // WCF host throws.
        if (ServiceHost.State != CommunicationState.Closed && ServiceHost.State != CommunicationState.Faulted)
        {
            ServiceHost.Close();
        }

        // Clearing the reference makes a later Stop call the callback directly.
        ServiceHost = null;
    }

    /// <summary>
    /// Releases the thread which is hosting the data service.
    /// </summary>
    /// <param name="startAfterClosing">The event handler to be run after the data service is closed.</param>
    internal static void Stop(EventHandler startAfterClosing)
    {
        if (ServiceHost != null)
        {
            // The handler is attached before the worker is released, so it runs when the worker
            // closes the host.
            ServiceHost.Closed += startAfterClosing;
            if (synchronization != null)
            {
                synchronization.Set();
            }
        }
        else
        {
            // With no host running, the caller is called back at once, so shutdown still proceeds.
            startAfterClosing(null, EventArgs.Empty);
        }
    }
}
