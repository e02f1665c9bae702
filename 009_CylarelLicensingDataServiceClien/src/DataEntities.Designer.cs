namespace Cylarel.Licensing.DataServiceClient.DataEntities {
    using System;
    using System.ComponentModel;
    using System.Data.Services.Client;
    using System.Data.Services.Common;

    /// <summary>
    /// There are no comments for CylarelLicensingModel.Activations in the schema.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
    [EntitySetAttribute("Activations")]
    [DataServiceKeyAttribute("ActivationID")]
    public partial class Activations : INotifyPropertyChanged
    {
        public static Activations CreateActivations(int activationID)
        {
            Activations activations = new Activations();
            activations.ActivationID = activationID;
            return activations;
        }
        public int ActivationID
        {
            get { return this._ActivationID; }
            set
            {
                this._ActivationID = value;
                this.OnPropertyChanged("ActivationID");
            }
        }
        private int _ActivationID;
        public int? PurchaseID
        {
            get { return this._PurchaseID; }
            set
            {
                this._PurchaseID = value;
                this.OnPropertyChanged("PurchaseID");
            }
        }
        private int? _PurchaseID;
        public string ActivationKey
        {
            get { return this._ActivationKey; }
            set
            {
                this._ActivationKey = value;
                this.OnPropertyChanged("ActivationKey");
            }
        }
        private string _ActivationKey;
        public DateTime? ActivationDate
        {
            get { return this._ActivationDate; }
            set
            {
                this._ActivationDate = value;
                this.OnPropertyChanged("ActivationDate");
            }
        }
        private DateTime? _ActivationDate;
        public string IpAddress
        {
            get { return this._IpAddress; }
            set
            {
                this._IpAddress = value;
                this.OnPropertyChanged("IpAddress");
            }
        }
        private string _IpAddress;
        public Purchase Purchase
        {
            get { return this._Purchase; }
            set
            {
                this._Purchase = value;
                this.OnPropertyChanged("Purchase");
            }
        }
        private Purchase _Purchase;
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string property)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(property));
            }
        }
    }
    /// <summary>
    /// There are no comments for CylarelLicensingModel.Attachments in the schema.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
    [EntitySetAttribute("Attachments")]
    [DataServiceKeyAttribute("AttachmentID")]
    public partial class Attachments : INotifyPropertyChanged
    {
        public static Attachments CreateAttachments(int eMailID, int attachmentID)
        {
            Attachments attachments = new Attachments();
            attachments.EMailID = eMailID;
            attachments.AttachmentID = attachmentID;
            return attachments;
        }
        public int EMailID
        {
            get { return this._EMailID; }
            set
            {
                this._EMailID = value;
                this.OnPropertyChanged("EMailID");
            }
        }
        private int _EMailID;
        public int AttachmentID
        {
            get { return this._AttachmentID; }
            set
            {
                this._AttachmentID = value;
                this.OnPropertyChanged("AttachmentID");
            }
        }
        private int _AttachmentID;
        public string FileURI
        {
            get { return this._FileURI; }
            set
            {
                this._FileURI = value;
                this.OnPropertyChanged("FileURI");
            }
        }
        private string _FileURI;
        public EMailConfig EMailConfig
        {
            get { return this._EMailConfig; }
            set
            {
                this._EMailConfig = value;
                this.OnPropertyChanged("EMailConfig");
            }
        }
        private EMailConfig _EMailConfig;
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string property)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(property));
            }
        }
    }
    /// <summary>
    /// There are no comments for CylarelLicensingModel.Country in the schema.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
    [EntitySetAttribute("Country")]
    [DataServiceKeyAttribute("CountryID")]
    public partial class Country : INotifyPropertyChanged
    {
        public static Country CreateCountry(int countryID)
        {
            Country country = new Country();
            country.CountryID = countryID;
            return country;
        }
        public int CountryID
        {
            get { return this._CountryID; }
            set
            {
                this._CountryID = value;
                this.OnPropertyChanged("CountryID");
            }
        }
        private int _CountryID;
        public string Name
        {
            get { return this._Name; }
            set
            {
                this._Name = value;
                this.OnPropertyChanged("Name");
            }
        }
        private string _Name;
        public string ShortName
        {
            get { return this._ShortName; }
            set
            {
                this._ShortName = value;
                this.OnPropertyChanged("ShortName");
            }
        }
        private string _ShortName;
        public string ISOCode
        {
            get { return this._ISOCode; }
            set
            {
                this._ISOCode = value;
                this.OnPropertyChanged("ISOCode");
            }
        }
        private string _ISOCode;
        public DataServiceCollection<CountryRegion> CountryRegion
        {
            get { return this._CountryRegion; }
            set
            {
                this._CountryRegion = value;
                this.OnPropertyChanged("CountryRegion");
            }
        }
        private DataServiceCollection<CountryRegion> _CountryRegion = new DataServiceCollection<CountryRegion>(null, TrackingMode.None);
        public DataServiceCollection<Customer> Customer
        {
            get { return this._Customer; }
            set
            {
                this._Customer = value;
                this.OnPropertyChanged("Customer");
            }
        }
        private DataServiceCollection<Customer> _Customer = new DataServiceCollection<Customer>(null, TrackingMode.None);
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string property)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(property));
            }
        }
    }
    /// <summary>
    /// There are no comments for CylarelLicensingModel.CountryRegion in the schema.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
    [EntitySetAttribute("CountryRegion")]
    [DataServiceKeyAttribute("StateID")]
    public partial class CountryRegion : INotifyPropertyChanged
    {
        public static CountryRegion CreateCountryRegion(int stateID)
        {
            CountryRegion countryRegion = new CountryRegion();
            countryRegion.StateID = stateID;
            return countryRegion;
        }
        public int? CountryID
        {
            get { return this._CountryID; }
            set
            {
                this._CountryID = value;
                this.OnPropertyChanged("CountryID");
            }
        }
        private int? _CountryID;
        public int StateID
        {
            get { return this._StateID; }
            set
            {
                this._StateID = value;
                this.OnPropertyChanged("StateID");
            }
        }
        private int _StateID;
        public string Name
        {
            get { return this._Name; }
            set
            {
                this._Name = value;
                this.OnPropertyChanged("Name");
            }
        }
        private string _Name;
        public string ShortName
        {
            get { return this._ShortName; }
            set
            {
                this._ShortName = value;
                this.OnPropertyChanged("ShortName");
            }
        }
        private string _ShortName;
        public Country Country
        {
            get { return this._Country; }
            set
            {
                this._Country = value;
                this.OnPropertyChanged("Country");
            }
        }
        private Country _Country;
        public DataServiceCollection<Customer> Customer
        {
            get { return this._Customer; }
            set
            {
                this._Customer = value;
                this.OnPropertyChanged("Customer");
            }
        }
        private DataServiceCollection<Customer> _Customer = new DataServiceCollection<Customer>(null, TrackingMode.None);
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string property)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(property));
            }
        }
    }
    /// <summary>
    /// There are no comments for CylarelLicensingModel.CustomValues in the schema.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
    [EntitySetAttribute("CustomValues")]
    [DataServiceKeyAttribute("LicenseID", "Name")]
    public partial class CustomValues : INotifyPropertyChanged
    {
        public static CustomValues CreateCustomValues(int licenseID, string name, bool clearWhenExtension, bool overrideWhenExtension, bool copyWhenUpgrade)
        {
            CustomValues customValues = new CustomValues();
            customValues.LicenseID = licenseID;
            customValues.Name = name;
            customValues.ClearWhenExtension = clearWhenExtension;
            customValues.OverrideWhenExtension = overrideWhenExtension;
            customValues.CopyWhenUpgrade = copyWhenUpgrade;
            return customValues;
        }
        public int LicenseID
        {
            get { return this._LicenseID; }
            set
            {
                this._LicenseID = value;
                this.OnPropertyChanged("LicenseID");
            }
        }
        private int _LicenseID;
        public string Name
        {
            get { return this._Name; }
            set
            {
                this._Name = value;
                this.OnPropertyChanged("Name");
            }
        }
        private string _Name;
        public string CustomValue
        {
            get { return this._CustomValue; }
            set
            {
                this._CustomValue = value;
                this.OnPropertyChanged("CustomValue");
            }
        }
        private string _CustomValue;
        public bool ClearWhenExtension
        {
            get { return this._ClearWhenExtension; }
            set
            {
                this._ClearWhenExtension = value;
                this.OnPropertyChanged("ClearWhenExtension");
            }
        }
        private bool _ClearWhenExtension;
        public bool OverrideWhenExtension
        {
            get { return this._OverrideWhenExtension; }
            set
            {
                this._OverrideWhenExtension = value;
                this.OnPropertyChanged("OverrideWhenExtension");
            }
        }
        private bool _OverrideWhenExtension;
        public string Control
        {
            get { return this._Control; }
            set
            {
                this._Control = value;
                this.OnPropertyChanged("Control");
            }
        }
        private string _Control;
        public bool CopyWhenUpgrade
        {
            get { return this._CopyWhenUpgrade; }
            set
            {
                this._CopyWhenUpgrade = value;
                this.OnPropertyChanged("CopyWhenUpgrade");
            }
        }
        private bool _CopyWhenUpgrade;
        public LicenseType LicenseType
        {
            get { return this._LicenseType; }
            set
            {
                this._LicenseType = value;
                this.OnPropertyChanged("LicenseType");
            }
        }
        private LicenseType _LicenseType;
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string property)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(property));
            }
        }
    }
    /// <summary>
    /// There are no comments for CylarelLicensingModel.Customer in the schema.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
    [EntitySetAttribute("Customer")]
    [DataServiceKeyAttribute("CustomerID")]
    public partial class Customer : INotifyPropertyChanged
    {
        public static Customer CreateCustomer(int customerID)
        {
            Customer customer = new Customer();
            customer.CustomerID = customerID;
            return customer;
        }
        public int CustomerID
        {
            get { return this._CustomerID; }
            set
            {
                this._CustomerID = value;
                this.OnPropertyChanged("CustomerID");
            }
        }
        private int _CustomerID;
        public string Name
        {
            get { return this._Name; }
            set
            {
                this._Name = value;
                this.OnPropertyChanged("Name");
            }
        }
        private string _Name;
        public string EMail
        {
            get { return this._EMail; }
            set
            {
                this._EMail = value;
                this.OnPropertyChanged("EMail");
            }
        }
        private string _EMail;
        public string FirstName
        {
            get { return this._FirstName; }
            set
            {
                this._FirstName = value;
                this.OnPropertyChanged("FirstName");
            }
        }
        private string _FirstName;
        public string LastName
        {
            get { return this._LastName; }
            set
            {
                this._LastName = value;
                this.OnPropertyChanged("LastName");
            }
        }
        private string _LastName;
        public string Salutation
        {
            get { return this._Salutation; }
            set
            {
                this._Salutation = value;
                this.OnPropertyChanged("Salutation");
            }
        }
        private string _Salutation;
        public string Company
        {
            get { return this._Company; }
            set
            {
                this._Company = value;
                this.OnPropertyChanged("Company");
            }
        }
        private string _Company;
        public string Address
        {
            get { return this._Address; }
            set
            {
                this._Address = value;
                this.OnPropertyChanged("Address");
            }
        }
        private string _Address;
        public string Address2
        {
            get { return this._Address2; }
            set
            {
                this._Address2 = value;
                this.OnPropertyChanged("Address2");
            }
        }
        private string _Address2;
        public string City
        {
            get { return this._City; }
            set
            {
                this._City = value;
                this.OnPropertyChanged("City");
            }
        }
        private string _City;
        public int? State
        {
            get { return this._State; }
            set
            {
                this._State = value;
                this.OnPropertyChanged("State");
            }
        }
        private int? _State;
        public int? Country
        {
            get { return this._Country; }
            set
            {
                this._Country = value;
                this.OnPropertyChanged("Country");
            }
        }
        private int? _Country;
        public string PostCode
        {
            get { return this._PostCode; }
            set
            {
                this._PostCode = value;
                this.OnPropertyChanged("PostCode");
            }
        }
        private string _PostCode;
        public string Phone
        {
            get { return this._Phone; }
            set
            {
                this._Phone = value;
                this.OnPropertyChanged("Phone");
            }
        }
        private string _Phone;
        public string Fax
        {
            get { return this._Fax; }
            set
            {
                this._Fax = value;
                this.OnPropertyChanged("Fax");
            }
        }
        private string _Fax;
        public string Comments
        {
            get { return this._Comments; }
            set
            {
                this._Comments = value;
                this.OnPropertyChanged("Comments");
            }
        }
        private string _Comments;
        public Country Country1
        {
            get { return this._Country1; }
            set
            {
                this._Country1 = value;
                this.OnPropertyChanged("Country1");
            }
        }
        private Country _Country1;
        public CountryRegion CountryRegion
        {
            get { return this._CountryRegion; }
            set
            {
                this._CountryRegion = value;
                this.OnPropertyChanged("CountryRegion");
            }
        }
        private CountryRegion _CountryRegion;
        public DataServiceCollection<Purchase> Purchase
        {
            get { return this._Purchase; }
            set
            {
                this._Purchase = value;
                this.OnPropertyChanged("Purchase");
            }
        }
        private DataServiceCollection<Purchase> _Purchase = new DataServiceCollection<Purchase>(null, TrackingMode.None);
        public EmailStopList EmailStopList
        {
            get { return this._EmailStopList; }
            set
            {
                this._EmailStopList = value;
                this.OnPropertyChanged("EmailStopList");
            }
        }
        private EmailStopList _EmailStopList;
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string property)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(property));
            }
        }
    }
    /// <summary>
    /// There are no comments for CylarelLicensingModel.DynamicAWSSettings in the schema.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
    [EntitySetAttribute("DynamicAWSSettings")]
    [DataServiceKeyAttribute("SettingName")]
    public partial class DynamicAWSSettings : INotifyPropertyChanged
    {
        public static DynamicAWSSettings CreateDynamicAWSSettings(string settingName)
        {
            DynamicAWSSettings dynamicAWSSettings = new DynamicAWSSettings();
            dynamicAWSSettings.SettingName = settingName;
            return dynamicAWSSettings;
        }
        public string SettingName
        {
            get { return this._SettingName; }
            set
            {
                this._SettingName = value;
                this.OnPropertyChanged("SettingName");
            }
        }
        private string _SettingName;
        public string SettingType
        {
            get { return this._SettingType; }
            set
            {
                this._SettingType = value;
                this.OnPropertyChanged("SettingType");
            }
        }
        private string _SettingType;
        public string SettingValue
        {
            get { return this._SettingValue; }
            set
            {
                this._SettingValue = value;
                this.OnPropertyChanged("SettingValue");
            }
        }
        private string _SettingValue;
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string property)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(property));
            }
        }
    }
    /// <summary>
    /// There are no comments for CylarelLicensingModel.EMailConfig in the schema.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
    [EntitySetAttribute("EMailConfig")]
    [DataServiceKeyAttribute("EMailID")]
    public partial class EMailConfig : INotifyPropertyChanged
    {
        public static EMailConfig CreateEMailConfig(int eMailID)
        {
            EMailConfig eMailConfig = new EMailConfig();
            eMailConfig.EMailID = eMailID;
            return eMailConfig;
        }
        public int EMailID
        {
            get { return this._EMailID; }
            set
            {
                this._EMailID = value;
                this.OnPropertyChanged("EMailID");
            }
        }
        private int _EMailID;
        public string Name
        {
            get { return this._Name; }
            set
            {
                this._Name = value;
                this.OnPropertyChanged("Name");
            }
        }
        private string _Name;
        public string FromField
        {
            get { return this._FromField; }
            set
            {
                this._FromField = value;
                this.OnPropertyChanged("FromField");
            }
        }
        private string _FromField;
        public string Subject
        {
            get { return this._Subject; }
            set
            {
                this._Subject = value;
                this.OnPropertyChanged("Subject");
            }
        }
        private string _Subject;
        public string CC
        {
            get { return this._CC; }
            set
            {
                this._CC = value;
                this.OnPropertyChanged("CC");
            }
        }
        private string _CC;
        public string BCC
        {
            get { return this._BCC; }
            set
            {
                this._BCC = value;
                this.OnPropertyChanged("BCC");
            }
        }
        private string _BCC;
        public string SmtpServer
        {
            get { return this._SmtpServer; }
            set
            {
                this._SmtpServer = value;
                this.OnPropertyChanged("SmtpServer");
            }
        }
        private string _SmtpServer;
        public short? SmtpPort
        {
            get { return this._SmtpPort; }
            set
            {
                this._SmtpPort = value;
                this.OnPropertyChanged("SmtpPort");
            }
        }
        private short? _SmtpPort;
        public bool? UseSmtpAuthentication
        {
            get { return this._UseSmtpAuthentication; }
            set
            {
                this._UseSmtpAuthentication = value;
                this.OnPropertyChanged("UseSmtpAuthentication");
            }
        }
        private bool? _UseSmtpAuthentication;
        public string SmtpUser
        {
            get { return this._SmtpUser; }
            set
            {
                this._SmtpUser = value;
                this.OnPropertyChanged("SmtpUser");
            }
        }
        private string _SmtpUser;
        public string SmtpPassword
        {
            get { return this._SmtpPassword; }
            set
            {
                this._SmtpPassword = value;
                this.OnPropertyChanged("SmtpPassword");
            }
        }
        private string _SmtpPassword;
        public string FilePath
        {
            get { return this._FilePath; }
            set
            {
                this._FilePath = value;
                this.OnPropertyChanged("FilePath");
            }
        }
        private string _FilePath;
        public bool? IncludeLicenseFile
        {
            get { return this._IncludeLicenseFile; }
            set
            {
                this._IncludeLicenseFile = value;
                this.OnPropertyChanged("IncludeLicenseFile");
            }
        }
        private bool? _IncludeLicenseFile;
        public bool? UseSSL
        {
            get { return this._UseSSL; }
            set
            {
                this._UseSSL = value;
                this.OnPropertyChanged("UseSSL");
            }
        }
        private bool? _UseSSL;
        public DataServiceCollection<Attachments> Attachments
        {
            get { return this._Attachments; }
            set
            {
                this._Attachments = value;
                this.OnPropertyChanged("Attachments");
            }
        }
        private DataServiceCollection<Attachments> _Attachments = new DataServiceCollection<Attachments>(null, TrackingMode.None);
        public DataServiceCollection<VersionLetter> VersionLetter
        {
            get { return this._VersionLetter; }
            set
            {
                this._VersionLetter = value;
                this.OnPropertyChanged("VersionLetter");
            }
        }
        private DataServiceCollection<VersionLetter> _VersionLetter = new DataServiceCollection<VersionLetter>(null, TrackingMode.None);
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string property)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(property));
            }
        }
    }
    /// <summary>
    /// There are no comments for CylarelLicensingModel.EmailStopList in the schema.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
    [EntitySetAttribute("EmailStopList")]
    [DataServiceKeyAttribute("CustomerID")]
    public partial class EmailStopList : INotifyPropertyChanged
    {
        public static EmailStopList CreateEmailStopList(int customerID)
        {
            EmailStopList emailStopList = new EmailStopList();
            emailStopList.CustomerID = customerID;
            return emailStopList;
        }
        public int CustomerID
        {
            get { return this._CustomerID; }
            set
            {
                this._CustomerID = value;
                this.OnPropertyChanged("CustomerID");
            }
        }
        private int _CustomerID;
        public Customer Customer
        {
            get { return this._Customer; }
            set
            {
                this._Customer = value;
                this.OnPropertyChanged("Customer");
            }
        }
        private Customer _Customer;
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string property)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(property));
            }
        }
    }
    /// <summary>
    /// There are no comments for CylarelLicensingModel.FloatingLicense in the schema.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
    [EntitySetAttribute("FloatingLicense")]
    [DataServiceKeyAttribute("LicenseKey")]
    public partial class FloatingLicense : INotifyPropertyChanged
    {
        public static FloatingLicense CreateFloatingLicense(string licenseKey)
        {
            FloatingLicense floatingLicense = new FloatingLicense();
            floatingLicense.LicenseKey = licenseKey;
            return floatingLicense;
        }
        public string LicenseKey
        {
            get { return this._LicenseKey; }
            set
            {
                this._LicenseKey = value;
                this.OnPropertyChanged("LicenseKey");
            }
        }
        private string _LicenseKey;
        public string LicenseInfo
        {
            get { return this._LicenseInfo; }
            set
            {
                this._LicenseInfo = value;
                this.OnPropertyChanged("LicenseInfo");
            }
        }
        private string _LicenseInfo;
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string property)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(property));
            }
        }
    }
    /// <summary>
    /// There are no comments for CylarelLicensingModel.IssuedKeys in the schema.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
    [EntitySetAttribute("IssuedKeys")]
    [DataServiceKeyAttribute("KeyID")]
    public partial class IssuedKeys : INotifyPropertyChanged
    {
        public static IssuedKeys CreateIssuedKeys(int keyID, string unlockKey, int licenseID)
        {
            IssuedKeys issuedKeys = new IssuedKeys();
            issuedKeys.KeyID = keyID;
            issuedKeys.UnlockKey = unlockKey;
            issuedKeys.LicenseID = licenseID;
            return issuedKeys;
        }
        public int KeyID
        {
            get { return this._KeyID; }
            set
            {
                this._KeyID = value;
                this.OnPropertyChanged("KeyID");
            }
        }
        private int _KeyID;
        public string UnlockKey
        {
            get { return this._UnlockKey; }
            set
            {
                this._UnlockKey = value;
                this.OnPropertyChanged("UnlockKey");
            }
        }
        private string _UnlockKey;
        public int LicenseID
        {
            get { return this._LicenseID; }
            set
            {
                this._LicenseID = value;
                this.OnPropertyChanged("LicenseID");
            }
        }
        private int _LicenseID;
        public LicenseType LicenseType
        {
            get { return this._LicenseType; }
            set
            {
                this._LicenseType = value;
                this.OnPropertyChanged("LicenseType");
            }
        }
        private LicenseType _LicenseType;
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string property)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(property));
            }
        }
    }
    /// <summary>
    /// There are no comments for CylarelLicensingModel.LastID in the schema.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
    [EntitySetAttribute("LastID")]
    [DataServiceKeyAttribute("TableName")]
    public partial class LastID : INotifyPropertyChanged
    {
        public static LastID CreateLastID(string tableName, int lastID1)
        {
            LastID lastID = new LastID();
            lastID.TableName = tableName;
            lastID.LastID1 = lastID1;
            return lastID;
        }
        public string TableName
        {
            get { return this._TableName; }
            set
            {
                this._TableName = value;
                this.OnPropertyChanged("TableName");
            }
        }
        private string _TableName;
        public int LastID1
        {
            get { return this._LastID1; }
            set
            {
                this._LastID1 = value;
                this.OnPropertyChanged("LastID1");
            }
        }
        private int _LastID1;
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string property)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(property));
            }
        }
    }
    /// <summary>
    /// There are no comments for CylarelLicensingModel.LicenseCustomValue in the schema.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
    [EntitySetAttribute("LicenseCustomValue")]
    [DataServiceKeyAttribute("PurchaseID", "Name")]
    public partial class LicenseCustomValue : INotifyPropertyChanged
    {
        public static LicenseCustomValue CreateLicenseCustomValue(int purchaseID, string name, bool clearWhenExtension, bool overrideWhenExtension, bool copyWhenUpgrade)
        {
            LicenseCustomValue licenseCustomValue = new LicenseCustomValue();
            licenseCustomValue.PurchaseID = purchaseID;
            licenseCustomValue.Name = name;
            licenseCustomValue.ClearWhenExtension = clearWhenExtension;
            licenseCustomValue.OverrideWhenExtension = overrideWhenExtension;
            licenseCustomValue.CopyWhenUpgrade = copyWhenUpgrade;
            return licenseCustomValue;
        }
        public int PurchaseID
        {
            get { return this._PurchaseID; }
            set
            {
                this._PurchaseID = value;
                this.OnPropertyChanged("PurchaseID");
            }
        }
        private int _PurchaseID;
        public string Name
        {
            get { return this._Name; }
            set
            {
                this._Name = value;
                this.OnPropertyChanged("Name");
            }
        }
        private string _Name;
        public string CustomValue
        {
            get { return this._CustomValue; }
            set
            {
                this._CustomValue = value;
                this.OnPropertyChanged("CustomValue");
            }
        }
        private string _CustomValue;
        public bool ClearWhenExtension
        {
            get { return this._ClearWhenExtension; }
            set
            {
                this._ClearWhenExtension = value;
                this.OnPropertyChanged("ClearWhenExtension");
            }
        }
        private bool _ClearWhenExtension;
        public bool OverrideWhenExtension
        {
            get { return this._OverrideWhenExtension; }
            set
            {
                this._OverrideWhenExtension = value;
                this.OnPropertyChanged("OverrideWhenExtension");
            }
        }
        private bool _OverrideWhenExtension;
        public string Control
        {
            get { return this._Control; }
            set
            {
                this._Control = value;
                this.OnPropertyChanged("Control");
            }
        }
        private string _Control;
        public bool CopyWhenUpgrade
        {
            get { return this._CopyWhenUpgrade; }
            set
            {
                this._CopyWhenUpgrade = value;
                this.OnPropertyChanged("CopyWhenUpgrade");
            }
        }
        private bool _CopyWhenUpgrade;
        public Purchase Purchase
        {
            get { return this._Purchase; }
            set
            {
                this._Purchase = value;
                this.OnPropertyChanged("Purchase");
            }
        }
        private Purchase _Purchase;
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string property)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(property));
            }
        }
    }
    /// <summary>
    /// There are no comments for CylarelLicensingModel.LicenseFormat in the schema.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
    [EntitySetAttribute("LicenseFormat")]
    [DataServiceKeyAttribute("FormatID")]
    public partial class LicenseFormat : INotifyPropertyChanged
    {
        public static LicenseFormat CreateLicenseFormat(int formatID)
        {
            LicenseFormat licenseFormat = new LicenseFormat();
            licenseFormat.FormatID = formatID;
            return licenseFormat;
        }
        public int? LicenseID
        {
            get { return this._LicenseID; }
            set
            {
                this._LicenseID = value;
                this.OnPropertyChanged("LicenseID");
            }
        }
        private int? _LicenseID;
        public int FormatID
        {
            get { return this._FormatID; }
            set
            {
                this._FormatID = value;
                this.OnPropertyChanged("FormatID");
            }
        }
        private int _FormatID;
        public string Attribute
        {
            get { return this._Attribute; }
            set
            {
                this._Attribute = value;
                this.OnPropertyChanged("Attribute");
            }
        }
        private string _Attribute;
        public string Validator
        {
            get { return this._Validator; }
            set
            {
                this._Validator = value;
                this.OnPropertyChanged("Validator");
            }
        }
        private string _Validator;
        public string Label
        {
            get { return this._Label; }
            set
            {
                this._Label = value;
                this.OnPropertyChanged("Label");
            }
        }
        private string _Label;
        public string Control
        {
            get { return this._Control; }
            set
            {
                this._Control = value;
                this.OnPropertyChanged("Control");
            }
        }
        private string _Control;
        public bool? Readonly
        {
            get { return this._Readonly; }
            set
            {
                this._Readonly = value;
                this.OnPropertyChanged("Readonly");
            }
        }
        private bool? _Readonly;
        public string DefaultValue
        {
            get { return this._DefaultValue; }
            set
            {
                this._DefaultValue = value;
                this.OnPropertyChanged("DefaultValue");
            }
        }
        private string _DefaultValue;
        public LicenseType LicenseType
        {
            get { return this._LicenseType; }
            set
            {
                this._LicenseType = value;
                this.OnPropertyChanged("LicenseType");
            }
        }
        private LicenseType _LicenseType;
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string property)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(property));
            }
        }
    }
    /// <summary>
    /// There are no comments for CylarelLicensingModel.LicenseRule in the schema.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
    [EntitySetAttribute("LicenseRule")]
    [DataServiceKeyAttribute("FormatID", "PurchaseID")]
    public partial class LicenseRule : INotifyPropertyChanged
    {
        public static LicenseRule CreateLicenseRule(int formatID, int purchaseID)
        {
            LicenseRule licenseRule = new LicenseRule();
            licenseRule.FormatID = formatID;
            licenseRule.PurchaseID = purchaseID;
            return licenseRule;
        }
        public int FormatID
        {
            get { return this._FormatID; }
            set
            {
                this._FormatID = value;
                this.OnPropertyChanged("FormatID");
            }
        }
        private int _FormatID;
        public int PurchaseID
        {
            get { return this._PurchaseID; }
            set
            {
                this._PurchaseID = value;
                this.OnPropertyChanged("PurchaseID");
            }
        }
        private int _PurchaseID;
        public string RuleValue
        {
            get { return this._RuleValue; }
            set
            {
                this._RuleValue = value;
                this.OnPropertyChanged("RuleValue");
            }
        }
        private string _RuleValue;
        public Purchase Purchase
        {
            get { return this._Purchase; }
            set
            {
                this._Purchase = value;
                this.OnPropertyChanged("Purchase");
            }
        }
        private Purchase _Purchase;
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string property)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(property));
            }
        }
    }
    /// <summary>
    /// There are no comments for CylarelLicensingModel.LicenseType in the schema.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
    [EntitySetAttribute("LicenseType")]
    [DataServiceKeyAttribute("LicenseID")]
    public partial class LicenseType : INotifyPropertyChanged
    {
        public static LicenseType CreateLicenseType(int licenseID, int versionID)
        {
            LicenseType licenseType = new LicenseType();
            licenseType.LicenseID = licenseID;
            licenseType.VersionID = versionID;
            return licenseType;
        }
        public int LicenseID
        {
            get { return this._LicenseID; }
            set
            {
                this._LicenseID = value;
                this.OnPropertyChanged("LicenseID");
            }
        }
        private int _LicenseID;
        public int VersionID
        {
            get { return this._VersionID; }
            set
            {
                this._VersionID = value;
                this.OnPropertyChanged("VersionID");
            }
        }
        private int _VersionID;
        public string Name
        {
            get { return this._Name; }
            set
            {
                this._Name = value;
                this.OnPropertyChanged("Name");
            }
        }
        private string _Name;
        public string Description
        {
            get { return this._Description; }
            set
            {
                this._Description = value;
                this.OnPropertyChanged("Description");
            }
        }
        private string _Description;
        public bool? ActivationBlocked
        {
            get { return this._ActivationBlocked; }
            set
            {
                this._ActivationBlocked = value;
                this.OnPropertyChanged("ActivationBlocked");
            }
        }
        private bool? _ActivationBlocked;
        public DataServiceCollection<CustomValues> CustomValues
        {
            get { return this._CustomValues; }
            set
            {
                this._CustomValues = value;
                this.OnPropertyChanged("CustomValues");
            }
        }
        private DataServiceCollection<CustomValues> _CustomValues = new DataServiceCollection<CustomValues>(null, TrackingMode.None);
        public DataServiceCollection<LicenseFormat> LicenseFormat
        {
            get { return this._LicenseFormat; }
            set
            {
                this._LicenseFormat = value;
                this.OnPropertyChanged("LicenseFormat");
            }
        }
        private DataServiceCollection<LicenseFormat> _LicenseFormat = new DataServiceCollection<LicenseFormat>(null, TrackingMode.None);
        public Version Version
        {
            get { return this._Version; }
            set
            {
                this._Version = value;
                this.OnPropertyChanged("Version");
            }
        }
        private Version _Version;
        public DataServiceCollection<Purchase> Purchase
        {
            get { return this._Purchase; }
            set
            {
                this._Purchase = value;
                this.OnPropertyChanged("Purchase");
            }
        }
        private DataServiceCollection<Purchase> _Purchase = new DataServiceCollection<Purchase>(null, TrackingMode.None);
        public DataServiceCollection<IssuedKeys> IssuedKeys
        {
            get { return this._IssuedKeys; }
            set
            {
                this._IssuedKeys = value;
                this.OnPropertyChanged("IssuedKeys");
            }
        }
        private DataServiceCollection<IssuedKeys> _IssuedKeys = new DataServiceCollection<IssuedKeys>(null, TrackingMode.None);
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string property)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(property));
            }
        }
    }
    /// <summary>
    /// There are no comments for CylarelLicensingModel.Product in the schema.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
    [EntitySetAttribute("Product")]
    [DataServiceKeyAttribute("ProductID")]
    public partial class Product : INotifyPropertyChanged
    {
        public static Product CreateProduct(int productID, string name)
        {
            Product product = new Product();
            product.ProductID = productID;
            product.Name = name;
            return product;
        }
        public int ProductID
        {
            get { return this._ProductID; }
            set
            {
                this._ProductID = value;
                this.OnPropertyChanged("ProductID");
            }
        }
        private int _ProductID;
        public string Name
        {
            get { return this._Name; }
            set
            {
                this._Name = value;
                this.OnPropertyChanged("Name");
            }
        }
        private string _Name;
        public string Description
        {
            get { return this._Description; }
            set
            {
                this._Description = value;
                this.OnPropertyChanged("Description");
            }
        }
        private string _Description;
        public string Company
        {
            get { return this._Company; }
            set
            {
                this._Company = value;
                this.OnPropertyChanged("Company");
            }
        }
        private string _Company;
        public DataServiceCollection<Version> Version
        {
            get { return this._Version; }
            set
            {
                this._Version = value;
                this.OnPropertyChanged("Version");
            }
        }
        private DataServiceCollection<Version> _Version = new DataServiceCollection<Version>(null, TrackingMode.None);
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string property)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(property));
            }
        }
    }
    /// <summary>
    /// There are no comments for CylarelLicensingModel.Purchase in the schema.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
    [EntitySetAttribute("Purchase")]
    [DataServiceKeyAttribute("PurchaseID")]
    public partial class Purchase : INotifyPropertyChanged
    {
        public static Purchase CreatePurchase(int purchaseID)
        {
            Purchase purchase = new Purchase();
            purchase.PurchaseID = purchaseID;
            return purchase;
        }
        public int PurchaseID
        {
            get { return this._PurchaseID; }
            set
            {
                this._PurchaseID = value;
                this.OnPropertyChanged("PurchaseID");
            }
        }
        private int _PurchaseID;
        public int? CustomerID
        {
            get { return this._CustomerID; }
            set
            {
                this._CustomerID = value;
                this.OnPropertyChanged("CustomerID");
            }
        }
        private int? _CustomerID;
        public int? LicenseID
        {
            get { return this._LicenseID; }
            set
            {
                this._LicenseID = value;
                this.OnPropertyChanged("LicenseID");
            }
        }
        private int? _LicenseID;
        public DateTime? PurchaseDate
        {
            get { return this._PurchaseDate; }
            set
            {
                this._PurchaseDate = value;
                this.OnPropertyChanged("PurchaseDate");
            }
        }
        private DateTime? _PurchaseDate;
        public decimal? Income
        {
            get { return this._Income; }
            set
            {
                this._Income = value;
                this.OnPropertyChanged("Income");
            }
        }
        private decimal? _Income;
        public string Comments
        {
            get { return this._Comments; }
            set
            {
                this._Comments = value;
                this.OnPropertyChanged("Comments");
            }
        }
        private string _Comments;
        public int? ActivationsAllowed
        {
            get { return this._ActivationsAllowed; }
            set
            {
                this._ActivationsAllowed = value;
                this.OnPropertyChanged("ActivationsAllowed");
            }
        }
        private int? _ActivationsAllowed;
        public string UserName
        {
            get { return this._UserName; }
            set
            {
                this._UserName = value;
                this.OnPropertyChanged("UserName");
            }
        }
        private string _UserName;
        public DateTime? SubscriptionEndDate
        {
            get { return this._SubscriptionEndDate; }
            set
            {
                this._SubscriptionEndDate = value;
                this.OnPropertyChanged("SubscriptionEndDate");
            }
        }
        private DateTime? _SubscriptionEndDate;
        public bool? IsSuspended
        {
            get { return this._IsSuspended; }
            set
            {
                this._IsSuspended = value;
                this.OnPropertyChanged("IsSuspended");
            }
        }
        private bool? _IsSuspended;
        public DataServiceCollection<Activations> Activations
        {
            get { return this._Activations; }
            set
            {
                this._Activations = value;
                this.OnPropertyChanged("Activations");
            }
        }
        private DataServiceCollection<Activations> _Activations = new DataServiceCollection<Activations>(null, TrackingMode.None);
        public Customer Customer
        {
            get { return this._Customer; }
            set
            {
                this._Customer = value;
                this.OnPropertyChanged("Customer");
            }
        }
        private Customer _Customer;
        public DataServiceCollection<LicenseCustomValue> LicenseCustomValue
        {
            get { return this._LicenseCustomValue; }
            set
            {
                this._LicenseCustomValue = value;
                this.OnPropertyChanged("LicenseCustomValue");
            }
        }
        private DataServiceCollection<LicenseCustomValue> _LicenseCustomValue = new DataServiceCollection<LicenseCustomValue>(null, TrackingMode.None);
        public DataServiceCollection<LicenseRule> LicenseRule
        {
            get { return this._LicenseRule; }
            set
            {
                this._LicenseRule = value;
                this.OnPropertyChanged("LicenseRule");
            }
        }
        private DataServiceCollection<LicenseRule> _LicenseRule = new DataServiceCollection<LicenseRule>(null, TrackingMode.None);
        public LicenseType LicenseType
        {
            get { return this._LicenseType; }
            set
            {
                this._LicenseType = value;
                this.OnPropertyChanged("LicenseType");
            }
        }
        private LicenseType _LicenseType;
        public UserName UserName1
        {
            get { return this._UserName1; }
            set
            {
                this._UserName1 = value;
                this.OnPropertyChanged("UserName1");
            }
        }
        private UserName _UserName1;
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string property)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(property));
            }
        }
    }
    /// <summary>
    /// There are no comments for CylarelLicensingModel.Roles in the schema.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
    [EntitySetAttribute("Roles")]
    [DataServiceKeyAttribute("Name", "ApplicationName")]
    public partial class Roles : INotifyPropertyChanged
    {
        public static Roles CreateRoles(string name, string applicationName)
        {
            Roles roles = new Roles();
            roles.Name = name;
            roles.ApplicationName = applicationName;
            return roles;
        }
        public string Name
        {
            get { return this._Name; }
            set
            {
                this._Name = value;
                this.OnPropertyChanged("Name");
            }
        }
        private string _Name;
        public string ApplicationName
        {
            get { return this._ApplicationName; }
            set
            {
                this._ApplicationName = value;
                this.OnPropertyChanged("ApplicationName");
            }
        }
        private string _ApplicationName;
        public DataServiceCollection<UserName> UserName
        {
            get { return this._UserName; }
            set
            {
                this._UserName = value;
                this.OnPropertyChanged("UserName");
            }
        }
        private DataServiceCollection<UserName> _UserName = new DataServiceCollection<UserName>(null, TrackingMode.None);
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string property)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(property));
            }
        }
    }
    /// <summary>
    /// There are no comments for CylarelLicensingModel.UserName in the schema.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
    [EntitySetAttribute("UserName")]
    [DataServiceKeyAttribute("Name")]
    public partial class UserName : INotifyPropertyChanged
    {
        public static UserName CreateUserName(string name)
        {
            UserName userName = new UserName();
            userName.Name = name;
            return userName;
        }
        public string Name
        {
            get { return this._Name; }
            set
            {
                this._Name = value;
                this.OnPropertyChanged("Name");
            }
        }
        private string _Name;
        public string Password
        {
            get { return this._Password; }
            set
            {
                this._Password = value;
                this.OnPropertyChanged("Password");
            }
        }
        private string _Password;
        public string Salt
        {
            get { return this._Salt; }
            set
            {
                this._Salt = value;
                this.OnPropertyChanged("Salt");
            }
        }
        private string _Salt;
        public string ApplicationName
        {
            get { return this._ApplicationName; }
            set
            {
                this._ApplicationName = value;
                this.OnPropertyChanged("ApplicationName");
            }
        }
        private string _ApplicationName;
        public string Email
        {
            get { return this._Email; }
            set
            {
                this._Email = value;
                this.OnPropertyChanged("Email");
            }
        }
        private string _Email;
        public string Comment
        {
            get { return this._Comment; }
            set
            {
                this._Comment = value;
                this.OnPropertyChanged("Comment");
            }
        }
        private string _Comment;
        public string PasswordQuestion
        {
            get { return this._PasswordQuestion; }
            set
            {
                this._PasswordQuestion = value;
                this.OnPropertyChanged("PasswordQuestion");
            }
        }
        private string _PasswordQuestion;
        public string PasswordAnswer
        {
            get { return this._PasswordAnswer; }
            set
            {
                this._PasswordAnswer = value;
                this.OnPropertyChanged("PasswordAnswer");
            }
        }
        private string _PasswordAnswer;
        public bool? IsApproved
        {
            get { return this._IsApproved; }
            set
            {
                this._IsApproved = value;
                this.OnPropertyChanged("IsApproved");
            }
        }
        private bool? _IsApproved;
        public DateTime? LastActivityDate
        {
            get { return this._LastActivityDate; }
            set
            {
                this._LastActivityDate = value;
                this.OnPropertyChanged("LastActivityDate");
            }
        }
        private DateTime? _LastActivityDate;
        public DateTime? LastLoginDate
        {
            get { return this._LastLoginDate; }
            set
            {
                this._LastLoginDate = value;
                this.OnPropertyChanged("LastLoginDate");
            }
        }
        private DateTime? _LastLoginDate;
        public DateTime? LastPasswordChangedDate
        {
            get { return this._LastPasswordChangedDate; }
            set
            {
                this._LastPasswordChangedDate = value;
                this.OnPropertyChanged("LastPasswordChangedDate");
            }
        }
        private DateTime? _LastPasswordChangedDate;
        public DateTime? CreationDate
        {
            get { return this._CreationDate; }
            set
            {
                this._CreationDate = value;
                this.OnPropertyChanged("CreationDate");
            }
        }
        private DateTime? _CreationDate;
        public bool? IsOnLine
        {
            get { return this._IsOnLine; }
            set
            {
                this._IsOnLine = value;
                this.OnPropertyChanged("IsOnLine");
            }
        }
        private bool? _IsOnLine;
        public bool? IsLocked
        {
            get { return this._IsLocked; }
            set
            {
                this._IsLocked = value;
                this.OnPropertyChanged("IsLocked");
            }
        }
        private bool? _IsLocked;
        public DateTime? LastLockedOutDate
        {
            get { return this._LastLockedOutDate; }
            set
            {
                this._LastLockedOutDate = value;
                this.OnPropertyChanged("LastLockedOutDate");
            }
        }
        private DateTime? _LastLockedOutDate;
        public int? FailedPasswordAttemptCount
        {
            get { return this._FailedPasswordAttemptCount; }
            set
            {
                this._FailedPasswordAttemptCount = value;
                this.OnPropertyChanged("FailedPasswordAttemptCount");
            }
        }
        private int? _FailedPasswordAttemptCount;
        public DateTime? FailedPasswordAttemptWindowStart
        {
            get { return this._FailedPasswordAttemptWindowStart; }
            set
            {
                this._FailedPasswordAttemptWindowStart = value;
                this.OnPropertyChanged("FailedPasswordAttemptWindowStart");
            }
        }
        private DateTime? _FailedPasswordAttemptWindowStart;
        public int? FailedPasswordAnswerAttemptCount
        {
            get { return this._FailedPasswordAnswerAttemptCount; }
            set
            {
                this._FailedPasswordAnswerAttemptCount = value;
                this.OnPropertyChanged("FailedPasswordAnswerAttemptCount");
            }
        }
        private int? _FailedPasswordAnswerAttemptCount;
        public DateTime? FailedPasswordAnswerAttemptWindowStart
        {
            get { return this._FailedPasswordAnswerAttemptWindowStart; }
            set
            {
                this._FailedPasswordAnswerAttemptWindowStart = value;
                this.OnPropertyChanged("FailedPasswordAnswerAttemptWindowStart");
            }
        }
        private DateTime? _FailedPasswordAnswerAttemptWindowStart;
        public int? PasswordFormat
        {
            get { return this._PasswordFormat; }
            set
            {
                this._PasswordFormat = value;
                this.OnPropertyChanged("PasswordFormat");
            }
        }
        private int? _PasswordFormat;
        public DataServiceCollection<Roles> Roles
        {
            get { return this._Roles; }
            set
            {
                this._Roles = value;
                this.OnPropertyChanged("Roles");
            }
        }
        private DataServiceCollection<Roles> _Roles = new DataServiceCollection<Roles>(null, TrackingMode.None);
        public DataServiceCollection<Purchase> Purchase
        {
            get { return this._Purchase; }
            set
            {
                this._Purchase = value;
                this.OnPropertyChanged("Purchase");
            }
        }
        private DataServiceCollection<Purchase> _Purchase = new DataServiceCollection<Purchase>(null, TrackingMode.None);
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string property)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(property));
            }
        }
    }
    /// <summary>
    /// There are no comments for CylarelLicensingModel.Version in the schema.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
    [EntitySetAttribute("Version")]
    [DataServiceKeyAttribute("VersionID")]
    public partial class Version : INotifyPropertyChanged
    {
        public static Version CreateVersion(int versionID, int productID, int major, int minor, int build, int revision, int cryptoProvider, int protectedStorage, string unlockKeyMask, bool includeHash, bool isMobile, int fileVersion, bool isWinStore)
        {
            Version version = new Version();
            version.VersionID = versionID;
            version.ProductID = productID;
            version.Major = major;
            version.Minor = minor;
            version.Build = build;
            version.Revision = revision;
            version.CryptoProvider = cryptoProvider;
            version.ProtectedStorage = protectedStorage;
            version.UnlockKeyMask = unlockKeyMask;
            version.IncludeHash = includeHash;
            version.IsMobile = isMobile;
            version.FileVersion = fileVersion;
            version.IsWinStore = isWinStore;
            return version;
        }
        public int VersionID
        {
            get { return this._VersionID; }
            set
            {
                this._VersionID = value;
                this.OnPropertyChanged("VersionID");
            }
        }
        private int _VersionID;
        public int ProductID
        {
            get { return this._ProductID; }
            set
            {
                this._ProductID = value;
                this.OnPropertyChanged("ProductID");
            }
        }
        private int _ProductID;
        public int Major
        {
            get { return this._Major; }
            set
            {
                this._Major = value;
                this.OnPropertyChanged("Major");
            }
        }
        private int _Major;
        public int Minor
        {
            get { return this._Minor; }
            set
            {
                this._Minor = value;
                this.OnPropertyChanged("Minor");
            }
        }
        private int _Minor;
        public int Build
        {
            get { return this._Build; }
            set
            {
                this._Build = value;
                this.OnPropertyChanged("Build");
            }
        }
        private int _Build;
        public int Revision
        {
            get { return this._Revision; }
            set
            {
                this._Revision = value;
                this.OnPropertyChanged("Revision");
            }
        }
        private int _Revision;
        public string Description
        {
            get { return this._Description; }
            set
            {
                this._Description = value;
                this.OnPropertyChanged("Description");
            }
        }
        private string _Description;
        public string RSA_D
        {
            get { return this._RSA_D; }
            set
            {
                this._RSA_D = value;
                this.OnPropertyChanged("RSA_D");
            }
        }
        private string _RSA_D;
        public string RSA_DP
        {
            get { return this._RSA_DP; }
            set
            {
                this._RSA_DP = value;
                this.OnPropertyChanged("RSA_DP");
            }
        }
        private string _RSA_DP;
        public string RSA_DQ
        {
            get { return this._RSA_DQ; }
            set
            {
                this._RSA_DQ = value;
                this.OnPropertyChanged("RSA_DQ");
            }
        }
        private string _RSA_DQ;
        public string RSA_Exponent
        {
            get { return this._RSA_Exponent; }
            set
            {
                this._RSA_Exponent = value;
                this.OnPropertyChanged("RSA_Exponent");
            }
        }
        private string _RSA_Exponent;
        public string RSA_InverseQ
        {
            get { return this._RSA_InverseQ; }
            set
            {
                this._RSA_InverseQ = value;
                this.OnPropertyChanged("RSA_InverseQ");
            }
        }
        private string _RSA_InverseQ;
        public string RSA_Modulus
        {
            get { return this._RSA_Modulus; }
            set
            {
                this._RSA_Modulus = value;
                this.OnPropertyChanged("RSA_Modulus");
            }
        }
        private string _RSA_Modulus;
        public string RSA_P
        {
            get { return this._RSA_P; }
            set
            {
                this._RSA_P = value;
                this.OnPropertyChanged("RSA_P");
            }
        }
        private string _RSA_P;
        public string RSA_Q
        {
            get { return this._RSA_Q; }
            set
            {
                this._RSA_Q = value;
                this.OnPropertyChanged("RSA_Q");
            }
        }
        private string _RSA_Q;
        public string RC2_Key
        {
            get { return this._RC2_Key; }
            set
            {
                this._RC2_Key = value;
                this.OnPropertyChanged("RC2_Key");
            }
        }
        private string _RC2_Key;
        public string DefaultFileName
        {
            get { return this._DefaultFileName; }
            set
            {
                this._DefaultFileName = value;
                this.OnPropertyChanged("DefaultFileName");
            }
        }
        private string _DefaultFileName;
        public string Signature
        {
            get { return this._Signature; }
            set
            {
                this._Signature = value;
                this.OnPropertyChanged("Signature");
            }
        }
        private string _Signature;
        public string XML_RSA_D
        {
            get { return this._XML_RSA_D; }
            set
            {
                this._XML_RSA_D = value;
                this.OnPropertyChanged("XML_RSA_D");
            }
        }
        private string _XML_RSA_D;
        public string XML_RSA_DP
        {
            get { return this._XML_RSA_DP; }
            set
            {
                this._XML_RSA_DP = value;
                this.OnPropertyChanged("XML_RSA_DP");
            }
        }
        private string _XML_RSA_DP;
        public string XML_RSA_DQ
        {
            get { return this._XML_RSA_DQ; }
            set
            {
                this._XML_RSA_DQ = value;
                this.OnPropertyChanged("XML_RSA_DQ");
            }
        }
        private string _XML_RSA_DQ;
        public string XML_RSA_Exponent
        {
            get { return this._XML_RSA_Exponent; }
            set
            {
                this._XML_RSA_Exponent = value;
                this.OnPropertyChanged("XML_RSA_Exponent");
            }
        }
        private string _XML_RSA_Exponent;
        public string XML_RSA_InverseQ
        {
            get { return this._XML_RSA_InverseQ; }
            set
            {
                this._XML_RSA_InverseQ = value;
                this.OnPropertyChanged("XML_RSA_InverseQ");
            }
        }
        private string _XML_RSA_InverseQ;
        public string XML_RSA_Modulus
        {
            get { return this._XML_RSA_Modulus; }
            set
            {
                this._XML_RSA_Modulus = value;
                this.OnPropertyChanged("XML_RSA_Modulus");
            }
        }
        private string _XML_RSA_Modulus;
        public string XML_RSA_P
        {
            get { return this._XML_RSA_P; }
            set
            {
                this._XML_RSA_P = value;
                this.OnPropertyChanged("XML_RSA_P");
            }
        }
        private string _XML_RSA_P;
        public string XML_RSA_Q
        {
            get { return this._XML_RSA_Q; }
            set
            {
                this._XML_RSA_Q = value;
                this.OnPropertyChanged("XML_RSA_Q");
            }
        }
        private string _XML_RSA_Q;
        public int CryptoProvider
        {
            get { return this._CryptoProvider; }
            set
            {
                this._CryptoProvider = value;
                this.OnPropertyChanged("CryptoProvider");
            }
        }
        private int _CryptoProvider;
        public int ProtectedStorage
        {
            get { return this._ProtectedStorage; }
            set
            {
                this._ProtectedStorage = value;
                this.OnPropertyChanged("ProtectedStorage");
            }
        }
        private int _ProtectedStorage;
        public string Solt
        {
            get { return this._Solt; }
            set
            {
                this._Solt = value;
                this.OnPropertyChanged("Solt");
            }
        }
        private string _Solt;
        public string UnlockKeyMask
        {
            get { return this._UnlockKeyMask; }
            set
            {
                this._UnlockKeyMask = value;
                this.OnPropertyChanged("UnlockKeyMask");
            }
        }
        private string _UnlockKeyMask;
        public bool IncludeHash
        {
            get { return this._IncludeHash; }
            set
            {
                this._IncludeHash = value;
                this.OnPropertyChanged("IncludeHash");
            }
        }
        private bool _IncludeHash;
        public string AssemblyQName
        {
            get { return this._AssemblyQName; }
            set
            {
                this._AssemblyQName = value;
                this.OnPropertyChanged("AssemblyQName");
            }
        }
        private string _AssemblyQName;
        public bool IsMobile
        {
            get { return this._IsMobile; }
            set
            {
                this._IsMobile = value;
                this.OnPropertyChanged("IsMobile");
            }
        }
        private bool _IsMobile;
        public string ILKPSettings
        {
            get { return this._ILKPSettings; }
            set
            {
                this._ILKPSettings = value;
                this.OnPropertyChanged("ILKPSettings");
            }
        }
        private string _ILKPSettings;
        public bool? IncludeSubscriptionDate
        {
            get { return this._IncludeSubscriptionDate; }
            set
            {
                this._IncludeSubscriptionDate = value;
                this.OnPropertyChanged("IncludeSubscriptionDate");
            }
        }
        private bool? _IncludeSubscriptionDate;
        public string AssemblyPublicKey
        {
            get { return this._AssemblyPublicKey; }
            set
            {
                this._AssemblyPublicKey = value;
                this.OnPropertyChanged("AssemblyPublicKey");
            }
        }
        private string _AssemblyPublicKey;
        public int FileVersion
        {
            get { return this._FileVersion; }
            set
            {
                this._FileVersion = value;
                this.OnPropertyChanged("FileVersion");
            }
        }
        private int _FileVersion;
        public bool IsWinStore
        {
            get { return this._IsWinStore; }
            set
            {
                this._IsWinStore = value;
                this.OnPropertyChanged("IsWinStore");
            }
        }
        private bool _IsWinStore;
        public DataServiceCollection<LicenseType> LicenseType
        {
            get { return this._LicenseType; }
            set
            {
                this._LicenseType = value;
                this.OnPropertyChanged("LicenseType");
            }
        }
        private DataServiceCollection<LicenseType> _LicenseType = new DataServiceCollection<LicenseType>(null, TrackingMode.None);
        public Product Product
        {
            get { return this._Product; }
            set
            {
                this._Product = value;
                this.OnPropertyChanged("Product");
            }
        }
        private Product _Product;
        public DataServiceCollection<VersionLetter> VersionLetter
        {
            get { return this._VersionLetter; }
            set
            {
                this._VersionLetter = value;
                this.OnPropertyChanged("VersionLetter");
            }
        }
        private DataServiceCollection<VersionLetter> _VersionLetter = new DataServiceCollection<VersionLetter>(null, TrackingMode.None);
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string property)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(property));
            }
        }
    }
    /// <summary>
    /// There are no comments for CylarelLicensingModel.VersionLetter in the schema.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
    [EntitySetAttribute("VersionLetter")]
    [DataServiceKeyAttribute("LetterID")]
    public partial class VersionLetter : INotifyPropertyChanged
    {
        public static VersionLetter CreateVersionLetter(int letterID)
        {
            VersionLetter versionLetter = new VersionLetter();
            versionLetter.LetterID = letterID;
            return versionLetter;
        }
        public int LetterID
        {
            get { return this._LetterID; }
            set
            {
                this._LetterID = value;
                this.OnPropertyChanged("LetterID");
            }
        }
        private int _LetterID;
        public int? VersionID
        {
            get { return this._VersionID; }
            set
            {
                this._VersionID = value;
                this.OnPropertyChanged("VersionID");
            }
        }
        private int? _VersionID;
        public int? EMailID
        {
            get { return this._EMailID; }
            set
            {
                this._EMailID = value;
                this.OnPropertyChanged("EMailID");
            }
        }
        private int? _EMailID;
        public int? LetterEvent
        {
            get { return this._LetterEvent; }
            set
            {
                this._LetterEvent = value;
                this.OnPropertyChanged("LetterEvent");
            }
        }
        private int? _LetterEvent;
        public EMailConfig EMailConfig
        {
            get { return this._EMailConfig; }
            set
            {
                this._EMailConfig = value;
                this.OnPropertyChanged("EMailConfig");
            }
        }
        private EMailConfig _EMailConfig;
        public Version Version
        {
            get { return this._Version; }
            set
            {
                this._Version = value;
                this.OnPropertyChanged("Version");
            }
        }
        private Version _Version;
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string property)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(property));
            }
        }
    }
}
