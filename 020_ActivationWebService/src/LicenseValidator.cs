internal class LicenseValidator {
  public const string CYLAREL_AWS_URL =
      "http://www.vendor-site.example/ActivationService/ActivationService.asmx";

  private Cylarel.Licensing.License license;

  private Cylarel.Licensing.ILicenseState licenseState;

  private Cylarel.Licensing.ILicenseProperties licenseProperties;

  /// <summary>
  /// Builds the license from the key provider that the tool hands in. Building fails, and so no
  /// validator exists, when no license can be built.
  /// </summary>
  public LicenseValidator(Cylarel.Licensing.ILicenseKeyProvider keyProvider) {
    license = new Cylarel.Licensing.License(keyProvider);
    license.LicensedAssembly = license.GetType().Assembly;
    license.SetCallingAssembly(typeof(LicenseValidator).Assembly, new byte[0]);
    // Properties and state are read only after the licensed and calling assemblies are set.
    licenseProperties = license.GetLicenseProperties();
    licenseState = license.GetLicenseState(true);
  }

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
        // Checks online at most once a week, with up to four failed checks allowed.
        vp.ValidationIntervalType =
            Cylarel.Licensing.ValidationIntervalType.Weekly;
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
