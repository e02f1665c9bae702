using System;
using System.Runtime.Serialization;

namespace Cylarel.Licensing
{
    /// <summary>
    /// Contains information about an application run based on which a floating license is granted
    /// </summary>
    [DataContract]
    public class Run
    {
        int m_nCount;
        string m_sIpAddress;
        DateTime m_tRequestDate;
        string m_sSessionID;
        string m_sOrigin;

        /// <summary>
        /// Initializes a new instance of the Run class
        /// </summary>
        public Run()
        {
            // Count is set to 0 explicitly, although int fields already default to 0.
            // DataContractJsonSerializer does not run this constructor when deserializing, so a
            // deserialized run takes its values only from the data.
            Count = 0;
        }
        /// <summary>
        /// Gets/sets the run's request count
        /// </summary>
        [DataMember]
        public int Count
        {
            get { return m_nCount; }
            set { m_nCount = value; }
        }
        /// <summary>
        /// Gets/sets the run's IP address
        /// </summary>
        [DataMember]
        public string IpAddress
        {
            get { return m_sIpAddress; }
            set { m_sIpAddress = value; }
        }

        /// <summary>
        /// Gets/sets the request date
        /// </summary>
        [DataMember]
        public DateTime RequestDate
        {
            // A default DateTime is DateTime.MinValue, and DataContractJsonSerializer can fail on
            // it depending on the DateTimeKind and the local time zone, so a run should have its
            // request date set before serialization.
            get { return m_tRequestDate; }
            set { m_tRequestDate = value; }
        }

        /// <summary>
        /// Gets/sets the unique session identifier
        /// </summary>
        [DataMember]
        public string SessionID
        {
            get { return m_sSessionID; }
            set { m_sSessionID = value; }
        }
        /// <summary>
        /// Gets/sets the origin of the run
        /// </summary>
        [DataMember]
        public string Origin
        {
            // Run keeps this value as Origin, while FloatingLicenseInfo uses its own m_sOrigin
            // field for OnlineValidation.
            get { return m_sOrigin; }
            set { m_sOrigin = value; }
        }
    }
}
