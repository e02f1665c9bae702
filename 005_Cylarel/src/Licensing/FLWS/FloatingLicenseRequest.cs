namespace Cylarel.Licensing.FLWS {
    using System.Runtime.Serialization;
    
    
    /// <summary>
    /// The request that the floating license service's operations take (ICylarelFloatingLicense),
    /// written as the service reference generates it, with the members FloatingLicenseHelper sets.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="FloatingLicenseRequest", Namespace="http://schemas.datacontract.org/2004/07/Cylarel.Licensing")]
    internal class FloatingLicenseRequest : object {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AssemblyFullName { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CompanyName { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int CustomerID { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FloatingLicenseParameters { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string KeyProvider { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LicenseFile { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int LicenseID { get; set; }
    }
}
