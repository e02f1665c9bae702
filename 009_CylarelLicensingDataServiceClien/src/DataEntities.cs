namespace Cylarel.Licensing.DataServiceClient.DataEntities
{
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;

    // Client-side members of the entity classes of DataEntities.Designer.cs: copies of an entity
    // for another context, the licence rules of a sale, and values the views show that the data
    // service does not store.

    public partial class Customer
    {
        private bool doLoadSales = true;

        /// <summary>
        /// False once a sale was taken from the customer on the client, so its sales are not loaded
        /// again over the change.
        /// </summary>
        [DoNotSerialize]
        public bool DoLoadSales
        {
            get { return this.doLoadSales; }
        }

        /// <summary>
        /// A copy of the customer's values and parents, without its sales.
        /// </summary>
        public Customer Clone()
        {
            return EntityCopy.Copy(this);
        }

        public void SetCustomerDoLoadSales(bool value)
        {
            this.doLoadSales = value;
            this.OnPropertyChanged("DoLoadSales");
        }
    }

    public partial class CustomValues
    {
        public CustomValues Clone()
        {
            return EntityCopy.Copy(this);
        }
    }

    public partial class EMailConfig
    {
        /// <summary>
        /// A copy of the configuration with copies of its attachments.
        /// </summary>
        public EMailConfig Clone()
        {
            EMailConfig config = EntityCopy.Copy(this);
            CloneListTo(config);
            return config;
        }

        /// <summary>
        /// Replaces the attachments of the given configuration by copies of this one's.
        /// </summary>
        public void CloneListTo(EMailConfig config)
        {
            EntityCopy.CopyList(this.Attachments, config.Attachments);
        }
    }

    public partial class LicenseCustomValue
    {
        public LicenseCustomValue Clone()
        {
            return EntityCopy.Copy(this);
        }
    }

    public partial class LicenseRule
    {
        /// <summary>
        /// The attribute of the licence format whose rule holds the unlock key of a sale.
        /// </summary>
        public const string CUSTOM_KEY_RULE = "UnlockKey";

        public LicenseRule Clone()
        {
            return EntityCopy.Copy(this);
        }
    }

    public partial class LicenseType
    {
        /// <summary>
        /// A copy of the licence type with copies of its formats and custom values.
        /// </summary>
        public LicenseType Clone()
        {
            LicenseType licenseType = EntityCopy.Copy(this);
            CloneListTo(licenseType);
            return licenseType;
        }

        /// <summary>
        /// Replaces the formats and custom values of the given licence type by copies of this one's.
        /// </summary>
        public void CloneListTo(LicenseType licenseType)
        {
            EntityCopy.CopyList(this.LicenseFormat, licenseType.LicenseFormat);
            EntityCopy.CopyList(this.CustomValues, licenseType.CustomValues);
        }

        /// <summary>
        /// True when one of the licence formats holds the unlock key (LicenseRule.CUSTOM_KEY_RULE);
        /// that format is returned, or null.
        /// </summary>
        public bool IsUnlockKeyBased(out LicenseFormat format)
        {
            format = this.LicenseFormat.Where(f => f.Attribute == LicenseRule.CUSTOM_KEY_RULE).FirstOrDefault();
            return format != null;
        }
    }

    public partial class Product
    {
        public Product Clone()
        {
            return EntityCopy.Copy(this);
        }
    }

    public partial class Purchase
    {
        private int activationsCount;

        private bool bindingUI;

        /// <summary>
        /// The number of activations, as last counted by SetActivationCount.
        /// </summary>
        [DoNotSerialize]
        public int ActivationsCount
        {
            get { return this.activationsCount; }
        }

        /// <summary>
        /// True between BeginUIBinding and EndUIBinding, while a view binds its controls to the sale.
        /// </summary>
        [DoNotSerialize]
        public bool BindingUI
        {
            get { return this.bindingUI; }
        }

        public void BeginUIBinding()
        {
            this.bindingUI = true;
        }

        /// <summary>
        /// A copy of the sale with copies of its activations, licence rules and custom values.
        /// </summary>
        public Purchase Clone()
        {
            Purchase purchase = EntityCopy.Copy(this);
            EntityCopy.CopyList(this.Activations, purchase.Activations);
            EntityCopy.CopyList(this.LicenseRule, purchase.LicenseRule);
            EntityCopy.CopyList(this.LicenseCustomValue, purchase.LicenseCustomValue);
            return purchase;
        }

        public void EndUIBinding()
        {
            this.bindingUI = false;
        }

        /// <summary>
        /// The format of the sale's licence type that the rule fills, or null.
        /// </summary>
        public LicenseFormat GetFormatByRule(LicenseRule rule)
        {
            return this.LicenseType == null ? null : this.LicenseType.LicenseFormat.Where(f => f.FormatID == rule.FormatID).FirstOrDefault();
        }

        /// <summary>
        /// The value of the rule for the format with the given attribute, or null when the sale has none.
        /// </summary>
        public string GetRule(string attribute)
        {
            LicenseRule rule = GetRuleByAttribute(attribute);
            return rule == null ? null : rule.RuleValue;
        }

        /// <summary>
        /// The sale's rule for the format of its licence type with the given attribute, or null.
        /// </summary>
        public LicenseRule GetRuleByAttribute(string attribute)
        {
            LicenseFormat format = GetFormatByAttribute(attribute);
            return format == null ? null : this.LicenseRule.Where(r => r.FormatID == format.FormatID).FirstOrDefault();
        }

        public void NotifyActivationChanged()
        {
            SetActivationCount();
            this.OnPropertyChanged("Activations");
        }

        public void SetActivationCount()
        {
            this.activationsCount = this.Activations.Count;
            this.OnPropertyChanged("ActivationsCount");
        }

        private LicenseFormat GetFormatByAttribute(string attribute)
        {
            return this.LicenseType == null ? null : this.LicenseType.LicenseFormat.Where(f => f.Attribute == attribute).FirstOrDefault();
        }
    }

    public partial class UserName
    {
        /// <summary>
        /// A copy of the user with its roles.
        /// </summary>
        public UserName Clone()
        {
            UserName user = EntityCopy.Copy(this);
            CloneListTo(user);
            return user;
        }

        /// <summary>
        /// Gives the given user this one's roles; the roles themselves are shared, not copied.
        /// </summary>
        public void CloneListTo(UserName user)
        {
            user.Roles.Clear();
            foreach (Roles role in this.Roles)
            {
                user.Roles.Add(role);
            }
        }
    }

    public partial class Version
    {
        /// <summary>
        /// A copy of the version with copies of its letters.
        /// </summary>
        public Version Clone()
        {
            Version version = EntityCopy.Copy(this);
            CloneListTo(version);
            return version;
        }

        /// <summary>
        /// Replaces the letters of the given version by copies of this one's.
        /// </summary>
        public void CloneListTo(Version version)
        {
            EntityCopy.CopyList(this.VersionLetter, version.VersionLetter);
        }
    }

    public partial class VersionLetter
    {
        /// <summary>
        /// The events a letter is sent on (LetterEvent).
        /// </summary>
        public enum VersionLetterEvent
        {
            SendSale
        }
    }

    /// <summary>
    /// Copies entities for Clone and CloneListTo: the values and the references to parents are
    /// copied, the child collections of a copy start empty.
    /// </summary>
    internal static class EntityCopy
    {
        internal static T Copy<T>(T source) where T : new()
        {
            T copy = new T();
            foreach (PropertyInfo property in typeof(T).GetProperties())
            {
                if (property.GetSetMethod() != null && property.GetIndexParameters().Length == 0 && !typeof(ICollection).IsAssignableFrom(property.PropertyType))
                {
                    property.SetValue(copy, property.GetValue(source, null), null);
                }
            }
            return copy;
        }

        internal static void CopyList<T>(ICollection<T> source, ICollection<T> destination) where T : new()
        {
            destination.Clear();
            foreach (T item in source)
            {
                destination.Add(Copy(item));
            }
        }
    }
}
