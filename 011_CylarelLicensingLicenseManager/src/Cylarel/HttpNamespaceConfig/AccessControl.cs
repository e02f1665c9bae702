using System.Collections.Generic;
using System.Linq;
using System.Security.Principal;

namespace Cylarel.HttpNamespaceConfig.AccessControl
{
    public enum AceType
    {
        ACCESS_ALLOWED,
        ACCESS_DENIED
    }

    public enum AceRights
    {
        GENERIC_READ,
        GENERIC_WRITE,
        GENERIC_EXECUTE,
        GENERIC_ALL,
        GENERIC_WRITE_DAC,
        READ_CONTROL
    }

    /// <summary>The Windows well-known SIDs by their WELL_KNOWN_SID_TYPE numbers (those of WellKnownSidType).</summary>
    public enum WELL_KNOWN_SID_TYPE
    {
        WinWorldSid = 1,
        WinAuthenticatedUserSid = 17,
        WinLocalSystemSid = 22,
        WinBuiltinAdministratorsSid = 26,
        WinBuiltinUsersSid = 27
    }

    /// <summary>An account or group, by its SID.</summary>
    public class SecurityIdentity
    {
        private SecurityIdentity(string sid)
        {
            this.Sid = sid;
        }

        public string Sid { get; private set; }

        public static SecurityIdentity SecurityIdentityFromWellKnownSid(WELL_KNOWN_SID_TYPE sidType)
        {
            return new SecurityIdentity(new SecurityIdentifier((WellKnownSidType)sidType, null).Value);
        }
    }

    /// <summary>One entry of an access control list: whom it allows or denies which rights.</summary>
    public class AccessControlEntry
    {
        private static readonly Dictionary<AceRights, string> RightCodes = new Dictionary<AceRights, string>
        {
            { AceRights.GENERIC_READ, "GR" }, { AceRights.GENERIC_WRITE, "GW" }, { AceRights.GENERIC_EXECUTE, "GX" },
            { AceRights.GENERIC_ALL, "GA" }, { AceRights.GENERIC_WRITE_DAC, "WD" }, { AceRights.READ_CONTROL, "RC" }
        };

        private readonly List<AceRights> rights = new List<AceRights>();

        public AccessControlEntry(SecurityIdentity account)
        {
            this.Account = account;
        }

        public SecurityIdentity Account { get; private set; }

        public AceType AceType { get; set; }

        public void Add(AceRights right)
        {
            if (!this.rights.Contains(right))
            {
                this.rights.Add(right);
            }
        }

        /// <summary>The entry in the security descriptor definition language, e.g. (A;;GRGW;;;S-1-5-11).</summary>
        public override string ToString()
        {
            return "(" + (this.AceType == AceType.ACCESS_ALLOWED ? "A" : "D") + ";;" + string.Concat(this.rights.Select(r => RightCodes[r])) + ";;;" + this.Account.Sid + ")";
        }
    }

    public class AccessControlList : List<AccessControlEntry>
    {
    }

    /// <summary>A security descriptor: its access control list, or the SDDL text the system gave for it.</summary>
    public class SecurityDescriptor
    {
        private string sddl;

        public AccessControlList DACL { get; set; }

        public static SecurityDescriptor FromSddl(string sddl)
        {
            return new SecurityDescriptor { sddl = sddl };
        }

        public override string ToString()
        {
            return this.DACL == null ? this.sddl : "D:" + string.Concat(this.DACL.Select(ace => ace.ToString()));
        }
    }
}
