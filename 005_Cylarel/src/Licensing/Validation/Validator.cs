using System;
using System.Collections.Generic;
using System.Xml;
using System.Reflection;
using System.Security.Cryptography;
using System.IO;

namespace Cylarel.Licensing.Validation
{
    /// <summary>
    /// Validator.
    /// </summary>
    public class Validator
    {
        /// <summary>
        /// This type is shared by all instances. Every member below is reached by name through it,
        /// so each AppConstants name must match a public member of this type exactly, or the call
        /// fails at run time rather than at compile time.
        /// </summary>
        private static Type type;
        private object validator;

        /// <summary>
        /// This runs once per AppDomain, before the first use of Validator. If it throws, the type
        /// initializer fails and every later use of Validator, including the static DeCompose,
        /// throws TypeInitializationException.
        /// </summary>
        static Validator()
        {
            type = TypeResolver.GetType(AppConstants.VALIDATOR_CLASS);
        }

        /// <summary>
        /// Creates a new instance of <see cref="Validator"/> class.
        /// </summary>
        public Validator(object activationKeyString, string cryptoReadParams, string cryptoReadKey, XmlDocument license, string env_file)
        {
            Type valtype = Validator.type;
            // The arguments are matched by position, so their order must follow a five-parameter
            // constructor on the resolved type. A null argument matches any reference-type
            // parameter, so the runtime types of the non-null arguments decide which constructor
            // is chosen.
            validator = Activator.CreateInstance(valtype, new object[5] 
            { activationKeyString, cryptoReadParams, cryptoReadKey, license, env_file});
        }

        /// <summary>
        /// Checks whether the license is valid.
        /// </summary>
        public bool IsValid
        {
            get
            {
                // GetProperty needs a readable public instance property. An exception thrown
                // inside the getter reaches the caller wrapped in TargetInvocationException, and
                // the same holds for every member below.
                BindingFlags m = BindingFlags.Public | BindingFlags.Instance | BindingFlags.GetProperty;
                // This cast unboxes the result, so a null or non-bool result throws here instead
                // of reading as false.
                return (bool)type.InvokeMember(AppConstants.IS_VALID, m, null, validator, null);
            }
        }

        /// <summary>
        /// Gets the product name. 
        /// </summary>
        public string ProductID
        {
            get
            {
                BindingFlags m = BindingFlags.Public | BindingFlags.Instance | BindingFlags.GetProperty;
                return (string)type.InvokeMember(AppConstants.PRODUCT_ID, m, null, validator, null);
            }
        }

        /// <summary>
        /// Gets the system info to be used for validation.
        /// </summary>
        public string SystemInfo
        {
            get
            {

                BindingFlags m = BindingFlags.Public | BindingFlags.Instance | BindingFlags.GetProperty;
                return (string)type.InvokeMember(AppConstants.SYSTEM_INFO, m, null, validator, null);

            }
        }

        /// <summary>
        /// Gets the HardwareProfile string as a comma sepated string.
        /// </summary>
        public string HardwareProfile
        {
            get
            {
                BindingFlags m = BindingFlags.Public | BindingFlags.Instance | BindingFlags.GetProperty;
                return (string)type.InvokeMember(AppConstants.HARDWARE_PROFILE, m, null, validator, null);
            }
        }

        /// <summary>
        /// Gets an instance of the calling assembly.
        /// </summary>
        public Assembly CallingAssembly
        {
            get
            {
                BindingFlags m = BindingFlags.Public | BindingFlags.Instance | BindingFlags.GetProperty;
                return (Assembly)type.InvokeMember(AppConstants.CALLING_ASSEMBLY, m, null, validator, null);

            }
            set
            {
                BindingFlags m = BindingFlags.Public | BindingFlags.Instance | BindingFlags.SetProperty;
                type.InvokeMember(AppConstants.CALLING_ASSEMBLY, m, null, validator, new object[]{ value});

            }
        }
        
