internal class LicenseValidator {
  public const string CYLAREL_AWS_URL =
      "http://www.vendor-site.example/ActivationService/ActivationService.asmx";

  private Cylarel.Licensing.License license;

  private Cylarel.Licensing.ILicenseState licenseState;

  private Cylarel.Licensing.ILicenseProperties licenseProperties;

  public bool CanProcess {
    get {
      if (!licenseState.IsValid ||
          licenseState.IsEvaluation ||
          string.IsNullOrEmpty(license.ActivationKey)) {
        return false;
      }
      var timeOut = System.TimeSpan.FromSeconds(60);
      var webClient =
          global::ActivationClientFactory.InitializeAwsClient(StringResources.ActivationServiceUrl, timeOut, timeOut);
      try {
        var vp = new Cylarel.Licensing.ValidationParameters();
        vp.ValidationIntervalType =
            Cylarel.Licensing.ValidationIntervalType.Interval;
        vp.NumberOfFailureAllowed = 4;
        bool valid = license.ValidateProductOnline(l, webClient.ValidateProduct, vp,
                                                   out System.Exception webError);
        if (webError != null) {
          LogError(StringResources.OnlineValidationErrorLabel, webError);
        }
        return valid;
      } catch (System.Exception ex) {
        LogError(StringResources.OnlineValidationExceptionLabel, ex);
      }
      return false;
    }
  }

  public Cylarel.Licensing.License License {
    get { return license; }
  }

  [System.Runtime.CompilerServices.MethodImplAttribute(
      System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  private bool l() {
    CallerGuard.GuardOnlineCheck();
    return true;
  }

  [System.Runtime.CompilerServices.MethodImplAttribute(
      System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  private bool LogError(string label, System.Exception error) {
    System.Console.WriteLine(string.Format(StringResources.ErrorMessageFormat, error.ToString()));
    return false;
  }
}
