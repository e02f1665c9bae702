/*
 * Gives the program one Entity Framework ObjectContext over the licensing model. Each constructor
 * binds the context to the entity container CylarelLicensingEntities and turns lazy loading on.
 * Each property hands out a typed ObjectSet for one of 22 entity sets, and each AddTo method
 * queues a new entity for insertion into a named set. The sets are created on first read and then
 * cached in private fields, so repeated reads on one context return the same set and share its
 * change tracker. Added or loaded entities stay tracked by the context, and nothing reaches the
 * database until SaveChanges is called.
 */
namespace Cylarel.Licensing.DataService {
    using System;
    using System.Data.EntityClient;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;


    /// <summary>
    /// Every string passed to the base class below must match a name in the conceptual model. That
    /// covers the container name in the constructors and the set names in CreateObjectSet and
    /// AddObject. Entity Framework resolves these names at runtime, so a misspelt one fails only
    /// when that member is first used.
    /// </summary>
    public class CylarelLicensingEntities : ObjectContext {
        
        /// <summary>
        /// Reads the connection string named CylarelLicensingEntities from the application
        /// configuration; if that entry is missing, this constructor fails at runtime.
        /// </summary>
        public CylarelLicensingEntities() : 
                base("name=CylarelLicensingEntities", "CylarelLicensingEntities") {
            // With lazy loading on, reading a navigation property such as Activations.Purchase on
            // a tracked entity runs a query the first time it is read. Without it, such references
            // read as null until they are loaded explicitly.
            this.ContextOptions.LazyLoadingEnabled = true;
        }
        
        /// <summary>
        /// Accepts either a full EntityClient connection string, with its metadata, provider and
        /// provider connection string parts, or the name=Key form that points at a configuration
        /// entry.
        /// </summary>
        public CylarelLicensingEntities(string connectionString) : 
                base(connectionString, "CylarelLicensingEntities") {
            // Each constructor sets this option on its own, so any further constructor must set it
            // too to keep loading behaviour the same.
            this.ContextOptions.LazyLoadingEnabled = true;
        }
        
        /// <summary>
        /// The given EntityConnection must already carry metadata that defines the
        /// CylarelLicensingEntities container. The context then works through that connection
        /// instead of building one from configuration.
        /// </summary>
        public CylarelLicensingEntities(EntityConnection connection) : 
                base(connection, "CylarelLicensingEntities") {
            this.ContextOptions.LazyLoadingEnabled = true;
        }
        /// <summary>
        /// Cache for the Activations set: null until the property is first read, then that one
        /// instance for the life of the context.
        /// </summary>
        private ObjectSet<Activations> _Activations;

        public ObjectSet<Activations> Activations {
            get {
                // Deferring creation means a context only builds the sets it actually reads. For
                // example, reading Activations twice creates one ObjectSet on the first read and
                // returns the cached one on the second.
                if ((this._Activations == null)) {
                    // The argument names the entity set, not the CLR type, and must equal the set
                    // name in the model; here it matches the property name.
                    this._Activations = base.CreateObjectSet<Activations>("Activations");
                }

                return this._Activations;
            }
        }
        private ObjectSet<Attachments> _Attachments;

        public ObjectSet<Attachments> Attachments {
            get {
                if ((this._Attachments == null)) {
                    this._Attachments = base.CreateObjectSet<Attachments>("Attachments");
                }

                return this._Attachments;
            }
        }
        private ObjectSet<Country> _Country;

        public ObjectSet<Country> Country {
            get {
                if ((this._Country == null)) {
                    // Country and CountryRegion are linked by the FK_CountryRegion_Country
                    // association. Entities read from either set can therefore reach the other
                    // through navigation properties that lazy loading fills on demand.
                    this._Country = base.CreateObjectSet<Country>("Country");
                }

                return this._Country;
            }
        }
        private ObjectSet<CountryRegion> _CountryRegion;

        public ObjectSet<CountryRegion> CountryRegion {
            get {
                if ((this._CountryRegion == null)) {
                    this._CountryRegion = base.CreateObjectSet<CountryRegion>("CountryRegion");
                }

                return this._CountryRegion;
            }
        }
        private ObjectSet<Customer> _Customer;

        public ObjectSet<Customer> Customer {
            get {
                if ((this._Customer == null)) {
                    this._Customer = base.CreateObjectSet<Customer>("Customer");
                }

                return this._Customer;
            }
        }
        private ObjectSet<CustomValues> _CustomValues;

