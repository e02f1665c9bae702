/// <summary>
/// Builds a SOAP client for the activation web service at the given address. It picks HTTPS
/// transport security from the address prefix, lifts the binding's message size limits and applies
/// the given send and receive timeouts.
/// </summary>
internal class ActivationClientFactory {
  public static Cylarel.Obfuscator.Console.ActivationWebService.ActivationServiceSoapClient
      InitializeAwsClient(string address, System.TimeSpan timeOut, System.TimeSpan receiveTimeout) {
    System.ServiceModel.BasicHttpBinding binding;
    // The upper-cased address is compared with the restored prefix from StringResources. A null
    // address throws here.
    if (address.ToUpper().StartsWith(StringResources.TransportSchemePrefix))
      binding = new System.ServiceModel.BasicHttpBinding(System.ServiceModel.BasicHttpSecurityMode.Transport);
    else
      binding = new System.ServiceModel.BasicHttpBinding(System.ServiceModel.BasicHttpSecurityMode.None);
    binding.AllowCookies = true;
    binding.ReaderQuotas.MaxBytesPerRead = int.MaxValue;
    // 0x7fffffff equals int.MaxValue, the largest size the binding accepts.
    binding.MaxReceivedMessageSize = 0x7fffffff;
    binding.SendTimeout = timeOut;
    binding.ReceiveTimeout = receiveTimeout;
    var epAddress = new System.ServiceModel.EndpointAddress(address);
    return
        new Cylarel.Obfuscator.Console.ActivationWebService.ActivationServiceSoapClient(binding,
                                                                                       epAddress);
  }
}
