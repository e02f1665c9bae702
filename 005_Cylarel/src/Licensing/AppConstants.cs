/*
 * Declares 48 string fields, all static and readonly with no initializer, so each one is null from
 * the time the class loads. A static readonly field can only be assigned in its initializer or in
 * the static constructor, and this class has neither, so no other code can ever give one a value.
 * Any caller that uses one as a member name gets null, and passing null to a reflection lookup
 * such as Type.GetMethod throws ArgumentNullException.
 */
namespace Cylarel.Licensing
{
    /// <summary>
    /// The names of the licensing engine's types and members that Validator and UdpSocket reach by
    /// reflection, and the license provider's error text. They are hidden with the engine, which ships
    /// as encrypted resources that are not in the repo: the members are declared so that the code
    /// compiles and hold no value.
    /// </summary>
    internal static class AppConstants
    {
        /// <summary>
        /// The fields are sorted in ordinal order by name, so that "CUSTOMPROFILEMODE" comes before
        /// "CUSTOM_PROFILE" and "ISTART" before "IS_METHOD_ALLOWED".
        /// </summary>
        internal static readonly string ACTIVATION_KEY;
        internal static readonly string ATTRIBUTES;
        internal static readonly string CALLING_ASSEMBLY;
        internal static readonly string CODE_LANGUAGE;
        internal static readonly string CUSTOMER_ID;
        internal static readonly string CUSTOMPROFILEMODE;
        internal static readonly string CUSTOMPROFILEMODE_ENUM;
        internal static readonly string CUSTOM_PROFILE;
        internal static readonly string CUSTOM_VALIDATION;
        internal static readonly string DECOMPOSE;
        internal static readonly string DECRYPT_ASSEMBLY_FILE;
        internal static readonly string DECRYPT_STREAM;
        internal static readonly string DECRYPT_STRING;
        internal static readonly string DISCONNECT;
        internal static readonly string DO_WRITE_VALIDATOR;
        internal static readonly string EQUALS;
        /// <summary>
        /// Like the others, this field is null, so string.Format throws ArgumentNullException if it
        /// is passed as the format, and concatenation treats it as an empty string.
        /// </summary>
        internal static readonly string ERROR_CONTEXT_INV;
        internal static readonly string FEATURE_LIST;
        internal static readonly string GET_CRYPTO_FOR_READING;
        internal static readonly string GET_HASHCODE;
        internal static readonly string HARDWARE_PROFILE;
        internal static readonly string INVALID_VALIDATOR;
        internal static readonly string ISEND;
        internal static readonly string ISTART;
        internal static readonly string IS_METHOD_ALLOWED;
        internal static readonly string IS_VALID;
        internal static readonly string LICENSED_ASSEMBLY;
        internal static readonly string LICENSE_DOC;
        internal static readonly string LICENSE_ID;
        internal static readonly string LISTENPORT;
        internal static readonly string LOAD_ENCRYPTED_FILE;
        internal static readonly string LOAD_ENCRYPTED_STREAM;
        internal static readonly string MULTICAST;
        internal static readonly string PRODUCT_EDITION;
        internal static readonly string PRODUCT_ID;
        internal static readonly string RECV;
        internal static readonly string STARTLISTEN;
        internal static readonly string STOPLISTEN;
        internal static readonly string SYMMETRIC_ALGO;
        internal static readonly string SYSTEM_INFO;
        internal static readonly string TO_STRING;
        internal static readonly string UDP_LISTENER;
        internal static readonly string UDP_SOCKET;
        internal static readonly string UDP_SOCKET_SEND;
        internal static readonly string UNLOCKKEY;
        internal static readonly string USER_DATA;
        internal static readonly string VALIDATOR_CLASS;
        /// <summary>
        /// Comparing any of these fields to a string with == is true only when that string is null
        /// too.
        /// </summary>
        internal static readonly string VALIDSOCK;
    }
}
