/*
 * Maps one DynamicAWSSettings row to an Entity Framework entity: a setting identified by name
 * whose type and value are both free-form nullable strings. SettingName is the only entity key and
 * the only value the factory sets, so SettingType and SettingValue start as null. Every setter
 * reports the change to the tracker before and after it stores the value.
 */
namespace Cylarel.Licensing.DataService {
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="CylarelLicensingModel", Name="DynamicAWSSettings")]
    public class DynamicAWSSettings : EntityObject {
        /// <summary>
        /// Create a new DynamicAWSSettings object.
        /// </summary>
        public static DynamicAWSSettings CreateDynamicAWSSettings(global::System.String settingName) {
            DynamicAWSSettings dynamicAWSSettings = new DynamicAWSSettings();
            dynamicAWSSettings.SettingName = settingName;
            return dynamicAWSSettings;
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String SettingName {
            get {
                return _SettingName;
            }
            set {
                // Only a real change to the key is reported; string != compares text, so
                // reassigning an equal name does nothing.
                if (_SettingName != value) {
                    ReportPropertyChanging("SettingName");
                    // The false argument makes the key non-nullable, so a null name throws,
                    // including when it is passed to CreateDynamicAWSSettings.
                    _SettingName = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("SettingName");
                }
            }
        }
        private global::System.String _SettingName;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String SettingType {
            get {
                return _SettingType;
            }
            set {
                // Unlike the key setter, this one reports even when the value is unchanged, and it
                // accepts null because SettingType is optional.
                ReportPropertyChanging("SettingType");
                _SettingType = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("SettingType");
            }
        }
        private global::System.String _SettingType;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String SettingValue {
            get {
                return _SettingValue;
            }
            set {
                ReportPropertyChanging("SettingValue");
                // The value is held as a plain string; no conversion based on SettingType happens
                // in this class.
                _SettingValue = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("SettingValue");
            }
        }
        private global::System.String _SettingValue;
    }
}
