/*
 * Wraps a licensing engine type that is resolved at run time and reaches every member only through
 * reflection, so no engine type is needed at compile time. The static constructor finds the engine
 * type once and caches it. Each proxy then creates and holds one engine instance. Static members
 * call the cached type with a null target, and instance members call the held instance. Out
 * parameters, and enums that exist on both sides, are copied across by hand, because reflection
 * cannot bind them directly.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.IO;
using System.Reflection;
using System.Runtime;
using Cylarel.Licensing.Validation;

internal class ValidationProxy
{
	/// <summary>
	/// The engine type, resolved once and shared by all proxies. Static members call it, and it is
	/// also used to find the engine's own enum types in the same assembly.
	/// </summary>
	private static Type type;

	/// <summary>
	/// The engine object this proxy owns, set only in the constructor. Activator creates an object
	/// of exactly the cached type, so this.instance.GetType() in the instance members is that same
	/// type.
	/// </summary>
	private object instance;

	/// <summary>
	/// If the lookup here throws, every later use of ValidationProxy raises
	/// TypeInitializationException instead of the original error.
	/// </summary>
	static ValidationProxy()
	{
		ValidationProxy.type = LicensedAssemblyLoader.FindType(ResourceNames.DESProtectedStorageType);
	}

	public ValidationProxy(object key, object iv)
	{
		// The engine constructor is chosen at run time by matching the runtime types of key and
		// iv, so these arguments must fit one of its constructors.
		this.instance = Activator.CreateInstance(ValidationProxy.type, new object[]
		{
			key,
			iv
		});
	}

	/// <summary>
	/// Reads and writes a public static field on the engine type. Get and set look up separate
	/// resource names, so each must name a real field. The value is process-wide and shared by
	/// every proxy.
	/// </summary>
	public static int DES
	{
        get
        {
            // The boxed field value is unboxed to int, which throws if the field holds some other
            // type.
            return (int)ValidationProxy.type.InvokeMember(ResourceNames.DESGetDES, BindingFlags.Public | BindingFlags.Static | BindingFlags.GetField, null, null, null);
        }
        set
        {
            ValidationProxy.type.InvokeMember(ResourceNames.DESSetDES, BindingFlags.Public | BindingFlags.Static | BindingFlags.SetField, null, null, new object[]
		    {
			    value
		    });
        }
	}

	/// <summary>
	/// RC2, Rijndael and TripleDES follow the DES pattern, each with its own pair of field names.
	/// </summary>
	public static int RC2
	{
		get
		{
			return (int)ValidationProxy.type.InvokeMember(ResourceNames.DESGetRC2, BindingFlags.Public | BindingFlags.Static | BindingFlags.GetField, null, null, null);
		}
		set
		{
			ValidationProxy.type.InvokeMember(ResourceNames.DESSetRC2, BindingFlags.Public | BindingFlags.Static | BindingFlags.SetField, null, null, new object[]
			{
				value
			});
		}
	}

	public static int Rijndael
	{
		get
		{
			return (int)ValidationProxy.type.InvokeMember(ResourceNames.DESGetRijndael, BindingFlags.Public | BindingFlags.Static | BindingFlags.GetField, null, null, null);
		}
		set
		{
			ValidationProxy.type.InvokeMember(ResourceNames.DESSetRijndael, BindingFlags.Public | BindingFlags.Static | BindingFlags.SetField, null, null, new object[]
			{
				value
			});
		}
	}

	public static int TripleDES
	{
		get
		{
			return (int)ValidationProxy.type.InvokeMember(ResourceNames.DESGetTripleDES, BindingFlags.Public | BindingFlags.Static | BindingFlags.GetField, null, null, null);
		}
		set
		{
			ValidationProxy.type.InvokeMember(ResourceNames.DESSetTripleDES, BindingFlags.Public | BindingFlags.Static | BindingFlags.SetField, null, null, new object[]
			{
				value
			});
		}
	}

	/// <summary>
	/// Instance properties look up the engine property by name on every access. A name that matches
	/// no public property makes GetProperty return null, so the next call throws
	/// NullReferenceException.
	/// </summary>
	public string ActivationKey
	{
        get
        {
            return (string)this.instance.GetType().GetProperty(ResourceNames.DESGetActivationKey).GetValue(this.instance, null);
        }
        set
        {
            this.instance.GetType().GetProperty(ResourceNames.DESSetActivationKey).SetValue(this.instance, value, null);
        }
	}

	/// <summary>
	/// The dictionary handed back is the engine's own object, not a copy made here.
	/// </summary>
	public Dictionary<string, Attribute> Attributes
	{
		get
		{
            return (Dictionary<string, Attribute>)this.instance.GetType().GetProperty(ResourceNames.DESGetAttributes).GetValue(this.instance, null);
        }
		set
		{
			this.instance.GetType().GetProperty(ResourceNames.DESSetAttributes).SetValue(this.instance, value, null);
		}
	}

	public string CustomProfile
	{
        get
        {
            return (string)this.instance.GetType().GetProperty(ResourceNames.DESGetCustomProfile).GetValue(this.instance, null);
        }
        set
        {
            this.instance.GetType().GetProperty(ResourceNames.DESSetCustomProfile).SetValue(this.instance, value, null);
        }
	}

	/// <summary>
	/// The proxy exposes its own CustomProfileMode enum, while the engine uses an enum of its own
	/// with matching names.
	/// </summary>
	public CustomProfileMode CustomProfileMode
	{
		get
		{
            // The getter casts the boxed engine enum straight to the local type, without
            // translating names.
            return (CustomProfileMode)this.instance.GetType().GetProperty(ResourceNames.DESGetCustomProfileMode).GetValue(this.instance, null);
        }
		set
		{
			// The setter translates by name. value.ToString() gives the member name, and
			// Enum.Parse finds that name on the engine's enum type. A value with no defined name
			// becomes a numeric string, which Enum.Parse reads as that number.
			this.instance.GetType().GetProperty(ResourceNames.DESSetCustomProfileMode).SetValue(this.instance, Enum.Parse(ValidationProxy.type.Assembly.GetType(ResourceNames.DESCustomProfileModeType), value.ToString()), null);
		}
	}

	public Type CustomProtectedStorageType
	{
		get
		{
            return (Type)this.instance.GetType().GetProperty(ResourceNames.DESGetCustomProtectedStorageType).GetValue(this.instance, null);
        }
		set
		{
			this.instance.GetType().GetProperty(ResourceNames.DESSetCustomProtectedStorageType).SetValue(this.instance, value, null);
		}
	}

	public bool DoubleCheckUnlockKey
	{
		get
		{
            return (bool)this.instance.GetType().GetProperty(ResourceNames.DESGetDoubleCheckUnlockKey).GetValue(this.instance, null);
        }
		set
		{
			this.instance.GetType().GetProperty(ResourceNames.DESSetDoubleCheckUnlockKey).SetValue(this.instance, value, null);
		}
	}

	/// <summary>
	/// HardwareProfile, IsWebApplication, ProductID and SystemInfo have only getters, so these
	/// values cannot be assigned through the proxy.
	/// </summary>
	public string HardwareProfile
	{
        get
        {
            return (string)this.instance.GetType().GetProperty(ResourceNames.DESGetHardwareProfile).GetValue(this.instance, null);
        }
	}

	public bool IsWebApplication
	{
        get
        {
            return (bool)this.instance.GetType().GetProperty(ResourceNames.DESGetIsWebApplication).GetValue(this.instance, null);
        }
	}

	public Assembly LicensedAssembly
	{
        get
        {
            return (Assembly)this.instance.GetType().GetProperty(ResourceNames.DESGetLicensedAssembly).GetValue(this.instance, null);
        }
        set
        {
            this.instance.GetType().GetProperty(ResourceNames.DESSetLicensedAssembly).SetValue(this.instance, value, null);
        }
	}

	public string ProductID
	{
        get
        {
            return (string)this.instance.GetType().GetProperty(ResourceNames.DESProductID).GetValue(this.instance, null);
        }
	}

	public string SystemInfo
	{
        get
        {
            return (string)this.instance.GetType().GetProperty(ResourceNames.DESSystemInfo).GetValue(this.instance, null);
        }
	}

	public string UnlockKey
	{
        get
        {
            return (string)this.instance.GetType().GetProperty(ResourceNames.DESGetUnlockKey).GetValue(this.instance, null);
        }
        set
        {
            this.instance.GetType().GetProperty(ResourceNames.DESSetUnlockKey).SetValue(this.instance, value, null);
        }
	}

	/// <summary>
	/// A static engine method is invoked with a null target. The single string goes through
	/// unchanged.
	/// </summary>
	public static string DeCompose(string composed)
	{
		return (string)ValidationProxy.type.InvokeMember(ResourceNames.DESDeCompose, BindingFlags.Public | BindingFlags.Static | BindingFlags.InvokeMethod, null, null, new object[]
		{
			composed
		});
	}

	/// <summary>
	/// The comparer is passed to the engine as given. A null comparer is forwarded as null.
	/// </summary>
	public void AddCustomValueToValidate(string valueName, string valueKey, IComparer<string> valueComperer)
	{
		this.instance.GetType().InvokeMember(ResourceNames.DESAddValueToValidate, BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, this.instance, new object[]
		{
			valueName,
			valueKey,
			valueComperer
		});
	}

	/// <summary>
	/// Methods that take no parameters get an empty argument array, so InvokeMember matches an
	/// overload with zero parameters.
	/// </summary>
	public void ClearUnlockKeys()
	{
		this.instance.GetType().InvokeMember(ResourceNames.DESResetUnlockKeys, BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, this.instance, new object[0]);
	}

	/// <summary>
	/// Returns the engine's string result, and reports through the out flag what the engine wrote
	/// into its fourth parameter.
	/// </summary>
	public string Decrypt(string fileName, string eula, int eulaType, out bool eulaAccepted)
	{
		// The array is kept in a local because InvokeMember writes ref and out results back into
		// the argument array. The false in the last slot gives the binder a bool to match the out
		// parameter.
		object[] array = new object[]
		{
			fileName,
			eula,
			eulaType,
			false
		};
		string result = (string)this.instance.GetType().InvokeMember(ResourceNames.DESDecryptByFileNameAndEulaAndEulaTypeParam2, BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, this.instance, array);
		// Reading slot 3 after the call picks up the engine's out value. Reading it from a fresh
		// array would always give false.
		eulaAccepted = (bool)array[3];
		return result;
	}

	/// <summary>
	/// This overload has no out parameter, so an inline argument array is enough.
	/// </summary>
	public string Decrypt(Stream stream, string eula, int eulaType)
	{
		return (string)this.instance.GetType().InvokeMember(ResourceNames.DESDecryptByFileNameAndEulaAndEulaTypeParam3, BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, this.instance, new object[]
		{
			stream,
			eula,
			eulaType
		});
	}

	/// <summary>
	/// Forwards disposal to the engine. The class does not declare IDisposable, so callers must
	/// call this method themselves rather than rely on a using block.
	/// </summary>
	public void Dispose()
	{
		this.instance.GetType().InvokeMember(ResourceNames.DESDispose, BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, this.instance, new object[0]);
	}

	public void EnableActivationValidation()
	{
		this.instance.GetType().InvokeMember(ResourceNames.DESEnableActivationValidation, BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, this.instance, new object[0]);
	}

    public List<string> EnumerateCustomValues(string valueName)
	{
		return (List<string>)this.instance.GetType().InvokeMember(ResourceNames.DESEnumerateCustomValues, BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, this.instance, new object[]
		{
			valueName
		});
	}

	public void ForceActivation()
	{
		this.instance.GetType().InvokeMember(ResourceNames.DESForceActivation, BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, this.instance, new object[0]);
	}

	/// <summary>
	/// The engine returns two streams: the CryptoStream as the result and a second Stream through
	/// its fourth parameter.
	/// </summary>
	public CryptoStream GetCryptoStreamForRead(string fileName, string eula, int eulaType, out Stream cryptoStream)
	{
		// The last slot starts as null and is replaced by the engine during the call.
		object[] array = new object[]
		{
			fileName,
			eula,
			eulaType,
			null
		};
		CryptoStream result = (CryptoStream)this.instance.GetType().InvokeMember(ResourceNames.DESGetCryptoStreamForRead, BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, this.instance, array);
		// If the engine leaves that slot null, cryptoStream is null, because casting null to
		// Stream succeeds.
		cryptoStream = (Stream)array[3];
		return result;
	}

	public string GetCustomValue(string valueName)
	{
		return (string)this.instance.GetType().InvokeMember(ResourceNames.DESGetCustomValue, BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, this.instance, new object[]
		{
			valueName
		});
	}

	/// <summary>
	/// Same write-back pattern with two slots. Slot 0 carries the data in, and slot 1 carries the
	/// accepted flag out.
	/// </summary>
	public byte[] GetDataFromDecryptedArray(byte[] data, out bool eulaAccepted)
	{
		object[] array = new object[]
		{
			data,
			false
		};
		byte[] result = (byte[])this.instance.GetType().InvokeMember(ResourceNames.DESGetDataFromDecryptedArray, BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, this.instance, array);
		eulaAccepted = (bool)array[1];
		return result;
	}

	/// <summary>
	/// The result is passed back as object. Its runtime type depends on the engine and on the flag
	/// given.
	/// </summary>
	public object GetLicenseState(bool returnStreamInsteadOfException)
	{
		return this.instance.GetType().InvokeMember(ResourceNames.DESGetLicenseState, BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, this.instance, new object[]
		{
			returnStreamInsteadOfException
		});
	}

	/// <summary>
	/// Also returns an untyped object, which the caller must cast.
	/// </summary>
	public object GetLicenseProperties()
	{
		return this.instance.GetType().InvokeMember(ResourceNames.DESGetLicenseProperties, BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, this.instance, new object[0]);
	}

    public Assembly LoadEncryptedAssembly(string fileName, string eula, int eulaType, CodeLanguage language, string controlFileContents, string[] resourceFileContents)
	{
		// Finds the engine's own CodeLanguage enum so the local value can be converted by name, as
		// the CustomProfileMode setter does.
		Type type = ValidationProxy.type.Assembly.GetType(ResourceNames.DESCodeLanguageType);
		object[] args = new object[]
		{
			fileName,
			eula,
			eulaType,
			Enum.Parse(type, language.ToString()),
			controlFileContents,
			resourceFileContents
		};
		return (Assembly)this.instance.GetType().InvokeMember(ResourceNames.DESLoadEncryptedAssemblyByFileNameAndEulaAndEulaTypeParam5, BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, this.instance, args);
	}

	/// <summary>
	/// The file-name and stream overloads below forward their three arguments unchanged to
	/// separately named engine methods.
	/// </summary>
	public Assembly LoadEncryptedAssembly(string fileName, string eula, int eulaType)
	{
		return (Assembly)this.instance.GetType().InvokeMember(ResourceNames.DESLoadEncryptedAssemblyByFileNameAndEulaAndEulaTypeParam3, BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, this.instance, new object[]
		{
			fileName,
			eula,
			eulaType
		});
	}

	public Assembly LoadEncryptedAssembly(Stream stream, string eula, int eulaType)
	{
		return (Assembly)this.instance.GetType().InvokeMember(ResourceNames.DESLoadEncryptedAssemblyByStreamAndEulaAndEulaType, BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, this.instance, new object[]
		{
			stream,
			eula,
			eulaType
		});
	}

	/// <summary>
	/// Returns the engine's bool, and hands back the exception the engine stored in its fourth
	/// slot.
	/// </summary>
	public bool LoadFloatingLicense(Func<bool, bool> verifyLicenseState, object license, bool verifyState, out Exception exception)
	{
		// The null in the last slot is overwritten by the engine when it reports an exception.
		object[] array = new object[]
		{
			verifyLicenseState,
			license,
			verifyState,
			null
		};
		bool result = (bool)this.instance.GetType().InvokeMember(ResourceNames.DESLoadFloatingLicense, BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, this.instance, array);
		// The as cast leaves exception null when the slot is still null or holds something that is
		// not an Exception.
		exception = (array[3] as Exception);
		return result;
	}

	/// <summary>
	/// Forwards the stream and the verify flag. Whatever the engine throws reaches the caller
	/// wrapped by reflection.
	/// </summary>
	public void LoadFromStream(Stream stream, bool verifyState)
	{
		this.instance.GetType().InvokeMember(ResourceNames.DESLoadFromStream, BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, this.instance, new object[]
		{
			stream,
			verifyState
		});
	}

	/// <summary>
	/// ReleaseFloatingLicense and ReloadLicense take no arguments and return nothing. Their effects
	/// are whatever the engine instance does to its own state.
	/// </summary>
	public void ReleaseFloatingLicense()
	{
		this.instance.GetType().InvokeMember(ResourceNames.DESReleaseFloatingLicense, BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, this.instance, new object[0]);
	}

	public void ReloadLicense()
	{
		this.instance.GetType().InvokeMember(ResourceNames.DESReloadLicense, BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, this.instance, new object[0]);
	}

	/// <summary>
	/// Removes a custom value by name. SetCustomValue and GetCustomValue reach the same engine
	/// instance, so they act on the same stored values.
	/// </summary>
	public void RemoveCustomValue(string valueName)
	{
		this.instance.GetType().InvokeMember(ResourceNames.DESRemoveCustomValue, BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, this.instance, new object[]
		{
			valueName
		});
	}

	/// <summary>
	/// The assembly and token bytes are passed as given. This method and SetLicensedAssembly call
	/// different engine members.
	/// </summary>
	public void SetCallingAssembly(Assembly assembly, byte[] authenticationToken)
	{
		this.instance.GetType().InvokeMember(ResourceNames.DESSetCallingAssembly, BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, this.instance, new object[]
		{
			assembly,
			authenticationToken
		});
	}

    public void SetCustomValue(string valueName, string value)
	{
		this.instance.GetType().InvokeMember(ResourceNames.DESSetCustomValue, BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, this.instance, new object[]
		{
			valueName,
			value
		});
	}

    /// <summary>
    /// The feature list string is forwarded as one argument, and any parsing happens in the engine.
    /// </summary>
    public void SetFeatureList(string featureList)
	{
		this.instance.GetType().InvokeMember(ResourceNames.DESSetFeatureList, BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, this.instance, new object[]
		{
			featureList
		});
	}

	public void SetLicensedAssembly(Assembly assembly, byte[] authenticatorToken)
	{
		this.instance.GetType().InvokeMember(ResourceNames.DESSetLicensedAssemblyWithAuthenticatorToken, BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, this.instance, new object[]
		{
			assembly,
			authenticatorToken
		});
	}

	/// <summary>
	/// Passes the license and EULA strings through to the engine, in that order.
	/// </summary>
	public void SwitchToEvaluation(string license, string eula)
	{
		this.instance.GetType().InvokeMember(ResourceNames.DESSwitchToEvaluation, BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, this.instance, new object[]
		{
			license,
			eula
		});
	}

	/// <summary>
	/// Uses the same out-exception pattern as LoadFloatingLicense. The two delegates and the
	/// message table go to the engine unchanged.
	/// </summary>
	public bool ValidateProductOnline(Func<bool> licenseDownload, Func<string, string, bool> execHandler, object messageTable, out Exception exception)
	{
		object[] array = new object[]
		{
			licenseDownload,
			execHandler,
			messageTable,
			null
		};
		// The result is unboxed to bool, so a null return from the engine throws here.
		bool result = (bool)this.instance.GetType().InvokeMember(ResourceNames.DESValidateProductOnline, BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, this.instance, array);
		exception = (array[3] as Exception);
		return result;
	}

    /// <summary>
    /// Returns the engine's answer for the name under the given comparer.
    /// </summary>
    public bool VerifyCallingAssemblyName(string name, IComparer<string> comparer)
	{
		return (bool)this.instance.GetType().InvokeMember(ResourceNames.DESVerifyCallingAssemblyName, BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, this.instance, new object[]
		{
			name,
			comparer
		});
	}

    /// <summary>
    /// Writes the engine's state to the caller's stream. The stream is not closed here.
    /// </summary>
    public void Write(Stream stream)
	{
		this.instance.GetType().InvokeMember(ResourceNames.DESWrite, BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, this.instance, new object[]
		{
			stream
		});
	}

	/// <summary>
	/// The text comes from the engine's method, not from Object.ToString on the proxy.
	/// </summary>
	public override string ToString()
	{
		return (string)this.instance.GetType().InvokeMember(ResourceNames.DESToString, BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, this.instance, new object[0]);
	}

	[TargetedPatchingOptOut("Performance critical to inline across NGen image boundaries")]
    public override bool Equals(object obj)
	{
		// Equality and hashing come entirely from the engine instance; another proxy is compared by its instance.
		return (bool)this.instance.GetType().InvokeMember(ResourceNames.DESEquals, BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, this.instance, new object[]
		{
			obj is ValidationProxy ? ((ValidationProxy)obj).instance : obj
		});
	}

	[TargetedPatchingOptOut("Performance critical to inline across NGen image boundaries")]
	public override int GetHashCode()
	{
		// The hash comes from the same engine instance that Equals compares, so two proxies are
		// equal under Equals only when their instances are.
		return (int)this.instance.GetType().InvokeMember(ResourceNames.DESGetHashCode, BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, this.instance, new object[0]);
	}
}
