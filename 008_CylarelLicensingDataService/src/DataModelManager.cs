/*
 * Keeps one Entity Framework object context over the licensing database and runs user and role
 * lookups, paged searches, adds and deletes through it. Adds, deletes and edits to returned
 * entities stay pending in that shared context until SaveChanges writes them, and IsDirty reports
 * whether any are waiting. Single-user lookups reload the found row from the store before
 * returning it. The instance owns the context, and Dispose releases it.
 */
using System;
using System.Data;
using System.Data.EntityClient;
using System.Linq;
using System.Collections.Generic;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using Cylarel.Licensing.DataService.Exceptions;

namespace Cylarel.Licensing.DataService
{
    internal class DataModelManager : IDisposable
    {
        /// <summary>
        /// The single context shared by every method; entities returned from it are tracked, so
        /// edits to them are written by the next SaveChanges.
        /// </summary>
        private CylarelLicensingEntities contex;
        public DataModelManager(string connectionString)
        {
            try
            {
                // Opening and closing the connection once tests the connection string here, so a
                // bad string fails at construction rather than at the first query.
                EntityConnection ec = new EntityConnection(connectionString);
                ec.Open();
                ec.Close();

                //Create context
                contex = new CylarelLicensingEntities(ec);
            }
            catch(Exception e)
            {
                // Any failure, whether parsing the string or opening the connection, is rethrown
                // as ConnectionStringException carrying the string, with the original exception as
                // inner.
                ConnectionStringException cse = new ConnectionStringException("", e);
                cse.ConnectionString = connectionString;
                throw cse;
            }
        }

        public bool IsDirty
        {
            get
            {
                // Returns true at the first added, modified or deleted entry; a context with none
                // yields false.
                foreach (ObjectStateEntry oe in
                    contex.ObjectStateManager.GetObjectStateEntries(EntityState.Deleted | EntityState.Added | EntityState.Modified))
                    return true;
                return false;
            }
        }

        #region User methodss
        public UserName AddNewUser(string name)
        {
            UserName newUserName = UserName.CreateUserName(name);
            // Only registers the entity as added; nothing reaches the database until SaveChanges.
            contex.AddToUserName(newUserName);

            return newUserName;
        }

        public bool DeleteUser(string name)
        {
            bool sucess = false;
            // Returns false when no user has the name or when the lookup or delete throws; a true
            // result means the row is only marked deleted until SaveChanges.
            try
            {

                UserName un = GetUserByName(name);
                if (un != null)
                {
                    contex.DeleteObject(un);
                    sucess = true;
                }
            }
            catch(Exception)
            {
            }

            return sucess;
        }

        public void Dispose()
        {
            contex.Dispose();
        }

        public UserName GetUser(string username, bool userIsOnline)
        {
            // Exact name match, and FirstOrDefault gives null when nothing matches; the StoreWins
            // refresh below overwrites any unsaved in-memory edits to this user with stored
            // values.
            UserName user = contex.UserName.Where(ua => ua.Name.Equals(username)).FirstOrDefault();
            if (user != null)
            {
                /*in case provider it is used in environment with more application that uses same database
                 * application needs to be persistent if one of other application reslot reconect database 
                */
                contex.Refresh(RefreshMode.StoreWins, user);
            }

            return user;
        }

        public UserName GetUserByName(string name)
        {
            UserName user = contex.UserName.Where(ua => ua.Name.Equals(name)).FirstOrDefault();
            if (user != null)
            {
                /*in case provider it is used in environment with more application that uses same database
                 * application needs to be persistent if one of other application reslot reconect database 
                */
                contex.Refresh(RefreshMode.StoreWins, user);
            }

            return user;
        }

        public List<UserName> FindUsersByEmail(string emailToMatch, int pageIndex, int pageSize)
        {
            // Prefix match on email, sorted by name, then paged: pageIndex 2 with pageSize 10
            // skips 20 rows and returns rows 21 to 30.
            IQueryable<UserName> query = contex.UserName.Where(ua => ua.Email.StartsWith(emailToMatch)).OrderBy(ua => ua.Name).Skip(pageSize * pageIndex).Take(pageSize);
            return query.ToList();
        }

        public List<UserName> FindUsersByName(string usernameToMatch, int pageIndex, int pageSize)
        {
            IQueryable<UserName> query = contex.UserName.Where(ua => ua.Name.StartsWith(usernameToMatch)).OrderBy(ua => ua.Name).Skip(pageSize * pageIndex).Take(pageSize);
            return query.ToList();
        }

        public List<UserName> GetAllUsers(int pageIndex, int pageSize)
        {
            IQueryable<UserName> query = contex.UserName.Select(ua => ua).OrderBy(ua => ua.Name).Skip(pageSize * pageIndex).Take(pageSize);
            return query.ToList();
        }
        #endregion
        #region Role Methods
        public Roles GetRoleByName(string roleName)
        {
            Roles role = contex.Roles.Where(rl => rl.Name.Equals(roleName)).FirstOrDefault();
            return role;
        }

        public EntityCollection<Roles> GetRolesForUser(string userName)
        {

            UserName user = GetUserByName(userName);
            if (user != null)
            {
                // Loads the user's Roles collection from the store before returning it; an unknown
                // user gives null.
                contex.LoadProperty(user, "Roles");

                return user.Roles;
            }


            return null;
        }
        #endregion

        public void SaveChanges()
        {
            contex.SaveChanges();
        }
    }
}
