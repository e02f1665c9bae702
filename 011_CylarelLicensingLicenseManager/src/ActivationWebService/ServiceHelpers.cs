using Cylarel.Licensing.DataServiceClient;
using Cylarel.Licensing.DataServiceClient.DataEntities;
using Cylarel.Licensing.LicenseManager;
using Cylarel.Licensing.LicenseManager.ActivationWebService;
using Cylarel.Licensing.LicenseManager.Views;
using Cylarel.Licensing.LicenseManager.Windows;
using System;
using System.Data.Services.Client;
using System.Linq;
using System.Security.Principal;
using System.ServiceModel;
using System.Threading;
using System.Web;
using System.Web.ClientServices.Providers;
using System.Web.Security;

/// <summary>
/// Utility class.
/// </summary>
static internal class ServiceHelpers
{
    /// <summary>
    /// Check user credentials and start application if ok.
    /// </summary>
    /// <param name="serviceUri">URI of service to login to.</param>
    /// <param name="principal">Authenticated principal.</param>
    internal static bool LoginToService(String serviceUri, out IPrincipal principal)
    {
        // Login to service immediately
        DataServiceLoginWindow.ServiceUri = serviceUri;
        var provider = Membership.Provider as ClientFormsAuthenticationMembershipProvider;

        // If authentication is required
        if (!String.IsNullOrEmpty(serviceUri) && provider != null)
        {
            // Build the authentication service URI by replacing the end portion of the service URI.
            var authUri = new Uri(new Uri(serviceUri.TrimEnd('/')), "Authenticate.svc");

            // Set the service URI that is provided to the DomainService context.
            provider.ServiceUri = authUri.ToString();
        }

        // Log in using the cached credentials. If this method fails, we show the
        // login dialog.
        if (Membership.ValidateUser(null, null))
        {
            // Success! No need to launch the login dialog.
            principal = Thread.CurrentPrincipal;
            return true;
        }
        else
        {
            principal = null;
            return false;
        }
    }


    /// <summary>
    /// Logout from service application.
    /// </summary>
    /// <param name="serviceUri">URI of service to logout from.</param>
    internal static void LogoutFromService(String serviceUri)
    {
        var provider = Membership.Provider as ClientFormsAuthenticationMembershipProvider;

        // If we ever logged in, we need to logout so that we don't interfere with the login session.
        if (!string.IsNullOrEmpty(serviceUri) && provider != null)
        {
            // Build the authentication service URI by replacing the end portion of the service URI.
            var authUri = new Uri(new Uri(serviceUri.TrimEnd('/')), "Authenticate.svc");

            // Set the service URI that is provided to the DomainService context.
            provider.ServiceUri = authUri.ToString();

            provider.Logout();
        }
    }


    /// <summary>
    /// Initialize Activation Web Service Client.
    /// </summary>
    /// <param name="uri">Service URI.</param>
    /// <param name="sendTimeout">Send timeout value.</param>
    /// <param name="receiveTimeout">Receive timeout value.</param>
    /// <returns>Activation service client.</returns>
    internal static ActivationServiceSoapClient InitializeAwsClient(String uri, TimeSpan sendTimeout, TimeSpan receiveTimeout)
    {
        var binding = default(BasicHttpBinding);

        // Setup the binding with the security mode based on the connection string.
        if (uri.ToUpper().StartsWith("HTTPS", StringComparison.OrdinalIgnoreCase))
        {
            binding = new BasicHttpBinding(BasicHttpSecurityMode.Transport);
        }
        else
        {
            binding = new BasicHttpBinding(BasicHttpSecurityMode.None);
        }

        // Setup the basic binding with some default settings for the URI
        binding.MaxReceivedMessageSize = Int32.MaxValue;
        binding.AllowCookies = true;
        binding.ReaderQuotas.MaxBytesPerRead = Int32.MaxValue;

        var address = new EndpointAddress(uri);

        // Setup the binding with custom timespans
        binding.SendTimeout = sendTimeout;
        binding.ReceiveTimeout = receiveTimeout;

        // Create and return activation service client
        var client = new ActivationServiceSoapClient(binding, address);

        return client;
    }


    /// <summary>
    /// Synchronize <b>LastID</b> on both databases (db1 and db2).
    /// </summary>
    /// <param name="context1">Database 1 context.</param>
    /// <param name="context2">Database 2 context.</param>
    /// <param name="mainWindow">Main window.</param>
    internal static void SynchronizeLastID(CylarelLicensingEntities context1, CylarelLicensingEntities context2, Cylarel.Licensing.LicenseManager.MainWindow mainWindow)
    {
        try
        {
            // Get last id from database 1
            var lastID1 = (from l in context1.LastID
                           where l.TableName == DataSynchronizationView.MasterTableName
                           && true == true
                           select l).FirstOrDefault();
            int Db1LastId = -1;

            if (lastID1 != null)
                Db1LastId = lastID1.LastID1;

            // Get last id from database 2
            var lastID2 = (from l in context2.LastID
                           where l.TableName == DataSynchronizationView.MasterTableName
                           && true == true
                           select l).FirstOrDefault();
            int Db2LastId = -1;

            if (lastID2 != null)
                Db2LastId = lastID2.LastID1;

            var newLastId = Math.Max(Db1LastId, Db2LastId);

            // Save changes on both databases
            if (lastID1 == null)
            {
                lastID1 = global::Cylarel.Licensing.DataServiceClient.DataEntities.LastID.CreateLastID(DataSynchronizationView.MasterTableName, newLastId);
                context1.AddToLastID(lastID1);
            }
            else
            {
                lastID1.LastID1 = newLastId;
                context1.UpdateObject(lastID1);
            }

            if (lastID2 == null)
            {
                lastID2 = global::Cylarel.Licensing.DataServiceClient.DataEntities.LastID.CreateLastID(DataSynchronizationView.MasterTableName, newLastId);
                context2.AddToLastID(lastID2);
            }
            else
            {
                lastID2.LastID1 = newLastId;
                context2.UpdateObject(lastID2);
            }

            context1.SaveChanges();
            context2.SaveChanges();
        }
        catch (Exception ex)
        {
            mainWindow.HandleException(ManpowerLicenseManager.SYNCHRONIZE_LAST_VALUE, ex);
        }
    }
}

namespace Cylarel.Licensing.LicenseManager.ActivationWebService
{
    /// <summary>
    /// Event arguments for a DeactivateProductCompleted event.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class DeactivateProductCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        
        private object[] results;

        public DeactivateProductCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
            this.results = results;
        }

        /// <summary>
        /// Gets the result of the operation.
        /// </summary>
        public bool Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }
}