        public ObjectSet<CustomValues> CustomValues {
            get {
                if ((this._CustomValues == null)) {
                    this._CustomValues = base.CreateObjectSet<CustomValues>("CustomValues");
                }

                return this._CustomValues;
            }
        }
        private ObjectSet<DynamicAWSSettings> _DynamicAWSSettings;

        public ObjectSet<DynamicAWSSettings> DynamicAWSSettings {
            get {
                if ((this._DynamicAWSSettings == null)) {
                    this._DynamicAWSSettings = base.CreateObjectSet<DynamicAWSSettings>("DynamicAWSSettings");
                }

                return this._DynamicAWSSettings;
            }
        }
        private ObjectSet<EMailConfig> _EMailConfig;

        public ObjectSet<EMailConfig> EMailConfig {
            get {
                if ((this._EMailConfig == null)) {
                    this._EMailConfig = base.CreateObjectSet<EMailConfig>("EMailConfig");
                }

                return this._EMailConfig;
            }
        }
        private ObjectSet<LastID> _LastID;

        public ObjectSet<LastID> LastID {
            get {
                if ((this._LastID == null)) {
                    this._LastID = base.CreateObjectSet<LastID>("LastID");
                }

                return this._LastID;
            }
        }
        private ObjectSet<LicenseCustomValue> _LicenseCustomValue;

        public ObjectSet<LicenseCustomValue> LicenseCustomValue {
            get {
                if ((this._LicenseCustomValue == null)) {
                    this._LicenseCustomValue = base.CreateObjectSet<LicenseCustomValue>("LicenseCustomValue");
                }

                return this._LicenseCustomValue;
            }
        }
        private ObjectSet<LicenseFormat> _LicenseFormat;

        public ObjectSet<LicenseFormat> LicenseFormat {
            get {
                if ((this._LicenseFormat == null)) {
                    this._LicenseFormat = base.CreateObjectSet<LicenseFormat>("LicenseFormat");
                }

                return this._LicenseFormat;
            }
        }
        private ObjectSet<LicenseRule> _LicenseRule;

        public ObjectSet<LicenseRule> LicenseRule {
            get {
                if ((this._LicenseRule == null)) {
                    this._LicenseRule = base.CreateObjectSet<LicenseRule>("LicenseRule");
                }

                return this._LicenseRule;
            }
        }
        private ObjectSet<LicenseType> _LicenseType;

        public ObjectSet<LicenseType> LicenseType {
            get {
                if ((this._LicenseType == null)) {
                    this._LicenseType = base.CreateObjectSet<LicenseType>("LicenseType");
                }

                return this._LicenseType;
            }
        }
        private ObjectSet<Product> _Product;

        public ObjectSet<Product> Product {
            get {
                if ((this._Product == null)) {
                    this._Product = base.CreateObjectSet<Product>("Product");
                }

                return this._Product;
            }
        }
        private ObjectSet<Purchase> _Purchase;

        public ObjectSet<Purchase> Purchase {
            get {
                if ((this._Purchase == null)) {
                    this._Purchase = base.CreateObjectSet<Purchase>("Purchase");
                }

                return this._Purchase;
            }
        }
        private ObjectSet<Roles> _Roles;

        public ObjectSet<Roles> Roles {
            get {
                if ((this._Roles == null)) {
                    this._Roles = base.CreateObjectSet<Roles>("Roles");
                }

                return this._Roles;
            }
        }
        private ObjectSet<UserName> _UserName;

        public ObjectSet<UserName> UserName {
            get {
                if ((this._UserName == null)) {
                    this._UserName = base.CreateObjectSet<UserName>("UserName");
                }

                return this._UserName;
            }
        }
        private ObjectSet<Version> _Version;

        public ObjectSet<Version> Version {
            get {
                if ((this._Version == null)) {
                    this._Version = base.CreateObjectSet<Version>("Version");
                }

                return this._Version;
            }
        }
        private ObjectSet<VersionLetter> _VersionLetter;

        public ObjectSet<VersionLetter> VersionLetter {
            get {
                if ((this._VersionLetter == null)) {
                    this._VersionLetter = base.CreateObjectSet<VersionLetter>("VersionLetter");
                }

                return this._VersionLetter;
            }
        }
        private ObjectSet<IssuedKeys> _IssuedKeys;

