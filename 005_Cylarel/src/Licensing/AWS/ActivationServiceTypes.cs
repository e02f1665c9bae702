namespace Cylarel.Licensing.AWS {
    
    // The types of the activation service contract (ActivationServiceSoap.cs) that its generated
    // file lacks: DelayedCreationResult (as in the older contract in AWS.cs) and LoginResult,
    // written as the service reference generates them, and the completed-event arguments of the
    // asynchronous calls of ActivationServiceClient, which share one generic base.
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.1062.8 (NetFX 4.0)")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public enum DelayedCreationResult {
        
        Success,
        
        ExistActivated,
        
        ExistNotActivated,
        
        Fail,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.1062.8 (NetFX 4.0)")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class LoginResult : object {
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool IsLoggedIn { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string IpAddress { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string UserName { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string Description { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string DataServiceUri { get; set; }
    }
    
    /// <summary>
    /// The results of an asynchronous call: Result is the operation's return value, at
    /// resultIndex; the out values of the operation come before it.
    /// </summary>
    public class ResultCompletedEventArgs<T> : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        private int resultIndex;
        
        public ResultCompletedEventArgs(object[] results, int resultIndex, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
            this.resultIndex = resultIndex;
        }
        
        public T Result {
            get {
                return ((T)(this.GetResult(this.resultIndex)));
            }
        }
        
        protected object GetResult(int index) {
            base.RaiseExceptionIfNecessary();
            return this.results[index];
        }
    }
    
    public class BooleanResultCompletedEventArgs : ResultCompletedEventArgs<bool> {
        public BooleanResultCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, 0, exception, cancelled, userState) {
        }
    }
    
    public class ActivateProductGetKeyCompletedEventArgs : ResultCompletedEventArgs<string> {
        public ActivateProductGetKeyCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, 0, exception, cancelled, userState) {
        }
    }
    
    public class UnlockKeyListCompletedEventArgs : ResultCompletedEventArgs<bool> {
        public UnlockKeyListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, 1, exception, cancelled, userState) {
        }
        
        public ArrayOfString aoUnlockKeyList {
            get {
                return ((ArrayOfString)(this.GetResult(0)));
            }
        }
    }
    
    public class DeactivateProductCompletedEventArgs : ResultCompletedEventArgs<bool> {
        public DeactivateProductCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, 0, exception, cancelled, userState) {
        }
    }
    
    public class DelayedCreationCompletedEventArgs : ResultCompletedEventArgs<DelayedCreationResult> {
        public DelayedCreationCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, 0, exception, cancelled, userState) {
        }
    }
    
    public class NullableDateCompletedEventArgs : ResultCompletedEventArgs<System.Nullable<System.DateTime>> {
        public NullableDateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, 0, exception, cancelled, userState) {
        }
    }
    
    public class GenerateActivationKeyCompletedEventArgs : ResultCompletedEventArgs<string> {
        public GenerateActivationKeyCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, 0, exception, cancelled, userState) {
        }
    }
    
    public class GenerateUnlockKeyCompletedEventArgs : ResultCompletedEventArgs<string> {
        public GenerateUnlockKeyCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, 0, exception, cancelled, userState) {
        }
    }
    
    public class StringArrayCompletedEventArgs : ResultCompletedEventArgs<ArrayOfString> {
        public StringArrayCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, 0, exception, cancelled, userState) {
        }
    }
    
    public class StringCompletedEventArgs : ResultCompletedEventArgs<string> {
        public StringCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, 0, exception, cancelled, userState) {
        }
    }
    
    public class GetLogInfoCompletedEventArgs : ResultCompletedEventArgs<string> {
        public GetLogInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, 0, exception, cancelled, userState) {
        }
    }
    
    public class GetSystemInfoCompletedEventArgs : ResultCompletedEventArgs<string> {
        public GetSystemInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, 0, exception, cancelled, userState) {
        }
    }
    
    public class ActivationCompletedEventArgs : ResultCompletedEventArgs<bool> {
        public ActivationCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, 1, exception, cancelled, userState) {
        }
        
        public bool abIsActivated {
            get {
                return ((bool)(this.GetResult(0)));
            }
        }
    }
    
    public class FlagCompletedEventArgs : ResultCompletedEventArgs<bool> {
        public FlagCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, 0, exception, cancelled, userState) {
        }
    }
    
    public class LoginCompletedEventArgs : ResultCompletedEventArgs<LoginResult> {
        public LoginCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, 0, exception, cancelled, userState) {
        }
    }
    
    public class TextCompletedEventArgs : ResultCompletedEventArgs<string> {
        public TextCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, 0, exception, cancelled, userState) {
        }
    }
    
    public class PrepareEncryptedLicenseCompletedEventArgs : ResultCompletedEventArgs<string> {
        public PrepareEncryptedLicenseCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, 0, exception, cancelled, userState) {
        }
    }
    
    public class ConfirmationCompletedEventArgs : ResultCompletedEventArgs<bool> {
        public ConfirmationCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, 0, exception, cancelled, userState) {
        }
    }
}
