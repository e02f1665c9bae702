namespace Cylarel.Licensing.FLWS {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Serializable()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ValidationParameters", Namespace="http://schemas.datacontract.org/2004/07/Cylarel.Licensing")]
    internal class ValidationParameters : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.TimeSpan CustomIntervalField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ExpirationRuleField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ExpirationValueField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private FailureAction FailureActionField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int NumberOfFailureAllowedField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int RandomMaxField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int RandomMinField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int RepeatCountField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ValidationIntervalType ValidationIntervalTypeField;

        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        internal System.TimeSpan CustomInterval {
            get {
                return this.CustomIntervalField;
            }
            set {
                if ((this.CustomIntervalField.Equals(value) != true)) {
                    this.CustomIntervalField = value;
                    this.RaisePropertyChanged("CustomInterval");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string ExpirationRule {
            get {
                return this.ExpirationRuleField;
            }
            set {
                if ((object.ReferenceEquals(this.ExpirationRuleField, value) != true)) {
                    this.ExpirationRuleField = value;
                    this.RaisePropertyChanged("ExpirationRule");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string ExpirationValue {
            get {
                return this.ExpirationValueField;
            }
            set {
                if ((object.ReferenceEquals(this.ExpirationValueField, value) != true)) {
                    this.ExpirationValueField = value;
                    this.RaisePropertyChanged("ExpirationValue");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        internal FailureAction FailureAction {
            get {
                return this.FailureActionField;
            }
            set {
                if ((this.FailureActionField.Equals(value) != true)) {
                    this.FailureActionField = value;
                    this.RaisePropertyChanged("FailureAction");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        internal int NumberOfFailureAllowed {
            get {
                return this.NumberOfFailureAllowedField;
            }
            set {
                if ((this.NumberOfFailureAllowedField.Equals(value) != true)) {
                    this.NumberOfFailureAllowedField = value;
                    this.RaisePropertyChanged("NumberOfFailureAllowed");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        internal int RandomMax {
            get {
                return this.RandomMaxField;
            }
            set {
                if ((this.RandomMaxField.Equals(value) != true)) {
                    this.RandomMaxField = value;
                    this.RaisePropertyChanged("RandomMax");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        internal int RandomMin {
            get {
                return this.RandomMinField;
            }
            set {
                if ((this.RandomMinField.Equals(value) != true)) {
                    this.RandomMinField = value;
                    this.RaisePropertyChanged("RandomMin");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        internal int RepeatCount {
            get {
                return this.RepeatCountField;
            }
            set {
                if ((this.RepeatCountField.Equals(value) != true)) {
                    this.RepeatCountField = value;
                    this.RaisePropertyChanged("RepeatCount");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        internal ValidationIntervalType ValidationIntervalType {
            get {
                return this.ValidationIntervalTypeField;
            }
            set {
                if ((this.ValidationIntervalTypeField.Equals(value) != true)) {
                    this.ValidationIntervalTypeField = value;
                    this.RaisePropertyChanged("ValidationIntervalType");
                }
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
