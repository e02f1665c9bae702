/*
 * Exercises the membership provider's private EncodePassword and CheckPassword through reflection.
 * One shared provider is used, with its machine key written straight into its private field, so no
 * database or web configuration is read. Each test builds a user, encodes a password in that
 * user's format and then checks candidates against the stored value. Hashing must depend on both
 * the password and the salt, and the clear format must store the text as given.
 */
using System.Reflection;
using System.Web.Configuration;
using System.Web.Security;
using Xunit;

namespace Cylarel.Licensing.DataService.Tests
{
	public class MembershipProviderTests
	{
		// The provider's private password helpers, with the machine key Initialize reads from the
		// web configuration; they need no database.
		private static readonly DataServiceMembershipProvider Provider = CreateProvider();

		private static DataServiceMembershipProvider CreateProvider()
		{
			DataServiceMembershipProvider provider = new DataServiceMembershipProvider();
			MachineKeySection machineKey = new MachineKeySection();
			machineKey.ValidationKey = "00112233445566778899AABBCCDDEEFF00112233445566778899AABBCCDDEEFF";
			// The field name must match the provider's private field exactly: if it does not,
			// GetField returns null, the static initializer throws and every test in the class
			// fails.
			typeof(DataServiceMembershipProvider).GetField("machineKey", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(provider, machineKey);
			return provider;
		}

		private static object Call(string method, string password, UserName user)
		{
			// Both helpers take the password and the user in that order; Invoke wraps anything
			// they throw in a TargetInvocationException.
			return typeof(DataServiceMembershipProvider).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Provider, new object[] { password, user });
		}

		[Fact]
		public void HashedPassword_MatchesOnlyTheSamePasswordWithTheSameSalt()
		{
			UserName user = UserName.CreateUserName("ann");
			user.PasswordFormat = (int)MembershipPasswordFormat.Hashed;
			user.Salt = "SALT1";
			user.Password = (string)Call("EncodePassword", "secret", user);

			Assert.NotEqual("secret", user.Password);
			Assert.True((bool)Call("CheckPassword", "secret", user));
			// Surrounding spaces in the candidate are ignored by the check, but a change of case
			// is not.
			Assert.True((bool)Call("CheckPassword", " secret ", user));
			Assert.False((bool)Call("CheckPassword", "Secret", user));
			user.Salt = "SALT2";
			Assert.False((bool)Call("CheckPassword", "secret", user));
		}

		[Fact]
		public void ClearAndEmptyPasswords_FollowTheirOwnRules()
		{
			UserName user = UserName.CreateUserName("bob");
			user.PasswordFormat = (int)MembershipPasswordFormat.Clear;
			user.Password = (string)Call("EncodePassword", "plain", user);

			Assert.Equal("plain", user.Password);
			Assert.False((bool)Call("CheckPassword", "other", user));
			// A user without a password (the diagnostics account) logs in with any password.
			user.Password = null;
			Assert.True((bool)Call("CheckPassword", "anything", user));
		}
	}
}
