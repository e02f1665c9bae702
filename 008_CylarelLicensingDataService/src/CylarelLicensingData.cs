/*
 * Exposes the licensing database as a WCF Data Services (OData protocol V2) service and adds
 * logging, role-based read filters, write checks and a few custom operations. Each instance builds
 * its entity context in CreateDataSource, taking the connection string from the CylarelIdentity
 * request header when one is sent. The static logger is set up by the first instance that is
 * constructed, and every later member writes to it in pairs: a text record under LOGGER_NAME and
 * an XML record under XML_LOGGER_NAME. Query interceptors return no rows of the listed entity sets
 * to FloatingLicenseManager members. Change interceptors refuse writes by anyone outside
 * Administrator, with an exception for FloatingLicenseManager members on FloatingLicense objects,
 * and they log each change. GetNextID hands out counters from the LastID table under a
 * process-wide lock, and GetCustomerList turns a search condition into parameterized store SQL.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.ServiceModel.Web;
using System.Configuration;
using System.IO;
using System.Text.RegularExpressions;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Data.Services;
using System.Data.Services.Common;
using System.Web.Hosting;
using System.Web;
using System.Net;
using System.Diagnostics;

using System.Security.Principal;
using System.Data.Objects;
using System.Collections.Specialized;
using System.Web.Security;
using System.Data.Objects.DataClasses;

using Cylarel.Licensing.DataService.Resources;
using Cylarel.Logger;
using Cylarel.Licensing.Common;
using Cylarel.Licensing.DataService.Exceptions;

using ErrorMessages = Cylarel.Licensing.DataService.Resources.Messages;

namespace Cylarel.Licensing.DataService
{
    /// <summary>
    /// Entity data service for CylarelLicensing
    /// </summary>
    [System.ServiceModel.Activation.AspNetCompatibilityRequirements(RequirementsMode = System.ServiceModel.Activation.AspNetCompatibilityRequirementsMode.Allowed)]
    [System.ServiceModel.ServiceBehavior(InstanceContextMode = System.ServiceModel.InstanceContextMode.PerSession, ConcurrencyMode = System.ServiceModel.ConcurrencyMode.Multiple)]
    public class CylarelLicensingData: DataService<CylarelLicensingEntities>
    {
        /// <summary>
        /// Key of the text log publisher; each logger.Write call passes it to send a record to the
        /// CylarelLicensingData.log file channel.
        /// </summary>
        public const string LOGGER_NAME = "CylarelLicensingData";
        /// <summary>
        /// Key of the XML log publisher, registered with the CylarelLicensingDataXML.log file
        /// channel; XML records carry name/value fields built by PrepareXmlLogRecord.
        /// </summary>
        public const string XML_LOGGER_NAME = "CylarelLicensingDataXml";
        
        /// <summary>
        /// Static, so all service instances share one logger, and it is configured only by the
        /// first constructor that finds it null. Members other than HandleException call it without
        /// a null check.
        /// </summary>
        internal static SimpleLogger logger = null;
        
        /// <summary>
        /// Role that may add, change and delete in every entity set guarded by the change
        /// interceptors.
        /// </summary>
        static readonly string AdministratorRole = "Administrator";
        /// <summary>
        /// Members of this role see no rows through the query interceptors, and among change
        /// operations they may only write FloatingLicense objects.
        /// </summary>
        static readonly string FloatingLicenseManagerRole = "FloatingLicenseManager";

        /// <summary>
        /// Accepts only a comma-separated list of identifiers (letters, digits, underscores and
        /// dots, starting with a letter or underscore), each with an optional ASC or DESC in any
        /// case. For example "Customer.Name DESC, Customer.City" matches, while "Name)" or "Name;
        /// x" does not.
        /// </summary>
        static readonly Regex OrderByPattern = new Regex(@"^[A-Za-z_][\w\.]*(\s+(ASC|DESC))?(\s*,\s*[A-Za-z_][\w\.]*(\s+(ASC|DESC))?)*$", RegexOptions.IgnoreCase);

        /// <summary>
        /// Static, so GetNextID calls from every instance and session in this process take turns.
        /// It does not coordinate with other processes that use the same database.
        /// </summary>
        static readonly object NextIDLock = new object();
        
        /// <summary>
        /// Last host address found by GetUserHostAddress; it keeps its old value (null at first)
        /// when detection fails.
        /// </summary>
        string userHostAddress;
        
        /// <summary>
        /// Constructor for CylarelLicensingData
        /// </summary>
        public CylarelLicensingData(): base()
        {
            // Any failure here, such as a missing operation context or a LogLevel setting that
            // Enum.Parse cannot read, is swallowed. Because logger is assigned before the
            // configuration is read, a failure leaves a logger with missing publishers, and later
            // instances will not retry.
            try
            {
                //Reference the membership and role provider types
                Type objTypeA = typeof(DataServiceMembershipProvider);
                Type objTypeB = typeof(DataServiceRoleProvider);
                
                string typeNameA = objTypeA.FullName;
                string typeNameB = objTypeB.FullName;
            
                //Initializing the Logger object in case of this it is null
                if (logger == null)
                {
                    //Initializing the Logger object
                    logger = new SimpleLogger();
                    //Initializing data service log parameters
                    DataServiceConfigurationExtension config = GetConfigurationExtension();
                    
                    // Null when the service is not hosted in ASP.NET; then an empty or nonexistent
                    // configured log path is passed to FilePublisher unchanged.
                    HttpContext httpContext = HttpContext.Current;

                    //Create the LogLevel variable to save it to the logger instance
                    //Formating the MessageLevel property to set the appropriate enum value
                    LogLevel logLevel = (LogLevel)Enum.Parse(typeof(LogLevel), config.LogLevel);

                    //Initializing TextLogger if it has to be enabled
                    if (config.TextLoggerEnabled)
                    {
                        //Initializing the Formatter
                        //It is important to use the Messages.resx resource file from the Cylarel.Licensing.DataService
                        //project for sucessfull localization of the log records
                        DefaultFormatter formatter = new DefaultFormatter(Messages.ResourceManager);

                        //Configuring service's log path and filename
                        //In case of the configuration file specifies the path and the directory exists - this path will be used
                        if (string.IsNullOrEmpty(config.TextLogFilePath) || !Directory.Exists(config.TextLogFilePath))
                        {
                            //In case of Web application the 'Logs' directory will be automatically created
                            //under the service root to store the logs files into
                            if (httpContext != null)
                                config.TextLogFilePath = httpContext.Server.MapPath("Logs");
                        }

                        //Creating the file log channel
                        FilePublisher publisher = new FilePublisher(config.TextLogFilePath, "CylarelLicensingData.log", formatter, logLevel);

                        // Registration under LOGGER_NAME is what later Write calls with that key
                        // rely on; if the text logger is disabled, no publisher exists under this
                        // key.
                        logger.RegisterPublisher(LOGGER_NAME, publisher);
                    }

                    //Initializing XmlLogger if it has be enabled
                    if (config.XmlLoggerEnabled)
                    {
                        //Initializing the log Formatter
                        //It is important to use the XmlMessages.resx resource file from the Cylarel.Licensing.DataService
                        //project for sucessfull localization of the log records
                        XmlFormatter formatter = new XmlFormatter(XmlMessages.ResourceManager);

                        //Configuring service's log path and filename
                        //In case of the configuration file specifies the path and the directory exists - this path will be used
                        if (string.IsNullOrEmpty(config.XmlLogFilePath) || !Directory.Exists(config.XmlLogFilePath))
                        {
                            //In case of Web application the 'Logs' directory will be automatically created
                            //under the service root to store the logs files into
                            if (httpContext != null)
                                config.XmlLogFilePath = httpContext.Server.MapPath("Logs");
                        }

                        //Creating the file log channel
                        FilePublisher publisher = new FilePublisher(config.XmlLogFilePath, "CylarelLicensingDataXML.log", formatter, logLevel);

                        // Same pattern for XML records; the two publishers may share the mapped
                        // Logs directory but write to different file names.
                        logger.RegisterPublisher(XML_LOGGER_NAME, publisher);
                    }
                }
            }
            catch
            {
                //In case of exception nothing particular will be done currently
            }
        }

        #region Overriden methods

        /// <summary>
        /// Make configuration for mandatory endpoints
        /// </summary>
        /// <param name="config"></param>
        public static void InitializeService(DataServiceConfiguration config)
        {
            // The data services runtime calls this once for the service type before serving
            // requests. If any setting throws, the settings already applied stay and the rest keep
            // their defaults.
            try
            {
                //Use the Version 2 protocol
                config.DataServiceBehavior.MaxProtocolVersion = System.Data.Services.Common.DataServiceProtocolVersion.V2;

                // Exception details are included in error responses to clients.
                config.UseVerboseErrors = true;

                // Every entity set is fully readable and writable at this level; write
                // restrictions come only from the change interceptors below, and read restrictions
                // only from the query interceptors.
                config.SetEntitySetAccessRule("*", System.Data.Services.EntitySetRights.All);
                // Service operations such as GetNextID, GetCustomersByLicenseType and
                // GetCustomerList are callable by GET for every client.
                config.SetServiceOperationAccessRule("*", System.Data.Services.ServiceOperationRights.AllRead);
            }
            catch
            {
                //In case of any exception the service will use default settings
            }
        }

        /// <summary>
        /// Prefers a DataServiceConfigurationExtension registered on the WCF service host and
        /// otherwise builds one from appSettings. OperationContext.Current must be set, or the
        /// first member access throws; the constructor's catch absorbs that.
        /// </summary>
        static DataServiceConfigurationExtension GetConfigurationExtension()
        {
            // Null outside a WCF operation, in which case the next line throws.
            var context = OperationContext.Current;
            var extension = context.Host.Extensions.Find<DataServiceConfigurationExtension>();

            // Host-supplied settings win; appSettings are only a fallback.
            if (extension == null)
                extension = DataServiceConfigurationExtension.FromConfiguration(ConfigurationManager.AppSettings);

            // The returned object is the host's own extension when one exists, so the
            // constructor's changes to its log paths are made on that shared object.
            return extension;
        }

        #endregion

        #region Service methods

        /// <summary>
        /// Returns next ID value for the specified object name i.e. DB table name
        /// </summary>
        /// <param name="objectName">Database table name</param>
        /// <returns>Next ID value</returns>
        [WebGet(UriTemplate = "GetNextID?objectName={objectName}")]
        [SingleResult]
        public int GetNextID(string objectName)
        {
            // Stays -1 only if no LastID row could be found or created; a normal call returns the
            // incremented counter.
            int value = -1;

            // Read, increment and save happen inside one lock, so two concurrent calls in this
            // process cannot both read the same last value and return the same ID.
            lock (NextIDLock)
            {
            // The LastID row for objectName: either the existing one or a newly added one.
            LastID idHolder = null;

            // The try covers both the query and the indexing, so a database error is handled the
            // same way as a missing row.
            try
            {
                // TableName.Equals(objectName) is translated to an equality test in the store
                // query, so matching follows the database collation.
                var idc = from id in this.CurrentDataSource.LastID
                            where id.TableName.Equals(objectName)
                            select id;

                // Materializes all matching rows; if several exist, only the first is used.
                LastID[] arryIdHolder = idc.ToArray();
                // Throws IndexOutOfRangeException when no row matches, which sends control to the
                // catch that creates one.
                idHolder = arryIdHolder[0];
            }
            catch
            {
                // A new row for objectName is built with -1 as the second argument and added to
                // the context. It is inserted by the SaveChanges call below, together with the
                // counter update.
                idHolder = LastID.CreateLastID(objectName, -1);
                CurrentDataSource.AddToLastID(idHolder);
            }

            // Example: an existing row with LastID1 = 41 makes value 42, stores 42 back and
            // returns 42; the next call returns 43.
            if (idHolder != null)
            {
                //Retrive latest ID
                value = idHolder.LastID1 + 1;

                //Update the LastID data source
                idHolder.LastID1 = value;
                // Saves the new counter (and any newly added row) before the lock is released. If
                // saving fails, the exception propagates, the lock is still released, and no ID is
                // returned.
                this.CurrentDataSource.SaveChanges();
            }
            }

            //Return ID
            return value;
        }

        /// <summary>
        /// Returns list of customers with last sale for a specified License Type
        /// </summary>
        /// <param name="licenseTypeId">License Type ID</param>
        /// <param name="top">The maximum number of records returned</param>
        /// <returns>List of customers</returns>
        [WebGet(UriTemplate = "GetCustomersByLicenseType?licenseTypeId={licenseTypeId}&top={top}")]
        public IQueryable<Customer> GetCustomersByLicenseType(int licenseTypeId, int top)
        {
            // Groups purchases of this license type by customer and orders the groups by each
            // customer's latest purchase date, newest first, giving the customer IDs in recency
            // order. Nothing is executed yet; this stays a composable query.
            var customerIDs = from sale in this.CurrentDataSource.Purchase
                              where sale.LicenseID == licenseTypeId
                              group sale by sale.CustomerID into groups
                              orderby groups.Max(p => p.PurchaseDate) descending
                              select groups.FirstOrDefault().CustomerID;

            // Joins customers to their purchases and keeps rows whose customer is among the first
            // top IDs and whose purchase is of this license type, newest purchase first. A
            // customer appears once for each matching purchase, and top 0 or less gives no rows.
            var customers = (from cust in this.CurrentDataSource.Customer
                             join sale in this.CurrentDataSource.Purchase on cust.CustomerID equals sale.CustomerID
                             select new { cust, sale })
                             .Where(h => customerIDs.Take(top).Contains(h.cust.CustomerID) && h.sale.LicenseID == licenseTypeId)
                             .OrderByDescending(h => h.sale.PurchaseDate).Select(h => h.cust);

            // Returned as IQueryable, so the data service can add its own query options before one
            // store query runs.
            return customers;
        }

        /// <summary>
        /// Returns list of customers with last sale for a specified search condition
        /// </summary>
        /// <param name="condition">Search condition</param>
        /// <param name="top">The number of records returned</param>
        /// <returns>List of filtered customers</returns>
        [WebGet(UriTemplate = "GetCustomerList?condition={condition}&top={top}")]
        public IEnumerable<Customer> GetCustomerList(string condition, int top)
        {
            //Restore the searching condition passed via URI
            CustomerSearchCondition searchCondition = CustomerSearchCondition.FromRequestString(condition);

            //Only plain column lists are accepted as sort order
            string lsOrderBy = IsValidOrderBy(searchCondition.OrderBy) ? searchCondition.OrderBy : null;

            //Local dictionary to eliminate duplicate customers
            Dictionary<int, string> customers = new Dictionary<int, string>(); 
            
            //Assemble the SQL query to select distinct customers
            string lsMasterSelect = "SELECT Customer.* ";
            // top of zero or less means no limit and becomes TOP 2147483647; for example top 20
            // gives "SELECT TOP 20 Customer.CustomerID FROM ".
            string lsSQL = string.Format("SELECT TOP {0} Customer.CustomerID FROM ", top > 0 ? top : int.MaxValue);

            // The RIGHT JOIN from Purchase keeps customers without purchases, and the LEFT JOIN
            // keeps purchases without activations, so filters on customer columns alone still find
            // them.
            string lsFrom = " (Purchase RIGHT JOIN Customer ON Purchase.CustomerID=Customer.CustomerID) LEFT JOIN Activations ON Activations.PurchaseID=Purchase.PurchaseID";
            // Product and Version are joined only when a product is requested, which is why the
            // version filters below are added only in that branch.
            if (searchCondition.ProductID != null)
            {
                // LicenseRule and LicenseFormat are joined in only when rule filters are present,
                // because the rule conditions below refer to their columns.
                if (searchCondition.LicenseRules.Count > 0)
                    lsFrom = " (Product RIGHT JOIN (Version RIGHT JOIN (LicenseType RIGHT JOIN (LicenseFormat RIGHT JOIN (LicenseRule RIGHT JOIN (Purchase RIGHT JOIN Customer ON Purchase.CustomerID=Customer.CustomerID) ON LicenseRule.PurchaseID=Purchase.PurchaseID) ON LicenseFormat.FormatID=LicenseRule.FormatID) ON LicenseType.LicenseID=LicenseFormat.LicenseID) ON Version.VersionID=LicenseType.VersionID) ON Product.ProductID=Version.ProductID) LEFT JOIN Activations ON Activations.PurchaseID=Purchase.PurchaseID";
                else
                    lsFrom = " (Product RIGHT JOIN (Version RIGHT JOIN (LicenseType RIGHT JOIN (Purchase RIGHT JOIN Customer ON Purchase.CustomerID=Customer.CustomerID) ON LicenseType.LicenseID=Purchase.LicenseID) ON Version.VersionID=LicenseType.VersionID) ON Product.ProductID=Version.ProductID) LEFT JOIN Activations ON Activations.PurchaseID=Purchase.PurchaseID";
            }
            else if (searchCondition.LicenseRules.Count > 0)
                lsFrom = "(LicenseFormat RIGHT JOIN (LicenseRule RIGHT JOIN (Purchase RIGHT JOIN Customer ON Purchase.CustomerID=Customer.CustomerID) ON LicenseRule.PurchaseID=Purchase.PurchaseID)ON LicenseFormat.FormatID=LicenseRule.FormatID) LEFT JOIN Activations ON Activations.PurchaseID=Purchase.PurchaseID";
               
            //Assemble query parameters for issued query
            string lsWhere = "";
            // Holds the values behind the {n} placeholders in lsWhere. Placeholder n refers to the
            // item at index n, so values must be added in the same order as their placeholders are
            // written, which PrepareQueryParameter does.
            List<object> loParameters = new List<object>();

            //Add where condition using parameters to exclude possible harmfull sql Injection symbols
            //It is important to add proper text to ordered list
            AddWhereLike(ref lsWhere, "Customer.Name", searchCondition.Name, loParameters);
            // Each AddWhereLike call is skipped for a null or empty value, so only the filled
            // fields of the search condition narrow the result.
            AddWhereLike(ref lsWhere, "Customer.EMail", searchCondition.EMail, loParameters);
            AddWhereLike(ref lsWhere, "Customer.FirstName", searchCondition.FirstName, loParameters);
            AddWhereLike(ref lsWhere, "Customer.LastName", searchCondition.LastName, loParameters);
            AddWhereLike(ref lsWhere, "Customer.Salutation", searchCondition.Salutation, loParameters);
            AddWhereLike(ref lsWhere, "Customer.Company", searchCondition.Company, loParameters);
            AddWhereLike(ref lsWhere, "Customer.Address", searchCondition.Address, loParameters);
            AddWhereLike(ref lsWhere, "Customer.Address2", searchCondition.Address2, loParameters);
            AddWhereLike(ref lsWhere, "Customer.City", searchCondition.City, loParameters);
            AddWhereLike(ref lsWhere, "Customer.PostCode", searchCondition.PostCode, loParameters);
            AddWhereLike(ref lsWhere, "Customer.Phone", searchCondition.Phone, loParameters);
            AddWhereLike(ref lsWhere, "Customer.Fax", searchCondition.Fax, loParameters);

            AddWhereLike(ref lsWhere, "Customer.Comments", searchCondition.Comments, loParameters);
            // Matches customers that have an activation key starting with the given text; this
            // relies on Activations being joined in every FROM variant above.
            AddWhereLike(ref lsWhere, "Activations.ActivationKey", searchCondition.ActivationKey, loParameters);

            // Country and State are compared with equality through parameters, using the Value of
            // the condition field.
            if (searchCondition.Country != null)
            {
                if (lsWhere != string.Empty)
                    lsWhere += " AND ";
                // Example: with two LIKE filters already present, this appends
                // "Customer.Country={2}" and adds the country value as parameter 2.
                lsWhere = PrepareQueryParameter(loParameters, lsWhere, "Customer.Country", "=", searchCondition.Country.Value);
            }

            if (searchCondition.State != null)
            {
                if (lsWhere != string.Empty)
                    lsWhere += " AND ";
                lsWhere = PrepareQueryParameter(loParameters, lsWhere, "Customer.State", "=", searchCondition.State.Value);
            }

            // Product and version numbers are written into the SQL text directly, not through the
            // parameter list.
            if (searchCondition.ProductID != null)
            {
                if (lsWhere != string.Empty)
                    lsWhere += " AND ";
                // Example: ProductID 7 appends "(((Product.ProductID)=7))".
                lsWhere += "(((Product.ProductID)=" + searchCondition.ProductID.Value + "))";

                // The version parts are independent, so Major alone matches every minor, build and
                // revision of that major version.
                if (searchCondition.Major != null)
                {
                    if (lsWhere != string.Empty)
                        lsWhere += " AND ";
                    lsWhere += "Version.Major=" + searchCondition.Major.Value;
                }

                if (searchCondition.Minor != null)
                {
                    if (lsWhere != string.Empty)
                        lsWhere += " AND ";
                    lsWhere += "Version.Minor=" + searchCondition.Minor.Value;
                }
                if (searchCondition.Build != null)
                {
                    if (lsWhere != string.Empty)
                        lsWhere += " AND ";
                    lsWhere += "Version.Build=" + searchCondition.Build.Value;
                }

                if (searchCondition.Revision != null)
                {
                    if (lsWhere != string.Empty)
                        lsWhere += " AND ";
                    lsWhere += "Version.Revision=" + searchCondition.Revision.Value;
                }
            }

            if (searchCondition.CustomerID != null)
            {
                // A value of -1 or below means "no customer filter", like a null.
                if (searchCondition.CustomerID.Value > -1)
                {
                    if (lsWhere != string.Empty)
                        lsWhere += " AND ";
                    lsWhere += "Customer.CustomerID=" + searchCondition.CustomerID.Value;
                }
            }

            if (searchCondition.LicenseID != null)
            {
                // Same rule as CustomerID: -1 or below adds no condition.
                if (searchCondition.LicenseID.Value > -1)
                {
                    if (lsWhere != string.Empty)
                        lsWhere += " AND ";
                    lsWhere += "Purchase.LicenseID=" + searchCondition.LicenseID.Value;
                }
            }

            if (searchCondition.PurchaseID != null)
            {
                if (searchCondition.PurchaseID.Value > -1)
                {
                    if (lsWhere != string.Empty)
                        lsWhere += " AND ";
                    lsWhere += "Purchase.PurchaseID=" + searchCondition.PurchaseID.Value;
                }
            }

            // Unlike the fields above, UserName is matched exactly, not as a prefix.
            if (!string.IsNullOrEmpty(searchCondition.UserName))
            {
                if (lsWhere != string.Empty)
                    lsWhere += " AND ";
                lsWhere = PrepareQueryParameter(loParameters, lsWhere, "Purchase.UserName", "=", searchCondition.UserName);
            }

            // Rules on the same attribute are joined with OR, and different attributes are joined
            // with AND. So a customer must match at least one value for each named attribute.
            if (searchCondition.LicenseRules.Count > 0)
            {
                //Group attributes
                Dictionary<string, string> groupAttributes = new Dictionary<string, string>();

                // Example: rules (A, "x"), (A, "y"), (B, "") give group A =
                // "LicenseFormat.Attribute={0} AND LicenseRule.RuleValue LIKE {1} OR
                // LicenseFormat.Attribute={2} AND LicenseRule.RuleValue LIKE {3}" and group B =
                // "LicenseFormat.Attribute={4}".
                foreach (LicenseRuleDefinition licenseRuleDefinition in searchCondition.LicenseRules)
                {
                    string attrib = null;
                    string currAttributeName = licenseRuleDefinition.Attribute;
                    //Get the conditions already collected for this attribute
                    if (groupAttributes.TryGetValue(currAttributeName, out attrib))
                    {
                        // A group that already has conditions gets " OR " before the next rule's
                        // pair.
                        if (attrib != string.Empty)
                            attrib += " OR ";
                    }
                    else
                        attrib = string.Empty;

                    // The attribute name always becomes a parameterized equality, so a rule
                    // without a value still requires that attribute to be present.
                    attrib = PrepareQueryParameter(loParameters, attrib, "LicenseFormat.Attribute", "=", licenseRuleDefinition.Attribute);
                    // AddWhereLike adds " AND " because attrib is not empty here; since AND binds
                    // tighter than OR in SQL, each attribute/value pair stays together within the
                    // OR list.
                    AddWhereLike(ref attrib, "LicenseRule.RuleValue", licenseRuleDefinition.DefaultValue, loParameters);
                    // Writes the extended text back, because strings are immutable and attrib is a
                    // local copy.
                    groupAttributes[currAttributeName] = attrib;
                }

                // Groups are emitted in dictionary order, which can differ from rule order. That
                // does not matter, because each placeholder names its parameter index.
                foreach (string existAttr in groupAttributes.Values)
                {
                    if (lsWhere != string.Empty)
                        lsWhere += " AND ";
                    // The parentheses keep each group's OR list from mixing with the surrounding
                    // AND conditions.
                    lsWhere += "(" + existAttr + ")";
                }
            }

            // The date bounds are inclusive and are passed as parameter values, not formatted into
            // the SQL text.
            if (searchCondition.StartDate != null)
            {
                if (lsWhere != string.Empty)
                    lsWhere += " AND ";
                lsWhere = PrepareQueryParameter(loParameters, lsWhere, "Purchase.PurchaseDate", ">=", searchCondition.StartDate);
            }

            if (searchCondition.EndDate != null)
            {
                if (lsWhere != string.Empty)
                    lsWhere += " AND ";
                lsWhere = PrepareQueryParameter(loParameters, lsWhere, "Purchase.PurchaseDate", "<=", searchCondition.EndDate);
            }

            //Assemble the master query
            
            lsSQL += lsFrom;
            // The inner query selects at most top customer IDs that meet all conditions.
            if (lsWhere != string.Empty)
                lsSQL += " WHERE " + lsWhere;
            // Grouping by CustomerID makes each ID appear once. This applies TOP to customers
            // rather than to joined purchase or activation rows.
            lsSQL += " GROUP BY Customer.CustomerID ";

            // Because of the GROUP BY, sort columns must be aggregated; each column is wrapped in
            // Max so the inner query stays valid.
            if (!string.IsNullOrEmpty(lsOrderBy))
            {
                // Splitting on ',' keeps the spaces that followed a comma, which end up inside
                // Max( ... ) and do not change the result.
                string[] loOrders = lsOrderBy.Split(',');
                lsSQL += " ORDER BY ";
                string lsOrderString = "";
                foreach (string lsOrder in loOrders)
                {
                    if (lsOrderString != string.Empty)
                        lsOrderString += ",";
                    // ToUpper makes the check case-insensitive, matching the regex's IgnoreCase,
                    // so "name desc" is handled too.
                    if (lsOrder.ToUpper().EndsWith(" DESC") || lsOrder.ToUpper().EndsWith(" ASC"))
                    {
                        //Separate field name from ASC or DESC order
                        int i = lsOrder.LastIndexOf(' ');
                        // lsType keeps the leading space, for example " DESC".
                        string lsType = lsOrder.Substring(i);
                        // Example: "Customer.Name DESC, Customer.City" becomes "Max(Customer.Name)
                        // DESC,Max( Customer.City)".
                        lsOrderString += "Max(" + lsOrder.Substring(0, i) + ")" + lsType;                            
                    }
                    else
                    {
                        // With no direction, the column gets the database's default (ascending)
                        // order.
                        lsOrderString += "Max(" + lsOrder + ")";
                    }
                }
                lsSQL += lsOrderString;
            }
            else
            {
                //Used by default when there is no sort specified
                lsSQL += " ORDER BY Max(Customer.Name)";
            }

            //Then execute the master query
            lsMasterSelect +=  " FROM " + lsFrom + string.Format(" WHERE Customer.CustomerID IN ({0}) ", lsSQL) + (!string.IsNullOrEmpty(lsWhere) ? " AND (" + lsWhere + ")" : "");
            // The outer query reruns the same FROM and WHERE and limits them to the IDs chosen by
            // the inner query. Both copies of lsWhere use the same {n} indexes, so one parameter
            // array serves both. The outer ORDER BY uses the column list unwrapped, because it is
            // not grouped.
            if (!string.IsNullOrEmpty(lsOrderBy))
            {
                lsMasterSelect += " ORDER BY " + lsOrderBy;
            }
            else
            {
                //Default sorting
                lsMasterSelect += " ORDER BY Customer.Name";
            }

            //Return unique list of customers
            ObjectResult<Customer> customerList = this.CurrentDataSource.ExecuteStoreQuery<Customer>(lsMasterSelect, loParameters.ToArray());
            // ExecuteStoreQuery turns the {n} placeholders into store parameters taken from
            // loParameters. Each customer row comes back once per joined purchase, activation or
            // rule row.
            foreach (var customer in customerList)
            {
                // Keeps only the first row for each CustomerID. Since rows arrive sorted, this
                // keeps the requested order while removing repeats.
                if (!customers.ContainsKey(customer.CustomerID))
                {
                    customers[customer.CustomerID] = customer.Name;
                    // This is an iterator, so the whole method, including parsing the condition
                    // and running the query, runs only when the caller starts enumerating.
                    yield return customer;
                }
            }
        }

        #endregion

        #region Query Interceptors

        /// <summary>
        /// Reading query interceptor for 'Product' entity set
        /// </summary>
        /// <returns>Lambda Where expression</returns>
        [QueryInterceptor("Product")]
        public System.Linq.Expressions.Expression<Func<Product, bool>> QueryProductInterceptor()
        {
            // Outside an HTTP context the default false is used, so such callers see all rows.
            bool lbIsFloatingLicenseManager = IsInRole(FloatingLicenseManagerRole, false);

            if (lbIsFloatingLicenseManager)
            {
                // Members of the role get a predicate that is false for every row, so reading this
                // set returns nothing to them; all other users get every row.
                return o => false;
            }
            else
            {
                return o => true;
            }
        }

        /// <summary>
        /// Reading query interceptor for 'Version' entity set
        /// </summary>
        /// <returns>Lambda Where expression</returns>
        [QueryInterceptor("Version")]
        public System.Linq.Expressions.Expression<Func<Version, bool>> QueryVersionInterceptor()
        {
            // Same rule as for Product: no Version rows for FloatingLicenseManager members, all
            // rows for everyone else.
            bool lbIsFloatingLicenseManager = IsInRole(FloatingLicenseManagerRole, false);

            if (lbIsFloatingLicenseManager)
            {
                return o => false;
            }
            else
            {
                return o => true;
            }
        }

        /// <summary>
        /// Reading query interceptor for 'VersionLetter' entity set
        /// </summary>
        /// <returns>Lambda Where expression</returns>
        [QueryInterceptor("VersionLetter")]
        public System.Linq.Expressions.Expression<Func<VersionLetter, bool>> QueryVersionLetterInterceptor()
        {
            // Same role rule as the other read interceptors, applied to VersionLetter.
            bool lbIsFloatingLicenseManager = IsInRole(FloatingLicenseManagerRole, false);

            if (lbIsFloatingLicenseManager)
            {
                return o => false;
            }
            else
            {
                return o => true;
            }
        }

        /// <summary>
        /// Reading query interceptor for 'LicenseType' entity set
        /// </summary>
        /// <returns>Lambda Where expression</returns>
        [QueryInterceptor("LicenseType")]
        public System.Linq.Expressions.Expression<Func<LicenseType, bool>> QueryLicenseTypeInterceptor()
        {
            // LicenseType rows are likewise hidden from FloatingLicenseManager members.
            bool lbIsFloatingLicenseManager = IsInRole(FloatingLicenseManagerRole, false);

            if (lbIsFloatingLicenseManager)
            {
                return o => false;
            }
            else
            {
                return o => true;
            }
        }

        /// <summary>
        /// Reading query interceptor for 'LicenseFormat' entity set
        /// </summary>
        /// <returns>Lambda Where expression</returns>
        [QueryInterceptor("LicenseFormat")]
        public System.Linq.Expressions.Expression<Func<LicenseFormat, bool>> QueryLicenseFormatInterceptor()
        {
            // LicenseFormat follows the same rule.
            bool lbIsFloatingLicenseManager = IsInRole(FloatingLicenseManagerRole, false);

            if (lbIsFloatingLicenseManager)
            {
                return o => false;
            }
            else
            {
                return o => true;
            }
        }

        /// <summary>
        /// Reading query interceptor for 'CustomValues' entity set
        /// </summary>
        /// <returns>Lambda Where expression</returns>
        [QueryInterceptor("CustomValues")]
        public System.Linq.Expressions.Expression<Func<CustomValues, bool>> QueryCustomValuesInterceptor()
        {
            // CustomValues follows the same rule.
            bool lbIsFloatingLicenseManager = IsInRole(FloatingLicenseManagerRole, false);

            if (lbIsFloatingLicenseManager)
            {
                return o => false;
            }
            else
            {
                return o => true;
            }
        }

        /// <summary>
        /// Reading query interceptor for 'EMailConfig' entity set
        /// </summary>
        /// <returns>Lambda Where expression</returns>
        [QueryInterceptor("EMailConfig")]
        public System.Linq.Expressions.Expression<Func<EMailConfig, bool>> QueryEMailConfigInterceptor()
        {
            // EMailConfig follows the same rule.
            bool lbIsFloatingLicenseManager = IsInRole(FloatingLicenseManagerRole, false);

            if (lbIsFloatingLicenseManager)
            {
                return o => false;
            }
            else
            {
                return o => true;
            }
        }

        /// <summary>
        /// Reading query interceptor for 'Attachments' entity set
        /// </summary>
        /// <returns>Lambda Where expression</returns>
        [QueryInterceptor("Attachments")]
        public System.Linq.Expressions.Expression<Func<Attachments, bool>> QueryAttachmentsInterceptor()
        {
            // Attachments follows the same rule.
            bool lbIsFloatingLicenseManager = IsInRole(FloatingLicenseManagerRole, false);

            if (lbIsFloatingLicenseManager)
            {
                return o => false;
            }
            else
            {
                return o => true;
            }
        }

        /// <summary>
        /// Reading query interceptor for 'UserName' entity set
        /// </summary>
        /// <returns>Lambda Where expression</returns>
        [QueryInterceptor("UserName")]
        public System.Linq.Expressions.Expression<Func<UserName, bool>> QueryUserNameInterceptor()
        {
            // UserName follows the same rule.
            bool lbIsFloatingLicenseManager = IsInRole(FloatingLicenseManagerRole, false);

            if (lbIsFloatingLicenseManager)
            {
                return o => false;
            }
            else
            {
                return o => true;
            }
        }

        /// <summary>
        /// Reading query interceptor for 'Roles' entity set
        /// </summary>
        /// <returns>Lambda Where expression</returns>
        [QueryInterceptor("Roles")]
        public System.Linq.Expressions.Expression<Func<Roles, bool>> QueryRolesInterceptor()
        {
            // Roles follows the same rule.
            bool lbIsFloatingLicenseManager = IsInRole(FloatingLicenseManagerRole, false);

            if (lbIsFloatingLicenseManager)
            {
                return o => false;
            }
            else
            {
                return o => true;
            }
        }

        /// <summary>
        /// Reading query interceptor for 'Customer' entity set
        /// </summary>
        /// <returns>Lambda Where expression</returns>
        [QueryInterceptor("Customer")]
        public System.Linq.Expressions.Expression<Func<Customer, bool>> QueryCustomerInterceptor()
        {
            // Customer rows are hidden from FloatingLicenseManager members when read through this
            // entity set. GetCustomerList builds its own store SQL and does not go through this
            // set.
            bool lbIsFloatingLicenseManager = IsInRole(FloatingLicenseManagerRole, false);

            if (lbIsFloatingLicenseManager)
            {
                return o => false;
            }
            else
            {
                return o => true;
            }
        }

        /// <summary>
        /// Reading query interceptor for 'Purchase' entity set
        /// </summary>
        /// <returns>Lambda Where expression</returns>
        [QueryInterceptor("Purchase")]
        public System.Linq.Expressions.Expression<Func<Purchase, bool>> QueryPurchaseInterceptor()
        {
            // Purchase follows the same rule.
            bool lbIsFloatingLicenseManager = IsInRole(FloatingLicenseManagerRole, false);

            if (lbIsFloatingLicenseManager)
            {
                return o => false;
            }
            else
            {
                return o => true;
            }
        }

        /// <summary>
        /// Reading query interceptor for 'Activations' entity set
        /// </summary>
        /// <returns>Lambda Where expression</returns>
        [QueryInterceptor("Activations")]
        public System.Linq.Expressions.Expression<Func<Activations, bool>> QueryActivationsInterceptor()
        {
            // Activations follows the same rule.
            bool lbIsFloatingLicenseManager = IsInRole(FloatingLicenseManagerRole, false);

            if (lbIsFloatingLicenseManager)
            {
                return o => false;
            }
            else
            {
                return o => true;
            }
        }

        /// <summary>
        /// Reading query interceptor for 'LicenseCustomValue' entity set
        /// </summary>
        /// <returns>Lambda Where expression</returns>
        [QueryInterceptor("LicenseCustomValue")]
        public System.Linq.Expressions.Expression<Func<LicenseCustomValue, bool>> QueryLicenseCustomValueInterceptor()
        {
            // LicenseCustomValue follows the same rule.
            bool lbIsFloatingLicenseManager = IsInRole(FloatingLicenseManagerRole, false);

            if (lbIsFloatingLicenseManager)
            {
                return o => false;
            }
            else
            {
                return o => true;
            }
        }

        /// <summary>
        /// Reading query interceptor for 'LicenseRule' entity set
        /// </summary>
        /// <returns>Lambda Where expression</returns>
        [QueryInterceptor("LicenseRule")]
        public System.Linq.Expressions.Expression<Func<LicenseRule, bool>> QueryLicenseRuleInterceptor()
        {
            // LicenseRule follows the same rule.
            bool lbIsFloatingLicenseManager = IsInRole(FloatingLicenseManagerRole, false);

            if (lbIsFloatingLicenseManager)
            {
                return o => false;
            }
            else
            {
                return o => true;
            }
        }

        /// <summary>
        /// Reading query interceptor for 'IssuedKeys' entity set
        /// </summary>
        /// <returns>Lambda Where expression</returns>
        [QueryInterceptor("IssuedKeys")]
        public System.Linq.Expressions.Expression<Func<IssuedKeys, bool>> QueryIssuedKeysInterceptor()
        {
            // IssuedKeys follows the same rule.
            bool lbIsFloatingLicenseManager = IsInRole(FloatingLicenseManagerRole, false);

            if (lbIsFloatingLicenseManager)
            {
                return o => false;
            }
            else
            {
                return o => true;
            }
        }

        #endregion

        #region Change Interceptors

        /// <summary>
        /// Change interceptor checking the access rights for administered entity sets
        /// </summary>
        [ChangeInterceptor("VersionLetter")]
        [ChangeInterceptor("Roles")]
        [ChangeInterceptor("FloatingLicense")]
        [ChangeInterceptor("Product")]
        [ChangeInterceptor("Version")]
        [ChangeInterceptor("CustomValues")]
        [ChangeInterceptor("LicenseFormat")]
        [ChangeInterceptor("EMailConfig")]
        [ChangeInterceptor("Attachments")]
        [ChangeInterceptor("UserName")]
        public void CheckAccessRightChangeInterceptor(object entitySetObject, UpdateOperations updateAction)
        {
            // Starts as false, so any update action other than Add, Change or Delete falls through
            // the switch and is refused.
            bool hasRight = false;

            // Add, Change and Delete share one rule here, unlike OnLicenseTypeChangeInterceptor,
            // which treats Change differently.
            switch (updateAction)
            {
                case UpdateOperations.Add:
                case UpdateOperations.Change:
                case UpdateOperations.Delete:
                    {
                        // Without an HTTP context there is no user to check, and the change is
                        // allowed.
                        HttpContext context = HttpContext.Current;
                        if (context != null)
                        {
                            // Administrators may write every set listed on this method.
                            hasRight = context.User.IsInRole(AdministratorRole);
                            if (!hasRight)
                            {
                                // The entity's runtime type name decides the exception, so only
                                // objects whose class is named FloatingLicense can be written by
                                // the second role.
                                Type currentType = entitySetObject.GetType();
                                if (currentType.Name == "FloatingLicense")
                                {
                                    hasRight = context.User.IsInRole(FloatingLicenseManagerRole);
                                }
                            }
                        }
                        else
                        {
                            // Requests processed outside ASP.NET are always allowed.
                            hasRight = true;
                        }
                        break;
                    }
            }

            if (!hasRight)
            {
                //Generate event in the log file
                string message = string.Format("{0} {1}", updateAction, entitySetObject.GetType().Name);
                // Logs the denial and throws UnauthorizedAccessException, which stops the change.
                // The message is, for example, "Delete Product".
                ThrowHaveNoRightException(message);
            }
        }

        /// <summary>
        /// Change query interceptor for 'LicenseType' entity set
        /// </summary>
        [ChangeInterceptor("LicenseType")]
        public void OnLicenseTypeChangeInterceptor(LicenseType licenseType, UpdateOperations updateAction)
        {
            // False by default, so an update action other than the three cases below is refused.
            bool hasRight = false;

            switch (updateAction)
            {
                // Adding a license type needs the Administrator role whenever an HTTP context
                // exists.
                case UpdateOperations.Add:
                    {
                        //only administrators allowed to add new license type
                        HttpContext context = HttpContext.Current;
                        if (context != null)
                        {
                            hasRight = context.User.IsInRole(AdministratorRole);
                        }
                        else
                        {
                            hasRight = true;
                        }
                        break;
                    }
                case UpdateOperations.Change:
                    {
                        //other users may only submit an unchanged license type
                        HttpContext context = HttpContext.Current;
                        // Non-administrators pass only when the context's state entry for the
                        // submitted object is Unchanged, that is, when none of its values were
                        // modified. If no state entry is found, the change is refused.
                        if (context != null)
                        {
                            hasRight = context.User.IsInRole(AdministratorRole);
                            if (!hasRight)
                            {
                                ObjectStateEntry stateEntry;
                                if ((this.CurrentDataSource.ObjectStateManager.TryGetObjectStateEntry(licenseType, out stateEntry)) && (stateEntry.State == System.Data.EntityState.Unchanged))
                                    hasRight = true;
                            }
                        }
                        else
                        {
                            hasRight = true;
                        }
                        break;
                    }
                // Deleting is limited to administrators, as adding is.
                case UpdateOperations.Delete:
                    {
                        HttpContext context = HttpContext.Current;
                        if (context != null)
                        {
                            hasRight = context.User.IsInRole(AdministratorRole);
                        }
                        else
                        {
                            hasRight = true;
                        }
                        break;
                    }
            }

            // On refusal the message names the action and the type, for example "Change
            // LicenseType".
            if (!hasRight)
            {
                //Generate event in the log file
                string message = string.Format("{0} {1}", updateAction, licenseType.GetType().Name);
                ThrowHaveNoRightException(message);
            }
        }

        /// <summary>
        /// Change query interceptor for all entity sets
        /// </summary>
        [ChangeInterceptor("Activations")]
        [ChangeInterceptor("Product")]
        [ChangeInterceptor("LicenseCustomValue")]
        [ChangeInterceptor("LicenseRule")]
        [ChangeInterceptor("Purchase")]
        [ChangeInterceptor("LicenseType")]
        [ChangeInterceptor("LicenseFormat")]
        [ChangeInterceptor("CustomValues")]
        [ChangeInterceptor("Version")]
        [ChangeInterceptor("IssuedKeys")]
        [ChangeInterceptor("EMailConfig")]
        [ChangeInterceptor("VersionLetter")]
        [ChangeInterceptor("FloatingLicense")]
        [ChangeInterceptor("Attachments")]
        [ChangeInterceptor("UserName")]
        [ChangeInterceptor("Roles")]
        [ChangeInterceptor("Customer")]
        public void LogTreeChangeInterceptor(object entitySetObject, UpdateOperations updateAction)
        {
            // Stays empty for types whose key column cannot be found and that are neither
            // LicenseRule nor LicenseCustomValue.
            string id = string.Empty;

            Type entityType = entitySetObject.GetType();

            // When Utilities returns a key column name for the type name, that property's value
            // becomes the logged key; a null value leaves the key empty.
            string columnName = Utilities.GetIDColumnName(entityType.Name);
            if (columnName != null)
            {
                object value = Utilities.GetPropertyValue(entitySetObject, columnName);
                if (value != null)
                {
                    id = value.ToString();
                }
            }
            else
            {
                // LicenseRule and LicenseCustomValue have no single key column, so their key parts
                // are written out, for example "PurchaseID:5 FormatID:2".
                if (entitySetObject is LicenseRule)
                {
                    LicenseRule licenseRule = entitySetObject as LicenseRule;
                    id = string.Format("PurchaseID:{0} FormatID:{1}", licenseRule.PurchaseID, licenseRule.FormatID);
                }
                else
                {
                    if (entitySetObject is LicenseCustomValue)
                    {
                        LicenseCustomValue customValue = entitySetObject as LicenseCustomValue;
                        id = string.Format("PurchaseID:{0} Name:{1}", customValue.PurchaseID, customValue.Name);
                    }
                }
            }

            HttpContext context = HttpContext.Current;
            // Without an HTTP context the user name is logged as empty.
            string userName = context != null ? context.User.Identity.Name : string.Empty;

            // Also refreshes the cached userHostAddress field.
            string host = GetUserHostAddress();

            //Save the event in the log file
            logger.Write(LOGGER_NAME, LogLevel.Info, "Administration_UpdateTree", entityType.Name, id, host, userName);

            // The XML record adds the object, its key and the user to the IP address and the
            // "ChangeObject" method name.
            NameValueCollection xmlFields = PrepareXmlLogRecord("ChangeObject");
            xmlFields.Add("Object", entityType.Name);
            xmlFields.Add("ObjectKey", id);
            xmlFields.Add("UserName", userName);
            logger.Write(XML_LOGGER_NAME, LogLevel.Info, "Administration_UpdateTree", xmlFields);
        }

        #endregion

        #region Protected methods

        /// <summary>
        /// Create new instance of Entity context
        /// </summary>
        /// <returns>Entity context instance to use in service methods</returns>
        protected override CylarelLicensingEntities CreateDataSource()
        {
            // Stays null unless a usable CylarelIdentity header is found.
            CylarelLicensingEntities context = null;

            // The configured CylarelLicensingEntities connection string, or the text "DEFAULT" if
            // there is no such entry. This value is only logged unless the header replaces it.
            string lsConnectionString = ConfigurationManager.ConnectionStrings["CylarelLicensingEntities"] != null ? ConfigurationManager.ConnectionStrings["CylarelLicensingEntities"].ConnectionString : "DEFAULT";

            //
            //Fetch the custom parameter (CylarelIdentity header)
            //
            OperationContext operationContext = OperationContext.Current;
            
            // Receives the "httpRequest" message property, which holds the HTTP headers of the
            // incoming request.
            object value;
            //Check if there are httpRequest in the OperationContext
            if ((operationContext != null) && (operationContext.RequestContext != null) && (operationContext.RequestContext.RequestMessage != null) && (operationContext.RequestContext.RequestMessage.Properties != null) 
                && (operationContext.RequestContext.RequestMessage.Properties.TryGetValue("httpRequest", out value)))
            {
                // The as-cast yields null if the property is of another type.
                HttpRequestMessageProperty httpRequest = value as HttpRequestMessageProperty;

                //Retrive the connection string from sent header parameter
                if (httpRequest.Headers.AllKeys.Contains("CylarelIdentity"))
                {
                    // The header value replaces the logged string even when it is empty; an empty
                    // header leaves context null and falls back to the parameterless constructor
                    // below.
                    lsConnectionString = httpRequest.Headers["CylarelIdentity"];
                    //Create instance of context to active database
                    if (!string.IsNullOrEmpty(lsConnectionString))
                        context = new CylarelLicensingEntities(lsConnectionString);
                }
            }

            // Used when there is no operation context, no header, or an empty header value.
            if (context == null)
            {
                //database connection extracted from ServiceConfiguration
                context = new CylarelLicensingEntities();
            }

            //Write log event
            string lsLoggedConnectionString = MaskConnectionString(lsConnectionString);
            // Only the masked form reaches the logs, so a password in the string appears as
            // "*****".
            logger.Write(LOGGER_NAME, LogLevel.Trace, "CreateDataContext", lsLoggedConnectionString);

            NameValueCollection xmlFields = PrepareXmlLogRecord("CreateDataSource");
            xmlFields.Add("ConnectionString", lsLoggedConnectionString);
            logger.Write(XML_LOGGER_NAME, LogLevel.Trace, "CreateDataContext", xmlFields);

            //Add Saving event to the log for any entetie
            if (context != null)
                context.SavingChanges += new EventHandler(EntetiesSavingChanges);

            // The runtime uses this context for the rest of the request; CurrentDataSource in the
            // service methods refers to it.
            return context;
        }

        /// <summary>
        /// Handling exception are raised during query processing
        /// </summary>
        /// <param name="args"></param>
        protected override void HandleException(HandleExceptionArgs args)
        {
            // This is the only member that checks for a null logger, so an exception raised before
            // logging was set up can still be handled.
            if (logger != null)
            {
                //The exception would be logged
                //No reason to log Unauthorized events, because they are usual.
                if (!(args.Exception is System.UnauthorizedAccessException))
                {
                    // Denials from the change interceptors throw UnauthorizedAccessException and
                    // are skipped here, because ThrowHaveNoRightException has already logged them
                    // as warnings.
                    logger.Write(LOGGER_NAME, args.Exception);

                    NameValueCollection xmlFields = PrepareXmlLogRecord("HandleException");
                    logger.Write(XML_LOGGER_NAME, args.Exception, xmlFields);
                }
            }

            // Null when the exception is not a DataServiceException.
            DataServiceException dataServiceException = args.Exception as DataServiceException;

            // A 404 whose message mentions LastID is replaced by an ObjectNotFoundException with
            // ObjectType "LastID", so the client receives that exception instead.
            if (dataServiceException != null && dataServiceException.StatusCode == 404 && dataServiceException.Message.Contains("LastID"))
            {
                ObjectNotFoundException exception = new ObjectNotFoundException("LastID", null);
                exception.ObjectType = "LastID";
                args.Exception = exception;
            }

            // The base handler builds the error response from args.Exception, which may be the
            // replacement set above.
            base.HandleException(args);
        }

        /// <summary>
        /// Execute some operation on start processing every request
        /// </summary>
        /// <param name="args">Request processing arguments</param>
        protected override void OnStartProcessingRequest(ProcessRequestArgs args)
        {
            // The base processing runs first; the request is logged afterwards.
            base.OnStartProcessingRequest(args);

            //Save the event in the log file
            logger.Write(LOGGER_NAME, LogLevel.Debug, "StartProcessingRequest", args.OperationContext.RequestMethod, args.OperationContext.AbsoluteRequestUri);

            // The XML record stores the full absolute URI, while the text record passes the Uri
            // object.
            NameValueCollection xmlFields = PrepareXmlLogRecord("OnStartProcessingRequest");

            xmlFields.Add("RequestMethod", args.OperationContext.RequestMethod);
            xmlFields.Add("AbsoluteRequestUri", args.OperationContext.AbsoluteRequestUri.AbsoluteUri);

            logger.Write(XML_LOGGER_NAME, LogLevel.Debug, "StartProcessingRequest", xmlFields);            
        }

        #endregion

        void EntetiesSavingChanges(object sender, EventArgs e)
        {
        }

        #region Private methods
        /// <summary>
        /// Adds a prefix LIKE condition and its parameter. Null or empty values are ignored, and "
        /// AND " is added only when asWhere already holds a condition. A whitespace-only value
        /// trims to "" and becomes "%", which matches any non-null column value.
        /// </summary>
        void AddWhereLike(ref string asWhere, string asColumnName, string value, List<object> aoParameters)
        {
            if (!string.IsNullOrEmpty(value))
            {
                if (asWhere != string.Empty)
                    asWhere += " AND ";
                //The percent sign is appended to search by prefix
                asWhere = PrepareQueryParameter(aoParameters, asWhere, asColumnName, " LIKE ", value.Trim() + "%");
            }
        }

        /// <summary>
        /// Returns the caller's address for web requests, otherwise the first address of the local
        /// host. On failure it returns the previously stored value, which may be null.
        /// </summary>
        string GetUserHostAddress()
        {
            //Try to get the host address on every call
            try
            {
                // HttpContext.Current is read on each call, because it depends on the request
                // being processed.
                HttpContext context = HttpContext.Current;
                if (context != null)
                {
                    userHostAddress = context.Request.UserHostAddress;
                }
                else
                {
                    // Without a web request there is no client address, so the first DNS address
                    // of the machine running the service is used instead.
                    string lsHostName = Dns.GetHostName();

                    //Fetch localhost address the host runs on
                    IPHostEntry currentHost = Dns.GetHostEntry(lsHostName);

                    if (currentHost != null)
                    {
                        IPAddress[] loHostAddresses = currentHost.AddressList;
                        // An empty address list leaves the previous value in place.
                        if (loHostAddresses.Length > 0)
                        {
                            userHostAddress = loHostAddresses[0].ToString();
                        }
                    }
                }
            }
            catch
            {
                //Unable to detect the host address
            }

            // The value is kept in the instance field as well, so later calls that fail return the
            // last detected address.
            return userHostAddress;
        }

        /// <summary>
        /// Identifies if current identity is in specified web role
        /// </summary>
        /// <param name="role">Role name</param>
        /// <param name="defaultValue">Default value if applicable</param>
        /// <returns>true - if the given identity is in specified web role</returns>
        bool IsInRole(string role, bool defaultValue)
        {
            // HttpContext.Current is read twice; both reads refer to the same request.
            if (HttpContext.Current != null)
            {
                return HttpContext.Current.User.IsInRole(role);
            }
            else
            {
                // Callers choose what applies when there is no HTTP request; the query
                // interceptors pass false.
                return defaultValue;
            }
        }

        static bool IsValidOrderBy(string asOrderBy)
        {
            // A null, empty or non-matching value returns false, and GetCustomerList then sorts by
            // Customer.Name.
            return !string.IsNullOrEmpty(asOrderBy) && OrderByPattern.IsMatch(asOrderBy);
        }

        /// <summary>
        /// Replaces the value of any password or pwd key with asterisks, in any case and with
        /// optional spaces around "=". Example: "Data Source=s;Pwd = p;" becomes "Data
        /// Source=s;Pwd=*****;". Null or empty input is returned as is.
        /// </summary>
        static string MaskConnectionString(string asConnectionString)
        {
            if (string.IsNullOrEmpty(asConnectionString))
                return asConnectionString;

            // The value ends at the next ';' or double quote, so the rest of the string is kept.
            return Regex.Replace(asConnectionString, @"(password|pwd)\s*=\s*[^;""]*", "$1=*****", RegexOptions.IgnoreCase);
        }

        /// <summary>
        /// Writes one message to the text channel and the same message to the XML channel, tagged
        /// with the given web method name.
        /// </summary>
        void LogMessage(string asWebMethod, LogLevel level, string asMessage)
        {
            logger.Write(LOGGER_NAME, level, asMessage);

            NameValueCollection xmlFields = PrepareXmlLogRecord(asWebMethod);
            logger.Write(XML_LOGGER_NAME, level, asMessage, xmlFields);
        }

        /// <summary>
        /// Appends the column, the operator and a placeholder numbered by the current parameter
        /// count, then adds the value, so placeholder and index always match. Example: with two
        /// parameters already present, ("Customer.City", " LIKE ", "Ber%") appends "Customer.City
        /// LIKE {2}" and stores "Ber%" at index 2.
        /// </summary>
        string PrepareQueryParameter(List<object> aoParameters, string asQuery, string asColumnName, string asOperation, object aoValue)
        {
            asQuery += asColumnName + asOperation + "{" + aoParameters.Count.ToString() + "}";
            aoParameters.Add(aoValue);

            return asQuery;
        }

        NameValueCollection PrepareXmlLogRecord(string asWebMethod)
        {
            // Calling GetUserHostAddress here also refreshes the cached address on each log
            // record.
            return (new NameValueCollection() { { "IpAddress", GetUserHostAddress() }, { "WebMethod", asWebMethod } });
        }


        /// <summary>
        /// Reads the user from HttpContext.Current, so it needs a current HTTP request. It writes a
        /// warning to both channels and then always throws.
        /// </summary>
        void ThrowHaveNoRightException(string asWebMethod)
        {
            HttpContext context = HttpContext.Current;
            logger.Write(LOGGER_NAME, LogLevel.Warning, "Administration_HaveNoRight", context.User.Identity.Name, asWebMethod);

            NameValueCollection xmlFields = PrepareXmlLogRecord(asWebMethod);
            xmlFields.Add("UserName", context.User.Identity.Name);
            logger.Write(XML_LOGGER_NAME, LogLevel.Warning, "Administration_HaveNoRight", xmlFields);            

            // The localized message is filled with the user name and the action text, for example
            // "Delete Product".
            throw new UnauthorizedAccessException(string.Format(Messages.Administration_HaveNoRight, context.User.Identity.Name, asWebMethod));
        }
        #endregion
    }
}
