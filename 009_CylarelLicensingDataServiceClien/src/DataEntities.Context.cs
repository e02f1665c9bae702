namespace Cylarel.Licensing.DataServiceClient.DataEntities
{
    // Members of the entity classes that work through the client context.

    public partial class Purchase
    {
        /// <summary>
        /// Loads the sale's activations from the data service and counts them.
        /// </summary>
        public void ReadActivationCount(CylarelLicensingEntities context)
        {
            context.LoadProperty(this, "Activations");
            SetActivationCount();
        }

        /// <summary>
        /// Sets the value of the sale's rule for the format with the given attribute, adding the
        /// rule (AddLicenseRuleToSale) when the sale has none. Nothing changes when the sale's
        /// licence type has no such format.
        /// </summary>
        public void SetRule(string attribute, string value, CylarelLicensingEntities context)
        {
            LicenseRule rule = GetRuleByAttribute(attribute);
            if (rule == null)
            {
                LicenseFormat format = GetFormatByAttribute(attribute);
                if (format == null)
                {
                    return;
                }
                rule = context.AddLicenseRuleToSale(this, format);
            }
            rule.RuleValue = value;
            if (!context.IsNew(rule))
            {
                context.UpdateObject(rule);
            }
        }
    }
}
