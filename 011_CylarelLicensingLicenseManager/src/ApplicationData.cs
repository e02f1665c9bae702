namespace Cylarel.Licensing.LicenseManager
{
    /// <summary>
    /// Where the License Manager keeps its data and how it hosts the data service: folders under the
    /// common documents, the database, the internal service address (on this machine) and the Entity
    /// Framework connection string of the hosted service.
    /// </summary>
    internal static class ApplicationData
    {
        internal const string COMPANY_APP_DIR = "Cylarel\\License Manager";

        internal const string DATA_DIRECTORY = "Data";

        internal const string LOGS_DIRECTORY = "Logs";

        internal const string LOG_FILENAME = "LicenseManager.log";

        internal const string DATABASE_NAME = "CylarelLicensing";

        internal const string LicenseFileName = "Cylarel.Licensing.License.lic";

        /// <summary>The address the internal data service is hosted at; {0} is the port.</summary>
        internal const string DataServerUri = "http://localhost:{0}/CylarelLicensingData.svc";

        /// <summary>The HTTP namespace reserved for the internal data service; {0} is the port.</summary>
        internal const string DefaultLocalInternalUrlFormat = "http://+:{0}/CylarelLicensingData.svc/";

        internal const string AwsServerUri = "http://127.0.0.1/ActivationService/ActivationService.asmx";

        internal const string EMBEDDED_DB_PROVIDER_NAME = "System.Data.SqlServerCe.4.0";

        internal const string SQLSERVER_PROVIDER_NAME = "System.Data.SqlClient";

        /// <summary>The EF connection string of the data service's model: {0} the provider, {1} its connection string.</summary>
        internal const string DefaultApplicationConnectionStringFormat = "metadata=res://*/CylarelLicensingModel.csdl|res://*/CylarelLicensingModel.ssdl|res://*/CylarelLicensingModel.msl;provider={0};provider connection string=\"{1}\"";

        internal const string MAX_PRODUCTS_TO_GET_PROPERTY_NAME = "MaxProductsToGet";

        /// <summary>The names of the licence's custom values the program reads and writes.</summary>
        internal static class LicenseCustomValueKeys
        {
            internal const string CustomerInfo = Constants.CustomKey_CustomerInfo;
        }
    }

    /// <summary>The program's fixed names: licence custom values, XML tags, importer names and texts.</summary>
    internal static class Constants
    {
        internal const string ApplicationBaseAddress = "http://localhost:8733/CylarelLicensingData.svc";

        internal const string AWSServiceEndpointName_BasicHttpBinding_IActivationService = ApplicationData.AwsServerUri;

        internal const string CustomKey_CustomerInfo = "CustomerInfo";

        /// <summary>The attributes of an imported customer (as the order importers of Cylarel.Licensing.DataExchange write them).</summary>
        internal const string IsoCodeAttributeTag = "CountryISOCode";

        internal const string StateShortNameAttributeTag = "StateCode";

        internal const string IdCountryAttributeTag = "CountryID";

        internal const string IdStateAttributeTag = "StateID";

        internal const string XmlImporter = "XML";

        internal const string JsonImporter = "JSON";

        internal const string Base64JsonImporter = "Base64 JSON";

        internal const string Start = "Start";

        internal const string End = "End";

        internal const string HTMLNEW_LINE = "<br/>";

        internal const string AboutView_Label_DomainVersionFormat = "Version {0}";

        internal const string AboutView_Text_LicenseeFirstLastNameDelimiter = " ";

        internal const string AboutView_Text_LicenseeCompanyDelimiter = ", ";

        internal const string AboutView_Text_CustomerInfoDelimiter = " - ";

        internal const string AboutView_Text_LicenseeEvaluation = "Evaluation";
    }

    /// <summary>The parts of a copied licence type or version that are not pasted: its child elements and key attribute.</summary>
    internal static class CopyConstants
    {
        internal const string CustomKey_Attribute = "Key";

        internal const string CustomValues_Element = "CustomValues";

        internal const string LicenseFormat_Element = "LicenseFormat";
    }

    /// <summary>The rule attributes the customer search treats on their own.</summary>
    internal static class ConfigNames
    {
        internal const string AttributeLicenseCount = "LicenseCount";
    }

    /// <summary>The macro a data or log path may start with, standing for the program's folder.</summary>
    internal static class DataDirectoryFolderSelector
    {
        internal const string APP_PATH_MACRO_PREFIX = "#AppPath#";
    }
}
