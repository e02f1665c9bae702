using System;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using Cylarel.Licensing;
using Cylarel.Licensing.Encryptor.ActivationWebService;

/// <summary>LicenseKeyProvider contains the code necessary to implement the ILicenseKeyProvider interface used by the Cylarel.Licensing classes when executing license logic.</summary>
internal class LicenseKeyProvider : ILicenseKeyProvider {
    private License license;
    private ILicenseState licenseState;
    private ILicenseProperties licenseProperties;
    private ExceptionMessenger messenger;

    public LicenseKeyProvider(ExceptionMessenger messenger) {
        this.messenger = messenger;

        // Create the license
        license = new License(this);

        AssemblyLoader.LoadLicensedAssemblies(license);

        license.LicensedAssembly = license.GetType().Assembly;
        license.SetCallingAssembly(typeof(LicenseKeyProvider).Assembly, new byte[] { /* public key placeholder */ });
        // Properties and state are read only after the licensed and calling assemblies have been
        // set on the license.
        licenseProperties = license.GetLicenseProperties();
        licenseState = license.GetLicenseState(true);
    }

    /// <summary>Gets a value indicating whether the licensed functionality may be used after validating the activation online.</summary>
    /// <value>A value indicating whether the licensed functionality may be used.</value>
    public bool CanProcess {
        get {
            // Returns true only when the state is valid, the license is not an evaluation, an
            // activation key exists, online validation succeeds and the edition allows the method.
            // Every other path, including a caught exception, ends at the false below.
            if (licenseState.IsValid) {
                if (!licenseState.IsEvaluation) {
                    if (!String.IsNullOrEmpty(license.ActivationKey)) {
                        // The same 60-second value is passed as both timeouts of the service
                        // client.
                        TimeSpan ts = TimeSpan.FromSeconds(60.0);
                        ActivationServiceSoapClient wsClient = AwsClientFactory.InitializeAwsClient(StringTable.EncodedText102, ts, ts);
                        try {
                            var parameters = new ValidationParameters();
                            // The library checks online at most once a week, with up to four
                            // failed checks allowed.
                            parameters.ValidationIntervalType = ValidationIntervalType.Weekly;
                            parameters.NumberOfFailureAllowed = 4;
                            System.Exception ex;
                            bool validated = license.ValidateProductOnline(() => true,
                                wsClient.ValidateProduct,
                                parameters,
                                out ex);
                            // ex can be set even when validated is true. It is only written to the
                            // console and does not change the result.
                            if (ex != null)
                                ShowErrorMessageBox(StringTable.EncodedText103, ex);
                            if (validated)
                                return IsMethodAllowed();
                        } catch (Exception genEx) {
                            // Exceptions from validation or from IsMethodAllowed are logged, and
                            // the getter returns false instead of throwing.
                            messenger.HandleException(StringTable.EncodedText104, genEx);
                        }
                    }
                }
            }
            return false;
        }
    }

    /// <summary>Gets the license instance associated with this license key provider.</summary>
    /// <value>The license instance associated with this license key provider.</value>
    public License License {
        get {
            return this.license;
        }
    }

    /// <summary>
    /// NoInlining keeps this a separate method at run time, so the edition attribute stays on its
    /// own frame. Keep it apart from CanProcess.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [AllowedInEdtion("PE,PS,PB,BS,EN,ES")]
    private Boolean IsMethodAllowed()
    {
        return licenseState.IsMethodAllowed;
    }

    /// <summary>
    /// Writes only to the console and always returns false.
    /// </summary>
    private bool ShowErrorMessageBox(string message, Exception ex) {

        string finalMessage = String.Format(StringTable.EncodedText105, ex.ToString());
        Console.WriteLine(finalMessage);
        return false;
    }

    /// <summary>Gets the base name of the container that stores the licencing information.</summary>
    /// <value>Container name that will be used for licensing.</value>
    public string BaseContainerName {
        get {
            return String.Empty;
        }
    }

