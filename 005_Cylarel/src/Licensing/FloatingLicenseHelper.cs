/*
 * Handles the client side of floating licensing against a SOAP service, reached through a
 * generated WCF client built fresh by CreateClient for each operation. The admin calls (register,
 * activate, remove) log in, build a FloatingLicenseRequest from a license byte array and log out;
 * clearing runs skips the login. At runtime, RequestFloatingLicense hands RequestLicenseString to
 * License.LoadFloatingLicense as a callback. The callback saves the server's parameter string in
 * floatingLicenseParameters and on the license, and the parsed form of that string later drives
 * FreeLicense and ClearFLWSRuns. Each public operation has an Async twin started with
 * Task.Factory.StartNew, and a Company data contract holds a name and a list of
 * FloatingLicenseInfo.
 */
using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Cylarel.Licensing.FLWS;

namespace Cylarel.Licensing
{
    /// <summary>
    /// Each admin request identifies the product by the licensed assembly's full name and company
    /// attribute, plus the customer and license IDs read from the license itself.
    /// </summary>
    public class FloatingLicenseHelper
    {
        /// <summary>
        /// Custom-value key under which the server's parameter string is saved on the license; it
        /// is set once, by the static constructor.
        /// </summary>
        private static readonly string floatingLicenseParametersKey;
        private readonly License license;
        private readonly ILicenseProperties licenseProperties;
        private readonly string serviceUrl;
        /// <summary>
        /// Raw parameter string from the service's last non-empty reply. It stays empty until
        /// RequestLicenseString succeeds, and FreeLicense and ClearFLWSRuns do nothing while it is
        /// empty.
        /// </summary>
        private string floatingLicenseParameters;
        /// <summary>
        /// Parsed form of floatingLicenseParameters, null until a load succeeds; its License field
        /// holds the Base64 license and its mode picks validation parameters and release behaviour.
        /// </summary>
        private FloatingLicenseParameters parsedParameters;
        /// <summary>
        /// Only RequestFloatingLicense sets this, and only after a successful load; while true,
        /// further requests are skipped.
        /// </summary>
        private bool isLicenseLoaded;
        /// <summary>
        /// Copied into the binding each time CreateClient runs, so a change affects only clients
        /// created afterwards.
        /// </summary>
        private TimeSpan receiveTimeout;
        private TimeSpan sendTimeout;

        public bool IsLicenseLoaded
        {
            get
            {
                return isLicenseLoaded;
            }

            private set
            {
                isLicenseLoaded = value;
            }
        }

        public TimeSpan ReceiveTimeout
        {
            get
            {
                return receiveTimeout;
            }

            set
            {
                receiveTimeout = value;
            }
        }

        public TimeSpan SendTimeout
        {
            get
            {
                return sendTimeout;
            }

            set
            {
                sendTimeout = value;
            }
        }

        /// <summary>
        /// A null array throws at once. A failed login returns false without calling Logout; once
        /// login succeeds, a missing company name skips the activation call but still logs out. The
        /// license is loaded locally only to read its customer and license IDs, and is also sent to
        /// the service as Base64.
        /// </summary>
        public bool ActivateFloatingLicense(string userName, string password, byte[] licenseArray)
        {
            bool result = false;
            if (licenseArray != null)
            {
                CylarelFloatingLicenseClient client = CreateClient();
                if (client != null && client.Login(userName, password))
                {
                    string companyName = GetCompanyName();
                    if (!string.IsNullOrEmpty(companyName))
                    {
                        SerializableLicenseKeyProvider keyProvider = new SerializableLicenseKeyProvider(this.license.LicenseKeyProvider);
                        string licenseFile = Convert.ToBase64String(licenseArray);
                        ILicenseProperties properties = LoadLicense(licenseArray, keyProvider).GetLicenseProperties();
                        FloatingLicenseRequest request = new FloatingLicenseRequest()
                            {
                                AssemblyFullName = this.license.LicensedAssembly.FullName,
                                CompanyName = companyName,
                                CustomerID = properties.ProductCustomerID,
                                KeyProvider = keyProvider.ToXml(),
                                LicenseFile = licenseFile,
                                LicenseID = properties.ProductLicenseID
                            };
                        if (client.ActivateLicense(request))
                        {
                            result = true;
                        }
                    }

                    client.Logout();
                }
            }
            else
            {
                throw new ArgumentNullException(StringTable.ActivateLicenseParamName, StringTable.ActivateLicenseNullMessage);
            }

            return result;
        }