        /// <summary>
        /// Gets an instance of the assembly to be licensed.
        /// </summary>
        public Assembly LicensedAssembly
        {
            get
            {
                BindingFlags m = BindingFlags.Public | BindingFlags.Instance | BindingFlags.GetProperty;
                return (Assembly)type.InvokeMember(AppConstants.LICENSED_ASSEMBLY, m, null, validator, null);


            }
            set
            {
                BindingFlags m = BindingFlags.Public | BindingFlags.Instance | BindingFlags.SetProperty;
                type.InvokeMember(AppConstants.LICENSED_ASSEMBLY, m, null, validator, new object[]{ value});


            }
        }

        /// <summary>
        /// Gets or sets the attribute object.
        /// </summary>
        public Dictionary<string, Attribute> Attributes
        {
            get
            {
                BindingFlags m = BindingFlags.Instance | BindingFlags.Public | BindingFlags.GetProperty;
                return (Dictionary<string, Attribute>)type.InvokeMember(AppConstants.ATTRIBUTES, m, null, validator, null);

            }
            set
            {
                BindingFlags m = BindingFlags.Instance | BindingFlags.Public | BindingFlags.SetProperty;
                type.InvokeMember(AppConstants.ATTRIBUTES, m, null, validator, new object[]{value});

            }
        }

        /// <summary>
        /// Gets or sets the key that is used to unlock the decryption key. This uniquely
        /// identifies the application that is being used.
        /// </summary>
        public string UnlockKey
        {
            get
            {
                BindingFlags m = BindingFlags.Public | BindingFlags.Instance | BindingFlags.GetProperty;
                return (string)type.InvokeMember(AppConstants.UNLOCKKEY, m, null, validator, null);

            }
            set
            {
                BindingFlags m = BindingFlags.Public | BindingFlags.Instance | BindingFlags.SetProperty;
                type.InvokeMember(AppConstants.UNLOCKKEY, m, null, validator, new object[]{value});

            }
        }

        /// <summary>
        /// Gets or sets the Activation Key
        /// </summary>
        public string ActivationKey
        {
            get
            {
                BindingFlags m = BindingFlags.Public | BindingFlags.Instance | BindingFlags.GetProperty;
                return (string)type.InvokeMember(AppConstants.ACTIVATION_KEY, m, null, validator, null);

            }
            set
            {
                BindingFlags m = BindingFlags.Public | BindingFlags.Instance | BindingFlags.SetProperty;
                type.InvokeMember(AppConstants.ACTIVATION_KEY, m, null, validator, new object[]{value});
            }
        }

        /// <summary>
        /// Gets or sets whether we have to write to the license storage.
        /// </summary>
        public bool DoWriteLicense
        {
            get
            {
                BindingFlags m = BindingFlags.Public | BindingFlags.Instance | BindingFlags.GetProperty;
                return (bool)type.InvokeMember(AppConstants.DO_WRITE_VALIDATOR, m, null, validator, null);

            }
            set
            {
                BindingFlags m = BindingFlags.Public | BindingFlags.Instance | BindingFlags.SetProperty;
                type.InvokeMember(AppConstants.DO_WRITE_VALIDATOR, m, null, validator, new object[]{value});

            }
        }

        /// <summary>
        /// Gets or sets the license document.
        /// </summary>
        public XmlDocument LicenseDoc
        {
            get
            {
                BindingFlags m = BindingFlags.Public | BindingFlags.Instance | BindingFlags.GetProperty;
                return (XmlDocument)type.InvokeMember(AppConstants.LICENSE_DOC, m, null, validator, null);

            }
            set
            {
                BindingFlags m = BindingFlags.Public | BindingFlags.Instance | BindingFlags.SetProperty;
                type.InvokeMember(AppConstants.LICENSE_DOC, m, null, validator, new object[]{value});
            }
        }

        /// <summary>
        /// Gets the InvalidValidator object.
        /// </summary>
        public InvalidValidator InvalidValidator
        {
            get
            {
                BindingFlags m = BindingFlags.Public | BindingFlags.Instance | BindingFlags.GetProperty;
                object ret = type.InvokeMember(AppConstants.INVALID_VALIDATOR, m, null, validator, null);
                // The result is wrapped only when it is non-null, so callers get null rather than
                // a wrapper around nothing.
                if (ret != null)
                    return new InvalidValidator(ret);			

                return null; 
            }
        }

