/*
 * Holds a licensing service reply: payload, error details, method, request id and both timestamps.
 * It round-trips through the same JSON, Base64, non-ASCII encoding and URI-escaping chain as
 * AwsRequest.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;

namespace Cylarel.Licensing {
    [DataContract]
    public class AwsResponse {
        [DataMember]
        public object Data { get; private set; }

        /// <summary>
        /// Error details from the service, separate from Data.
        /// </summary>
        [DataMember]
        public AwsExceptionInfo Exception { get; private set; }

        [DataMember]
        public string Method { get; private set; }

        /// <summary>
        /// The id of the request this reply belongs to.
        /// </summary>
        [DataMember]
        public string RequestId { get; private set; }

        [DataMember]
        public DateTime RequestDate { get; private set; }

        [DataMember]
        public DateTime ResponseDate { get; private set; }

        /// <summary>
        /// The decode steps run in the exact reverse of ToStorageString; a wrong JSON type yields
        /// null.
        /// </summary>
        public static AwsResponse FromStorageString(string str) {
            str = Uri.UnescapeDataString(str);
            str = FloatingLicenseHelper.DecodeEncodedNonAsciiCharacters(str);

            var deserializer = new DataContractJsonSerializer(typeof(AwsResponse));

            using (var stream = new MemoryStream(Convert.FromBase64String(str)))
                return deserializer.ReadObject(stream) as AwsResponse;
        }

        /// <summary>
        /// Setters are private and no constructor sets them, so filled instances come from
        /// deserialization.
        /// </summary>
        public string ToStorageString() {
            string res;

            using (var stream = new MemoryStream()) {
                var serializer = new DataContractJsonSerializer(GetType());
                try {
                    serializer.WriteObject(stream, this);
                    var array = stream.ToArray();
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
