using System.CodeDom.Compiler;
using System.Diagnostics;
using System.ServiceModel;
namespace Cylarel.Licensing.FLWS
{
    /// <summary>
    /// Client for the floating license web service
    /// </summary>
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    internal class CylarelFloatingLicenseClient : System.ServiceModel.ClientBase<ICylarelFloatingLicense>, ICylarelFloatingLicense
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CylarelFloatingLicenseClient"/> class.
        /// </summary>
        public CylarelFloatingLicenseClient()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CylarelFloatingLicenseClient"/> class.
        /// </summary>
        /// <param name="endpointConfigurationName">Name of the endpoint configuration.</param>
        public CylarelFloatingLicenseClient(string endpointConfigurationName) : 
                base(endpointConfigurationName)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CylarelFloatingLicenseClient"/> class.
        /// </summary>
        /// <param name="endpointConfigurationName">Name of the endpoint configuration.</param>
        /// <param name="remoteAddress">The remote address.</param>
        public CylarelFloatingLicenseClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CylarelFloatingLicenseClient"/> class.
        /// </summary>
        /// <param name="endpointConfigurationName">Name of the endpoint configuration.</param>
        /// <param name="remoteAddress">The remote address.</param>
        public CylarelFloatingLicenseClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CylarelFloatingLicenseClient"/> class.
        /// </summary>
        /// <param name="binding">The binding.</param>
        /// <param name="remoteAddress">The remote address.</param>
        public CylarelFloatingLicenseClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress)
        {
        }

        /// <summary>
        /// Activates the license
        /// </summary>
        /// <param name="request">The license request</param>
        /// <returns>true if activation was successful, false otherwise</returns>
        public bool ActivateLicense(FloatingLicenseRequest request)
        {
            return base.Channel.ActivateLicense(request);
        }

        /// <summary>
        /// Removes the runs of a license
        /// </summary>
        public bool ClearRuns(FloatingLicenseRequest request)
        {
            return base.Channel.ClearRuns(request);
        }

        /// <summary>
        /// Returns a license to the pool of floating licenses
        /// </summary>
        /// <returns>The result reported by the service</returns>
        public bool DeactivateLicense(FloatingLicenseRequest request)
        {
            return base.Channel.DeactivateLicense(request);
        }

        /// <summary>
        /// Frees a license
        /// </summary>
        public bool FreeLicense(FloatingLicenseRequest request)
        {
            return base.Channel.FreeLicense(request);
        }

        /// <summary>
        /// Obtains the license string
        /// </summary>
        public string GetLicenseString(FloatingLicenseRequest request, bool countSameAddress)
        {
            return base.Channel.GetLicenseString(request, countSameAddress);
        }

        /// <summary>
        /// Obtains the customer tree as an array of Company objects
        /// </summary>
        public Company[] GetTree()
        {
            return base.Channel.GetTree();
        }

        /// <summary>
        /// Logs in to the service
        /// </summary>
        /// <param name="userName">The user name</param>
        /// <param name="password">The password</param>
        /// <returns>The result reported by the service</returns>
        public bool Login(string userName, string password)
        {
            return base.Channel.Login(userName, password);
        }

        /// <summary>
        /// Logs out of the service
        /// </summary>
        public void Logout()
        {
            base.Channel.Logout();
        }

        /// <summary>
        /// Registers a company based on a license file
        /// </summary>
        public bool RegisterCompany(string licenseFile)
        {
            return base.Channel.RegisterCompany(licenseFile);
        }

        /// <summary>
        /// Registers a license with a company
        /// </summary>
        public bool RegisterLicense(FloatingLicenseRequest request)
        {
            return base.Channel.RegisterLicense(request);
        }

        /// <summary>
        /// Removes a company based on its name
        /// </summary>
        public bool RemoveCompany(string companyName)
        {
            return base.Channel.RemoveCompany(companyName);
        }

        /// <summary>
        /// Removes a license from a company
        /// </summary>
        /// <param name="request">The license request</param>
        /// <returns>true if license is removed, false otherwise</returns>
        public bool RemoveLicense(FloatingLicenseRequest request)
        {
            return base.Channel.RemoveLicense(request);
        }
    }
}