        /// <summary>
        /// Gets the user data.
        /// </summary>
        public string UserData
        {

            get
            {
                BindingFlags m = BindingFlags.Public | BindingFlags.Instance | BindingFlags.GetProperty;
                return (string)type.InvokeMember(AppConstants.USER_DATA, m, null, validator, null);

            }

        }


        /// <summary>
        /// Returns the Product Edition
        /// </summary>
        public string ProductEdition
        {
            get
            {
                BindingFlags m = BindingFlags.Public | BindingFlags.Instance | BindingFlags.GetProperty;
                return (string)type.InvokeMember(AppConstants.PRODUCT_EDITION, m, null, validator, null);            
            }
        }

        /// <summary>
        /// Returns the Customer ID
        /// </summary>
        public string CustomerID
        {
            get
            {
                BindingFlags m = BindingFlags.Public | BindingFlags.Instance | BindingFlags.GetProperty;
                return (string)type.InvokeMember(AppConstants.CUSTOMER_ID, m, null, validator, null);
            }
        }

        /// <summary>
        /// Returns the License ID
        /// </summary>
        public string LicenseID
        {
            get
            {
                BindingFlags m = BindingFlags.Public | BindingFlags.Instance | BindingFlags.GetProperty;
                return (string)type.InvokeMember(AppConstants.LICENSE_ID, m, null, validator, null);
            }
        }

        /// <summary>
        /// Gets or sets the <see cref="CustomProfileMode"/> to the given value.
        /// </summary>
        public CustomProfileMode CustomProfileMode
        {
            get
            {
                BindingFlags m = BindingFlags.Public | BindingFlags.Instance | BindingFlags.GetProperty;
                // The boxed value comes from the validator's own enum. The cast keeps its numeric
                // value, so the local CustomProfileMode must keep the same underlying values as
                // that enum.
                return (CustomProfileMode)type.InvokeMember(AppConstants.CUSTOMPROFILEMODE, m, null, validator, null);
            }
            set
            {
                BindingFlags m = BindingFlags.Public | BindingFlags.Instance | BindingFlags.SetProperty;
                // The setter expects the enum type defined in the validator's assembly, so the
                // local value is converted by name. Every local member name must exist there, or
                // Enum.Parse throws ArgumentException.
                Type cpm = type.Assembly.GetType(AppConstants.CUSTOMPROFILEMODE_ENUM);

                type.InvokeMember(AppConstants.CUSTOMPROFILEMODE, m, null, validator, new object[] { Enum.Parse(cpm, value.ToString()) });
            }
        }
 
        /// <summary>
        /// Gets or sets the custom profile. 
        /// </summary>
        public string CustomProfile
        {
            get
            {
                BindingFlags m = BindingFlags.Public | BindingFlags.Instance | BindingFlags.GetProperty;
                return (string)type.InvokeMember(AppConstants.CUSTOM_PROFILE, m, null, validator, null);
            }
            set
            {
                BindingFlags m = BindingFlags.Public | BindingFlags.Instance | BindingFlags.SetProperty;
                type.InvokeMember(AppConstants.CUSTOM_PROFILE, m, null, validator, new object[]{value});
            }
        }
   
        /// <summary>
        /// Indicates whether a method is allowed. 
        /// </summary>
        public bool IsMethodAllowed
        {
            get
            {
                BindingFlags m = BindingFlags.Public | BindingFlags.Instance | BindingFlags.GetProperty;
                return (bool)type.InvokeMember(AppConstants.IS_METHOD_ALLOWED, m, null, validator, null);
            }
        }

    
        #region STATIC METHODS
        /// <summary>
        /// For decomposing activationkey into individual parts.
        /// </summary>
        /// <param name="activationKey">Activation Key</param>
        /// <returns>The validator xml.</returns>        
        public static string DeCompose(string activationKey)
        {
            BindingFlags m = BindingFlags.Public | BindingFlags.Static | BindingFlags.InvokeMethod;
            // This is a static member, so the target is null and no Validator instance is needed.
            // The static constructor must still have resolved the type.
            return (string)type.InvokeMember(AppConstants.DECOMPOSE, m, null, null, new object[] { activationKey });            
        }
        #endregion