        /// <summary>
        /// Runs the synchronous version on a started task; exceptions surface through the returned
        /// task.
        /// </summary>
        public Task<bool> ActivateFloatingLicenseAsync(string userName, string password, byte[] licenseArray)
        {
            return Task.Factory.StartNew(() => ActivateFloatingLicense(userName, password, licenseArray));
        }

        /// <summary>
        /// Needs parameters from an earlier successful request; without them it returns false
        /// without contacting the service. It makes no login, decodes the license embedded in the
        /// parsed parameters and sends the IDs read from it, along with the current parameter
        /// string.
        /// </summary>
        public bool ClearFLWSRuns()
        {
            bool result = false;

            if (!string.IsNullOrEmpty(floatingLicenseParameters))
            {
                byte[] licenseBytes = Convert.FromBase64String(parsedParameters.License);
                string companyName = GetCompanyName();
                if (!string.IsNullOrEmpty(companyName))
                {
                    SerializableLicenseKeyProvider keyProvider = new SerializableLicenseKeyProvider(this.license.LicenseKeyProvider);
                    ILicenseProperties properties = LoadLicense(licenseBytes, keyProvider).GetLicenseProperties();
                    FloatingLicenseRequest request = new FloatingLicenseRequest()
                        {
                            AssemblyFullName = this.license.LicensedAssembly.FullName,
                            CompanyName = companyName,
                            CustomerID = properties.ProductCustomerID,
                            FloatingLicenseParameters = floatingLicenseParameters,
                            KeyProvider = keyProvider.ToXml(),
                            LicenseFile = parsedParameters.License,
                            LicenseID = properties.ProductLicenseID
                        };

                    result = CreateClient().ClearRuns(request);
                }
            }

            return result;
        }

        public Task<bool> ClearFLWSRunsAsync()
        {
            return Task.Factory.StartNew(() => ClearFLWSRuns());
        }

        /// <summary>
        /// Frees any held floating license; FreeLicense's boolean result is discarded.
        /// </summary>
        public void Dispose()
        {
            FreeLicense();
        }

        public Task DisposeAsync()
        {
            return Task.Factory.StartNew(() => Dispose());
        }

        /// <summary>
        /// Acts only when a license is loaded and both the parameter string and the service URL are
        /// set; otherwise it returns false. Unlike the admin calls, it sends the request even when
        /// the company name is missing. It uses the IDs from licenseProperties rather than decoding
        /// the license.
        /// </summary>
        public bool FreeLicense()
        {
            bool result = false;
            if (this.IsLicenseLoaded)
            {
                if (!string.IsNullOrEmpty(floatingLicenseParameters))
                {
                    if (!string.IsNullOrEmpty(serviceUrl))
                    {
                        CylarelFloatingLicenseClient client = CreateClient();
                        string companyName = GetCompanyName();
                        SerializableLicenseKeyProvider keyProvider = new SerializableLicenseKeyProvider(this.license.LicenseKeyProvider);
                        FloatingLicenseRequest request = new FloatingLicenseRequest()
                            {
                                AssemblyFullName = this.license.LicensedAssembly.FullName,
                                CompanyName = companyName,
                                CustomerID = this.licenseProperties.ProductCustomerID,
                                FloatingLicenseParameters = floatingLicenseParameters,
                                KeyProvider = keyProvider.ToXml(),
                                LicenseFile = parsedParameters.License,
                                LicenseID = this.licenseProperties.ProductLicenseID
                            };

                        result = client.FreeLicense(request);

                        // Reloading happens whatever the service answered, so the local license is
                        // refreshed even when freeing failed.
                        this.license.ReloadLicense();

                        // In AppDomainOpenClose mode the license also releases its floating state
                        // locally after the server call.
                        if (parsedParameters.FloatingLicenseMode == FloatingLicenseMode.AppDomainOpenClose)
                        {
                            license.ReleaseFloatingLicense();
                        }
                    }
                }
            }

            return result;
        }

        public Task<bool> FreeLicenseAsync()
        {
            Task<bool> result = Task.Factory.StartNew(() => FreeLicense());
            return result;
        }