        public ObjectSet<IssuedKeys> IssuedKeys {
            get {
                if ((this._IssuedKeys == null)) {
                    this._IssuedKeys = base.CreateObjectSet<IssuedKeys>("IssuedKeys");
                }

                return this._IssuedKeys;
            }
        }
        private ObjectSet<FloatingLicense> _FloatingLicense;

        public ObjectSet<FloatingLicense> FloatingLicense {
            get {
                if ((this._FloatingLicense == null)) {
                    this._FloatingLicense = base.CreateObjectSet<FloatingLicense>("FloatingLicense");
                }

                return this._FloatingLicense;
            }
        }
        private ObjectSet<EmailStopList> _EmailStopList;

        public ObjectSet<EmailStopList> EmailStopList {
            get {
                if ((this._EmailStopList == null)) {
                    this._EmailStopList = base.CreateObjectSet<EmailStopList>("EmailStopList");
                }

                return this._EmailStopList;
            }
        }

        /// <summary>
        /// AddObject attaches the entity in the Added state under the Activations set, and the row
        /// is inserted only when SaveChanges runs. Passing null, or an entity already tracked by
        /// another context, makes AddObject throw.
        /// </summary>
        public void AddToActivations(Activations activations) {
            base.AddObject("Activations", activations);
        }

        public void AddToAttachments(Attachments attachments) {
            base.AddObject("Attachments", attachments);
        }

        /// <summary>
        /// AddObject also adds unattached entities reachable from this Country, such as those in
        /// its CountryRegion or Customer collections, each to its own set in the Added state.
        /// </summary>
        public void AddToCountry(Country country) {
            base.AddObject("Country", country);
        }

        public void AddToCountryRegion(CountryRegion countryRegion) {
            base.AddObject("CountryRegion", countryRegion);
        }

        public void AddToCustomer(Customer customer) {
            base.AddObject("Customer", customer);
        }

        public void AddToCustomValues(CustomValues customValues) {
            base.AddObject("CustomValues", customValues);
        }

        public void AddToDynamicAWSSettings(DynamicAWSSettings dynamicAWSSettings) {
            base.AddObject("DynamicAWSSettings", dynamicAWSSettings);
        }

        public void AddToEMailConfig(EMailConfig eMailConfig) {
            base.AddObject("EMailConfig", eMailConfig);
        }

        public void AddToLastID(LastID lastID) {
            base.AddObject("LastID", lastID);
        }

        public void AddToLicenseCustomValue(LicenseCustomValue licenseCustomValue) {
            base.AddObject("LicenseCustomValue", licenseCustomValue);
        }

        public void AddToLicenseFormat(LicenseFormat licenseFormat) {
            base.AddObject("LicenseFormat", licenseFormat);
        }

        public void AddToLicenseRule(LicenseRule licenseRule) {
            base.AddObject("LicenseRule", licenseRule);
        }

        public void AddToLicenseType(LicenseType licenseType) {
            base.AddObject("LicenseType", licenseType);
        }

        public void AddToProduct(Product product) {
            base.AddObject("Product", product);
        }

        /// <summary>
        /// Activations refer to Purchase through FK_Activations_Purchase. A new Activations whose
        /// Purchase is set to a new Purchase is therefore inserted with it when either one is added
        /// here.
        /// </summary>
        public void AddToPurchase(Purchase purchase) {
            base.AddObject("Purchase", purchase);
        }

        public void AddToRoles(Roles roles) {
            base.AddObject("Roles", roles);
        }

        public void AddToUserName(UserName userName) {
            base.AddObject("UserName", userName);
        }

        public void AddToVersion(Version version) {
            base.AddObject("Version", version);
        }

        public void AddToVersionLetter(VersionLetter versionLetter) {
            base.AddObject("VersionLetter", versionLetter);
        }

        public void AddToIssuedKeys(IssuedKeys issuedKeys) {
            base.AddObject("IssuedKeys", issuedKeys);
        }

        public void AddToFloatingLicense(FloatingLicense floatingLicense) {
            base.AddObject("FloatingLicense", floatingLicense);
        }

        /// <summary>
        /// Like every AddTo method, this does the same as calling AddObject on the EmailStopList
        /// set property; either path leaves the entity tracked by this context.
        /// </summary>
        public void AddToEmailStopList(EmailStopList emailStopList) {
            base.AddObject("EmailStopList", emailStopList);
        }
    }
}