        #region Adding custom values with a comparer
        /// <summary>
        /// Adds a custom value to validate with a custom IComparer.
        /// </summary>
        /// <param name="product">Product name</param>
        /// <param name="profile">The attribute profile to compare against.</param>
        /// <param name="comparer">The custom comparer.</param>
	    public void AddCustomValueToValidate(string product, string profile, IComparer<string> comparer)
	    {
            BindingFlags m = BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod;
            // The comparer is handed over unchanged, and the validator calls it for this product
            // and profile.
            type.InvokeMember(AppConstants.CUSTOM_VALIDATION, m, null, validator, new object[]{product, profile, comparer});
	    }
        #endregion



        #region Loading Assemblies
        /// <summary>
        /// For getting the symmetric algorithm used internally.
        /// </summary>
        /// <param name="algorithmName">The algorithm to use.</param>
        /// <returns>The SymmetricAlgorithm.</returns>
        public SymmetricAlgorithm GetSymmetricAlgorithm(string algorithmName)
        {
            BindingFlags m = BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod;
            return (SymmetricAlgorithm)type.InvokeMember(AppConstants.SYMMETRIC_ALGO, m, null, validator, new object[]{algorithmName});            
        }

        /// <summary>
        /// Decrypts the given string with the given transformation.
        /// </summary>
        /// <param name="inputStream">The string to decrypt.</param>
        /// <param name="algorithmName">The transformation name to use.</param>
        /// <returns>String. The decrypted text.</returns>
        public string Decrypt(string inputStream, string algorithmName)
        {
            BindingFlags m = BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod;
            return (string)type.InvokeMember(AppConstants.DECRYPT_STRING, m, null, validator, new object[]{inputStream, algorithmName});            
        }

        /// <summary>
        /// Decrypts the given stream with the given transformation.
        /// </summary>
        /// <param name="inputStream">The stream to decrypt.</param>
        /// <param name="algorithmName">The transformation name to use.</param>
        /// <returns>String. The text represented by the stream.</returns>
        public string Decrypt(Stream inputStream, string algorithmName)
        {
            BindingFlags m = BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod;
            return (string)type.InvokeMember(AppConstants.DECRYPT_STREAM, m, null, validator, new object[]{inputStream, algorithmName});            
        }


        /// <summary>
        /// Given an encrypted file, the symmetric algorithm name, the programming language,
        /// the startup type name and the referenced assemblies,
        /// it loads an encrypted assembly and returns it to the calling application.
        /// </summary>
        /// <param name="fileName">The name (full path) of the encrypted assembly.</param>
        /// <param name="algorithmName">The name of the symmetric algorithm.</param>
        /// <param name="lang">Programming language used to write the code.</param>
        /// <param name="startuptype">The name of the startup type of the assembly (namespace.class).</param>
        /// <param name="referencedassemblies">The referenced assemblies.</param>
        /// <returns>Assembly. The resulting assembly.</returns>
        public Assembly LoadEncryptedAssembly(string fileName, string algorithmName, CodeLanguage lang, string startuptype, string[] referencedassemblies)
        {
            BindingFlags m = BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod;
            // As with CustomProfileMode, CodeLanguage is converted by name into the validator's
            // own enum. A local member missing from that enum makes Enum.Parse throw before
            // anything is loaded.
            Type cl = type.Assembly.GetType(AppConstants.CODE_LANGUAGE);
            return (Assembly)(type.InvokeMember(AppConstants.DECRYPT_ASSEMBLY_FILE, m, null, validator, new object[] { fileName, algorithmName, Enum.Parse(cl, lang.ToString()), startuptype, referencedassemblies }));            
        }