        /// <summary>
        /// Same login, request and logout sequence as ActivateFloatingLicense, but it calls
        /// RegisterLicense and returns the service's answer directly.
        /// </summary>
        public bool RegisterFloatingLicense(string userName, string password, byte[] licenseArray)
        {
            bool result = false;

            if (licenseArray != null)
            {
                CylarelFloatingLicenseClient client = CreateClient();
                if (client != null && client.Login(userName, password))
                {
                    string companyName = GetCompanyName();
                    if (!string.IsNullOrEmpty(companyName))
                    {
                        SerializableLicenseKeyProvider keyProvider = new SerializableLicenseKeyProvider(this.license.LicenseKeyProvider);
                        string licenseFile = Convert.ToBase64String(licenseArray);
                        ILicenseProperties properties = LoadLicense(licenseArray, keyProvider).GetLicenseProperties();
                        FloatingLicenseRequest request = new FloatingLicenseRequest()
                            {
                                AssemblyFullName = this.license.LicensedAssembly.FullName,
                                CompanyName = companyName,
                                CustomerID = properties.ProductCustomerID,
                                KeyProvider = keyProvider.ToXml(),
                                LicenseFile = licenseFile,
                                LicenseID = properties.ProductLicenseID
                            };
                        result = client.RegisterLicense(request);
                    }

                    client.Logout();
                }
            }
            else
            {
                throw new ArgumentNullException(StringTable.RegisterLicenseParamName, StringTable.RegisterLicenseNullMessage);
            }

            return result;
        }

        public Task<bool> RegisterFloatingLicenseAsync(string userName, string password, byte[] licenseArray)
        {
            return Task.Factory.StartNew(() => RegisterFloatingLicense(userName, password, licenseArray));
        }

        /// <summary>
        /// Reads the whole file, then registers it. Activation follows only when the license's
        /// FLValidateActivationKey flag is set, and it logs in a second time on a new client. For
        /// example, a successful registration with the flag off returns true without activating,
        /// while a failed registration returns false and skips activation.
        /// </summary>
        public bool RegisterLicenseFile(string userName, string password, string fileName)
        {
            bool result = false;

            using (FileStream stream = File.OpenRead(fileName))
            {
                byte[] licenseArray = new byte[stream.Length];
                stream.Read(licenseArray, 0, (int)stream.Length);
                stream.Close();

                if (RegisterFloatingLicense(userName, password, licenseArray))
                {
                    SerializableLicenseKeyProvider keyProvider = new SerializableLicenseKeyProvider(this.license.LicenseKeyProvider);
                    License loadedLicense = LoadLicense(licenseArray, keyProvider);
                    ILicenseProperties properties = loadedLicense.GetLicenseProperties();
                    // The license is decoded again here because RegisterFloatingLicense does not
                    // expose the properties it read.
                    if (properties.FLValidateActivationKey)
                    {
                        result = ActivateFloatingLicense(userName, password, licenseArray);
                    }
                    else
                    {
                        result = true;
                    }
                }
            }

            return result;
        }

        public Task<bool> RegisterLicenseFileAsync(string userName, string password, string fileName)
        {
            return Task.Factory.StartNew(() => RegisterLicenseFile(userName, password, fileName));
        }

        /// <summary>
        /// Same login, request and logout sequence as ActivateFloatingLicense, but it calls
        /// RemoveLicense; a null array throws before any client is created.
        /// </summary>
        public bool RemoveFloatingLicense(string userName, string password, byte[] licenseArray)
        {
            bool result = false;
            if (licenseArray != null)
            {
                CylarelFloatingLicenseClient client = CreateClient();
                if (client != null && client.Login(userName, password))
                {
                    string companyName = GetCompanyName();
                    if (!string.IsNullOrEmpty(companyName))
                    {
                        SerializableLicenseKeyProvider keyProvider = new SerializableLicenseKeyProvider(this.license.LicenseKeyProvider);
                        string licenseFile = Convert.ToBase64String(licenseArray);

                        ILicenseProperties properties = LoadLicense(licenseArray, keyProvider).GetLicenseProperties();
                        FloatingLicenseRequest request = new FloatingLicenseRequest()
                            {
                                AssemblyFullName = this.license.LicensedAssembly.FullName,
                                CompanyName = companyName,
                                CustomerID = properties.ProductCustomerID,
                                KeyProvider = keyProvider.ToXml(),
                                LicenseFile = licenseFile,
                                LicenseID = properties.ProductLicenseID
                            };
                        result = client.RemoveLicense(request);
                    }

                    client.Logout();
                }
            }
            else
            {
                throw new ArgumentNullException(StringTable.RemoveLicenseParamName, StringTable.RemoveLicenseNullMessage);
            }

            return result;
        }

        public Task<bool> RemoveFloatingLicenseAsync(string userName, string password, byte[] licenseArray)
        {
            return Task.Factory.StartNew(() => RemoveFloatingLicense(userName, password, licenseArray));
        }

