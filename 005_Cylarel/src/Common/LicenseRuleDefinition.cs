namespace Cylarel.Licensing.Common
{
    /// <summary>
    /// A rule that a license type can hold, as a template of its LicenseFormat columns; in a
    /// customer search, a rule value to look for (Attribute and DefaultValue).
    /// </summary>
    public class LicenseRuleDefinition
    {
        public string Attribute { get; set; }
        public string Validator { get; set; }
        public string Label { get; set; }
        public string Control { get; set; }
        public bool? Readonly { get; set; }
        public string DefaultValue { get; set; }

        /// <summary>
        /// Whether the license type on show already holds the rule.
        /// </summary>
        public bool IsIncluded { get; set; }

        public LicenseRuleDefinition Clone()
        {
            return (LicenseRuleDefinition)MemberwiseClone();
        }

        /// <summary>
        /// Fills the same-named columns of a LicenseFormat (of the data service or of its client).
        /// </summary>
        public void CopyToFormat(object format)
        {
            Utilities.CopyProperties(this, format);
        }
    }
}
