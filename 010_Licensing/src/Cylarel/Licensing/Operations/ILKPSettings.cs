using System;
using System.Reflection;
using Cylarel.Licensing.Common;
using Cylarel.Licensing.DataServiceClient.DataEntities;

namespace Cylarel.Licensing.Operations
{
    /// <summary>
    /// Represents licensing client settings.
    /// </summary>
    public class ILKPSettings
    {
        /// <summary>
        /// The type is resolved at run time, so nothing here is checked by the compiler. A missing
        /// or renamed member shows up only when it is first used, as a MissingMemberException from
        /// InvokeMember.
        /// </summary>
        private Type iLKPSettingsType;
        /// <summary>
        /// All setting values live in this loaded object. This wrapper keeps no copies, so every
        /// read and write goes straight to it.
        /// </summary>
        private object iLKPSettings;

        /// <summary>
        /// Initializes a new instance of the <see cref="ILKPSettings"/> class.
        /// </summary>
        public ILKPSettings()
        {
            iLKPSettingsType = AssemblyLoader.FindType(StringTable.EncodedText50);
            // The loaded type must have a public parameterless constructor. Otherwise
            // CreateInstance throws MissingMethodException and no wrapper is created.
            this.iLKPSettings = System.Activator.CreateInstance(this.iLKPSettingsType);
        }