        /// <summary>
        /// Does nothing once a license is loaded or when no service URL is set. countSameAddress is
        /// passed to LoadFloatingLicense together with the RequestLicenseString callback, which
        /// fills floatingLicenseParameters as a side effect.
        /// </summary>
        public void RequestFloatingLicense(bool countSameAddress)
        {
            if (this.IsLicenseLoaded == false && !string.IsNullOrEmpty(serviceUrl))
            {
                bool result = false;
                Exception loadException = null;

                try
                {
                    // With no parsed parameters yet, or in Online mode, no validation parameters
                    // are passed; otherwise the stored ones are.
                    if (parsedParameters == null || parsedParameters.FloatingLicenseMode == FloatingLicenseMode.Online)
                    {
                        result = license.LoadFloatingLicense(RequestLicenseString, null, countSameAddress, out loadException);
                    }
                    else
                    {
                        ValidationParameters validationParameters = parsedParameters.ValidationParameters;
                        result = license.LoadFloatingLicense(RequestLicenseString, validationParameters, countSameAddress, out loadException);
                    }

                    if (result)
                    {
                        // The parameter string is parsed only after LoadFloatingLicense succeeds,
                        // because the callback has just replaced it with the server's reply. The
                        // embedded Base64 license is then loaded into this.license.
                        parsedParameters = license.ParseFloatingLicenseParameters(floatingLicenseParameters);
                        byte[] licenseArray = Convert.FromBase64String(parsedParameters.License);
                        MemoryStream stream = new MemoryStream(licenseArray);
                        this.license.LoadFromStream(stream, true);
                        IsLicenseLoaded = true;
                    }
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }

        public Task RequestFloatingLicenseAsync(bool countSameAddress)
        {
            return Task.Factory.StartNew(() => RequestFloatingLicense(countSameAddress));
        }

        /// <summary>
        /// Replaces each match of StringTable.HexCharacterPattern with the character whose code is
        /// its captured hex group, parsed with NumberStyles.HexNumber. This is meant to reverse
        /// EncodeNonAsciiCharacters; text with no matches comes back unchanged.
        /// </summary>
        public static string DecodeEncodedNonAsciiCharacters(string value)
        {
            return Regex.Replace(
                value,
                StringTable.HexCharacterPattern,
                match => ((char)int.Parse(match.Groups[StringTable.HexCharacterGroup].Value, NumberStyles.HexNumber)).ToString());
        }

        /// <summary>
        /// Escapes every char above 127 and every apostrophe as StringTable.HexCharacterPrefix
        /// followed by its code in StringTable.HexFormat, and copies every other char as is. It
        /// works on UTF-16 code units, so a character outside the basic plane becomes two escapes,
        /// one per surrogate.
        /// </summary>
        public static string EncodeNonAsciiCharacters(string value)
        {
            StringBuilder builder = new StringBuilder();
            string text = value;
            for (int i = 0; i < text.Length; i++)
            {
                char character = text[i];
                if ((character > 127) || (character == '\''))
                {
                    string prefix = StringTable.HexCharacterPrefix;
                    string hex;
                    int code = (int)character;
                    hex = code.ToString(StringTable.HexFormat);
                    string encoded = prefix + hex;
                    builder.Append(encoded);
                }
                else
                {
                    builder.Append(character);
                }
            }

            return builder.ToString();
        }

        /// <summary>
        /// Builds a separate License from the bytes so its properties can be read without touching
        /// this.license. The provider's m_bDoLoadLicense flag is switched off for the load and then
        /// set back to its earlier value.
        /// </summary>
        private License LoadLicense(byte[] licenseArray, SerializableLicenseKeyProvider keyProvider)
        {
            bool doLoadLicense = keyProvider.DoLoadLicense;
            keyProvider.m_bDoLoadLicense = false;
            MemoryStream stream = new MemoryStream(licenseArray);
            License loadedLicense = new License(keyProvider);
            loadedLicense.LoadFromStream(stream, true);
            keyProvider.m_bDoLoadLicense = doLoadLicense;
            return loadedLicense;
        }

        /// <summary>
        /// Each call returns a new client, so a session started by Login lives only on that
        /// instance. The admin methods therefore log in, call and log out on the same client.
        /// </summary>
        private CylarelFloatingLicenseClient CreateClient()
        {
            BasicHttpBinding binding = null;
            // The URL is upper-cased before it is compared with StringTable.HttpsScheme. A match
            // uses transport security; any other URL uses no security.
            if (serviceUrl.ToUpper().StartsWith(StringTable.HttpsScheme))
            {
                binding = new BasicHttpBinding(BasicHttpSecurityMode.Transport);
            }
            else
            {
                binding = new BasicHttpBinding(BasicHttpSecurityMode.None);
            }

            // Cookies are kept so later calls on this client carry the session set up at login.
            binding.AllowCookies = true;
            // Both limits are raised to int.MaxValue so large license payloads are not rejected by
            // the default quotas.
            binding.ReaderQuotas.MaxBytesPerRead = int.MaxValue;
            binding.MaxReceivedMessageSize = 2147483647;
            binding.SendTimeout = this.SendTimeout;
            binding.ReceiveTimeout = this.ReceiveTimeout;
            EndpointAddress address = new EndpointAddress(serviceUrl);
            CylarelFloatingLicenseClient client = new CylarelFloatingLicenseClient(binding, address);
            return client;
        }

        /// <summary>
        /// Reads the first AssemblyCompanyAttribute declared directly on the licensed assembly.
        /// Returns null when there is none, which the admin calls and RequestLicenseString treat as
        /// a reason to skip the service call.
        /// </summary>
        private string GetCompanyName()
        {
            string result = null;
            object[] attributes = license.LicensedAssembly.GetCustomAttributes(typeof(AssemblyCompanyAttribute), false);
            AssemblyCompanyAttribute companyAttribute = attributes.Length > 0 ? attributes[0] as AssemblyCompanyAttribute : null;
            if (companyAttribute != null)
            {
                result = companyAttribute.Company;
            }

            return result;
        }

        /// <summary>
        /// Callback passed to LoadFloatingLicense. It sends the current parameter string (empty on
        /// the first request), an empty license file and the FloatingLicenseID, not
        /// ProductLicenseID. A missing company name returns false without calling the service; an
        /// empty reply throws FloatingLicenseLoadException.
        /// </summary>
        private bool RequestLicenseString(bool countSameAddress)
        {
            bool result = false;
            CylarelFloatingLicenseClient client = CreateClient();
            SerializableLicenseKeyProvider keyProvider = new SerializableLicenseKeyProvider(license.LicenseKeyProvider);
            string companyName = GetCompanyName();
            if (!String.IsNullOrEmpty(companyName))
            {
                FloatingLicenseRequest request = new FloatingLicenseRequest()
                    {
                        AssemblyFullName = license.LicensedAssembly.FullName,
                        CompanyName = companyName,
                        CustomerID = licenseProperties.ProductCustomerID,
                        FloatingLicenseParameters = floatingLicenseParameters,
                        KeyProvider = keyProvider.ToXml(),
                        LicenseFile = string.Empty,
                        LicenseID = licenseProperties.FloatingLicenseID
                    };
                string licenseString = client.GetLicenseString(request, countSameAddress);
                if (!string.IsNullOrEmpty(licenseString))
                {
                    // Stores the reply both in the field, for parsing after the load, and as a
                    // custom value on the license under the static key.
                    floatingLicenseParameters = licenseString;
                    license.SetCustomValue(floatingLicenseParametersKey, floatingLicenseParameters);
                    result = true;
                }
                else
                {
                    throw new FloatingLicenseLoadException();
                }
            }

            return result;
        }

        /// <summary>
        /// Reads the key once from StringTable before first use of the type.
        /// </summary>
        static FloatingLicenseHelper()
        {
            floatingLicenseParametersKey = StringTable.FloatingLicenseParametersKey;
        }
    }

    /// <summary>
    /// Data contract for a company and its floating licenses. The constructor starts Licenses as an
    /// empty collection; DataContractSerializer skips constructors, so a deserialized instance
    /// holds whatever list the data supplied.
    /// </summary>
    [DataContract()]
    public class Company
    {
        private ObservableCollection<FloatingLicenseInfo> licenses;
        private string name;

        public Company()
        {
            this.Licenses = new ObservableCollection<FloatingLicenseInfo>();
        }

        [DataMember()]
        public ObservableCollection<FloatingLicenseInfo> Licenses
        {
            get
            {
                return licenses;
            }

            // The setter is private, so callers change the collection's contents but cannot
            // replace it.
            private set
            {
                licenses = value;
            }
        }

        [DataMember()]
        public string Name
        {
            get
            {
                return name;
            }

            set
            {
                name = value;
            }
        }
    }
}