    /// <summary>Gets a value indicating whether it will bypass/ignore license checks that verify the expiration date.</summary>
    /// <value>Value indicating whether it will bypass/ignore license checks that verify the expiration date.</value>
    public bool BypassExpirationCheck {
        get {
            return true;
        }
    }

    /// <summary>Gets a value indicating whether it will bypass valiation of digital signature on license loaded from embedded resources.</summary>
    /// <value>Value indicating whether it will bypass validation of digital signature on license loaded from embedded resources.</value>
    public bool BypassSignatureForEmbedded {
        get {
            return false;
        }
    }

    /// <summary>Gets a value indicating whether the license should be loaded.</summary>
    /// <value>Value indicating whether the license should be loaded.</value>
    public bool DoLoadLicense {
        get {
            return true;
        }
    }

    /// <summary>Gets the embedded license assembly where the license resource exists.</summary>
    /// <value>Embedded license assembly where the license resource exists.</value>
    public Assembly EmbeddedLicenseAssembly
    {
        get
        {
            return null;
        }
    }

    /// <summary>Gets a value indicating whether it should only check for the license in the embedded assembly.</summary>
    /// <value>Value indicating whether it should only check for the license in the embedded assembly.</value>
    public bool EmbeddedOnly {
        get {
            return false;
        }
    }

    /// <summary>Gets the file name where the license file is stored.</summary>
    /// <value>The file name where the license file is stored.</value>
    public string LicenseFileName {
        get {
            string licenseFilePath = StringTable.EncodedText106;
            return licenseFilePath;
        }
    }

    /// <summary>Gets the license key used to validate the client.</summary>
    /// <value>The license key read from the second line of the key resource.</value>
    public string LicenseKey {
        get {
            string licenseKey = "";
            using (Stream stream = ResourceLoader.GetFileStream(StringTable.EncodedText107, false)) {
                if (stream != null) {
                    StreamReader sr = new StreamReader(stream);
                    licenseKey = sr.ReadLine();
                    // The first line of the resource is read and discarded, because the key is on
                    // the second line. A missing resource gives an empty string, and a resource
                    // with fewer than two lines gives null.
                    licenseKey = sr.ReadLine();
                    stream.Close();
                }
            }
            return licenseKey;
        }
    }

    public string LicenseParameters {
        get {
            // Only the first line is returned. A missing resource gives an empty string, and an
            // empty resource gives null.
            string licensesParameters = "";
            using (Stream stream = ResourceLoader.GetFileStream(StringTable.EncodedText108, false)) {
                if (stream != null) {
                    StreamReader sr = new StreamReader(stream);
                    licensesParameters = sr.ReadLine();
                    stream.Close();
                }
            }
            return licensesParameters;
        }
    }

    /// <summary>Gets a value indicating the maximum number of license attempts.</summary>
    /// <value>A value indicating the maximum number of license attempts. The value is 20.</value>
    public int MaxContainersNumber {
        get {
            return 20;
        }
    }

    /// <summary>Gets a value indicating storage location for license information.</summary>
    /// <value>A value indicating storage location for license information.</value>
    public int ProtectedStorage {
        get {
            return 2;
        }
    }

    /// <summary>Gets the service index used by web service validation of temporary demo licenses.</summary>
    /// <value>The service index used by web service validation of temporary demo licenses.</value>
    public int ServiceIndex {
        get {
            return 2;}
    }

    /// <summary>Gets a value indicating whether the license file attempts to store the license in the machine key store.</summary>
    /// <value>A value indicating whether the license file attempts to store the license in the machine store (as opposed to user store).</value>
    public bool UseMachineKeyStore {
        get {
            return false;
        }
    }

    /// <summary>Gets a value indicating whether the license file attempts to store the license in the machine protected storage.</summary>
    /// <value>A value indicating whether the license file attempts to store the license in the machine protected storage (as opposed to user protected storage).</value>
    public bool UseMachineProtectedStorage {
        get {
            return false;
        }
    }
}
