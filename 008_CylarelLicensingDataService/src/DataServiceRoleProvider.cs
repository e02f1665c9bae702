/*
 * Answers ASP.NET role queries from the licensing database through a DataModelManager that
 * Initialize builds from the configured connection string. The membership checks are derived from
 * GetRolesForUser, while RoleExists and the user lookups are derived from GetRoleByName. User
 * searches filter GetUsersInRole by a name prefix. Listing all roles, and every change to roles or
 * memberships, throws NotSupportedException.
 */
using System;
using System.Collections.Specialized;
using System.Configuration;
using System.Configuration.Provider;
using System.Data.Objects.DataClasses;
using System.Linq;
using System.Web.Hosting;
using System.Web.Security;

namespace Cylarel.Licensing.DataService
{
    /// <summary>
    /// ASP.NET role provider over the Roles and UsersInRoles of the licensing database, which the
    /// service's role checks (Administrator, FloatingLicenseManager) read through HttpContext.User.
    /// Roles are edited through the data service's Roles and UserName sets, not through this provider.
    /// </summary>
    public class DataServiceRoleProvider : RoleProvider
    {
        /// <summary>
        /// Stays null until Initialize runs, so every query method needs Initialize to have been
        /// called first.
        /// </summary>
        private DataModelManager dataModelManager = null;

        public override string ApplicationName
        {
            get;
            set;
        }

        public override void Initialize(string name, NameValueCollection config)
        {
            if (config == null)
                throw new ArgumentNullException("config");

            if (string.IsNullOrEmpty(name))
                name = "DataServiceRoleProvider";

            base.Initialize(name, config);

            // A missing or empty applicationName attribute falls back to the hosting application's
            // virtual path.
            ApplicationName = string.IsNullOrEmpty(config["applicationName"]) ? HostingEnvironment.ApplicationVirtualPath : config["applicationName"];

            // The connectionStringName attribute names an entry in the connectionStrings section.
            // A missing entry, or a string that is blank or only whitespace, stops initialization
            // with a ProviderException.
            ConnectionStringSettings connectionStringSettings = ConfigurationManager.ConnectionStrings[config["connectionStringName"]];
            if (connectionStringSettings == null || connectionStringSettings.ConnectionString.Trim() == string.Empty)
                throw new ProviderException("Connection string cannot be blank.");

            dataModelManager = new DataModelManager(connectionStringSettings.ConnectionString);
        }

        public override string[] GetRolesForUser(string username)
        {
            EntityCollection<Roles> roles = dataModelManager.GetRolesForUser(username);
            // A null role collection becomes an empty array, so callers can test membership
            // without a null check.
            return roles == null ? new string[0] : roles.Select(role => role.Name).ToArray();
        }

        public override bool IsUserInRole(string username, string roleName)
        {
            // Contains on the string array compares role names with ordinal, case-sensitive
            // equality, so "admin" does not match "Admin".
            return GetRolesForUser(username).Contains(roleName);
        }

        public override bool RoleExists(string roleName)
        {
            return dataModelManager.GetRoleByName(roleName) != null;
        }

        public override string[] GetUsersInRole(string roleName)
        {
            Roles role = dataModelManager.GetRoleByName(roleName);
            return role == null ? new string[0] : role.UserName.Select(user => user.Name).ToArray();
        }

        public override string[] FindUsersInRole(string roleName, string usernameToMatch)
        {
            // StartsWith is a prefix match, so "ad" returns both "admin" and "adam" among the
            // role's users, and an empty usernameToMatch returns all of them.
            return GetUsersInRole(roleName).Where(user => user.StartsWith(usernameToMatch)).ToArray();
        }

        public override string[] GetAllRoles()
        {
            throw new NotSupportedException();
        }

        public override void AddUsersToRoles(string[] usernames, string[] roleNames)
        {
            throw new NotSupportedException();
        }

        public override void CreateRole(string roleName)
        {
            throw new NotSupportedException();
        }

        public override bool DeleteRole(string roleName, bool throwOnPopulatedRole)
        {
            throw new NotSupportedException();
        }

        public override void RemoveUsersFromRoles(string[] usernames, string[] roleNames)
        {
            throw new NotSupportedException();
        }
    }
}
