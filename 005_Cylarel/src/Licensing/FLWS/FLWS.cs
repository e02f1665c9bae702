namespace Cylarel.Licensing.FLWS {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="FLWS.ICylarelFloatingLicense")]
    internal interface ICylarelFloatingLicense {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICylarelFloatingLicense/ActivateLicense", ReplyAction="http://tempuri.org/ICylarelFloatingLicense/ActivateLicenseResponse")]
        bool ActivateLicense(Cylarel.Licensing.FLWS.FloatingLicenseRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICylarelFloatingLicense/ClearRuns", ReplyAction="http://tempuri.org/ICylarelFloatingLicense/ClearRunsResponse")]
        bool ClearRuns(Cylarel.Licensing.FLWS.FloatingLicenseRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICylarelFloatingLicense/DeactivateLicense", ReplyAction="http://tempuri.org/ICylarelFloatingLicense/DeactivateLicenseResponse")]
        bool DeactivateLicense(Cylarel.Licensing.FLWS.FloatingLicenseRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICylarelFloatingLicense/FreeLicense", ReplyAction="http://tempuri.org/ICylarelFloatingLicense/FreeLicenseResponse")]
        bool FreeLicense(Cylarel.Licensing.FLWS.FloatingLicenseRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICylarelFloatingLicense/GetLicenseString", ReplyAction="http://tempuri.org/ICylarelFloatingLicense/GetLicenseStringResponse")]
        string GetLicenseString(Cylarel.Licensing.FLWS.FloatingLicenseRequest request, bool countSameAddress);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICylarelFloatingLicense/GetTree", ReplyAction="http://tempuri.org/ICylarelFloatingLicense/GetTreeResponse")]
        Cylarel.Licensing.Company[] GetTree();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICylarelFloatingLicense/Login", ReplyAction="http://tempuri.org/ICylarelFloatingLicense/LoginResponse")]
        bool Login(string userName, string password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICylarelFloatingLicense/Logout", ReplyAction="http://tempuri.org/ICylarelFloatingLicense/LogoutResponse")]
        void Logout();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICylarelFloatingLicense/RegisterCompany", ReplyAction="http://tempuri.org/ICylarelFloatingLicense/RegisterCompanyResponse")]
        bool RegisterCompany(string licenseFile);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICylarelFloatingLicense/RegisterLicense", ReplyAction="http://tempuri.org/ICylarelFloatingLicense/RegisterLicenseResponse")]
        bool RegisterLicense(Cylarel.Licensing.FLWS.FloatingLicenseRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICylarelFloatingLicense/RemoveCompany", ReplyAction="http://tempuri.org/ICylarelFloatingLicense/RemoveCompanyResponse")]
        bool RemoveCompany(string companyName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICylarelFloatingLicense/RemoveLicense", ReplyAction="http://tempuri.org/ICylarelFloatingLicense/RemoveLicenseResponse")]
        bool RemoveLicense(Cylarel.Licensing.FLWS.FloatingLicenseRequest request);
    }
}
