/*
 * Reads and writes Windows HTTP namespace reservations through httpapi.dll. Each public method
 * wraps its native calls between HttpInitialize and HttpTerminate with the configuration flag, and
 * the terminate call runs in a finally block even when a call fails. Listing walks the
 * reservations by a rising token: for each one it asks for the size, allocates unmanaged memory,
 * reads the entry and frees the memory. Listing failures become messages in ExternalExceptions,
 * and the caller gets whatever entries were read before the failure; a failed reservation throws a
 * Win32Exception through Check.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Cylarel.HttpNamespaceConfig.AccessControl;

namespace Cylarel.HttpNamespaceConfig
{
    /// <summary>
    /// The HTTP namespace reservations (URL ACLs) of the Windows HTTP server API (httpapi.dll): lists
    /// them and reserves a URL prefix for the accounts a security descriptor allows. Errors of the
    /// listing are collected in ExternalExceptions; a failed reservation throws.
    /// </summary>
    public class HttpApi
    {
        /// <summary>
        /// These three constants share the value 2 but belong to three different native
        /// enumerations: an initialize flag, a configuration kind and a query type.
        /// </summary>
        private const int HTTP_INITIALIZE_CONFIG = 2;
        private const int HttpServiceConfigUrlAclInfo = 2;
        private const int HttpServiceConfigQueryNext = 2;
        private const int NO_ERROR = 0;
        private const int ERROR_INSUFFICIENT_BUFFER = 122;
        private const int ERROR_NO_MORE_ITEMS = 259;
        private static readonly HTTPAPI_VERSION Version1 = new HTTPAPI_VERSION { Major = 1, Minor = 0 };

        /// <summary>
        /// Messages from every QueryHttpNamespaceAcls call on this instance pile up here, because
        /// this class only ever adds to the list.
        /// </summary>
        private readonly List<string> externalExceptions = new List<string>();

        public List<string> ExternalExceptions
        {
            get { return this.externalExceptions; }
        }

        /// <summary>The reserved URL prefixes and their security descriptors.</summary>
        public Dictionary<string, SecurityDescriptor> QueryHttpNamespaceAcls()
        {
            var acls = new Dictionary<string, SecurityDescriptor>();
            try
            {
                Check(HttpInitialize(Version1, HTTP_INITIALIZE_CONFIG, IntPtr.Zero));
                try
                {
                    // The token selects the n-th reservation; the loop ends only on
                    // ERROR_NO_MORE_ITEMS or when an exception leaves it.
                    for (int token = 0; ; token++)
                    {
                        var query = new HTTP_SERVICE_CONFIG_URLACL_QUERY { QueryDesc = HttpServiceConfigQueryNext, dwToken = token };
                        int size = 0;
                        // A probe call with no buffer and length 0, which normally fails with
                        // ERROR_INSUFFICIENT_BUFFER and puts the needed byte count in size.
                        int result = HttpQueryServiceConfiguration(IntPtr.Zero, HttpServiceConfigUrlAclInfo, ref query, Marshal.SizeOf(query), IntPtr.Zero, 0, out size, IntPtr.Zero);
                        if (result == ERROR_NO_MORE_ITEMS)
                        {
                            break;
                        }

                        if (result != ERROR_INSUFFICIENT_BUFFER)
                        {
                            Check(result);
                        }

                        // The native call writes the structure and the strings it points to into
                        // this one block, so the block must stay alive until the structure has
                        // been marshalled out.
                        IntPtr buffer = Marshal.AllocHGlobal(size);
                        try
                        {
                            Check(HttpQueryServiceConfiguration(IntPtr.Zero, HttpServiceConfigUrlAclInfo, ref query, Marshal.SizeOf(query), buffer, size, out size, IntPtr.Zero));
                            // Marshalling copies the pointed-to wide strings into managed strings,
                            // so the result stays valid after the buffer is freed.
                            var set = (HTTP_SERVICE_CONFIG_URLACL_SET)Marshal.PtrToStructure(buffer, typeof(HTTP_SERVICE_CONFIG_URLACL_SET));
                            // The indexer is used instead of Add, so a prefix that appears twice
                            // keeps its last descriptor instead of throwing.
                            acls[set.KeyDesc.pUrlPrefix] = SecurityDescriptor.FromSddl(set.ParamDesc.pStringSecurityDescriptor);
                        }
                        finally
                        {
                            Marshal.FreeHGlobal(buffer);
                        }
                    }
                }
                finally
                {
                    HttpTerminate(HTTP_INITIALIZE_CONFIG, IntPtr.Zero);
                }
            }
            catch (Exception e)
            {
                // Only the message is kept, and the method still returns the entries gathered so
                // far.
                this.externalExceptions.Add(e.Message);
            }

            return acls;
        }

        /// <summary>Reserves the URL prefix for the accounts the descriptor allows.</summary>
        public void SetHttpNamespaceAcl(string urlPrefix, SecurityDescriptor securityDescriptor)
        {
            Check(HttpInitialize(Version1, HTTP_INITIALIZE_CONFIG, IntPtr.Zero));
            try
            {
                var set = new HTTP_SERVICE_CONFIG_URLACL_SET();
                set.KeyDesc.pUrlPrefix = urlPrefix;
                // A descriptor with a DACL is rendered from its entries; for example, one allow
                // entry with GX for the world SID gives D:(A;;GX;;;S-1-1-0). Without a DACL, the
                // descriptor gives back the SDDL text it was created from.
                set.ParamDesc.pStringSecurityDescriptor = securityDescriptor.ToString();
                Check(HttpSetServiceConfiguration(IntPtr.Zero, HttpServiceConfigUrlAclInfo, ref set, Marshal.SizeOf(set), IntPtr.Zero));
            }
            finally
            {
                HttpTerminate(HTTP_INITIALIZE_CONFIG, IntPtr.Zero);
            }
        }

        /// <summary>
        /// Turns any nonzero Win32 error code into a Win32Exception carrying that code and its
        /// system message.
        /// </summary>
        private static void Check(int result)
        {
            if (result != NO_ERROR)
            {
                throw new System.ComponentModel.Win32Exception(result);
            }
        }

        [StructLayout(LayoutKind.Sequential)]
        private struct HTTPAPI_VERSION
        {
            public ushort Major;
            public ushort Minor;
        }

        /// <summary>
        /// With CharSet.Unicode the string fields marshal as pointers to wide-character strings,
        /// which is what the native key and parameter structures hold.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        private struct HTTP_SERVICE_CONFIG_URLACL_KEY
        {
            public string pUrlPrefix;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        private struct HTTP_SERVICE_CONFIG_URLACL_PARAM
        {
            public string pStringSecurityDescriptor;
        }

        [StructLayout(LayoutKind.Sequential)]
        private struct HTTP_SERVICE_CONFIG_URLACL_SET
        {
            public HTTP_SERVICE_CONFIG_URLACL_KEY KeyDesc;
            public HTTP_SERVICE_CONFIG_URLACL_PARAM ParamDesc;
        }

        /// <summary>
        /// When QueryDesc is the query-next value, the key is not consulted and dwToken alone picks
        /// the entry.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct HTTP_SERVICE_CONFIG_URLACL_QUERY
        {
            public int QueryDesc;
            public HTTP_SERVICE_CONFIG_URLACL_KEY KeyDesc;
            public int dwToken;
        }

        [DllImport("httpapi.dll")]
        private static extern int HttpInitialize(HTTPAPI_VERSION version, int flags, IntPtr reserved);

        [DllImport("httpapi.dll")]
        private static extern int HttpTerminate(int flags, IntPtr reserved);

        [DllImport("httpapi.dll")]
        private static extern int HttpQueryServiceConfiguration(IntPtr handle, int configId, ref HTTP_SERVICE_CONFIG_URLACL_QUERY query, int querySize, IntPtr output, int outputLength, out int returnLength, IntPtr overlapped);

        [DllImport("httpapi.dll")]
        private static extern int HttpSetServiceConfiguration(IntPtr handle, int configId, ref HTTP_SERVICE_CONFIG_URLACL_SET config, int configLength, IntPtr overlapped);
    }
}
