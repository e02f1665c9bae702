/*
 * Builds a SOAP client for the activation service from a URL and two timeouts, picking transport
 * security by the URL's start.
 */
using System;
using System.ServiceModel;
using Cylarel.Licensing.Encryptor.ActivationWebService;

class AwsClientFactory
{
    public static Cylarel.Licensing.Encryptor.ActivationWebService.ActivationServiceSoapClient InitializeAwsClient(string url, TimeSpan sendTimeout, TimeSpan receiveTimeout)
    {
        BasicHttpBinding binding = null;
        // A match of the upper-cased URL's start with the table string selects Transport security;
        // anything else selects None.
        if (url.ToUpper().StartsWith(StringTable.EncodedText101))
            binding = new BasicHttpBinding(BasicHttpSecurityMode.Transport);
        else
            binding = new BasicHttpBinding(BasicHttpSecurityMode.None);

        binding.AllowCookies = true;
        // Raising both limits to int.MaxValue keeps large replies under the size quotas.
        binding.ReaderQuotas.MaxBytesPerRead = int.MaxValue;
        binding.MaxReceivedMessageSize = int.MaxValue;

        binding.SendTimeout = sendTimeout;
        binding.ReceiveTimeout = receiveTimeout;

        EndpointAddress address = new EndpointAddress(url);

        return new ActivationServiceSoapClient(binding, address);
    }
}
