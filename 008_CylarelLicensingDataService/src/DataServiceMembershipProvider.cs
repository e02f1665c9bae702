/*
 * Implements an ASP.NET membership provider over the licensing database, with DataModelManager
 * doing all data access through one shared context. Initialize must run first: it sets up the
 * static logger once, reads policy settings with defaults, opens the data model and checks the
 * machine key. Passwords and answers are stored through EncodePassword, by default as an HMACSHA1
 * hash of the value plus a per-user salt, and are checked through CheckPassword. ValidateUser is
 * the login path: it logs each attempt to text and XML publishers, checks lock state and password,
 * then updates login or failure fields and saves.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Configuration;
using System.Text;
using System.Security.Cryptography;
using System.Collections.Specialized;
using System.Configuration.Provider;
using System.Net;
using System.Web.Security;
using System.Web.Configuration;
using System.Web.Hosting;
using System.ServiceModel;
using Cylarel.Licensing.Common;
using Cylarel.Logger;
using Cylarel.Licensing.DataService.Resources;


namespace Cylarel.Licensing.DataService
{
    public partial class DataServiceMembershipProvider : MembershipProvider
    {
        private string connectionString;
        /// <summary>
        /// Created in Initialize; every member that reads or writes users goes through it, and
        /// edits to its entities are written by its SaveChanges.
        /// </summary>
        private DataModelManager dataModelManager = null;
        private bool enablePasswordReset;
        private bool enablePasswordRetrieval;
        /// <summary>
        /// Read in Initialize from the application's web configuration; its validation key is the
        /// HMAC key for hashed values.
        /// </summary>
        private MachineKeySection machineKey;
        private int maxInvalidPasswordAttempts;
        private int minRequiredNonAlphanumericCharacters;
        private int minRequiredPasswordLength;
        private int passwordAttemptWindow;
        /// <summary>
        /// Provider-wide format, used whenever a user row has no format of its own.
        /// </summary>
        private MembershipPasswordFormat pwdFormat = MembershipPasswordFormat.Hashed;
        private string passwordStrengthRegularExpression;
        private bool requiresQuestionAndAnswer;
        private bool requiresUniqueEmail;
        /// <summary>
        /// Keeps the last address found by GetUserHostAddress, which returns it again when a later
        /// lookup throws.
        /// </summary>
        private string userHostAddress;


        /// <summary>
        /// Selects which counter UpdateFailureCount handles; only Password changes any state there.
        /// </summary>
        private enum FailureType
        {
            Password = 0,
            PasswordAnswer = 1
        }

        #region MembershipProvider
        public override string ApplicationName
        {
            get;
            set;
        }

        public override bool EnablePasswordReset
        {
            get { return enablePasswordReset; }
        }

        public override bool EnablePasswordRetrieval
        {
            get { return enablePasswordRetrieval; }
        }

        public override int MaxInvalidPasswordAttempts
        {
            get { return maxInvalidPasswordAttempts; }
        }

        public override int MinRequiredNonAlphanumericCharacters
        {
            get { return minRequiredNonAlphanumericCharacters; }
        }

        public override int MinRequiredPasswordLength
        {
            get { return minRequiredPasswordLength; }
        }

        public override int PasswordAttemptWindow
        {
            get { return passwordAttemptWindow; }
        }

        public override MembershipPasswordFormat PasswordFormat
        {
            get { return pwdFormat; }
        }

        public override string PasswordStrengthRegularExpression
        {
            get { return passwordStrengthRegularExpression; }
        }

        public override bool RequiresQuestionAndAnswer
        {
            get { return requiresQuestionAndAnswer; }
        }

        public override bool RequiresUniqueEmail
        {
            get { return requiresUniqueEmail; }
        }

        public override bool ChangePassword(string username, string oldPassword, string newPassword)
        {

            // The old password must pass ValidateUser first, which also records the login or the
            // failure on the account; a false result leaves the password unchanged.
            if (!ValidateUser(username, oldPassword))
                return false;
            

            ValidatePasswordEventArgs args = new ValidatePasswordEventArgs(username, newPassword, true);
            OnValidatingPassword(args);

            // A handler that cancels leads to an exception: its own FailureInformation if set,
            // otherwise a generic one.
            if (args.Cancel)
            {
                if (args.FailureInformation != null)
                    throw args.FailureInformation;
                throw new Exception("Change password canceled due to new password validation failure.");
            }
            
            // Not null here, because ValidateUser returned true only for a found user.
            UserName uName = dataModelManager.GetUserByName(username);
            // An empty new password clears salt and stored value, and CheckPassword then accepts
            // any password for this user.
            if (string.IsNullOrEmpty(newPassword))
            {
                uName.Salt = null;
                uName.Password = null;
            }
            else
            {
                //set new salt for this user
                uName.Salt = Utilities.CreateSalt(5);
                // A fresh salt is set first because EncodePassword appends the user's current salt
                // to the input.
                uName.Password = EncodePassword(newPassword, uName);
            }
            uName.LastPasswordChangedDate = DateTime.Now;
            uName.ApplicationName = ApplicationName;
            dataModelManager.SaveChanges();

            return true;
        }

        public override bool ChangePasswordQuestionAndAnswer(string username, string password, string newPasswordQuestion, string newPasswordAnswer)
        {
            if (!ValidateUser(username, password))
                return false;
            
            UserName uName = dataModelManager.GetUserByName(username);
            uName.PasswordQuestion = newPasswordQuestion;
            // The answer is encoded with the same format and salt as the password.
            uName.PasswordAnswer = newPasswordAnswer == null ? null : EncodePassword(newPasswordAnswer, uName);
            uName.ApplicationName = ApplicationName;
            dataModelManager.SaveChanges();

            return true;
        }

        public override MembershipUser CreateUser(string username, string password, string email, string passwordQuestion, string passwordAnswer, bool isApproved, object providerUserKey, out MembershipCreateStatus status)
        {
            // The ValidatingPassword event runs first; a cancel ends creation with InvalidPassword
            // before any lookup.
            ValidatePasswordEventArgs args = new ValidatePasswordEventArgs(username, password, true);

            OnValidatingPassword(args);
            if (args.Cancel)
            {
                status = MembershipCreateStatus.InvalidPassword;
                return null;
            }

            // A duplicate is reported only when GetUserNameByEmail returns something other than
            // the empty string.
            if (RequiresUniqueEmail && GetUserNameByEmail(email) != string.Empty)
            {
                status = MembershipCreateStatus.DuplicateEmail;
                return null;
            }

            // Existence check by exact name; a found user ends in DuplicateUserName.
            MembershipUser u = GetUser(username, false);

            if (u == null)
            {
                DateTime createDate = DateTime.Now;

                UserName nUser = dataModelManager.AddNewUser(username);
                nUser.ApplicationName = ApplicationName;
                // Format and salt are set before encoding, so EncodePassword takes the Hashed
                // branch with this user's salt instead of the provider default.
                nUser.PasswordFormat = (int)MembershipPasswordFormat.Hashed;
                //new user sets new salt for his password
                nUser.Salt = Utilities.CreateSalt(5);
                nUser.Password = EncodePassword(password, nUser);
                nUser.Email = email;
                nUser.PasswordQuestion = passwordQuestion;
                nUser.PasswordAnswer = passwordAnswer == null ? null : EncodePassword(passwordAnswer, nUser);
                nUser.IsApproved = isApproved;

                try
                {
                    // A failed save reports ProviderError; either way the method returns the
                    // result of a new GetUser lookup.
                    dataModelManager.SaveChanges();
                    status = MembershipCreateStatus.Success;
                }
                catch (Exception)
                {
                    status = MembershipCreateStatus.ProviderError;
                }
                return GetUser(username, false);
            }
            else
            {
                status = MembershipCreateStatus.DuplicateUserName;
            }
            return null;
        }

        public override bool DeleteUser(string username, bool deleteAllRelatedData)
        {
            // The deletion is only marked in the shared context and is written by the next
            // SaveChanges call made anywhere in this provider.
            return dataModelManager.DeleteUser(username);
        }

        public override MembershipUserCollection FindUsersByEmail(string emailToMatch, int pageIndex, int pageSize, out int totalRecords)
        {
            List<UserName> users = dataModelManager.FindUsersByEmail(emailToMatch, pageIndex, pageSize);

            // totalRecords is the row count of the returned page, as computed by
            // UserListToMembershipCollection.
            return UserListToMembershipCollection(users, out totalRecords);
        }

        public override MembershipUserCollection FindUsersByName(string usernameToMatch, int pageIndex, int pageSize, out int totalRecords)
        {
            List<UserName> users = dataModelManager.FindUsersByName(usernameToMatch, pageIndex, pageSize);

            return UserListToMembershipCollection(users, out totalRecords);
        }

        public override MembershipUserCollection GetAllUsers(int pageIndex, int pageSize, out int totalRecords)
        {
            List<UserName> users = dataModelManager.GetAllUsers(pageIndex, pageSize);

            return UserListToMembershipCollection(users, out totalRecords);
        }

        public override MembershipUser GetUser(string username, bool userIsOnline)
        {
            // The lookup reloads the row from the store; an unknown name gives a null
            // MembershipUser.
            UserName user = dataModelManager.GetUser(username, userIsOnline);

            MembershipUser membershipUser = GetMembershipUser(user);

            return membershipUser;
        }

        public override void Initialize(string name, NameValueCollection config)
        {
            if (config == null)
                throw new ArgumentNullException("config");

            if (string.IsNullOrEmpty(name))
                name = "DataServiceMembershipProvider";

            // A blank description is replaced before base.Initialize so a non-empty one is stored.
            if (string.IsNullOrEmpty(config["description"]))
            {
                config.Remove("description");
                config.Add("description", "Cylarel.Licensing.DataService");
            }

            base.Initialize(name, config);


            // The logger is a static field shared by every provider instance, so publishers are
            // registered only by the first instance that finds it null.
            if (CylarelLicensingData.logger == null)
            {
                CylarelLicensingData.logger = new Logger.SimpleLogger();

                DataServiceConfigurationExtension extension = GetConfigurationExtension();
                HttpContext context = HttpContext.Current;
                
                //Text logger
                LogLevel logLevel = (LogLevel)Enum.Parse(typeof(LogLevel), extension.LogLevel);
                // The level just parsed is looked up by enum name from configuration; a name that
                // is not a LogLevel member makes Enum.Parse throw and stops Initialize.
                if (extension.TextLoggerEnabled)
                {
                    var formater = new Logger.DefaultFormatter(Messages.ResourceManager);
                    // When no folder is configured or it does not exist, a Logs folder under the
                    // site is used, but only inside an HTTP request; outside one the configured
                    // path is kept.
                    if (string.IsNullOrEmpty(extension.TextLogFilePath) || !System.IO.Directory.Exists(extension.TextLogFilePath))
                    {
                        if (context != null)
                        {
                            extension.TextLogFilePath = context.Server.MapPath("Logs");
                        }
                    }
                    var fPublisher = new FilePublisher(extension.TextLogFilePath, "CylarelLicensingData.log", formater, logLevel);

                    CylarelLicensingData.logger.RegisterPublisher("CylarelLicensingData", fPublisher);
                }

                //Xml logger
                LogLevel xmlLogLevel = (LogLevel)Enum.Parse(typeof(LogLevel), extension.LogLevel);
                // The XML publisher follows the same folder rule and takes its level from the same
                // LogLevel setting as the text one.
                if (extension.XmlLoggerEnabled)
                {
                    XmlFormatter xFormatter = new Logger.XmlFormatter(Resources.XmlMessages.ResourceManager);
                    if (string.IsNullOrEmpty(extension.XmlLogFilePath) || !System.IO.Directory.Exists(extension.XmlLogFilePath))
                    {
                        if (context != null)
                        {
                            extension.XmlLogFilePath = context.Server.MapPath("Logs");
                        }
                    }
                    var xPublisher = new FilePublisher(extension.XmlLogFilePath, "CylarelLicensingDataXML.log", xFormatter, xmlLogLevel);

                    CylarelLicensingData.logger.RegisterPublisher("CylarelLicensingDataXml", xPublisher);

                }
            }
            
            
            #region Local variables
            // Missing or empty settings take these defaults, e.g. no maxInvalidPasswordAttempts
            // gives 5 and no passwordAttemptWindow gives 10 minutes; Convert throws on values that
            // are not numbers or booleans.
            ApplicationName = GetConfigValue(config["applicationName"], HostingEnvironment.ApplicationVirtualPath);
            maxInvalidPasswordAttempts = Convert.ToInt32(GetConfigValue(config["maxInvalidPasswordAttempts"], "5"));
            passwordAttemptWindow = Convert.ToInt32(GetConfigValue(config["passwordAttemptWindow"], "10"));
            minRequiredNonAlphanumericCharacters = Convert.ToInt32(GetConfigValue(config["minRequiredNonalphanumericCharacters"], "1"));
            minRequiredPasswordLength = Convert.ToInt32(GetConfigValue(config["minRequiredPasswordLength"], "7"));
            passwordStrengthRegularExpression = Convert.ToString(GetConfigValue(config["passwordStrengthRegularExpression"], string.Empty));
            enablePasswordReset = Convert.ToBoolean(GetConfigValue(config["enablePasswordReset"], "true"));
            enablePasswordRetrieval = Convert.ToBoolean(GetConfigValue(config["enablePasswordRetrieval"], "true"));
            requiresQuestionAndAnswer = Convert.ToBoolean(GetConfigValue(config["requiresQuestionAndAnswer"], "false"));
            requiresUniqueEmail = Convert.ToBoolean(GetConfigValue(config["requiresUniqueEmail"], "true"));
            #endregion
            


            // The string is looked up by the name in connectionStringName; a missing entry or one
            // of only spaces is logged and stops initialization.
            ConnectionStringSettings connectionStringSettings = ConfigurationManager.ConnectionStrings[config["connectionStringName"]];

            if (connectionStringSettings == null || connectionStringSettings.ConnectionString.Trim() == string.Empty)
            {
                ProviderException ex = new ProviderException("Connection string cannot be blank.");
                CylarelLicensingData.logger.Write("CylarelLicensingData", ex);
                throw ex;
            }

            connectionString = connectionStringSettings.ConnectionString;
            try
            {
                // DataModelManager test-opens the connection, so a bad string is logged here and
                // rethrown.
                dataModelManager = new DataModelManager(connectionString);

            }
            catch(Exception e)
            {
                CylarelLicensingData.logger.Write("CylarelLicensingData", e);
                throw e;
            }

            Configuration cfg = WebConfigurationManager.OpenWebConfiguration(HostingEnvironment.ApplicationVirtualPath);
            machineKey = cfg.GetSection("system.web/machineKey") as MachineKeySection;

            if (machineKey.ValidationKey.Contains("AutoGenerate") && PasswordFormat != MembershipPasswordFormat.Clear)
            {
                ProviderException ex = new ProviderException("Hashed or Encrypted passwords are not supported with auto-generated keys.");
                CylarelLicensingData.logger.Write("CylarelLicensingData", ex);
                throw ex;
            }
        }

        public override void UpdateUser(MembershipUser user)
        {
            // Users are matched by name and an unknown name changes nothing; password and answer
            // are not touched here.
            UserName uAccount = dataModelManager.GetUserByName(user.UserName);

            if (uAccount != null)
            {
                uAccount.Email = user.Email;
                uAccount.PasswordQuestion = user.PasswordQuestion;
                uAccount.Comment = user.Comment;
                uAccount.IsApproved = user.IsApproved;
                uAccount.IsLocked = user.IsLockedOut;
                uAccount.IsOnLine = user.IsOnline;
                uAccount.CreationDate = user.CreationDate;
                uAccount.LastLoginDate = user.LastLoginDate;
                uAccount.LastPasswordChangedDate = user.LastPasswordChangedDate;
                uAccount.LastLockedOutDate = user.LastLockoutDate;

                dataModelManager.SaveChanges();
            }
        }

        public override bool ValidateUser(string username, string password)
        {
            bool isValid = false;

            // Every attempt is logged to both publishers before the lookup, with the caller's
            // address.
            CylarelLicensingData.logger.Write("CylarelLicensingData", LogLevel.Debug, "Administration_Login", username, GetUserHostAddress());
            
            NameValueCollection logRecord = PrepareXmlLogRecord("Login");
            logRecord.Add("UserName", username);
            CylarelLicensingData.logger.Write("CylarelLicensingDataXml", LogLevel.Debug, "Administration_Login", logRecord);

            UserName user = dataModelManager.GetUserByName(username);
            
            if (user != null)
            {
                // A locked account fails without checking the password and without changing the
                // failure count.
                if (user.IsLocked == true)
                {
                    string sReason = string.Format("User {0} is locked out.", username);
                    LogLoginFailed(sReason);
                }
                else if (CheckPassword(password, user))
                {
                    // A correct password on an account whose approval is false or null also fails,
                    // with no failure log and no counter change.
                    if (user.IsApproved == true && user.IsApproved.HasValue)
                    {
                        
                        isValid = true;
                        // Success records the login time, clears the lock and failure count, and
                        // saves at once.
                        user.LastLoginDate = DateTime.Now;
                        user.IsOnLine = true;
                        user.IsLocked = false;
                        user.FailedPasswordAttemptCount = 0;
                        dataModelManager.SaveChanges();

                        CylarelLicensingData.logger.Write("CylarelLicensingData", LogLevel.Debug, "Administration_LoggedIn", username, GetUserHostAddress());

                        logRecord = PrepareXmlLogRecord("Login");
                        logRecord.Add("UserName", username);
                        CylarelLicensingData.logger.Write("CylarelLicensingDataXml", LogLevel.Debug, "Administration_LoggedIn", logRecord);
                    }
                }
                else
                {
                    string sReason = string.Format(Resources.Messages.WrongPassword, username);
                    LogLoginFailed(sReason);

                    // Only a wrong password updates the failure counter, which may lock the
                    // account.
                    UpdateFailureCount(user, FailureType.Password);
                }
                
            }
            else
            {
                string sReason = string.Format(Resources.Messages.UserNotFound, username);
                LogLoginFailed(sReason);
            }
            
            return isValid;
            
        }

        /// <summary>
        /// Writes the reason to the text publisher and, together with address and method name, to
        /// the XML publisher.
        /// </summary>
        private void LogLoginFailed(string reason)
        {
            CylarelLicensingData.logger.Write("CylarelLicensingData", LogLevel.Debug, "Administration_LoginFailed", reason);

            NameValueCollection logRecord = PrepareXmlLogRecord("Login");
            logRecord.Add("Reason", reason);
            CylarelLicensingData.logger.Write("CylarelLicensingDataXml", LogLevel.Debug, "Administration_LoginFailed", logRecord);

        }

        #endregion

        #region Helpers
        /// <summary>
        /// An empty stored password accepts any input. Otherwise the user's format decides, falling
        /// back to the provider format when the row has none: Encrypted decrypts the stored value
        /// and compares plain text, Hashed hashes the input with the user's salt and compares
        /// hashes, Clear compares directly.
        /// </summary>
        private bool CheckPassword(string password, UserName user)
        {
            //No password required for diagnostics service. This is just simple 
            //service that will print on screen connection information to the database
            if (string.IsNullOrEmpty(user.Password))
                return true;

            string pass1 = password;
            string pass2 = user.Password;

            switch ((MembershipPasswordFormat)(user.PasswordFormat == null ? (int)PasswordFormat : user.PasswordFormat.Value))
            {
                case MembershipPasswordFormat.Encrypted:

                    pass2 = DecodePassword(user.Password, (MembershipPasswordFormat)user.PasswordFormat);
                    break;

                case MembershipPasswordFormat.Hashed:
                    pass1 = EncodePassword(password, user);
                    break;

                default:
                    break;
            }

            if (pass1 == pass2)
                return true;

            return false;
        }

        /// <summary>
        /// Clear returns the value unchanged; Encrypted decodes Base64, decrypts with the base
        /// provider's DecryptPassword and reads UTF-16 text; Hashed values cannot be reversed and
        /// throw.
        /// </summary>
        private string DecodePassword(string encodedPassword, MembershipPasswordFormat passwordFormat)
        {
            string password = encodedPassword;

            switch (passwordFormat)
            {
                case MembershipPasswordFormat.Clear:

                    break;

                case MembershipPasswordFormat.Encrypted:
                    password = Encoding.Unicode.GetString(DecryptPassword(Convert.FromBase64String(password))); 
                    break;

                case MembershipPasswordFormat.Hashed:
                    throw new ProviderException("Cannot decrypt hashed password.");

                default:
                    throw new ProviderException("Unsupported password format.");
            }

            return password;
        }

        /// <summary>
        /// Produces the stored form of a password or answer in the user's format, or in the
        /// provider format when the row has none; Clear returns the input unchanged.
        /// </summary>
        private string EncodePassword(string password, UserName user)
        {
            string encodedPassword = password;

            switch ((MembershipPasswordFormat)(user.PasswordFormat == null ? (int)PasswordFormat : user.PasswordFormat.Value))
            {
                case MembershipPasswordFormat.Clear:
                    break;

                case MembershipPasswordFormat.Encrypted:
                    encodedPassword = Convert.ToBase64String(EncryptPassword(Encoding.Unicode.GetBytes(password)));
                    break;

                case MembershipPasswordFormat.Hashed: 
                    HMACSHA1 hash = new HMACSHA1();
                    // The HMAC key is the machine key's validation key, turned from hex into bytes
                    // by DataConverter.
                    hash.Key = DataConverter.HexToByte(machineKey.ValidationKey);
                    // Input and salt are each trimmed before joining, so leading or trailing
                    // spaces do not change the hash; e.g. " abc " with salt "xy" hashes "abcxy" as
                    // UTF-16 bytes and Base64-encodes the result.
                    password = password.Trim() + (!string.IsNullOrEmpty(user.Salt) ? user.Salt.Trim() : string.Empty);
                    encodedPassword = Convert.ToBase64String(hash.ComputeHash(Encoding.Unicode.GetBytes(password)));
                    break;

                default:
                    throw new ProviderException("Unsupported password format.");
            }

            return encodedPassword;
        }

        /// <summary>
        /// Null or empty configuration values fall back to the default.
        /// </summary>
        private string GetConfigValue(string configValue, string defaultValue)
        {
            if (string.IsNullOrEmpty(configValue))
                return defaultValue;

            return configValue;
        }

        private DataServiceConfigurationExtension GetConfigurationExtension()
        {
            // Inside a WCF operation the host's registered extension is preferred; outside one, or
            // when none is registered, settings are read from appSettings.
            OperationContext context = OperationContext.Current;

            DataServiceConfigurationExtension extension = null;

            if (context != null)
            {
                extension = context.Host.Extensions.Find<DataServiceConfigurationExtension>();
                if (extension == null)
                    extension = DataServiceConfigurationExtension.FromConfiguration(ConfigurationManager.AppSettings);
            }
            else
            {
                extension = DataServiceConfigurationExtension.FromConfiguration(ConfigurationManager.AppSettings);
            }
            return extension;
        }

        /// <summary>
        /// Maps a row to MembershipUser, with the name as both user name and provider key; a null
        /// row gives null. Each of the listed nullable columns must hold a value, since .Value on a
        /// null one throws InvalidOperationException.
        /// </summary>
        private MembershipUser GetMembershipUser(UserName userAccount)
        {
            MembershipUser user = null;

            if (userAccount != null)
            {
                user = new MembershipUser(this.Name,
                                               userAccount.Name,
                                               userAccount.Name,
                                               userAccount.Email,
                                               userAccount.PasswordQuestion,
                                               userAccount.Comment,
                                               userAccount.IsApproved.Value,
                                               userAccount.IsLocked.Value,
                                               userAccount.CreationDate.Value,
                                               userAccount.LastLoginDate.Value,
                                               userAccount.LastActivityDate.Value,
                                               userAccount.LastPasswordChangedDate.Value,
                                               userAccount.LastLockedOutDate.Value);
            }
            return user;
        }

        private MembershipUser GetMembershipUser(string username)
        {
            UserName user = dataModelManager.GetUserByName(username);
            MembershipUser membershipUser = GetMembershipUser(user);
            return membershipUser;
        }

        /// <summary>
        /// Counts failed password attempts inside a time window of PasswordAttemptWindow minutes.
        /// </summary>
        private void UpdateFailureCount(UserName userAccount, FailureType failureType)
        {
            TimeSpan windowStart;

            switch (failureType)
            {
                case FailureType.Password:
                    windowStart= new TimeSpan(0, PasswordAttemptWindow, 0);
                    // With a 10 minute window and 5 allowed attempts: the first failure, or one
                    // more than 10 minutes after the window start, sets the count to 1, restarts
                    // the window and unlocks; later failures inside the window add one each, and
                    // the fifth locks the account.
                    if (userAccount.FailedPasswordAttemptWindowStart == null ||
                        DateTime.Now > userAccount.FailedPasswordAttemptWindowStart.Value + windowStart)
                    {
                        userAccount.FailedPasswordAttemptCount = 1;
                        userAccount.FailedPasswordAttemptWindowStart = DateTime.Now;
                        userAccount.IsLocked = false;
                    }
                    else
                    {
                        userAccount.FailedPasswordAttemptCount = userAccount.FailedPasswordAttemptCount + 1; 
                        if (userAccount.FailedPasswordAttemptCount >= MaxInvalidPasswordAttempts && userAccount.FailedPasswordAttemptCount != null)
                        {
                            userAccount.IsLocked = true;
                        }
                    }
                    // Saved at once, so count and lock persist even when the caller saves nothing
                    // else.
                    dataModelManager.SaveChanges();
                    break;

                case FailureType.PasswordAnswer:
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// totalRecords counts the rows in the given list, which is the current page only, not all
        /// matching rows in the store.
        /// </summary>
        public MembershipUserCollection UserListToMembershipCollection(List<UserName> userList, out int totalRecords)
        {
            MembershipUserCollection membershipCollection = new MembershipUserCollection();
            totalRecords = 0;

            foreach (UserName user in userList)
            {
                MembershipUser mUser=GetMembershipUser(user);
                if (mUser!=null)
                    membershipCollection.Add(mUser);                                                                     
                
                totalRecords += 1;
            }

            return membershipCollection;

        }
        #endregion

        private NameValueCollection PrepareXmlLogRecord(string asWebMethod)
        {
            NameValueCollection nvc = new NameValueCollection();
            // Each XML log record starts with the caller's address and the method name; callers
            // add their own fields.
            nvc.Add("IpAddress", GetUserHostAddress());
            nvc.Add("WebMethod", asWebMethod);

            return nvc;
        }

        private string GetUserHostAddress()
        {

            try
            {
                HttpContext context = HttpContext.Current;
                // Inside an HTTP request the client's address is used; otherwise the first address
                // found for the local host name is used.
                if (context != null)
                {
                    userHostAddress = context.Request.UserHostAddress;
                }
                else
                {
                    string strHostName = System.Net.Dns.GetHostName();

                    IPHostEntry ipEntry = System.Net.Dns.GetHostEntry(strHostName);
                    if (ipEntry != null)
                    {
                        IPAddress[] addr = ipEntry.AddressList;
                        if (addr.Length > 0)
                        {
                            userHostAddress = addr[0].ToString();
                        }
                    }
                }
            }
            catch {/*ignore*/}
            // Lookup errors are ignored, so the previous value, or null before any success, is
            // returned.
            return userHostAddress;
        }
    }
}
