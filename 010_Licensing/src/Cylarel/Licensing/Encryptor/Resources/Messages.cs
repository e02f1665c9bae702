/*
 * Gives typed access to the assembly's localized message strings. The ResourceManager property
 * creates one manager on first use, built over the resources whose base name is
 * StringTable.EncodedText161, and keeps it for later reads. Each string property passes a fixed
 * StringTable key to that manager together with the static culture that Culture reads and writes.
 * ExceptionMessenger uses several of these strings as String.Format templates, so their
 * placeholders must match the arguments it passes.
 */
namespace Cylarel.Licensing.Encryptor.Resources {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Messages {
        /// <summary>
        /// Null until ResourceManager is first read, then reused by every lookup.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        /// <summary>
        /// Null by default, and each GetString call passes it through, so with no culture set the
        /// ResourceManager uses the thread's current UI culture.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Messages() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                // There is no lock, so two threads reading this at the same moment may each build
                // a manager; whichever assignment runs last is the one kept.
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager(global::StringTable.EncodedText161, typeof(Messages).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            // The field is static, so setting this changes every lookup made afterwards, including
            // ExceptionMessenger.Message(string, object[]), which reads Culture directly.
            set {
                resourceCulture = value;
            }
        }

        internal static string GenericFailureMessage {
            get {
                // GetString returns null when the key exists in neither the chosen culture nor its
                // fallbacks.
                return ResourceManager.GetString(global::StringTable.EncodedText162, resourceCulture);
            }
        }

        internal static string WarningMessage {
            get {
                return ResourceManager.GetString(global::StringTable.EncodedText163, resourceCulture);
            }
        }
        
        /// <summary>
        /// ExceptionMessenger formats this with two arguments, the context string and the full
        /// exception text.
        /// </summary>
        internal static string KeyedErrorMessage {
            get {
                return ResourceManager.GetString(global::StringTable.EncodedText164, resourceCulture);
            }
        }
        
        internal static string InfoMessage {
            get {
                return ResourceManager.GetString(global::StringTable.EncodedText165, resourceCulture);
            }
        }
        
        internal static string DebugMessage {
            get {
                return ResourceManager.GetString(global::StringTable.EncodedText166, resourceCulture);
            }
        }
        
        /// <summary>
        /// Formatted with the message of the exception thrown while writing to the log.
        /// </summary>
        internal static string LogWriteFailureMessage {
            get {
                return ResourceManager.GetString(global::StringTable.EncodedText167, resourceCulture);
            }
        }
        
        /// <summary>
        /// Formatted with one argument, the text of the exception and its inner exceptions joined
        /// together.
        /// </summary>
        internal static string ExceptionWithDetailsMessage {
            get {
                return ResourceManager.GetString(global::StringTable.EncodedText168, resourceCulture);
            }
        }
        
        internal static string UnexpectedExceptionMessage {
            get {
                return ResourceManager.GetString(global::StringTable.EncodedText169, resourceCulture);
            }
        }
        
        internal static string ValidationMessage {
            get {
                return ResourceManager.GetString(global::StringTable.EncodedText170, resourceCulture);
            }
        }
        
        internal static string ActivationMessage {
            get {
                return ResourceManager.GetString(global::StringTable.EncodedText171, resourceCulture);
            }
        }
        
        internal static string ExceptionMessageText {
            get {
                return ResourceManager.GetString(global::StringTable.EncodedText172, resourceCulture);
            }
        }
    }
}
