using System;
using System.ServiceModel;
using System.Threading.Tasks;

namespace Cylarel.Licensing
{
    /// <summary>
    /// Calls the activation service for the license of a program. Every operation goes to the
    /// service's RequestSessionlessOperation as an AwsRequest (the product ID as its Id, the
    /// operation's other argument as its Data) and comes back as an AwsResponse, whose Data is the
    /// operation's result. A service-side error is thrown as AwsException; each async method runs
    /// its call on a thread-pool task, so exceptions appear when the task is awaited or observed.
    /// </summary>
    public class AwsHelper
    {
        private readonly License license;
        private readonly string serviceUrl;
        private TimeRange responseTimeRange;

        /// <param name="license">The license the requests are made for.</param>
        /// <param name="serviceUrl">The address of the activation service.</param>
        public AwsHelper(License license, string serviceUrl)
        {
            this.license = license;
            this.serviceUrl = serviceUrl;
        }

        /// <summary>
        /// When set, a response whose ResponseDate is not within this range of the request's date is
        /// refused.
        /// </summary>
        public TimeRange ResponseTimeRange
        {
            get
            {
                return responseTimeRange;
            }

            set
            {
                responseTimeRange = value;
            }
        }

        /// <summary>
        /// Activates the product of the license (its unlock key and hardware) and returns the
        /// activation key; sendEMail asks the service to mail the key too.
        /// </summary>
        public Task<string> ActivateProductGetKeyAsync(bool sendEMail)
        {
            return Task.Factory.StartNew(() => Convert.ToString(Request(AwsRequest.ActivateProductGetKey, this.license.ProductID, sendEMail)));
        }

        /// <summary>
        /// Deactivates the product of the license with its activation key.
        /// </summary>
        public Task<bool> DeactivateProductAsync()
        {
            return Task.Factory.StartNew(() => Convert.ToBoolean(Request(AwsRequest.DeactivateProduct, this.license.ProductID, this.license.ActivationKey)));
        }

        /// <summary>
        /// Returns the customer information the service holds for the product (encrypted, see
        /// License.DecryptCustomerInfo).
        /// </summary>
        public Task<string> GetCustomerInfoAsync()
        {
            return Task.Factory.StartNew(() => Convert.ToString(Request(AwsRequest.GetCustomerInfo, this.license.ProductID, null)));
        }

        /// <summary>
        /// Lets the license validate its product with the service as validationParameters asks; a
        /// failure comes back in the result's Exception.
        /// </summary>
        public Task<AwsValidateProductEventArgs> ValidateProductAsync(Func<bool> licenseDownload, ValidationParameters validationParameters)
        {
            return Task.Factory.StartNew(() =>
                {
                    Exception exception;
                    bool isValid = this.license.ValidateProductOnline(
                        licenseDownload,
                        (productId, activationKey) => Convert.ToBoolean(Request(AwsRequest.ValidateProduct, productId, activationKey)),
                        validationParameters,
                        out exception);
                    return new AwsValidateProductEventArgs { IsValid = isValid, Exception = exception };
                });
        }

        private object Request(string method, string productId, object data)
        {
            AwsRequest request = new AwsRequest(method, productId, data, this.license.GetLicenseProperties().ProductLicenseID);
            ActivationServiceClient client = CreateClient();
            string responseString;
            try
            {
                responseString = client.RequestSessionlessOperation(request.ToStorageString());
                client.Close();
            }
            catch
            {
                client.Abort();
                throw;
            }

            AwsResponse response = AwsResponse.FromStorageString(responseString);
            if (response.Exception != null)
            {
                throw new AwsException(response.Exception);
            }

            if (responseTimeRange != null && !response.ResponseDate.IsInRange(request.RequestDate, responseTimeRange))
            {
                throw new InvalidOperationException("The activation service's response is dated outside the accepted time range.");
            }

            return response.Data;
        }

        private ActivationServiceClient CreateClient()
        {
            BasicHttpBinding binding = new BasicHttpBinding(
                new Uri(serviceUrl).Scheme == Uri.UriSchemeHttps ? BasicHttpSecurityMode.Transport : BasicHttpSecurityMode.None);
            return new ActivationServiceClient(binding, new EndpointAddress(serviceUrl));
        }
    }
}
