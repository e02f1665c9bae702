/*
 * Fills an observable collection of LicenseRuleDefinition items from a fixed XML text held in a
 * private constant. Load clears the collection, parses that text, and adds one definition for each
 * Format element, copying its attributes into the same-named properties. Because the class derives
 * from ObservableCollection, the Clear and each Add raise change notifications, so a list bound to
 * the collection updates as it is refilled. DefaultValue and IsIncluded are never set here and
 * keep their defaults (null and false).
 */
using System.Collections.ObjectModel;
using System.Xml.Linq;

namespace Cylarel.Licensing.Common
{
    /// <summary>
    /// The rules a license type may hold, to choose from when it is edited or a customer search
    /// is set up.
    /// </summary>
    public class LicenseRuleCollection : ObservableCollection<LicenseRuleDefinition>
    {
        /// <summary>
        /// The standard rules, the same list the WinForms License Manager keeps in its settings
        /// (LicenseFormats). A control is named by type and read by its last part.
        /// </summary>
        private const string Definitions = @"
<LicenseFormats>
  <Format Attribute=""IsEvaluation"" Validator="""" Label=""Is Evaluation"" Control=""System.Windows.Forms.CheckBox"" Readonly=""True"" />
  <Format Attribute=""ExpirationDates"" Validator="""" Label=""Expiration Dates"" Control=""System.Windows.Forms.NumericUpDown"" />
  <Format Attribute=""ExpirationDate"" Validator="""" Label=""Expiration Date"" Control=""System.Windows.Forms.DateTimePicker"" />
  <Format Attribute=""ExpirationRuns"" Validator="""" Label=""Expiration Runs"" Control=""System.Windows.Forms.NumericUpDown"" />
  <Format Attribute=""IsExtension"" Validator="""" Label=""Is Extension"" Control=""System.Windows.Forms.CheckBox"" Readonly=""True"" />
  <Format Attribute=""IsDesktopApplication"" Validator=""VerifyIsDesktop"" Label=""Is WinForm"" Control=""System.Windows.Forms.CheckBox"" Readonly=""True"" />
  <Format Attribute=""IsWebApplication"" Validator=""VerifyIsWeb"" Label=""Is Web"" Control=""System.Windows.Forms.CheckBox"" Readonly=""True"" />
  <Format Attribute=""OwnerName"" Validator=""VerifyRegisteredOwner"" Label=""Owner Name"" Control=""System.Windows.Forms.TextBox"" />
  <Format Attribute=""OrganizationName"" Validator=""VerifyRegisteredOrganization"" Label=""Organization Name"" Control=""System.Windows.Forms.TextBox"" />
  <Format Attribute=""CompanyName"" Validator=""VerifyAssemblyCompany"" Label=""Company Name"" Control=""System.Windows.Forms.TextBox"" />
  <Format Attribute=""Product"" Validator=""VerifyAssemblyProduct"" Label=""Product"" Control=""System.Windows.Forms.TextBox"" />
  <Format Attribute=""Version"" Validator=""VerifyAssemblyVersion"" Label=""Version"" Control=""System.Windows.Forms.TextBox"" />
  <Format Attribute=""Domain"" Validator=""VerifyDomain"" Label=""Domain"" Control=""System.Windows.Forms.TextBox"" />
  <Format Attribute=""IpAddress"" Validator=""VerifyIPAddress"" Label=""IP Address"" Control=""System.Windows.Forms.TextBox"" />
  <Format Attribute=""CPUs"" Validator=""VerifyProcessorsCount"" Label=""CPU Number"" Control=""System.Windows.Forms.NumericUpDown"" />
  <Format Attribute=""UnlockKey"" Validator=""VerifyUnlockKey"" Label=""Unlock Key"" Control=""System.Windows.Forms.TextBox"" />
  <Format Attribute=""WriteKey"" Validator="""" Label=""Write Key To File"" Control=""System.Windows.Forms.CheckBox"" />
  <Format Attribute=""BindToPC"" Validator=""VerifyComputerSystem"" Label=""Bind to PC"" Control=""System.Windows.Forms.CheckBox"" Readonly=""True"" />
  <Format Attribute=""UpdatableCustomValues"" Validator="""" Label=""Updatable Custom Values"" Control=""System.Windows.Forms.CheckBox"" Readonly=""True"" />
  <Format Attribute=""ActivationKey"" Validator=""VerifyActivationKey"" Label=""Activation Key"" Control=""System.Windows.Forms.TextBox"" Readonly=""True"" />
  <Format Attribute=""WebServiceNamespace"" Validator=""VerifyWebServiceNamespace"" Label=""Web Service"" Control=""System.Windows.Forms.TextBox"" />
  <Format Attribute=""NTPServerList"" Validator="""" Label=""NTP Servers"" Control=""System.Windows.Forms.TextBox"" />
  <Format Attribute=""SystemInfo"" Validator=""VerifySystemInformation"" Label=""System Information"" Control=""System.Windows.Forms.TextBox"" />
  <Format Attribute=""UnlockKeyMode"" Validator="""" Label=""Unlock Key Mode"" Control=""System.Windows.Forms.NumericUpDown;1;2;1"" />
  <Format Attribute=""UserData"" Validator="""" Label=""User Data"" Control=""System.Windows.Forms.TextBox"" />
  <Format Attribute=""SubscriptionDate"" Validator=""VerifySubscriptionDate"" Label=""Subscription Date"" Control=""System.Windows.Forms.DateTimePicker"" />
  <Format Attribute=""ExtensionID"" Validator="""" Label=""Extension ID"" Control=""System.Windows.Forms.NumericUpDown;1;1000;1"" />
  <Format Attribute=""HardwareToleranceLevel"" Validator="""" Label=""Hardware Tolerance Level"" Control=""System.Windows.Forms.NumericUpDown;1;15;1"" />
  <Format Attribute=""AssemblyVersionFormat"" Validator="""" Label=""Assembly Version Format"" Control=""System.Windows.Forms.TextBox"" />
  <Format Attribute=""OverrideLicenseFile"" Validator="""" Label=""Override License File"" Control=""System.Windows.Forms.CheckBox"" Readonly=""True"" />
</LicenseFormats>";

        /// <summary>
        /// Fills the collection with the standard rules, in place of what it held.
        /// </summary>
        public void Load()
        {
            // Clearing first makes Load safe to call again: a second call leaves the thirty
            // standard rules once, not twice. Items a caller added before the call are dropped,
            // and bound views receive a reset notification before the new items arrive.
            Clear();
            // The constant is parsed again on every call, so each Load creates new definition
            // objects. Edits made to items from an earlier Load, such as a DefaultValue or
            // IsIncluded, do not carry over. Only elements named Format are read.
            foreach (XElement format in XElement.Parse(Definitions).Elements("Format"))
            {
                // The explicit string conversion of a missing attribute gives null, so a rule with
                // no Readonly attribute yields null there before the comparison. Validator, by
                // contrast, is an empty string for rules such as IsEvaluation, because the
                // attribute is present with no text. Readonly is true only when the text matches
                // bool.TrueString exactly ("True"); a missing attribute or a lowercase "true"
                // gives false, never null, even though the property is nullable. For example,
                // OwnerName has no Readonly and becomes false, while IsEvaluation becomes true.
                Add(new LicenseRuleDefinition()
                {
                    Attribute = (string)format.Attribute("Attribute"),
                    Validator = (string)format.Attribute("Validator"),
                    Label = (string)format.Attribute("Label"),
                    Control = (string)format.Attribute("Control"),
                    Readonly = (string)format.Attribute("Readonly") == bool.TrueString
                });
            }
        }
    }
}
