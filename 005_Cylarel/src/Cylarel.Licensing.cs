/*
 * Defines data types for licensing: an exception that carries serializable error details, a set of
 * validation settings that report each change and round-trip through text, and event arguments
 * that carry a validation outcome. ValidationParameters.ToString builds that text in three steps:
 * JSON serialization, FloatingLicenseHelper.EncodeNonAsciiCharacters, then URI escaping. Parse
 * undoes the same steps in reverse order. The types share no state.
 */
namespace Cylarel { namespace Licensing {
/// <summary>
/// The base constructor receives no message, so Exception.Message keeps the framework default text;
/// the details live only in Info.
/// </summary>
public class AwsException : System.Exception
        {
          private AwsExceptionInfo info;

          public AwsException(AwsExceptionInfo exception)
          {
            // Assigns through the private setter, which is the only way Info gets a value once the
            // exception is built.
            this.Info = exception;
          }

          public AwsExceptionInfo Info { get   {
return info;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] private
    set {
        info = value;
        }
        }
        }
}
}

namespace Cylarel { namespace Licensing {
[System.Runtime.Serialization.DataContract]
    public class AwsExceptionInfo
    {
      private string callStack;
      private string message;
      private string typeName;

      [System.Runtime.Serialization.DataMember] public string CallStack { get   {
return callStack;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] private
    set {
        callStack = value;
        }
        }
      [System.Runtime.Serialization.DataMember] public string Message { get   {
return message;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] private
    set {
        message = value;
        }
        }
      
      [System.Runtime.Serialization.DataMember] public string TypeName { get   {
return typeName;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] private
    set {
        typeName = value;
        }
        }
    }
}
}