        /// <summary>
        /// Gets or sets base name for containers.
        /// </summary>
        public string BaseContainerName
        {
            get
            {
                // An exception thrown inside the loaded getter arrives wrapped in
                // TargetInvocationException. Callers must look at InnerException to see the cause.
                // The same holds for every forwarded member below.
                return (string)this.iLKPSettingsType.InvokeMember(
                    StringTable.EncodedText51,
                    System.Reflection.BindingFlags.GetProperty | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance,
                    null,
                    this.iLKPSettings,
                    null);
            }

            set
            {
                // The setter looks up its member through its own table entry, separate from the
                // getter's. Both entries must name the same property for a written value to read
                // back.
                this.iLKPSettingsType.InvokeMember(
                    StringTable.EncodedText52,
                    System.Reflection.BindingFlags.SetProperty | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance,
                    null,
                    this.iLKPSettings,
                    new object[] { value });
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether to bypass license expiration check.
        /// </summary>
        public bool BypassExpirationCheck
        {
            get
            {
                return (bool)this.iLKPSettingsType.InvokeMember(
                    StringTable.EncodedText53,
                    BindingFlags.GetProperty | BindingFlags.Public | BindingFlags.Instance,
                    null,
                    this.iLKPSettings,
                    null);
            }

            set
            {
                this.iLKPSettingsType.InvokeMember(
                    StringTable.EncodedText54,
                    BindingFlags.SetProperty | BindingFlags.Public | BindingFlags.Instance,
                    null,
                    this.iLKPSettings,
                    new object[] { value });
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether to bypass signature validation for license activation received through embedded server.
        /// </summary>
        public bool BypassSignatureForEmbedded
        {
            get
            {
                return (bool)this.iLKPSettingsType.InvokeMember(
                    StringTable.EncodedText55,
                    BindingFlags.GetProperty | BindingFlags.Public | BindingFlags.Instance,
                    null,
                    this.iLKPSettings,
                    null);
            }

            set
            {
                this.iLKPSettingsType.InvokeMember(
                    StringTable.EncodedText56,
                    BindingFlags.SetProperty | BindingFlags.Public | BindingFlags.Instance,
                    null,
                    this.iLKPSettings,
                    new object[] { value });
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether to load the license from file. Some license parameters will be undefined if license won't be loaded.
        /// </summary>
        public bool DoLoadLicense
        {
            get
            {
                return (bool)this.iLKPSettingsType.InvokeMember(
                    StringTable.EncodedText57,
                    BindingFlags.GetProperty | BindingFlags.Public | BindingFlags.Instance,
                    null,
                    this.iLKPSettings,
                    null);
            }

            set
            {
                this.iLKPSettingsType.InvokeMember(
                    StringTable.EncodedText58,
                    BindingFlags.SetProperty | BindingFlags.Public | BindingFlags.Instance,
                    null,
                    this.iLKPSettings,
                    new object[] { value });
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether is embedded server only mode used.
        /// </summary>
        public bool EmbeddedOnly
        {
            get
            {
                return (bool)this.iLKPSettingsType.InvokeMember(
                    StringTable.EncodedText59,
                    BindingFlags.GetProperty | BindingFlags.Public | BindingFlags.Instance,
                    null,
                    this.iLKPSettings,
                    null);
            }

            set
            {
                this.iLKPSettingsType.InvokeMember(
                    StringTable.EncodedText60,
                    BindingFlags.SetProperty | BindingFlags.Public | BindingFlags.Instance,
                    null,
                    this.iLKPSettings,
                    new object[] { value });
            }
        }

        /// <summary>
        /// Gets or sets maximum number of containers to use by this application.
        /// </summary>
        public int MaxContainersNumber
        {
            get
            {
                // There is no range check here. Zero, negative or very large values are handed to
                // the loaded object unchanged, and any limit is enforced there.
                return (int)this.iLKPSettingsType.InvokeMember(
                    StringTable.EncodedText61,
                    BindingFlags.GetProperty | BindingFlags.Public | BindingFlags.Instance,
                    null,
                    this.iLKPSettings,
                    null);
            }

            set
            {
                // The int is boxed into the argument array. SetProperty needs the boxed type to
                // match the property type, or the binder rejects the call.
                this.iLKPSettingsType.InvokeMember(
                    StringTable.EncodedText62,
                    BindingFlags.SetProperty | BindingFlags.Public | BindingFlags.Instance,
                    null,
                    this.iLKPSettings,
                    new object[] { value });
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether to use Machine key store or User key store for containers.
        /// </summary>
        public bool UseMachineKeyStore
        {
            get
            {
                return (bool)this.iLKPSettingsType.InvokeMember(
                    StringTable.EncodedText63,
                    BindingFlags.GetProperty | BindingFlags.Public | BindingFlags.Instance,
                    null,
                    this.iLKPSettings,
                    null);
            }

            set
            {
                this.iLKPSettingsType.InvokeMember(
                    StringTable.EncodedText64,
                    BindingFlags.SetProperty | BindingFlags.Public | BindingFlags.Instance,
                    null,
                    this.iLKPSettings,
                    new object[] { value });
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether to machine protected storage or user protected storage for containers.
        /// </summary>
        public bool UseMachineProtectedStorage
        {
            get
            {
                return (bool)this.iLKPSettingsType.InvokeMember(
                    StringTable.EncodedText65,
                    BindingFlags.GetProperty | BindingFlags.Public | BindingFlags.Instance,
                    null,
                    this.iLKPSettings,
                    null);
            }

            set
            {
                this.iLKPSettingsType.InvokeMember(
                    StringTable.EncodedText66,
                    BindingFlags.SetProperty | BindingFlags.Public | BindingFlags.Instance,
                    null,
                    this.iLKPSettings,
                    new object[] { value });
            }
        }

        /// <summary>
        /// Returns a String that represents the current Object.
        /// </summary>
        /// <returns>
        /// A String that represents the current Object.
        /// </returns>
        public override string ToString()
        {
            // Whatever the loaded ToString returns is passed on, including null. There is no
            // fallback text.
            return (string)this.iLKPSettingsType.InvokeMember(
                StringTable.EncodedText67,
                System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance,
                null,
                this.iLKPSettings,
                new object[] { });
        }

        /// <summary>
        /// Determines whether the specified object is equal to the current object.
        /// </summary>
        /// <param name="obj">The object to compare with the current object.</param>
        /// <returns>
        /// true if the specified object  is equal to the current object; otherwise, false.
        /// </returns>
        public override bool Equals(object obj)
        {
            // Equality is decided by the loaded object alone; another ILKPSettings is passed as its
            // loaded object.
            return (bool)this.iLKPSettingsType.InvokeMember(
                StringTable.EncodedText68,
                System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance,
                null,
                this.iLKPSettings,
                new object[] { obj is ILKPSettings ? ((ILKPSettings)obj).iLKPSettings : obj });
        }

        /// <summary>
        /// Serves as a hash function for a particular type. 
        /// </summary>
        /// <returns>
        /// A hash code for the current Object.
        /// </returns>
        public override int GetHashCode()
        {
            // The hash also comes from the loaded object, so Equals and GetHashCode stay
            // consistent only as far as that type's own overrides are.
            return (int)this.iLKPSettingsType.InvokeMember(
                StringTable.EncodedText69,
                System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance,
                null,
                this.iLKPSettings,
                new object[] { });
        }
    }
}
