/*
 * Handles the membership provider's lookups by e-mail, key and online state, and the recovery
 * paths that return, reset or unlock a password. GetPassword and ResetPassword first call
 * GetUserWithAnswer, which loads the user through dataModelManager and, when
 * RequiresQuestionAndAnswer is set, checks the answer. Edits to a loaded user reach the store only
 * through dataModelManager.SaveChanges, so each writing method ends with that call.
 */
using System;
using System.Linq;
using System.Web.Security;
using System.Configuration.Provider;
using Cylarel.Licensing.Common;

namespace Cylarel.Licensing.DataService
{
    public partial class DataServiceMembershipProvider
    {
        /// <summary>
        /// Counts the users marked online at their last login.
        /// </summary>
        public override int GetNumberOfUsersOnline()
        {
            // Users whose IsOnLine is null count as offline, because only an explicit true passes
            // the filter.
            return dataModelManager.GetAllUsers(0, int.MaxValue).Count(user => user.IsOnLine == true);
        }

        public override string GetPassword(string username, string answer)
        {
            if (!EnablePasswordRetrieval)
                throw new ProviderException("Password retrieval is not enabled.");

            UserName user = GetUserWithAnswer(username, answer);
            // A user with no recorded PasswordFormat is decoded with the provider-wide
            // PasswordFormat instead.
            return DecodePassword(user.Password, (MembershipPasswordFormat)(user.PasswordFormat == null ? (int)PasswordFormat : user.PasswordFormat.Value));
        }

        /// <summary>
        /// The provider's user key is the user name.
        /// </summary>
        public override MembershipUser GetUser(object providerUserKey, bool userIsOnline)
        {
            return GetUser(Convert.ToString(providerUserKey), userIsOnline);
        }

        /// <summary>
        /// The name of the user with that e-mail address, or an empty string.
        /// </summary>
        public override string GetUserNameByEmail(string email)
        {
            if (string.IsNullOrEmpty(email))
                return string.Empty;

            // The results are filtered again for an exact, case-sensitive Email match, and the
            // first such user wins when several share the address.
            UserName user = dataModelManager.FindUsersByEmail(email, 0, int.MaxValue).Where(u => u.Email == email).FirstOrDefault();
            return user != null ? user.Name : string.Empty;
        }

        /// <summary>
        /// Gives the user a new generated password (with a new salt) and returns it.
        /// </summary>
        public override string ResetPassword(string username, string answer)
        {
            if (!EnablePasswordReset)
                throw new NotSupportedException("Password reset is not enabled.");

            UserName user = GetUserWithAnswer(username, answer);
            string newPassword = Membership.GeneratePassword(MinRequiredPasswordLength, MinRequiredNonAlphanumericCharacters);

            // Validation runs before any field changes, so a cancelled check leaves the stored
            // password, salt and dates untouched.
            ValidatePasswordEventArgs args = new ValidatePasswordEventArgs(username, newPassword, false);
            OnValidatingPassword(args);
            if (args.Cancel)
            {
                if (args.FailureInformation != null)
                    throw args.FailureInformation;
                throw new MembershipPasswordException("Reset password canceled due to password validation failure.");
            }

            // The salt is replaced before encoding, so EncodePassword, which receives the user,
            // sees the new salt.
            user.Salt = Utilities.CreateSalt(5);
            user.Password = EncodePassword(newPassword, user);
            user.LastPasswordChangedDate = DateTime.Now;
            dataModelManager.SaveChanges();

            return newPassword;
        }

        public override bool UnlockUser(string userName)
        {
            UserName user = dataModelManager.GetUserByName(userName);
            if (user == null)
                return false;

            user.IsLocked = false;
            user.FailedPasswordAttemptCount = 0;
            user.LastLockedOutDate = DateTime.Now;
            dataModelManager.SaveChanges();
            return true;
        }

        /// <summary>
        /// The user, after the password answer was checked where the provider requires one.
        /// </summary>
        private UserName GetUserWithAnswer(string username, string answer)
        {
            UserName user = dataModelManager.GetUserByName(username);
            if (user == null)
                throw new MembershipPasswordException(string.Format(Resources.Messages.UserNotFound, username));

            // The answer is encoded like a password, using the user, and compared with the stored
            // PasswordAnswer; a null answer is encoded as an empty string. The failure is recorded
            // through UpdateFailureCount before the exception is thrown.
            if (RequiresQuestionAndAnswer && EncodePassword(answer ?? string.Empty, user) != user.PasswordAnswer)
            {
                UpdateFailureCount(user, FailureType.PasswordAnswer);
                throw new MembershipPasswordException("Incorrect password answer.");
            }
            return user;
        }
    }
}