namespace Cylarel { namespace Licensing {
/// <summary>
/// Each setter stores its value and then raises PropertyChanged, passing a StringTable entry as the
/// property name. No equality check is made, so assigning the same value again still notifies
/// subscribers.
/// </summary>
[System.Runtime.Serialization.DataContract] public class ValidationParameters : System.ComponentModel.INotifyPropertyChanged
    {
    private ValidationIntervalType validationIntervalType;
    private System.TimeSpan customInterval;
    private int repeatCount;
    private int numberOfFailureAllowed;
    private FailureAction failureAction;
    private string expirationRule;
    private string expirationValue;
    private int randomMin;
    private int randomMax;
    /// <summary>
    /// Backing delegate for PropertyChanged. The add and remove accessors update it without a lock.
    /// </summary>
    private System.ComponentModel.PropertyChangedEventHandler propertyChanged;

    public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
    {
      add
        {
        // Reads the current list, combines the new handler into it, and publishes the result with
        // CompareExchange. If another thread replaced the field in the meantime, the returned
        // value differs from current and the loop retries with it, so a concurrent subscription is
        // never lost.
        System.ComponentModel.PropertyChangedEventHandler oldHandler = propertyChanged;
        System.ComponentModel.PropertyChangedEventHandler newHandler;
        System.ComponentModel.PropertyChangedEventHandler current;
        do
        {
        current = oldHandler;
        newHandler = (System.ComponentModel.PropertyChangedEventHandler) System.Delegate.Combine(current, value);
        } while ((oldHandler =
    System.Threading.Interlocked.CompareExchange(ref propertyChanged,
    newHandler,
    current)) != current);

        }
        remove
        {

        // Uses the same retry loop as add. If the handler is not in the list, Delegate.Remove
        // returns the list unchanged.
        System.ComponentModel.PropertyChangedEventHandler oldHandler;
    System.ComponentModel.PropertyChangedEventHandler newHandler;
    System.ComponentModel.PropertyChangedEventHandler current;
    oldHandler = propertyChanged;
        do
        {
        current = oldHandler;
        newHandler = (System.ComponentModel.PropertyChangedEventHandler) System.Delegate.Remove(current, value);
        } while ((oldHandler =
    System.Threading.Interlocked.CompareExchange(ref propertyChanged,
    newHandler,
    current)) != current);

        }
    }

    
    [System.Runtime.Serialization.DataMember] public ValidationIntervalType ValidationIntervalType { get   {
return validationIntervalType;
        }
        set {
            validationIntervalType = value;
            OnPropertyChanged(StringTable.aku);
        }
        }
      [System.Runtime.Serialization.DataMember] public System.TimeSpan CustomInterval { get   {
return customInterval;
        }
        set {
            customInterval = value;
            OnPropertyChanged(StringTable.akv);
        }
        }
      [System.Runtime.Serialization.DataMember] public int RepeatCount { get   {
return repeatCount;
        }
        set {
            repeatCount = value;
            OnPropertyChanged(StringTable.akw);
        }
        }
      [System.Runtime.Serialization.DataMember] public int NumberOfFailureAllowed { get   {
return numberOfFailureAllowed;
        }
        set {
            numberOfFailureAllowed = value;
            OnPropertyChanged(StringTable.akx);
        }
        }
      [System.Runtime.Serialization.DataMember] public FailureAction FailureAction { get   {
return failureAction;
        }
        set {
            failureAction = value;
            OnPropertyChanged(StringTable.aky);
        }
        }
      [System.Runtime.Serialization.DataMember] public string ExpirationRule { get   {
return expirationRule;
        }
        set {
        expirationRule = value;
        OnPropertyChanged(StringTable.akz);
        }
        }
      [System.Runtime.Serialization.DataMember] public string ExpirationValue { get   {
return expirationValue;
        }
        set {
            expirationValue = value;
            OnPropertyChanged(StringTable.ala);
        }
        }
      [System.Runtime.Serialization.DataMember] public int RandomMin { get   {
return randomMin;
        }
        set {
            randomMin = value;
            OnPropertyChanged(StringTable.alb);
        }
        }
      [System.Runtime.Serialization.DataMember] public int RandomMax { get   {
return randomMax;
        }
        set {
            randomMax = value;
            OnPropertyChanged(StringTable.alc);
        }
        }

            /// <summary>
            /// A null or empty input returns null without touching the serializer. Otherwise the
            /// steps run in reverse of ToString: URI-unescape, decode the non-ASCII encoding, then
            /// read the UTF-8 JSON.
            /// </summary>
            public static ValidationParameters Parse(string s)
        {
          if (!string.IsNullOrEmpty(s))
              {
            s =
        System.Uri.UnescapeDataString(s);
              s = FloatingLicenseHelper.DecodeEncodedNonAsciiCharacters(s);
        System.Runtime.Serialization.Json.DataContractJsonSerializer serializer = new System.Runtime.Serialization.Json.DataContractJsonSerializer(typeof(ValidationParameters));
                    System.IO.MemoryStream msOn
                        = new System.IO.MemoryStream(System.Text.Encoding.UTF8.GetBytes(s));
                // The as cast yields null instead of throwing if the result is not a
                // ValidationParameters, while malformed JSON makes ReadObject throw.
                return serializer.ReadObject(msOn) as ValidationParameters;
              }
        return null;
      }

      /// <summary>
      /// Serializes with the contract of the runtime type, turns the bytes back into a UTF-8
      /// string, encodes non-ASCII characters, and then URI-escapes the result. For example, {
      /// becomes %7B and a double quote becomes %22, so the JSON can sit inside a URI component.
      /// </summary>
      public override string ToString()
      {
          System.IO.MemoryStream ms = new System.IO.MemoryStream();
      new System.Runtime.Serialization.Json.DataContractJsonSerializer(this.GetType()).WriteObject(ms, 
      this);
      // ToArray copies the written bytes, so the stream can be closed before the string is built.
      byte[] json = ms.ToArray();
        ms.Close();
        return System.Uri.EscapeDataString
        (FloatingLicenseHelper.EncodeNonAsciiCharacters(System.Text.Encoding.UTF8.GetString(json, 0, json.Length)));
      }

      /// <summary>
      /// Raises the event only when at least one handler is attached. The sender is this instance.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      private void OnPropertyChanged(string propertyName)
      {
          if (propertyChanged != null)
          {
              propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
          }
      }
        }
}
}

namespace Cylarel { namespace Licensing {
    /// <summary>
    /// Carries the outcome of a product validation to event handlers. With no constructor, IsValid
    /// starts as false and Exception as null until a handler or raiser sets them.
    /// </summary>
    public class AwsValidateProductEventArgs : System.EventArgs
    {
      private System.Exception exception;
      private bool isValid;

    public System.Exception Exception { get   {
return exception;
        }
    set {
exception = value;
        }
        }
    public bool IsValid { get   {
return isValid;
        }
    set {
                        isValid = value;
}
        }
    }
}
}
