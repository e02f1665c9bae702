namespace Cylarel.Licensing.AWS {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="LogFileFormat", Namespace="http://licensing.vendor.example/webservices/")]
    internal enum LogFileFormat : int {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Text = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        XML = 1,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DelayedCreationResult", Namespace="http://licensing.vendor.example/webservices/")]
    internal enum DelayedCreationResult : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Success = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ExistActivated = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ExistNotActivated = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Fail = 3,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://licensing.vendor.example/webservices/", ConfigurationName="AWS.ActivationServiceSoap")]
    internal interface ActivationServiceSoap {
        [System.ServiceModel.OperationContractAttribute(Action="http://licensing.vendor.example/webservices/ActivateProduct", ReplyAction="*")]
        ActivateProductResponseMessage ActivateProduct(ActivateProductRequestMessage request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://licensing.vendor.example/webservices/ActivateProduct", ReplyAction="*")]
        System.IAsyncResult BeginActivateProduct(ActivateProductRequestMessage request, System.AsyncCallback callback, object asyncState);
        
        ActivateProductResponseMessage EndActivateProduct(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://licensing.vendor.example/webservices/ActivateProductGetKey", ReplyAction="*")]
        ActivateProductGetKeyResponseMessage ActivateProductGetKey(ActivateProductGetKeyRequestMessage request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://licensing.vendor.example/webservices/ActivateProductGetKey", ReplyAction="*")]
        System.IAsyncResult BeginActivateProductGetKey(ActivateProductGetKeyRequestMessage request, System.AsyncCallback callback, object asyncState);
        
        ActivateProductGetKeyResponseMessage EndActivateProductGetKey(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://licensing.vendor.example/webservices/CreatePurchase", ReplyAction="*")]
        CreatePurchaseResponseMessage CreatePurchase(CreatePurchaseRequestMessage request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://licensing.vendor.example/webservices/CreatePurchase", ReplyAction="*")]
        System.IAsyncResult BeginCreatePurchase(CreatePurchaseRequestMessage request, System.AsyncCallback callback, object asyncState);
        
        CreatePurchaseResponseMessage EndCreatePurchase(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://licensing.vendor.example/webservices/DeactivateProduct", ReplyAction="*")]
        DeactivateProductResponseMessage DeactivateProduct(DeactivateProductRequestMessage request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://licensing.vendor.example/webservices/DeactivateProduct", ReplyAction="*")]
        System.IAsyncResult BeginDeactivateProduct(DeactivateProductRequestMessage request, System.AsyncCallback callback, object asyncState);
        
        DeactivateProductResponseMessage EndDeactivateProduct(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://licensing.vendor.example/webservices/DelayedPurchaseCreation", ReplyAction="*")]
        DelayedPurchaseCreationResponseMessage DelayedPurchaseCreation(DelayedPurchaseCreationRequestMessage request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://licensing.vendor.example/webservices/DelayedPurchaseCreation", ReplyAction="*")]
        System.IAsyncResult BeginDelayedPurchaseCreation(DelayedPurchaseCreationRequestMessage request, System.AsyncCallback callback, object asyncState);
        
        DelayedPurchaseCreationResponseMessage EndDelayedPurchaseCreation(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://licensing.vendor.example/webservices/ExpiryDate", ReplyAction="*")]
        System.Nullable<System.DateTime> ExpiryDate();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://licensing.vendor.example/webservices/ExpiryDate", ReplyAction="*")]
        System.IAsyncResult BeginExpiryDate(System.AsyncCallback callback, object asyncState);
        
        System.Nullable<System.DateTime> EndExpiryDate(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://licensing.vendor.example/webservices/GenerateActivationKey", ReplyAction="*")]
        GenerateActivationKeyResponseMessage GenerateActivationKey(GenerateActivationKeyRequestMessage request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://licensing.vendor.example/webservices/GenerateActivationKey", ReplyAction="*")]
        System.IAsyncResult BeginGenerateActivationKey(GenerateActivationKeyRequestMessage request, System.AsyncCallback callback, object asyncState);
        
        GenerateActivationKeyResponseMessage EndGenerateActivationKey(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://licensing.vendor.example/webservices/GenerateUnlockKey", ReplyAction="*")]
        GenerateUnlockKeyResponseMessage GenerateUnlockKey(GenerateUnlockKeyMessage request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://licensing.vendor.example/webservices/GenerateUnlockKey", ReplyAction="*")]
        System.IAsyncResult BeginGenerateUnlockKey(GenerateUnlockKeyMessage request, System.AsyncCallback callback, object asyncState);
        
        GenerateUnlockKeyResponseMessage EndGenerateUnlockKey(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://licensing.vendor.example/webservices/GenerateUnlockKeyBundle", ReplyAction="*")]
        GenerateUnlockKeyBundleResponseMessage GenerateUnlockKeyBundle(GenerateUnlockKeyBundleMessage request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://licensing.vendor.example/webservices/GenerateUnlockKeyBundle", ReplyAction="*")]
        System.IAsyncResult BeginGenerateUnlockKeyBundle(GenerateUnlockKeyBundleMessage request, System.AsyncCallback callback, object asyncState);
        
        GenerateUnlockKeyBundleResponseMessage EndGenerateUnlockKeyBundle(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://licensing.vendor.example/webservices/GetCustomerInfo", ReplyAction="*")]
        GetCustomerInfoResponseMessage GetCustomerInfo(GetCustomerInfoMessage request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://licensing.vendor.example/webservices/GetCustomerInfo", ReplyAction="*")]
        System.IAsyncResult BeginGetCustomerInfo(GetCustomerInfoMessage request, System.AsyncCallback callback, object asyncState);
        
        GetCustomerInfoResponseMessage EndGetCustomerInfo(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://licensing.vendor.example/webservices/GetLogInfo", ReplyAction="*")]
        GetLogInfoResponseMessage GetLogInfo(GetLogInfoMessage request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://licensing.vendor.example/webservices/GetLogInfo", ReplyAction="*")]
        System.IAsyncResult BeginGetLogInfo(GetLogInfoMessage request, System.AsyncCallback callback, object asyncState);
        
        GetLogInfoResponseMessage EndGetLogInfo(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://licensing.vendor.example/webservices/GetSystemInfo", ReplyAction="*")]
        GetSystemInfoResponseMessage GetSystemInfo(GetSystemInfoMessage request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://licensing.vendor.example/webservices/GetSystemInfo", ReplyAction="*")]
        System.IAsyncResult BeginGetSystemInfo(GetSystemInfoMessage request, System.AsyncCallback callback, object asyncState);
        
        GetSystemInfoResponseMessage EndGetSystemInfo(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://licensing.vendor.example/webservices/LicenseExists", ReplyAction="*")]
        LicenseExistsResponseMessage LicenseExists(LicenseExistsMessage request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://licensing.vendor.example/webservices/LicenseExists", ReplyAction="*")]
        System.IAsyncResult BeginLicenseExists(LicenseExistsMessage request, System.AsyncCallback callback, object asyncState);
        
        LicenseExistsResponseMessage EndLicenseExists(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://licensing.vendor.example/webservices/Login", ReplyAction="*")]
        LoginResponseMessage Login(LoginMessage request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://licensing.vendor.example/webservices/Login", ReplyAction="*")]
        System.IAsyncResult BeginLogin(LoginMessage request, System.AsyncCallback callback, object asyncState);
        
        LoginResponseMessage EndLogin(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://licensing.vendor.example/webservices/LoginToLicenseShop", ReplyAction="*")]
        LoginToLicenseShopResponseMessage LoginToLicenseShop(LoginToLicenseShopMessage request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://licensing.vendor.example/webservices/LoginToLicenseShop", ReplyAction="*")]
        System.IAsyncResult BeginLoginToLicenseShop(LoginToLicenseShopMessage request, System.AsyncCallback callback, object asyncState);
        
        LoginToLicenseShopResponseMessage EndLoginToLicenseShop(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://licensing.vendor.example/webservices/Logout", ReplyAction="*")]
        void Logout();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://licensing.vendor.example/webservices/Logout", ReplyAction="*")]
        System.IAsyncResult BeginLogout(System.AsyncCallback callback, object asyncState);
        
        void EndLogout(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://licensing.vendor.example/webservices/LogoutFromLicenseShop", ReplyAction="*")]
        void LogoutFromLicenseShop();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://licensing.vendor.example/webservices/LogoutFromLicenseShop", ReplyAction="*")]
        System.IAsyncResult BeginLogoutFromLicenseShop(System.AsyncCallback callback, object asyncState);
        
        void EndLogoutFromLicenseShop(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://licensing.vendor.example/webservices/RequestSessionlessOperation", ReplyAction="*")]
        RequestSessionlessOperationResponseMessage RequestSessionlessOperation(RequestSessionlessOperationMessage request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://licensing.vendor.example/webservices/RequestSessionlessOperation", ReplyAction="*")]
        System.IAsyncResult BeginRequestSessionlessOperation(RequestSessionlessOperationMessage request, System.AsyncCallback callback, object asyncState);
        
        RequestSessionlessOperationResponseMessage EndRequestSessionlessOperation(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://licensing.vendor.example/webservices/ResetLicenseShopLogins", ReplyAction="*")]
        void ResetLicenseShopLogins();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://licensing.vendor.example/webservices/ResetLicenseShopLogins", ReplyAction="*")]
        System.IAsyncResult BeginResetLicenseShopLogins(System.AsyncCallback callback, object asyncState);
        
        void EndResetLicenseShopLogins(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://licensing.vendor.example/webservices/SendEMail", ReplyAction="*")]
        SendEMailResponseMessage SendEMail(SendEMailMessage request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://licensing.vendor.example/webservices/SendEMail", ReplyAction="*")]
        System.IAsyncResult BeginSendEMail(SendEMailMessage request, System.AsyncCallback callback, object asyncState);
        
        SendEMailResponseMessage EndSendEMail(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://licensing.vendor.example/webservices/PrepareEncryptedLicense", ReplyAction="*")]
        PrepareEncryptedLicenseResponseMessage PrepareEncryptedLicense(PrepareEncryptedLicenseMessage request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://licensing.vendor.example/webservices/PrepareEncryptedLicense", ReplyAction="*")]
        System.IAsyncResult BeginPrepareEncryptedLicense(PrepareEncryptedLicenseMessage request, System.AsyncCallback callback, object asyncState);
        
        PrepareEncryptedLicenseResponseMessage EndPrepareEncryptedLicense(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://licensing.vendor.example/webservices/ValidateProduct", ReplyAction="*")]
        ValidateProductResponseMessage ValidateProduct(ValidateProductMessage request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://licensing.vendor.example/webservices/ValidateProduct", ReplyAction="*")]
        System.IAsyncResult BeginValidateProduct(ValidateProductMessage request, System.AsyncCallback callback, object asyncState);
        
        ValidateProductResponseMessage EndValidateProduct(System.IAsyncResult result);
    }
}
