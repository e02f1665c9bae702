namespace Cylarel.Licensing.LicenseManager.ActivationWebService {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DelayedCreationResult", Namespace="http://licensing.mancosoftware.com/webservices/")]
    public enum DelayedCreationResult : int {
        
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
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://licensing.mancosoftware.com/webservices/", ConfigurationName="ActivationWebService.ActivationServiceSoap")]
    public interface ActivationServiceSoap {

        // CODEGEN: Generating message contract since the wrapper name (ActivateProductRequest) of message ActivateProductRequest does not match the default value (ActivateProduct)
        [System.ServiceModel.OperationContractAttribute(Action="http://licensing.mancosoftware.com/webservices/ActivateProduct", ReplyAction="*")]
        ActivateProductResponse ActivateProduct(ActivateProductRequest request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://licensing.mancosoftware.com/webservices/ActivateProduct", ReplyAction="*")]
        System.IAsyncResult BeginActivateProduct(ActivateProductRequest request, System.AsyncCallback callback, object asyncState);
        
        ActivateProductResponse EndActivateProduct(System.IAsyncResult result);

        // CODEGEN: Generating message contract since the wrapper name (ActivateProductGetKeyRequest) of message ActivateProductGetKeyRequest does not match the default value (ActivateProductGetKey)
        [System.ServiceModel.OperationContractAttribute(Action="http://licensing.mancosoftware.com/webservices/ActivateProductGetKey", ReplyAction="*")]
        ActivateProductGetKeyResponse ActivateProductGetKey(ActivateProductGetKeyRequest request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://licensing.mancosoftware.com/webservices/ActivateProductGetKey", ReplyAction="*")]
        System.IAsyncResult BeginActivateProductGetKey(ActivateProductGetKeyRequest request, System.AsyncCallback callback, object asyncState);
        
        ActivateProductGetKeyResponse EndActivateProductGetKey(System.IAsyncResult result);

        // CODEGEN: Generating message contract since the wrapper name (CreatePurchaseRequest) of message CreatePurchaseRequest does not match the default value (CreatePurchase)
        [System.ServiceModel.OperationContractAttribute(Action="http://licensing.mancosoftware.com/webservices/CreatePurchase", ReplyAction="*")]
        CreatePurchaseResponse CreatePurchase(CreatePurchaseRequest request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://licensing.mancosoftware.com/webservices/CreatePurchase", ReplyAction="*")]
        System.IAsyncResult BeginCreatePurchase(CreatePurchaseRequest request, System.AsyncCallback callback, object asyncState);
        
        CreatePurchaseResponse EndCreatePurchase(System.IAsyncResult result);

        // CODEGEN: Generating message contract since the wrapper name (DeactivateProductRequest) of message DeactivateProductRequest does not match the default value (DeactivateProduct)
        [System.ServiceModel.OperationContractAttribute(Action="http://licensing.mancosoftware.com/webservices/DeactivateProduct", ReplyAction="*")]
        DeactivateProductResponse DeactivateProduct(DeactivateProductRequest request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://licensing.mancosoftware.com/webservices/DeactivateProduct", ReplyAction="*")]
        System.IAsyncResult BeginDeactivateProduct(DeactivateProductRequest request, System.AsyncCallback callback, object asyncState);
        
        DeactivateProductResponse EndDeactivateProduct(System.IAsyncResult result);

        // CODEGEN: Generating message contract since the wrapper name (DelayedPurchaseCreationRequest) of message DelayedPurchaseCreationRequest does not match the default value (DelayedPurchaseCreation)
        [System.ServiceModel.OperationContractAttribute(Action="http://licensing.mancosoftware.com/webservices/DelayedPurchaseCreation", ReplyAction="*")]
        DelayedPurchaseCreationResponse DelayedPurchaseCreation(DelayedPurchaseCreationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://licensing.mancosoftware.com/webservices/DelayedPurchaseCreation", ReplyAction="*")]
        System.IAsyncResult BeginDelayedPurchaseCreation(DelayedPurchaseCreationRequest request, System.AsyncCallback callback, object asyncState);
        
        DelayedPurchaseCreationResponse EndDelayedPurchaseCreation(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action="http://licensing.mancosoftware.com/webservices/ExpiryDate", ReplyAction="*")]
        System.Nullable<System.DateTime> ExpiryDate();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://licensing.mancosoftware.com/webservices/ExpiryDate", ReplyAction="*")]
        System.IAsyncResult BeginExpiryDate(System.AsyncCallback callback, object asyncState);
        
        System.Nullable<System.DateTime> EndExpiryDate(System.IAsyncResult result);

        // CODEGEN: Generating message contract since the wrapper name (GenerateActivationKeyRequest) of message GenerateActivationKeyRequest does not match the default value (GenerateActivationKey)
        [System.ServiceModel.OperationContractAttribute(Action="http://licensing.mancosoftware.com/webservices/GenerateActivationKey", ReplyAction="*")]
        GenerateActivationKeyResponse GenerateActivationKey(GenerateActivationKeyRequest request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://licensing.mancosoftware.com/webservices/GenerateActivationKey", ReplyAction="*")]
        System.IAsyncResult BeginGenerateActivationKey(GenerateActivationKeyRequest request, System.AsyncCallback callback, object asyncState);
        
        GenerateActivationKeyResponse EndGenerateActivationKey(System.IAsyncResult result);

        // CODEGEN: Generating message contract since the wrapper name (GenerateUnlockKeyRequest) of message GenerateUnlockKeyRequest does not match the default value (GenerateUnlockKey)
        [System.ServiceModel.OperationContractAttribute(Action="http://licensing.mancosoftware.com/webservices/GenerateUnlockKey", ReplyAction="*")]
        GenerateUnlockKeyResponse GenerateUnlockKey(GenerateUnlockKeyRequest request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://licensing.mancosoftware.com/webservices/GenerateUnlockKey", ReplyAction="*")]
        System.IAsyncResult BeginGenerateUnlockKey(GenerateUnlockKeyRequest request, System.AsyncCallback callback, object asyncState);
        
        GenerateUnlockKeyResponse EndGenerateUnlockKey(System.IAsyncResult result);

        // CODEGEN: Generating message contract since the wrapper name (GenerateUnlockKeyBundleRequest) of message GenerateUnlockKeyBundleRequest does not match the default value (GenerateUnlockKeyBundle)
        [System.ServiceModel.OperationContractAttribute(Action="http://licensing.mancosoftware.com/webservices/GenerateUnlockKeyBundle", ReplyAction="*")]
        GenerateUnlockKeyBundleResponse GenerateUnlockKeyBundle(GenerateUnlockKeyBundleRequest request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://licensing.mancosoftware.com/webservices/GenerateUnlockKeyBundle", ReplyAction="*")]
        System.IAsyncResult BeginGenerateUnlockKeyBundle(GenerateUnlockKeyBundleRequest request, System.AsyncCallback callback, object asyncState);
        
        GenerateUnlockKeyBundleResponse EndGenerateUnlockKeyBundle(System.IAsyncResult result);

        // CODEGEN: Generating message contract since the wrapper name (GetCustomerInfoRequest) of message GetCustomerInfoRequest does not match the default value (GetCustomerInfo)
        [System.ServiceModel.OperationContractAttribute(Action="http://licensing.mancosoftware.com/webservices/GetCustomerInfo", ReplyAction="*")]
        GetCustomerInfoResponse GetCustomerInfo(GetCustomerInfoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://licensing.mancosoftware.com/webservices/GetCustomerInfo", ReplyAction="*")]
        System.IAsyncResult BeginGetCustomerInfo(GetCustomerInfoRequest request, System.AsyncCallback callback, object asyncState);
        
        GetCustomerInfoResponse EndGetCustomerInfo(System.IAsyncResult result);

        // CODEGEN: Generating message contract since the wrapper name (GetSystemInfoRequest) of message GetSystemInfoRequest does not match the default value (GetSystemInfo)
        [System.ServiceModel.OperationContractAttribute(Action="http://licensing.mancosoftware.com/webservices/GetSystemInfo", ReplyAction="*")]
        GetSystemInfoResponse GetSystemInfo(GetSystemInfoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://licensing.mancosoftware.com/webservices/GetSystemInfo", ReplyAction="*")]
        System.IAsyncResult BeginGetSystemInfo(GetSystemInfoRequest request, System.AsyncCallback callback, object asyncState);
        
        GetSystemInfoResponse EndGetSystemInfo(System.IAsyncResult result);

        // CODEGEN: Generating message contract since the wrapper name (LicenseExistsRequest) of message LicenseExistsRequest does not match the default value (LicenseExists)
        [System.ServiceModel.OperationContractAttribute(Action="http://licensing.mancosoftware.com/webservices/LicenseExists", ReplyAction="*")]
        LicenseExistsResponse LicenseExists(LicenseExistsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://licensing.mancosoftware.com/webservices/LicenseExists", ReplyAction="*")]
        System.IAsyncResult BeginLicenseExists(LicenseExistsRequest request, System.AsyncCallback callback, object asyncState);
        
        LicenseExistsResponse EndLicenseExists(System.IAsyncResult result);

        // CODEGEN: Generating message contract since the wrapper name (LoginRequest) of message LoginRequest does not match the default value (Login)
        [System.ServiceModel.OperationContractAttribute(Action="http://licensing.mancosoftware.com/webservices/Login", ReplyAction="*")]
        LoginResponse Login(LoginRequest request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://licensing.mancosoftware.com/webservices/Login", ReplyAction="*")]
        System.IAsyncResult BeginLogin(LoginRequest request, System.AsyncCallback callback, object asyncState);
        
        LoginResponse EndLogin(System.IAsyncResult result);

        // CODEGEN: Generating message contract since the wrapper name (LoginToLicenseShopRequest) of message LoginToLicenseShopRequest does not match the default value (LoginToLicenseShop)
        [System.ServiceModel.OperationContractAttribute(Action="http://licensing.mancosoftware.com/webservices/LoginToLicenseShop", ReplyAction="*")]
        LoginToLicenseShopResponse LoginToLicenseShop(LoginToLicenseShopRequest request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://licensing.mancosoftware.com/webservices/LoginToLicenseShop", ReplyAction="*")]
        System.IAsyncResult BeginLoginToLicenseShop(LoginToLicenseShopRequest request, System.AsyncCallback callback, object asyncState);
        
        LoginToLicenseShopResponse EndLoginToLicenseShop(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action="http://licensing.mancosoftware.com/webservices/Logout", ReplyAction="*")]
        void Logout();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://licensing.mancosoftware.com/webservices/Logout", ReplyAction="*")]
        System.IAsyncResult BeginLogout(System.AsyncCallback callback, object asyncState);
        
        void EndLogout(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action="http://licensing.mancosoftware.com/webservices/LogoutFromLicenseShop", ReplyAction="*")]
        void LogoutFromLicenseShop();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://licensing.mancosoftware.com/webservices/LogoutFromLicenseShop", ReplyAction="*")]
        System.IAsyncResult BeginLogoutFromLicenseShop(System.AsyncCallback callback, object asyncState);
        
        void EndLogoutFromLicenseShop(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action="http://licensing.mancosoftware.com/webservices/ResetLicenseShopLogins", ReplyAction="*")]
        void ResetLicenseShopLogins();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://licensing.mancosoftware.com/webservices/ResetLicenseShopLogins", ReplyAction="*")]
        System.IAsyncResult BeginResetLicenseShopLogins(System.AsyncCallback callback, object asyncState);
        
        void EndResetLicenseShopLogins(System.IAsyncResult result);

        // CODEGEN: Generating message contract since the wrapper name (SendEMailRequest) of message SendEMailRequest does not match the default value (SendEMail)
        [System.ServiceModel.OperationContractAttribute(Action="http://licensing.mancosoftware.com/webservices/SendEMail", ReplyAction="*")]
        SendEMailResponse SendEMail(SendEMailRequest request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://licensing.mancosoftware.com/webservices/SendEMail", ReplyAction="*")]
        System.IAsyncResult BeginSendEMail(SendEMailRequest request, System.AsyncCallback callback, object asyncState);
        
        SendEMailResponse EndSendEMail(System.IAsyncResult result);

        // CODEGEN: Generating message contract since the wrapper name (PrepareEncryptedLicenseRequest) of message PrepareEncryptedLicenseRequest does not match the default value (PrepareEncryptedLicense)
        [System.ServiceModel.OperationContractAttribute(Action="http://licensing.mancosoftware.com/webservices/PrepareEncryptedLicense", ReplyAction="*")]
        PrepareEncryptedLicenseResponse PrepareEncryptedLicense(PrepareEncryptedLicenseRequest request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://licensing.mancosoftware.com/webservices/PrepareEncryptedLicense", ReplyAction="*")]
        System.IAsyncResult BeginPrepareEncryptedLicense(PrepareEncryptedLicenseRequest request, System.AsyncCallback callback, object asyncState);
        
        PrepareEncryptedLicenseResponse EndPrepareEncryptedLicense(System.IAsyncResult result);

        // CODEGEN: Generating message contract since the wrapper name (ValidateProductRequest) of message ValidateProductRequest does not match the default value (ValidateProduct)
        [System.ServiceModel.OperationContractAttribute(Action="http://licensing.mancosoftware.com/webservices/ValidateProduct", ReplyAction="*")]
        ValidateProductResponse ValidateProduct(ValidateProductRequest request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://licensing.mancosoftware.com/webservices/ValidateProduct", ReplyAction="*")]
        System.IAsyncResult BeginValidateProduct(ValidateProductRequest request, System.AsyncCallback callback, object asyncState);
        
        ValidateProductResponse EndValidateProduct(System.IAsyncResult result);
    }
}
