namespace Cylarel.Obfuscator.Console.ActivationWebService {
  [System.Diagnostics.DebuggerStepThrough]
  [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
  public class ActivationServiceSoapClient
      : System.ServiceModel.ClientBase<ActivationServiceSoap>,
          ActivationServiceSoap {
    public ActivationServiceSoapClient() {
    }

    public ActivationServiceSoapClient(string endpointConfigurationName)
        : base(endpointConfigurationName) {
    }

    public ActivationServiceSoapClient(string endpointConfigurationName, string remoteAddress)
        : base(endpointConfigurationName, remoteAddress) {
    }

    public ActivationServiceSoapClient(string endpointConfigurationName,
                                       System.ServiceModel.EndpointAddress remoteAddress)
        : base(endpointConfigurationName, remoteAddress) {
    }

    public ActivationServiceSoapClient(System.ServiceModel.Channels.Binding binding,
                                       System.ServiceModel.EndpointAddress remoteAddress)
        : base(binding, remoteAddress) {
    }

    [System.ComponentModel.EditorBrowsableAttribute(
        System.ComponentModel.EditorBrowsableState.Advanced)]
    ActivateProductResponse ActivationServiceSoap.ActivateProduct(
        ActivateProductRequest request) {
      return base.Channel.ActivateProduct(request);
    }

    public bool ActivateProduct(string asProductID) {
      return ((ActivationServiceSoap)this)
          .ActivateProduct(new ActivateProductRequest() {
            Body = new ActivateProductRequestBody() { asProductID = asProductID }
          })
          .Body.ActivateProductResult;
    }

    [System.ComponentModel.EditorBrowsableAttribute(
        System.ComponentModel.EditorBrowsableState.Advanced)]
    ActivateProductGetKeyResponse ActivationServiceSoap.ActivateProductGetKey(
        ActivateProductGetKeyRequest request) {
      return base.Channel.ActivateProductGetKey(request);
    }

    public string ActivateProductGetKey(string asProductID, bool abSendEMail) {
      return ((ActivationServiceSoap)this)
          .ActivateProductGetKey(new ActivateProductGetKeyRequest() {
            Body = new ActivateProductGetKeyRequestBody() {
              asProductID = asProductID,
              abSendEMail = abSendEMail
            }
          })
          .Body.ActivateProductGetKeyResult;
    }

    [System.ComponentModel.EditorBrowsableAttribute(
        System.ComponentModel.EditorBrowsableState.Advanced)]
    CreatePurchaseResponse ActivationServiceSoap.CreatePurchase(
        CreatePurchaseRequest request) {
      return base.Channel.CreatePurchase(request);
    }

    public bool CreatePurchase(System.Xml.Linq.XElement axCustomer,
                               out ArrayOfString aoUnlockKeyList) {
      var inValue = new CreatePurchaseRequest() {
        Body = new CreatePurchaseRequestBody() { axCustomer = axCustomer }
      };
      var retVal = ((ActivationServiceSoap)this).CreatePurchase(inValue);
      aoUnlockKeyList = retVal.Body.aoUnlockKeyList;
      return retVal.Body.CreatePurchaseResult;
    }

    [System.ComponentModel.EditorBrowsableAttribute(
        System.ComponentModel.EditorBrowsableState.Advanced)]
    DeactivateProductResponse ActivationServiceSoap.DeactivateProduct(
        DeactivateProductRequest request) {
      return base.Channel.DeactivateProduct(request);
    }

    public bool DeactivateProduct(string asProductID, string asActivationKey) {
      return ((ActivationServiceSoap)this)
          .DeactivateProduct(new DeactivateProductRequest() {
            Body = new DeactivateProductRequestBody() {
              asProductID = asProductID,
              asActivationKey = asActivationKey
            }
          })
          .Body.DeactivateProductResult;
    }

    [System.ComponentModel.EditorBrowsableAttribute(
        System.ComponentModel.EditorBrowsableState.Advanced)]
    DelayedPurchaseCreationResponse ActivationServiceSoap.DelayedPurchaseCreation(
        DelayedPurchaseCreationRequest request) {
      return base.Channel.DelayedPurchaseCreation(request);
    }

    public DelayedCreationResult DelayedPurchaseCreation(
        string asProductID,
        System.Xml.Linq.XElement customerInfo) {
      return ((ActivationServiceSoap)this)
          .DelayedPurchaseCreation(new DelayedPurchaseCreationRequest() {
            Body = new DelayedPurchaseCreationRequestBody() {
              asProductID = asProductID,
              customerInfo = customerInfo
            }
          })
          .Body.DelayedPurchaseCreationResult;
    }

    public System.Nullable<System.DateTime> ExpiryDate() {
      return base.Channel.ExpiryDate();
    }

    [System.ComponentModel.EditorBrowsableAttribute(
        System.ComponentModel.EditorBrowsableState.Advanced)]
    GetCustomerInfoResponse ActivationServiceSoap.GetCustomerInfo(
        GetCustomerInfoRequest request) {
      return base.Channel.GetCustomerInfo(request);
    }

    public string GetCustomerInfo(string asProductID) {
      return ((ActivationServiceSoap)this)
          .GetCustomerInfo(new GetCustomerInfoRequest() {
            Body = new GetCustomerInfoRequestBody() { asProductID = asProductID }
          })
          .Body.GetCustomerInfoResult;
    }

    [System.ComponentModel.EditorBrowsableAttribute(
        System.ComponentModel.EditorBrowsableState.Advanced)]
    GetSystemInfoResponse ActivationServiceSoap.GetSystemInfo(
        GetSystemInfoRequest request) {
      return base.Channel.GetSystemInfo(request);
    }

    public string GetSystemInfo() {
      return ((ActivationServiceSoap)this)
          .GetSystemInfo(new GetSystemInfoRequest() {
            Body = new GetSystemInfoRequestBody()
          })
          .Body.GetSystemInfoResult;
    }

    [System.ComponentModel.EditorBrowsableAttribute(
        System.ComponentModel.EditorBrowsableState.Advanced)]
    LicenseExistsResponse ActivationServiceSoap.LicenseExists(
        LicenseExistsRequest request) {
      return base.Channel.LicenseExists(request);
    }

    public bool LicenseExists(string asProductID, out bool abIsActivated) {
      var inValue = new LicenseExistsRequest() {
        Body = new LicenseExistsRequestBody() { asProductID = asProductID }
      };
      var retVal = ((ActivationServiceSoap)this).LicenseExists(inValue);
      abIsActivated = retVal.Body.abIsActivated;
      return retVal.Body.LicenseExistsResult;
    }

    [System.ComponentModel.EditorBrowsableAttribute(
        System.ComponentModel.EditorBrowsableState.Advanced)]
    LoginResponse ActivationServiceSoap.Login(LoginRequest request) {
      return base.Channel.Login(request);
    }

    public bool Login(string asUserName, string asPassword) {
      return ((ActivationServiceSoap)this)
          .Login(new LoginRequest() {
            Body =
                new LoginRequestBody() { asUserName = asUserName, asPassword = asPassword }
          })
          .Body.LoginResult;
    }

    public void Logout() {
      base.Channel.Logout();
    }

    [System.ComponentModel.EditorBrowsableAttribute(
        System.ComponentModel.EditorBrowsableState.Advanced)]
    ValidateProductResponse ActivationServiceSoap.ValidateProduct(
        ValidateProductRequest request) {
      return base.Channel.ValidateProduct(request);
    }

    public bool ValidateProduct(string asProductID, string asActivationKey) {
      return ((ActivationServiceSoap)this)
          .ValidateProduct(new ValidateProductRequest() {
            Body = new ValidateProductRequestBody() {
              asProductID = asProductID,
              asActivationKey = asActivationKey
            }
          })
          .Body.ValidateProductResult;
    }
  }
}
