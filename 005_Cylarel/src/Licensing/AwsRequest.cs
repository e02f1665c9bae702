/*
 * Packs a licensing service call (method name, product id, payload, license type and creation
 * time) into a text form and back. ToStorageString writes the object as JSON, Base64-encodes it,
 * passes it through FloatingLicenseHelper's non-ASCII encoding and then URI-escapes it.
 * FromStorageString undoes the same steps in reverse order, so the two must stay in step.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;

namespace Cylarel.Licensing {
    [DataContract]
    public class AwsRequest {
        /// <summary>
        /// Method names a request can carry in Method.
        /// </summary>
        public const string ActivateProduct = "ActivateProduct";
        public const string ActivateProductGetKey = "ActivateProductGetKey";
        public const string DeactivateProduct = "DeactivateProduct";
        public const string GetCustomerInfo = "GetCustomerInfo";
        public const string LicenseExists = "LicenseExists";
        public const string ValidateProduct = "ValidateProduct";

        /// <summary>
        /// A request of the activation service for one product (see AwsHelper), dated now.
        /// </summary>
        internal AwsRequest(string method, string id, object data, int licenseTypeId) {
            Method = method;
            Id = id;
            Data = data;
            LicenseTypeId = licenseTypeId;
            // Local time, not UTC, is stored.
            RequestDate = DateTime.Now;
        }

        [DataMember]
        public object Data { get; private set; }

        [DataMember]
        public string Id { get; private set; }

        [DataMember]
        public int LicenseTypeId { get; private set; }

        [DataMember]
        public string Method { get; private set; }

        [DataMember]
        public DateTime RequestDate { get; private set; }

        /// <summary>
        /// Returns null when the JSON does not describe an AwsRequest, because of the "as" cast;
        /// malformed Base64 throws.
        /// </summary>
        public static AwsRequest FromStorageString(string str) {
            str = Uri.UnescapeDataString(str);
            str = FloatingLicenseHelper.DecodeEncodedNonAsciiCharacters(str);

            var deserializer = new DataContractJsonSerializer(typeof(AwsRequest));

            // Base64 decoding comes last here, mirroring the encoding, which applied it first.
            using (var stream = new MemoryStream(Convert.FromBase64String(str)))
                return deserializer.ReadObject(stream) as AwsRequest;
        }

        public string ToStorageString() {
            string res;

            using (var stream = new MemoryStream()) {
                var serializer = new DataContractJsonSerializer(GetType());
                try {
                    serializer.WriteObject(stream, this);
                    var array = stream.ToArray();
                    // The bytes are already copied by ToArray, so closing here does not lose them;
                    // the using block disposes the stream again.
                    stream.Close();
                    res = Convert.ToBase64String(array, 0, array.Length);

                    res = FloatingLicenseHelper.EncodeNonAsciiCharacters(res);

                    res = Uri.EscapeDataString(res);
                } catch (Exception exception) {
                    res = exception.Message;
                }
                return res;
            }
        }
    }
}