        /// <summary>
        /// Get a cryptostream with the given symmetric algorithm.
        /// </summary>
        /// <param name="fileName">The filename to use to create a cryptostream.</param>
        /// <param name="algorithmName">The transformation algorithm name to use.</param>
        /// <param name="unencryptedMetaInfo">Always set to null.</param>
        /// <returns>CryptoStream. A cryptostream with the symmetric algorithm chosen.</returns>
        public CryptoStream GetCryptoStreamForRead(string fileName, string algorithmName, out Stream unencryptedMetaInfo)
        {
            // The out parameter is always null when this method returns. Only the copy placed in
            // the argument array is passed to the validator.
            unencryptedMetaInfo = null;
            BindingFlags m = BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod;
            return (CryptoStream)(type.InvokeMember(AppConstants.GET_CRYPTO_FOR_READING, m, null, validator, new object[] { fileName, algorithmName, unencryptedMetaInfo }));            
        }


        /// <summary>
        /// Given an encrypted file, and a symmetric algorithm name, it loads and 
        /// returns the Assembly to the calling application.
        /// </summary>
        /// <param name="fileName">The name (full path) of the encrypted assembly.</param>
        /// <param name="algorithmName">The name of the symmetric algorithm.</param>
        /// <returns>Assembly. The resulting assembly.</returns>
        public Assembly LoadEncryptedAssembly(string fileName, string algorithmName)
        {
            BindingFlags m = BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod;
            return (Assembly)(type.InvokeMember(AppConstants.LOAD_ENCRYPTED_FILE, m, null, validator, new object[]{ fileName, algorithmName }));            
        }

        /// <summary>
        /// Given an encrypted stream, and a symmetric algorithm name, it loads and 
        /// returns the Assembly to the calling application.
        /// </summary>
        /// <param name="encryptedStream">The stream containing the embedded assembly</param>
        /// <param name="algorithmName">The name of the symmetric algorithm.</param>
        /// <returns>Assembly. The resulting assembly.</returns>
        public Assembly LoadEncryptedAssembly(Stream encryptedStream, string algorithmName)
        {
            BindingFlags m = BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod;
            Assembly retAssembly = (Assembly)(type.InvokeMember(AppConstants.LOAD_ENCRYPTED_STREAM, m, null, validator, new object[] { encryptedStream, algorithmName }));            
            return retAssembly;
        }

        #endregion


        /// <summary>
        /// Sets the Feature List.
        /// </summary>
        /// <param name="featureList">The Feature List.</param>
        public void SetFeatureList(string featureList)
        {
            BindingFlags m = BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod;
            type.InvokeMember(AppConstants.FEATURE_LIST, m, null, validator, new object[]{featureList});            
        }

        #region Overrides


        /// <summary>
        /// Gets a string that can be used to store the Validator XML document.
        /// </summary>
        public override string ToString()
        {
            BindingFlags m = BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod;
            // An empty argument array binds to the parameterless overload rather than the one
            // taking a format.
            string str = (string)type.InvokeMember(AppConstants.TO_STRING, m, null, validator, new object[0]);            
            return str;
        }

        /// <summary>
        /// Determines whether the specified Object is equal to the current Object.
        /// </summary>
        /// <param name="obj">Object to compare with.</param>
        /// <returns>Whether the objects are equal or not.</returns>
        public override bool Equals(object obj)
        {

            BindingFlags m = BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod;
            // Another Validator is compared by its inner object.
            bool ret = (bool)type.InvokeMember(AppConstants.EQUALS, m, null, validator, new object[]{obj is Validator ? ((Validator)obj).validator : obj});            
            return ret;
        }

        /// <summary>
        /// Serves as a hash function for a particular type.
        /// </summary>
        /// <returns>Hashcode</returns>
        public override int GetHashCode()
        {
            BindingFlags m = BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod;
            // The hash comes from the same inner object as Equals, which keeps the two consistent
            // with each other.
            return (int)type.InvokeMember(AppConstants.GET_HASHCODE, m, null, validator,  new object[0]);
        }

        #endregion
    }

    
}
