/*
 * Builds a SOAP activation client for a given URL, choosing transport security or none by the
 * URL's prefix and raising the size limits to the largest int value.
 */
using System;
using System.ServiceModel;
using Cylarel.Obfuscator.ActivationWebService;

internal class AwsClientFactory {
    public static ActivationServiceSoapClient InitializeAwsClient(string url, TimeSpan sendTimeout, TimeSpan receiveTimeout) {
        BasicHttpBinding binding = null;
        if (url.ToUpper().StartsWith(StringPool.PooledString211))
            binding = new BasicHttpBinding(BasicHttpSecurityMode.Transport);
        else
            binding = new BasicHttpBinding(BasicHttpSecurityMode.None);
        binding.AllowCookies = true;
        binding.ReaderQuotas.MaxBytesPerRead = int.MaxValue;
        // 2147483647 equals int.MaxValue, matching the reader quota above, so large replies are
        // not rejected for size.
        binding.MaxReceivedMessageSize = 2147483647L;
        binding.SendTimeout = sendTimeout;
        binding.ReceiveTimeout = receiveTimeout;
        var endpoint = new EndpointAddress(url);
        return new ActivationServiceSoapClient(binding, endpoint);
    }
}
