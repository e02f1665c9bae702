namespace Cylarel.Licensing.DataServiceClient.DataEntities {
    using System;
    using System.Data.Services.Client;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Collections.ObjectModel;
    using System.Threading;
    using System.Reflection;
    using System.Collections.Generic;
    using System.Xml.Linq;
    using System.Xml;
    using Cylarel.Licensing.Common;
    using System.Security.Principal;
    using System.Data.Services;
    
    
    /// <summary>
    /// There are no comments for CylarelLicensingEntities in the schema.
    /// </summary>
    public class CylarelLicensingEntities : System.Data.Services.Client.DataServiceContext
    {
        public const string DEFAULT_UNLOCK_KEY_FORMAT = "{G4}{R2}{P1}{V5}{R2}{L2}{R2}{C3}{R2}{SCU}{R2}";

        private AutoResetEvent returnedEvent;

        DataServiceCollection<Country> countryList = new DataServiceCollection<Country>(null, System.Data.Services.Client.TrackingMode.None);
        
        DataServiceCollection<EMailConfig> emailConfig = new DataServiceCollection<EMailConfig>(null, System.Data.Services.Client.TrackingMode.None);

        DataServiceCollection<Product> productList = new DataServiceCollection<Product>(null, System.Data.Services.Client.TrackingMode.None);

        DataServiceCollection<Roles> roleList = new DataServiceCollection<Roles>(null, System.Data.Services.Client.TrackingMode.None);

        DataServiceCollection<UserName> userList = new DataServiceCollection<UserName>(null, System.Data.Services.Client.TrackingMode.None);

        private bool refreshEmailConfig = true, refreshCountryList = true, refreshRoleList = true, refreshUserList = true;

        /// <summary>
        /// Initialize a new CylarelLicensingEntities object.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public CylarelLicensingEntities(System.Uri serviceRoot) : 
                base(serviceRoot)
        {
            ResolveName = new System.Func<Type, string>(this.ResolveNameFromType);
            ResolveType = new System.Func<string, Type>(this.ResolveTypeFromName);
            OnContextCreated();
        }

        /// <summary>
        /// Since the namespace configured for this service reference
        /// in Visual Studio is different from the one indicated in the
        /// server schema, use type-mappers to map between the two.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        protected Type ResolveTypeFromName(string typeName)
        {
            if (typeName.StartsWith("CylarelLicensingModel", System.StringComparison.Ordinal))
            {
                return this.GetType().Assembly.GetType(string.Concat("Cylarel.Licensing.DataServiceClient.DataEntities", typeName.Substring(21)), false);
            }
            return null;
        }
        
        /// <summary>
        /// Since the namespace configured for this service reference
        /// in Visual Studio is different from the one indicated in the
        /// server schema, use type-mappers to map between the two.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        protected string ResolveNameFromType(Type clientType)
        {
            if (clientType.Namespace.Equals("Cylarel.Licensing.DataServiceClient.DataEntities", System.StringComparison.Ordinal))
            {
                return ("CylarelLicensingModel." + clientType.Name);
            }
            return null;
        }
        /// <summary>
        /// There are no comments for Activations in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public DataServiceQuery<Activations> Activations
        {
            get
            {
                if ((this._Activations == null))
                {
                    this._Activations = base.CreateQuery<Activations>("Activations");
                }
                return this._Activations;
            }
        }
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        private DataServiceQuery<Activations> _Activations;

        /// <summary>
        /// There are no comments for Attachments in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public DataServiceQuery<Attachments> Attachments
        {
            get
            {
                if ((this._Attachments == null))
                {
                    this._Attachments = base.CreateQuery<Attachments>("Attachments");
                }
                return this._Attachments;
            }
        }
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        private DataServiceQuery<Attachments> _Attachments;

        /// <summary>
        /// There are no comments for Country in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public DataServiceQuery<Country> Country
        {
            get
            {
                if ((this._Country == null))
                {
                    this._Country = base.CreateQuery<Country>("Country");
                }
                return this._Country;
            }
        }
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        private DataServiceQuery<Country> _Country;

        /// <summary>
        /// There are no comments for CountryRegion in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public DataServiceQuery<CountryRegion> CountryRegion
        {
            get
            {
                if ((this._CountryRegion == null))
                {
                    this._CountryRegion = base.CreateQuery<CountryRegion>("CountryRegion");
                }
                return this._CountryRegion;
            }
        }
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        private DataServiceQuery<CountryRegion> _CountryRegion;

        /// <summary>
        /// There are no comments for Customer in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public DataServiceQuery<Customer> Customer
        {
            get
            {
                if ((this._Customer == null))
                {
                    this._Customer = base.CreateQuery<Customer>("Customer");
                }
                return this._Customer;
            }
        }
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        private DataServiceQuery<Customer> _Customer;

        /// <summary>
        /// There are no comments for CustomValues in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public DataServiceQuery<CustomValues> CustomValues
        {
            get
            {
                if ((this._CustomValues == null))
                {
                    this._CustomValues = base.CreateQuery<CustomValues>("CustomValues");
                }
                return this._CustomValues;
            }
        }
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        private DataServiceQuery<CustomValues> _CustomValues;

        /// <summary>
        /// There are no comments for DynamicAWSSettings in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public DataServiceQuery<DynamicAWSSettings> DynamicAWSSettings
        {
            get
            {
                if ((this._DynamicAWSSettings == null))
                {
                    this._DynamicAWSSettings = base.CreateQuery<DynamicAWSSettings>("DynamicAWSSettings");
                }
                return this._DynamicAWSSettings;
            }
        }
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        private DataServiceQuery<DynamicAWSSettings> _DynamicAWSSettings;

        /// <summary>
        /// There are no comments for EMailConfig in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public DataServiceQuery<EMailConfig> EMailConfig
        {
            get
            {
                if ((this._EMailConfig == null))
                {
                    this._EMailConfig = base.CreateQuery<EMailConfig>("EMailConfig");
                }
                return this._EMailConfig;
            }
        }
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        private DataServiceQuery<EMailConfig> _EMailConfig;

        /// <summary>
        /// There are no comments for LastID in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public DataServiceQuery<LastID> LastID
        {
            get
            {
                if ((this._LastID == null))
                {
                    this._LastID = base.CreateQuery<LastID>("LastID");
                }
                return this._LastID;
            }
        }
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        private DataServiceQuery<LastID> _LastID;

        /// <summary>
        /// There are no comments for LicenseCustomValue in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public DataServiceQuery<LicenseCustomValue> LicenseCustomValue
        {
            get
            {
                if ((this._LicenseCustomValue == null))
                {
                    this._LicenseCustomValue = base.CreateQuery<LicenseCustomValue>("LicenseCustomValue");
                }
                return this._LicenseCustomValue;
            }
        }
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        private DataServiceQuery<LicenseCustomValue> _LicenseCustomValue;

        /// <summary>
        /// There are no comments for LicenseFormat in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public DataServiceQuery<LicenseFormat> LicenseFormat
        {
            get
            {
                if ((this._LicenseFormat == null))
                {
                    this._LicenseFormat = base.CreateQuery<LicenseFormat>("LicenseFormat");
                }
                return this._LicenseFormat;
            }
        }
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        private DataServiceQuery<LicenseFormat> _LicenseFormat;

        /// <summary>
        /// There are no comments for LicenseRule in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public DataServiceQuery<LicenseRule> LicenseRule
        {
            get
            {
                if ((this._LicenseRule == null))
                {
                    this._LicenseRule = base.CreateQuery<LicenseRule>("LicenseRule");
                }
                return this._LicenseRule;
            }
        }
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        private DataServiceQuery<LicenseRule> _LicenseRule;
        
        /// <summary>
        /// There are no comments for LicenseType in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public DataServiceQuery<LicenseType> LicenseType
        {
            get
            {
                if ((this._LicenseType == null))
                {
                    this._LicenseType = base.CreateQuery<LicenseType>("LicenseType");
                }
                return this._LicenseType;
            }
        }
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        private DataServiceQuery<LicenseType> _LicenseType;
        
        /// <summary>
        /// There are no comments for Product in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public DataServiceQuery<Product> Product
        {
            get
            {
                if ((this._Product == null))
                {
                    this._Product = base.CreateQuery<Product>("Product");
                }
                return this._Product;
            }
        }
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        private DataServiceQuery<Product> _Product;
        
        /// <summary>
        /// There are no comments for Purchase in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public DataServiceQuery<Purchase> Purchase
        {
            get
            {
                if ((this._Purchase == null))
                {
                    this._Purchase = base.CreateQuery<Purchase>("Purchase");
                }
                return this._Purchase;
            }
        }
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        private DataServiceQuery<Purchase> _Purchase;
        
        /// <summary>
        /// There are no comments for Roles in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public DataServiceQuery<Roles> Roles
        {
            get
            {
                if ((this._Roles == null))
                {
                    this._Roles = base.CreateQuery<Roles>("Roles");
                }
                return this._Roles;
            }
        }
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        private DataServiceQuery<Roles> _Roles;
        
        /// <summary>
        /// There are no comments for UserName in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public DataServiceQuery<UserName> UserName
        {
            get
            {
                if ((this._UserName == null))
                {
                    this._UserName = base.CreateQuery<UserName>("UserName");
                }
                return this._UserName;
            }
        }
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        private DataServiceQuery<UserName> _UserName;
        
        /// <summary>
        /// There are no comments for Version in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public DataServiceQuery<Version> Version
        {
            get
            {
                if ((this._Version == null))
                {
                    this._Version = base.CreateQuery<Version>("Version");
                }
                return this._Version;
            }
        }
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        private DataServiceQuery<Version> _Version;

        /// <summary>
        /// There are no comments for VersionLetter in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public DataServiceQuery<VersionLetter> VersionLetter
        {
            get
            {
                if ((this._VersionLetter == null))
                {
                    this._VersionLetter = base.CreateQuery<VersionLetter>("VersionLetter");
                }
                return this._VersionLetter;
            }
        }
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        private DataServiceQuery<VersionLetter> _VersionLetter;
        
        /// <summary>
        /// There are no comments for IssuedKeys in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public DataServiceQuery<IssuedKeys> IssuedKeys
        {
            get
            {
                if ((this._IssuedKeys == null))
                {
                    this._IssuedKeys = base.CreateQuery<IssuedKeys>("IssuedKeys");
                }
                return this._IssuedKeys;
            }
        }
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        private DataServiceQuery<IssuedKeys> _IssuedKeys;
        
        /// <summary>
        /// There are no comments for FloatingLicense in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public DataServiceQuery<FloatingLicense> FloatingLicense
        {
            get
            {
                if ((this._FloatingLicense == null))
                {
                    this._FloatingLicense = base.CreateQuery<FloatingLicense>("FloatingLicense");
                }
                return this._FloatingLicense;
            }
        }
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        private DataServiceQuery<FloatingLicense> _FloatingLicense;
        
        /// <summary>
        /// There are no comments for EmailStopList in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public DataServiceQuery<EmailStopList> EmailStopList
        {
            get
            {
                if ((this._EmailStopList == null))
                {
                    this._EmailStopList = base.CreateQuery<EmailStopList>("EmailStopList");
                }
                return this._EmailStopList;
            }
        }
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        private DataServiceQuery<EmailStopList> _EmailStopList;

        /// <summary>
        /// There are no comments for Activations in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public void AddToActivations(Activations activations)
        {
            base.AddObject("Activations", activations);
        }
        /// <summary>
        /// There are no comments for Attachments in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public void AddToAttachments(Attachments attachments)
        {
            base.AddObject("Attachments", attachments);
        }
        /// <summary>
        /// There are no comments for Country in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public void AddToCountry(Country country)
        {
            base.AddObject("Country", country);
        }
        /// <summary>
        /// There are no comments for CountryRegion in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public void AddToCountryRegion(CountryRegion countryRegion)
        {
            base.AddObject("CountryRegion", countryRegion);
        }
        /// <summary>
        /// There are no comments for Customer in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public void AddToCustomer(Customer customer)
        {
            base.AddObject("Customer", customer);
        }
        /// <summary>
        /// There are no comments for CustomValues in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public void AddToCustomValues(CustomValues customValues)
        {
            base.AddObject("CustomValues", customValues);
        }
        /// <summary>
        /// There are no comments for DynamicAWSSettings in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public void AddToDynamicAWSSettings(DynamicAWSSettings dynamicAWSSettings)
        {
            base.AddObject("DynamicAWSSettings", dynamicAWSSettings);
        }
        /// <summary>
        /// There are no comments for EMailConfig in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public void AddToEMailConfig(EMailConfig eMailConfig)
        {
            base.AddObject("EMailConfig", eMailConfig);
        }
        /// <summary>
        /// There are no comments for LastID in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public void AddToLastID(LastID lastID)
        {
            base.AddObject("LastID", lastID);
        }
        /// <summary>
        /// There are no comments for LicenseCustomValue in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public void AddToLicenseCustomValue(LicenseCustomValue licenseCustomValue)
        {
            base.AddObject("LicenseCustomValue", licenseCustomValue);
        }
        /// <summary>
        /// There are no comments for LicenseFormat in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public void AddToLicenseFormat(LicenseFormat licenseFormat)
        {
            base.AddObject("LicenseFormat", licenseFormat);
        }
        /// <summary>
        /// There are no comments for LicenseRule in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public void AddToLicenseRule(LicenseRule licenseRule)
        {
            base.AddObject("LicenseRule", licenseRule);
        }
        /// <summary>
        /// There are no comments for LicenseType in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public void AddToLicenseType(LicenseType licenseType)
        {
            base.AddObject("LicenseType", licenseType);
        }
        /// <summary>
        /// There are no comments for Product in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public void AddToProduct(Product product)
        {
            base.AddObject("Product", product);
        }
        /// <summary>
        /// There are no comments for Purchase in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public void AddToPurchase(Purchase purchase)
        {
            base.AddObject("Purchase", purchase);
        }
        /// <summary>
        /// There are no comments for Roles in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public void AddToRoles(Roles roles)
        {
            base.AddObject("Roles", roles);
        }
        /// <summary>
        /// There are no comments for UserName in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public void AddToUserName(UserName userName)
        {
            base.AddObject("UserName", userName);
        }
        /// <summary>
        /// There are no comments for Version in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public void AddToVersion(Version version)
        {
            base.AddObject("Version", version);
        }
        /// <summary>
        /// There are no comments for VersionLetter in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public void AddToVersionLetter(VersionLetter versionLetter)
        {
            base.AddObject("VersionLetter", versionLetter);
        }
        /// <summary>
        /// There are no comments for IssuedKeys in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public void AddToIssuedKeys(IssuedKeys issuedKeys)
        {
            base.AddObject("IssuedKeys", issuedKeys);
        }
        /// <summary>
        /// There are no comments for FloatingLicense in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public void AddToFloatingLicense(FloatingLicense floatingLicense)
        {
            base.AddObject("FloatingLicense", floatingLicense);
        }
        /// <summary>
        /// There are no comments for EmailStopList in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public void AddToEmailStopList(EmailStopList emailStopList)
        {
            base.AddObject("EmailStopList", emailStopList);
        }

        public DataServiceCollection<Country> CountryList
        {
            get
            {
                if (refreshCountryList)
                {
                    countryList.Load(Country.Execute());
                    refreshCountryList = false;
                }
                return countryList;
            }
        }

        public DataServiceCollection<EMailConfig> EmailList
        {
            get
            {
                if (refreshEmailConfig)
                {
                    emailConfig.Load(EMailConfig.Execute());
                    foreach (EMailConfig config in emailConfig)
                    {
                        LoadProperty(config, "Attachments");
                    }
                    refreshEmailConfig = false;
                }
                return emailConfig;
            }
        }

        public bool IsDirty
        {
            get
            {
                bool isDirty = Entities.Any(ed => ed.State != EntityStates.Unchanged);
                bool linksDirty = Links.Any(ld => ld.State != EntityStates.Unchanged);
                return isDirty || linksDirty;
            }
        }

        public bool LoadingProperties { get; set; }

        public DataServiceCollection<Product> Products
        {
            get { return productList; }
        }

        public DataServiceCollection<Roles> RoleList
        {
            get
            {
                if (refreshRoleList)
                {
                    roleList.Load(Roles.Execute());
                    foreach (Roles role in roleList)
                    {
                        LoadProperty(role, "UserName");
                    }
                    refreshRoleList = false;
                }
                return roleList;
            }
        }

        public DataServiceCollection<UserName> UserList
        {
            get
            {
                if (refreshUserList)
                {
                    userList.Load(UserName.Execute());
                    foreach (UserName user in userList)
                    {
                        LoadProperty(user, "Roles");
                    }
                    refreshUserList = false;
                }
                return userList;
            }
        }

        public void CopyToXml(object from, XmlElement destination, List<string> include, List<string> exclude, Dictionary<string, string> mapName, bool compareValue)
        {
            Type type = from.GetType();
            BindingFlags where = BindingFlags.Instance | BindingFlags.Public | BindingFlags.GetProperty | BindingFlags.SetProperty;
            PropertyInfo[] properties = type.GetProperties(where);
            foreach (PropertyInfo property in properties)
            {
                if (property.PropertyType.IsValueType || property.PropertyType.Equals(typeof(string)))
                {
                    if (include == null || include.Contains(property.Name))
                    {
                        if (exclude == null || !exclude.Contains(property.Name))
                        {
                            string key = property.Name;
                            if (mapName != null && mapName.ContainsKey(key))
                            {
                                key = mapName[key];
                            }
                            object vv = property.GetValue(from, null);
                            string value = vv == null ? "" : DataConverter.ObjectToString(vv);
                            if (compareValue)
                            {
                                if (destination.HasAttribute(key))
                                {
                                    if (destination.GetAttribute(key) != value)
                                    {
                                        destination.SetAttribute(key, value);
                                    }
                                }
                                else
                                {
                                    destination.SetAttribute(key, value);
                                }
                            }
                            else
                            {
                                destination.SetAttribute(key, value);
                            }
                        }
                    }
                }
            }
        }

        public void Clear()
        {
            foreach (LinkDescriptor link in Links)
            {
                DetachLink(link.Source, link.SourceProperty, link.Target);
            }

            foreach (EntityDescriptor id in Entities)
            {
                Detach(id.Entity);
            }

            productList.Clear();
            countryList.Clear();
            emailConfig.Clear();
            roleList.Clear();
            userList.Clear();
            refreshEmailConfig = true;
            refreshCountryList = true;
            refreshRoleList = true;
            refreshUserList = true;
        }

        public Activations AddActivationToSale(Purchase sale, string activationKey)
        {
            int id = GetNextID("Activations");
            Activations activation = Cylarel.Licensing.DataServiceClient.DataEntities.Activations.CreateActivations(id);
            activation.ActivationKey = activationKey;
            AddActivationToSale(sale, activation);
            sale.NotifyActivationChanged();
            return activation;
        }

        public void AddActivationToSale(Purchase sale, Activations activation)
        {
            sale.Activations.Add(activation);
            EntityDescriptor entity = Entities.Where(ed => ed.Entity is Activations && ((Activations)ed.Entity).ActivationID == activation.ActivationID).FirstOrDefault();
            if (entity == null || entity.State == EntityStates.Detached || entity.State == EntityStates.Deleted)
            {
                AddToActivations(activation);
            }
        }

        public void AddAttachmentToContext(EMailConfig config, Attachments attachment)
        {
            AddToAttachments(attachment);
            AddLink(config, "Attachments", attachment);
            SetLink(attachment, "EMailConfig", config);
        }

        public Attachments AddAttachmentToEMail(EMailConfig config)
        {
            int id = GetNextID("AttachmentID");
            Attachments attachment = Cylarel.Licensing.DataServiceClient.DataEntities.Attachments.CreateAttachments(config.EMailID, id);
            AddAttachmentToEMail(config, attachment);
            return attachment;
        }

        public void AddAttachmentToEMail(EMailConfig config, Attachments attachment)
        {
            config.Attachments.Add(attachment);
            AddAttachmentToContext(config, attachment);
        }

        public Customer AddCustomerToDataContext(Customer customer)
        {
            SetCustomerId(customer);
            EntityDescriptor entity = Entities.Where(ed => ed.Entity is Customer && ((Customer)ed.Entity).CustomerID == customer.CustomerID).FirstOrDefault();
            if (entity == null || entity.State == EntityStates.Detached || entity.State == EntityStates.Deleted)
            {
                AddToCustomer(customer);
            }
            return customer;
        }

        public void SetCustomerId(Customer customer)
        {
            if (customer.CustomerID < 0)
            {
                customer.CustomerID = GetNextID("Customer");
                foreach (Purchase purchase in customer.Purchase)
                {
                    purchase.CustomerID = customer.CustomerID;
                }
            }
        }

        public LicenseCustomValue AddCustomValueToSale(Purchase sale, CustomValues customValue)
        {
            LicenseCustomValue value = Cylarel.Licensing.DataServiceClient.DataEntities.LicenseCustomValue.CreateLicenseCustomValue(sale.PurchaseID, customValue.Name, customValue.ClearWhenExtension, customValue.OverrideWhenExtension, customValue.CopyWhenUpgrade);
            value.CustomValue = customValue.CustomValue;
            value.Control = customValue.Control;
            AddCustomValueToSale(sale, value);
            return value;
        }

        public void AddCustomValueToSale(Purchase sale, LicenseCustomValue value)
        {
            sale.LicenseCustomValue.Add(value);
            if (!IsNew(sale))
            {
                EntityDescriptor entity = Entities.Where(ed => ed.Entity is LicenseCustomValue && ((LicenseCustomValue)ed.Entity).PurchaseID == sale.PurchaseID && ((LicenseCustomValue)ed.Entity).Name == value.Name).FirstOrDefault();
                if (entity == null || entity.State == EntityStates.Detached || entity.State == EntityStates.Deleted)
                {
                    AddToLicenseCustomValue(value);
                    AddLink(sale, "LicenseCustomValue", value);
                    SetLink(value, "Purchase", sale);
                }
            }
        }

        public void AddCustomValueToContext(LicenseType licenseType, CustomValues customValue)
        {
            EntityDescriptor entity = Entities.Where(ed => ed.Entity is CustomValues && ((CustomValues)ed.Entity).LicenseID == licenseType.LicenseID && ((CustomValues)ed.Entity).Name == customValue.Name).FirstOrDefault();
            if (entity == null || entity.State == EntityStates.Detached || entity.State == EntityStates.Deleted)
            {
                AddToCustomValues(customValue);
                AddLink(licenseType, "CustomValues", customValue);
                SetLink(customValue, "LicenseType", licenseType);
            }
        }

        public CustomValues AddCustomValueToLicenseType(LicenseType licenseType, string name)
        {
            CustomValues customValue = Cylarel.Licensing.DataServiceClient.DataEntities.CustomValues.CreateCustomValues(licenseType.LicenseID, name, false, false, false);
            AddCustomValueToLicenseType(licenseType, customValue);
            return customValue;
        }

        public void AddCustomValueToLicenseType(LicenseType licenseType, CustomValues customValue)
        {
            licenseType.CustomValues.Add(customValue);
            AddCustomValueToContext(licenseType, customValue);
        }

        public EMailConfig AddEMailConfig()
        {
            int id = GetNextID("EMailConfig");
            EMailConfig eMailConfig = Cylarel.Licensing.DataServiceClient.DataEntities.EMailConfig.CreateEMailConfig(id);
            eMailConfig.SmtpPort = 25;
            eMailConfig.UseSmtpAuthentication = false;
            eMailConfig.IncludeLicenseFile = false;
            eMailConfig.UseSSL = false;
            AddToEMailConfig(eMailConfig);
            return eMailConfig;
        }

        public IssuedKeys AddIssuedKeyToLicenseType(LicenseType licenseType, string unlockKey, int keyId)
        {
            var issuedKeys = Cylarel.Licensing.DataServiceClient.DataEntities.IssuedKeys.CreateIssuedKeys(keyId, unlockKey, licenseType.LicenseID);
            AddToIssuedKeys(issuedKeys);
            AddLink(licenseType, "IssuedKeys", issuedKeys);
            SetLink(issuedKeys, "LicenseType", licenseType);
            return issuedKeys;
        }

        public void AddLicenseFormatToContext(LicenseType licenseType, LicenseFormat format)
        {
            EntityDescriptor entity = Entities.Where(ed => ed.Entity is LicenseFormat && ((LicenseFormat)ed.Entity).FormatID == format.FormatID).FirstOrDefault();
            if (entity == null || entity.State == EntityStates.Detached || entity.State == EntityStates.Deleted)
            {
                AddToLicenseFormat(format);
                AddLink(licenseType, "LicenseFormat", format);
                SetLink(format, "LicenseType", licenseType);
            }
        }

        public LicenseFormat AddLicenseFormatToLicenseType(LicenseType licenseType)
        {
            int id = GetNextID("LicenseFormat");
            LicenseFormat format = Cylarel.Licensing.DataServiceClient.DataEntities.LicenseFormat.CreateLicenseFormat(id);
            licenseType.LicenseFormat.Add(format);
            AddLicenseFormatToContext(licenseType, format);
            return format;

        }

        public LicenseType AddLicenseTypeToVersion(Version version)
        {
            LicenseType licenseType = CreateLicenseType(version);
            licenseType.ActivationBlocked = false;
            AddLicenseTypeToVersion(version, licenseType);
            return licenseType;
        }

        public void AddLicenseTypeToVersion(Version version, LicenseType licenseType)
        {
            licenseType.Version = version;
            version.LicenseType.Add(licenseType);
            EntityDescriptor entity = Entities.Where(ed => ed.Entity is LicenseType && ((LicenseType)ed.Entity).LicenseID == licenseType.LicenseID).FirstOrDefault();
            if (entity == null || entity.State == EntityStates.Detached || entity.State == EntityStates.Deleted)
            {
                AddToLicenseType(licenseType);
                AddLink(version, "LicenseType", licenseType);
                SetLink(licenseType, "Version", version);
            }
        }
        
        public LicenseRule AddLicenseRuleToSale(Purchase sale, LicenseFormat format)
        {
            LicenseRule rule = Cylarel.Licensing.DataServiceClient.DataEntities.LicenseRule.CreateLicenseRule(format.FormatID, sale.PurchaseID);
            AddLicenseRuleToSale(sale, rule);
            return rule;
        }

        public void AddLicenseRuleToSale(Purchase sale, LicenseRule rule)
        {
            sale.LicenseRule.Add(rule);
            if (!IsNew(sale))
            {
                EntityDescriptor entity = Entities.Where(ed => ed.Entity is LicenseRule && ((LicenseRule)ed.Entity).PurchaseID == sale.PurchaseID && ((LicenseRule)ed.Entity).FormatID == rule.FormatID).FirstOrDefault();
                if (entity == null || entity.State == EntityStates.Detached || entity.State == EntityStates.Deleted)
                {
                    AddToLicenseRule(rule);
                    AddLink(sale, "LicenseRule", rule);
                    SetLink(rule, "Purchase", sale);
                }
            }
        }

        public void AddRoleToContext(UserName user, Roles role)
        {
            Roles tempRole = RoleList.Where(rl => rl.Name == role.Name && rl.ApplicationName == role.ApplicationName).FirstOrDefault();
            AddLink(user, "Roles", tempRole);
        }

        public Purchase AddSaleToCustomer(Customer customer, LicenseType licenseType, IPrincipal principal)
        {
            Purchase sale = new Purchase { PurchaseID = -1, CustomerID = customer.CustomerID, LicenseID = licenseType.LicenseID, 
                Customer = customer, LicenseType = licenseType, PurchaseDate = DateTime.Now, ActivationsAllowed = 1};
            if (principal != null)
            {
                sale.UserName = principal.Identity.Name;
            }
            sale.Customer = customer;
            sale.LicenseType = licenseType;
            customer.Purchase.Add(sale);
            licenseType.Purchase.Add(sale);
            return sale;
        }

        public void AddSaleToDataContext(Customer customer, LicenseType licenseType, Purchase sale)
        {
            if (sale.PurchaseID < 0)
            {
                sale.PurchaseID = GetNextID("Purchase");
            }
            EntityDescriptor entity = Entities.Where(ed => ed.Entity is Purchase && ((Purchase)ed.Entity).PurchaseID == sale.PurchaseID).FirstOrDefault();
            if (entity == null || entity.State == EntityStates.Detached || entity.State == EntityStates.Deleted)
            {
                AddToPurchase(sale);
            }
            LinkDescriptor link = Links.Where(ln => ln.Source is Customer && ((Customer)ln.Source).CustomerID == customer.CustomerID &&
                ln.SourceProperty == "Purchase" && ln.Target is Purchase && ((Purchase)ln.Target).PurchaseID == sale.PurchaseID).FirstOrDefault();
            if (link == null)
            {
                AddLink(customer, "Purchase", sale);
                SetLink(sale, "Customer", customer);
            }
            link = Links.Where(ln => ln.Source is LicenseType && ((LicenseType)ln.Source).LicenseID == licenseType.LicenseID &&
                        ln.SourceProperty == "Purchase" && ln.Target is Purchase && ((Purchase)ln.Target).PurchaseID == sale.PurchaseID).FirstOrDefault();
            if (link == null)
            {
                AddLink(licenseType, "Purchase", sale);
                SetLink(sale, "LicenseType", licenseType);
            }
            bool oldValue = LoadingProperties;
            LoadingProperties = true;
            foreach (var rule in sale.LicenseRule)
            {
                entity = Entities.Where(ed => ed.Entity is LicenseRule && ((LicenseRule)ed.Entity).PurchaseID == rule.PurchaseID &&
                    ((LicenseRule)ed.Entity).FormatID == rule.FormatID).FirstOrDefault();
                if (entity == null || entity.State == EntityStates.Detached || entity.State == EntityStates.Deleted)
                {
                    AddToLicenseRule(rule);
                    AddLink(sale, "LicenseRule", rule);
                    SetLink(rule, "Purchase", sale);
                }
                if (rule.PurchaseID != sale.PurchaseID) rule.PurchaseID = sale.PurchaseID;
            }
            foreach (var value in sale.LicenseCustomValue)
            {
                entity = Entities.Where(ed => ed.Entity is LicenseCustomValue && ((LicenseCustomValue)ed.Entity).PurchaseID == value.PurchaseID &&
                    ((LicenseCustomValue)ed.Entity).Name == value.Name).FirstOrDefault();
                if (entity == null || entity.State == EntityStates.Detached || entity.State == EntityStates.Deleted)
                {
                    AddToLicenseCustomValue(value);
                    AddLink(sale, "LicenseCustomValue", value);
                    SetLink(value, "Purchase", sale);
                }
                if (value.PurchaseID != sale.PurchaseID) value.PurchaseID = sale.PurchaseID;
            }
            LoadingProperties = oldValue;
        }

        public void AddVersionLetterToContext(Version version, VersionLetter letter)
        {
            letter.VersionID = version.VersionID;
            EntityDescriptor entity = Entities.Where(ed => ed.Entity is VersionLetter && 
                ((VersionLetter)ed.Entity).VersionID == version.VersionID && 
                ((VersionLetter)ed.Entity).LetterID == letter.LetterID).FirstOrDefault();
            if (entity == null || entity.State == EntityStates.Detached || entity.State == EntityStates.Deleted)
            {
                AddToVersionLetter(letter);
                SetLink(letter, "Version", version);
                AddLink(version, "VersionLetter", letter);
            }
        }

        public Version AddVersionToProduct(Product product, System.Version version, int cryptoProvider, int protectedStorage, bool isMobile, string assemblyFullName)
        {
            Version prodVersion = CreateVersion(product, version, cryptoProvider, protectedStorage);
            prodVersion.IsMobile = isMobile;
            prodVersion.IncludeSubscriptionDate = true;
            prodVersion.AssemblyQName = assemblyFullName;
            AddVersionToProduct(product, prodVersion);
            return prodVersion;
        }

        public void AddVersionToProduct(Product product, Version version)
        {
            version.Product = product;
            product.Version.Add(version);
            AddToVersion(version);
            AddLink(product, "Version", version);
            SetLink(version, "Product", product);
        }

        public void CloneContextObjectList(object source, object destination)
        {
            Version fromVersion = source as Version;
            Version toVersion = destination as Version;
            LicenseType fromLicenseType = source as LicenseType;
            LicenseType toLicenseType = destination as LicenseType;
            EMailConfig fromEMailConfig = source as EMailConfig;
            EMailConfig toEMailConfig = destination as EMailConfig;
            UserName fromUser = source as UserName;
            UserName toUser = destination as UserName;
            if (fromVersion != null && toVersion != null)
            {
                foreach (var letter in toVersion.VersionLetter)
                {
                    DeleteObject(letter);
                }
                fromVersion.CloneListTo(toVersion);
                foreach (var letter in toVersion.VersionLetter)
                {
                    AddVersionLetterToContext(toVersion, letter);
                }
            }
            else if (fromLicenseType != null && toLicenseType != null)
            {
                foreach (LicenseFormat format in toLicenseType.LicenseFormat)
                {
                    DeleteObject(format);
                }
                foreach (CustomValues customValue in toLicenseType.CustomValues)
                {
                    DeleteObject(customValue);
                }
                fromLicenseType.CloneListTo(toLicenseType);
                foreach (LicenseFormat format in toLicenseType.LicenseFormat)
                {
                    AddLicenseFormatToContext(toLicenseType, format);
                }
                foreach (CustomValues customValue in toLicenseType.CustomValues)
                {
                    AddCustomValueToContext(toLicenseType, customValue);
                }
            }
            else if (fromEMailConfig != null && toEMailConfig != null)
            {
                foreach (var attachment in toEMailConfig.Attachments)
                {
                    DeleteObject(attachment);
                }
                fromEMailConfig.CloneListTo(toEMailConfig);
                foreach (var attachment in toEMailConfig.Attachments)
                {
                    AddAttachmentToContext(toEMailConfig, attachment);
                }
            }
            else if (fromUser != null && toUser != null)
            {
                foreach (var role in toUser.Roles)
                {
                    DeleteObject(role);
                }
                fromUser.CloneListTo(toUser);
                foreach (var role in toUser.Roles)
                {
                    AddRoleToContext(toUser, role);
                }
            }
        }

        public object CreateContextObject(object description)
        {
            object newDescription = null;
            Product desc = description as Product;
            Version version = description as Version;
            LicenseType licenseType = description as LicenseType;
            EMailConfig eMail = description as EMailConfig;
            UserName user = description as UserName;
            if (desc != null)
            {
                desc = desc.Clone();
                AddToProduct(desc);
                Products.Add(desc);
                newDescription = desc;
            }
            else if (eMail != null)
            {
                eMail = eMail.Clone();
                AddToEMailConfig(eMail);
                EmailList.Add(eMail);
                foreach (var att in eMail.Attachments)
                {
                    AddAttachmentToContext(eMail, att);
                }
                newDescription = eMail;
            }
            else if (version != null)
            {
                if (version.Product != null)
                {
                    desc = GetContextObject(version.Product) as Product;
                    if (desc == null)
                    {
                        desc = CreateContextObject(version.Product) as Product;
                    }
                    version = version.Clone();
                    AddVersionToProduct(desc, version);
                    foreach (var letter in version.VersionLetter)
                    {
                        AddVersionLetterToContext(version, letter);
                    }
                    newDescription = version;
                }
            }
            else if (licenseType != null)
            {
                if (licenseType.Version != null)
                {
                    version = GetContextObject(licenseType.Version) as Version;
                    if (version == null)
                    {
                        version = CreateContextObject(licenseType.Version) as Version;
                    }
                    licenseType = licenseType.Clone();
                    AddLicenseTypeToVersion(version, licenseType);
                    foreach (var format in licenseType.LicenseFormat)
                    {
                        AddLicenseFormatToContext(licenseType, format);
                    }
                    foreach (var customValue in licenseType.CustomValues)
                    {
                        AddCustomValueToContext(licenseType, customValue);
                    }
                    newDescription = licenseType;
                }
            }
            else if (user != null)
            {
                user = user.Clone();
                AddToUserName(user);
                UserList.Add(user);
                foreach (var role in user.Roles)
                {
                    AddRoleToContext(user, role);
                }
                newDescription = user;
            }
            return newDescription;
        }

        public Customer CreateCustomer()
        {
            return Cylarel.Licensing.DataServiceClient.DataEntities.Customer.CreateCustomer(-1);
        }

        public LicenseType CreateLicenseType(Version version)
        {
            int id = GetNextID("LicenseType");
            return Cylarel.Licensing.DataServiceClient.DataEntities.LicenseType.CreateLicenseType(id, version.VersionID);
        }

        public Version CreateVersion(Product product, System.Version version, int cryptoProvider, int protectedStorage)
        {
            int id = GetNextID("Version");
            return Cylarel.Licensing.DataServiceClient.DataEntities.Version.CreateVersion(id, product.ProductID, version.Major, version.Minor, version.Build, version.Revision, cryptoProvider, protectedStorage, DEFAULT_UNLOCK_KEY_FORMAT, false, false, 2, false);
        }

        public void DeleteProduct(Product product)
        {
            foreach (var version in product.Version)
            {
                DeleteVersion(product, version, false);
            }
            product.Version.Clear();
            Products.Remove(product);
            DeleteObject(product);
        }

        public void DeleteVersion(Product product, Version version, bool removeFromCollection)
        {
            foreach (var licenseType in version.LicenseType)
            {
                DeleteObject(licenseType);
            }
            version.LicenseType.Clear();
            if (removeFromCollection) product.Version.Remove(version);
            DeleteObject(version);
        }

        public int GetNextID(string asTableName)
        {
            int id = -1;
            var query = CreateQuery<int>("GetNextID").AddQueryOption("objectName", "'" + asTableName + "'");
            var uri = query.RequestUri.AbsoluteUri.Replace("()", "");
            id = Execute<int>(new Uri(uri)).First();
            return id;
        }

        public object GetContextObject(object description)
        {
            object contextObject = null;
            Type type = description.GetType();
            string columnName = Utilities.GetIDColumnName(type.Name);
            if (columnName != null)
            {
                object objectID = Utilities.GetPropertyValue(description, columnName);
                if (objectID != null)
                {
                    int id = (int)objectID;
                    ParameterExpression pe = Expression.Parameter(typeof(object), "obj");
                    Expression idValue = Expression.Constant(id);
                    Expression conv = Expression.Convert(pe, type);
                    Expression prop = Expression.Property(conv, Utilities.GetPropertyInfo(description, columnName));
                    Expression equal = Expression.Equal(prop, idValue);
                    var lambda = Expression.Lambda<Func<object, bool>>(equal, new ParameterExpression[] { pe }).Compile();
                    contextObject = CreateQuery<object>(type.Name).AsQueryable().Where(lambda).FirstOrDefault();
                }
            }
            return contextObject;
        }

        public ObservableCollection<Customer> GetCustomersByLicenseType(LicenseType licenseType, int top)
        {
            CustomerSearchConditionClient condition = new CustomerSearchConditionClient(top);
            condition.LicenseID = licenseType.LicenseID;
            condition.OrderBy = "Purchase.PurchaseDate DESC";
            return GetCustomerList(condition, top);
        }

        public ObservableCollection<Customer> GetCustomerList(Cylarel.Licensing.Common.CustomerSearchCondition creteria, int top)
        {
            returnedEvent = new AutoResetEvent(false);
            IAsyncResult result = GetCustomerListAsync(creteria, top, new AsyncCallback(GetCustomerListCallback));
            returnedEvent.WaitOne();
            ObservableCollection<Customer> customers = EndGetCustomerList(result);
            return customers;
        }

        public IAsyncResult GetCustomerListAsync(Cylarel.Licensing.Common.CustomerSearchCondition creteria, int top, AsyncCallback callback, object state=null)
        {
            string strCondition = creteria.ToRequestString();
            var query = CreateQuery<Customer>("GetCustomerList").AddQueryOption("condition", "'" + strCondition + "'").AddQueryOption("top", top);
            var uri = query.RequestUri.AbsoluteUri.Replace("()", "");
            return BeginExecute<Customer>(new Uri(uri), callback, state);
        }

        public ObservableCollection<Customer> EndGetCustomerList(IAsyncResult result)
        {
            IEnumerable<Customer> tempCustomers = EndExecute<Customer>(result);
            ObservableCollection<Customer> customers = new ObservableCollection<Customer>();
            foreach (var customer in tempCustomers)
            {
                if (!customers.Contains(customer))
                {
                    if (customer.Country != null)
                    {
                        Country country = CountryList.Where(ctr => ctr.CountryID == customer.Country).FirstOrDefault();
                        customer.Country1 = country;
                        if (country.CountryRegion.Count == 0)
                        {
                            LoadProperty(country, "CountryRegion");
                        }
                        if (customer.State != null)
                        {
                            CountryRegion region = country.CountryRegion.Where(reg => reg.StateID == customer.State).FirstOrDefault();
                            customer.CountryRegion = region;
                        }
                    }
                    customers.Add(customer);
                }
            }
            return customers;
        }

        public LicenseType GetLicenseTypeForUpgrade(Product product, LicenseType fromLicenseType)
        {
            LicenseType licenseType = null;
            if (product.Version.Count == 0)
            {
                LoadProperty(product, "Version");
            }
            var version = product.Version.OrderBy(v => v.Major).ThenBy(v => v.Minor).ThenBy(v => v.Build).ThenBy(v => v.Revision).LastOrDefault();
            if (version != null)
            {
                if (version.LicenseType.Count == 0)
                {
                    LoadProperty(version, "LicenseType");
                }
                licenseType = version.LicenseType.Where(lt => lt.Name.Trim() == fromLicenseType.Name).FirstOrDefault();
                if (licenseType != null)
                {
                    ResolveLicenseTypeParents(licenseType);
                }
            }
            return licenseType;
        }

        public bool IsNew(object entity)
        {
            EntityDescriptor descriptor = GetEntityDescriptor(entity);
            return (descriptor != null && descriptor.State == EntityStates.Added || descriptor == null);
        }

        public void LoadContextObjectList(object destination)
        {
            Version version = destination as Version;
            LicenseType licenseType = destination as LicenseType;
            EMailConfig eMailConfig = destination as EMailConfig;

            if (version != null)
            {
                if (version.VersionLetter.Count == 0)
                {
                    LoadProperty(version, "VersionLetter");
                    foreach (var letter in version.VersionLetter)
                    {
                        LoadProperty(letter, "Version");
                        LoadProperty(letter, "EMailConfig");
                    }
                }
            }
            else if (licenseType != null)
            {
                if (licenseType.LicenseFormat.Count == 0)
                {
                    LoadProperty(licenseType, "LicenseFormat");
                    foreach (var format in licenseType.LicenseFormat)
                    {
                        LoadProperty(format, "LicenseType");
                    }
                }
                if (licenseType.CustomValues.Count == 0)
                {
                    LoadProperty(licenseType, "CustomValues");
                    foreach (var customValue in licenseType.CustomValues)
                    {
                        LoadProperty(customValue, "LicenseType");
                    }
                }
            }
            else if (eMailConfig != null)
            {
                LoadProperty(eMailConfig, "Attachments");
                foreach (var att in eMailConfig.Attachments)
                {
                    LoadProperty(att, "EMailConfig");
                }
            }
        }

        public void ResolveLicenseTypeParents(LicenseType licenseType)
        {
            if (licenseType != null)
            {
                if (licenseType.LicenseFormat.Count == 0)
                {
                    LoadProperty(licenseType, "LicenseFormat");
                    foreach (var format in licenseType.LicenseFormat)
                    {
                        LoadProperty(format, "LicenseType");
                    }
                }
                if (licenseType.Version == null)
                {
                    LoadProperty(licenseType, "Version");
                }
                if (licenseType.Version != null && licenseType.Version.Product == null)
                {
                    LoadProperty(licenseType.Version, "Product");
                }
            }
        }

        public void ResolvePurchaseParents(Purchase sale)
        {
            if (sale != null && sale.LicenseType == null)
            {
                LicenseType licenseType = LicenseType.Where(lt => lt.LicenseID == sale.LicenseID).FirstOrDefault();
                ResolveLicenseTypeParents(licenseType);
                LoadProperty(sale, "LicenseType");
            }
        }

        public void TransferSaleToCustomer(Customer oldCustomer, Customer newCustomer, Purchase sale)
        {
            sale.Customer = newCustomer;
            sale.CustomerID = newCustomer.CustomerID;
            AddLink(newCustomer, "Purchase", sale);
            SetLink(sale, "Customer", newCustomer);
            SaveChanges();
            oldCustomer.Purchase.Remove(sale);
            newCustomer.Purchase.Add(sale);
        }

        public void UndoAddSale(Customer customer, LicenseType licenseType, Purchase sale)
        {
            customer.Purchase.Remove(sale);
            licenseType.Purchase.Remove(sale);
            var rules = sale.LicenseRule.ToArray();
            foreach (var rule in rules)
            {
                sale.LicenseRule.Remove(rule);
                EntityDescriptor entity = Entities.Where(ed => ed.Entity is LicenseRule && ((LicenseRule)ed.Entity).PurchaseID == rule.PurchaseID && ((LicenseRule)ed.Entity).FormatID == rule.FormatID).FirstOrDefault();
                if (entity != null && entity.State != EntityStates.Detached && entity.State != EntityStates.Deleted)
                {
                    DeleteObject(rule);
                }
            }
            var values = sale.LicenseCustomValue.ToArray();
            foreach (var value in values)
            {
                sale.LicenseCustomValue.Remove(value);
                EntityDescriptor entity = Entities.Where(ed => ed.Entity is LicenseCustomValue && ((LicenseCustomValue)ed.Entity).PurchaseID == value.PurchaseID && ((LicenseCustomValue)ed.Entity).Name == value.Name).FirstOrDefault();
                if (entity != null && entity.State != EntityStates.Detached && entity.State != EntityStates.Deleted)
                {
                    DeleteObject(value);
                }
            }
            sale.LicenseRule.Clear();
            sale.LicenseCustomValue.Clear();
        }

        private void OnContextCreated()
        {
            WritingEntity += new EventHandler<ReadingWritingEntityEventArgs>(DataServiceContextEx_WritingEntity);
            MergeOption = MergeOption.AppendOnly;
            IgnoreResourceNotFoundException = true;
        }

        private void GetCustomerListCallback(IAsyncResult result)
        {
            returnedEvent.Set();
        }

        private void DataServiceContextEx_WritingEntity(object sender, ReadingWritingEntityEventArgs e)
        {
            XName xnEntityProperties = XName.Get("properties", e.Data.GetNamespaceOfPrefix("m").NamespaceName);
            XElement properties = null;
            foreach (PropertyInfo info in e.Entity.GetType().GetProperties())
            {
                object[] attributes = info.GetCustomAttributes(typeof(DoNotSerializeAttribute), false);
                if (attributes.Length > 0)
                {
                    if (properties == null)
                    {
                        properties = e.Data.Descendants().Where(xe => xe.Name == xnEntityProperties).First();
                    }

                    XName xpropertyElement = XName.Get(info.Name, e.Data.GetNamespaceOfPrefix("d").NamespaceName);
                    foreach (XElement propertyElement in properties.Descendants(xpropertyElement).ToList())
                    {
                        propertyElement.Remove();
                    }
                }
            }
        }
    }
}
