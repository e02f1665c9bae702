// The program's string tables that no file holds, as their callers use them. Where a name does not
// make its value plain (texts, file filters, names the licence engine or its data define), the member
// is declared without a value: those texts are not in the repository.
namespace Cylarel.Licensing.LicenseManager
{
    /// <summary>The source-preparation window's file names, extensions and filters.</summary>
    internal static class ManagedCSharpWML
    {
        internal static readonly string CSharp_Ext;
        internal static readonly string CSharp_Filter;
        internal static readonly string EncryptedFile_Ext;
        internal static readonly string External;
        internal static readonly string File;
        internal static readonly string Lib;
        internal static readonly string Lib_Filter;
        internal static readonly string Loader_Suffix;
        internal static readonly string Name;
        internal static readonly string ProjectSaveFileName;
        internal static readonly string SqlLibSelect;
        internal static readonly string SqlLibSelectName;
        internal static readonly string ToEncryptionFile;
        internal static readonly string Vb_Ext;
        internal static readonly string Vb_Filter;
        internal static readonly string Wizard_File_Ext;
        internal static readonly string Wizard_File_Filter;
    }

    /// <summary>The names of the operations the source-preparation window runs.</summary>
    internal static class ManagedCSharpOP
    {
        internal static readonly string AnalyzeDependencies;
    }

    /// <summary>The source-preparation window's key password.</summary>
    internal static class ManagedCSharpOwner
    {
        internal static readonly string dummyPassword;
    }

    /// <summary>The product's brand names.</summary>
    internal static class ApplicationBrand
    {
        internal static readonly string Abbreviation;
    }

    /// <summary>The encryption window's texts, file filters and extensions, and the key name it reads.</summary>
    internal static class MessageResources
    {
        internal static readonly string WrapperPromectsFilter;
        internal static readonly string XmlKey;
        internal static readonly string allTypesFilter;
        internal static readonly string cppSource;
        internal static readonly string csSource;
        internal static readonly string extCpptl;
        internal static readonly string extCtl;
        internal static readonly string extMlf;
        internal static readonly string extMlw;
        internal static readonly string extVtl;
        internal static readonly string msgInputFile;
        internal static readonly string msgOpenProjectError;
        internal static readonly string msgOutputFile;
        internal static readonly string msgProjectFile;
        internal static readonly string msgSaveProjectError;
        internal static readonly string msgToolOutputFile;
        internal static readonly string vbSource;
    }

    /// <summary>The actions the licence's entitlements allow or refuse (names the engine checks).</summary>
    internal static class SystemAction
    {
        internal static readonly string actionAddLicenseType;
        internal static readonly string actionAddProduct;
        internal static readonly string actionAddSale;
        internal static readonly string actionAddVersion;
        internal static readonly string actionImportProduct;
        internal static readonly string actionImportSale;
    }

    /// <summary>The sale view's names and texts.</summary>
    internal static class Literals
    {
        internal static readonly string ACTIVATION;
        internal static readonly string COLLECTVALUES_FOR_LICENSEE;
        internal static readonly string DEFAULT_PACKAGE_EXTENSION;
        internal static readonly string LICENSEE;
        internal static readonly string PACKAGE;
        internal static readonly string PACKAGE_FILE_FILTER;
        internal const string PROPERTYNAME_ISDIRTY = "IsDirty";
        internal static readonly string VALUE;
    }

    /// <summary>The edition names as shown.</summary>
    internal static class UserStrings
    {
        internal static readonly string Desktop;
        internal static readonly string DesktopCompact;
        internal static readonly string Enterprise;
        internal static readonly string Express;
        internal static readonly string Professional;
        internal static readonly string Server;
        internal static readonly string Standard;
        internal static readonly string Starter;
    }

    /// <summary>The edition names the licence gives.</summary>
    internal static class LicenseEditions
    {
        internal static readonly string CompactDesktop;
        internal static readonly string Desktop;
        internal static readonly string Enterprise;
        internal static readonly string Express;
        internal static readonly string Professional;
        internal static readonly string Server;
        internal static readonly string Standard;
        internal static readonly string Starter;
    }

    /// <summary>Fixed strings: line ends and the date format of date texts.</summary>
    internal static class StringConstant
    {
        internal const string CR = "\r";
        internal const string CRLF = "\r\n";
        internal static readonly string DateFormat;
    }

    /// <summary>The entity names of a saved search favourite and its file extension.</summary>
    internal static class ModelProcessing
    {
        internal const string CUSTOMER_ENTITY_NAME = "Customer";
        internal const string PURCHASE_ENTITY_NAME = "Purchase";
        internal const string XML_FILE_NAME_EXTENSION = "xml";
    }

    /// <summary>The table name of the master's last ID during synchronization.</summary>
    internal static class DataSynchronizationView
    {
        internal static readonly string MasterTableName;
    }

    /// <summary>The synchronization messages.</summary>
    internal static class ManpowerLicenseManager
    {
        internal static readonly string SYNCHRONIZE_LAST_VALUE;
    }

    /// <summary>The attribute names of the licensee's customer info.</summary>
    internal static class CustomerInfo
    {
        internal static readonly string XmlAttribute_Company;
        internal static readonly string XmlAttribute_CustomerId;
        internal static readonly string XmlAttribute_FirstName;
        internal static readonly string XmlAttribute_LastName;
    }

    /// <summary>The names of the licence's custom values the program writes.</summary>
    internal static class CustomValueDefinition
    {
        internal static readonly string ProductStore;
    }

    /// <summary>The views' separators and messages.</summary>
    internal static class Controlable
    {
        internal const string COMMA = ",";
        internal static readonly string LOADING_DATA_ERROR;
        internal static readonly string UPDATE_FAILED_FOREIGNKEY;
    }

    /// <summary>The property names the sale list raises.</summary>
    internal static class LicenseCollectionView
    {
        internal static readonly string SelectedLicensePropertyName;
    }

    /// <summary>The names of a version's key values.</summary>
    internal static class VariantNames
    {
        internal static readonly string PublicKey;
    }

    /// <summary>The search views' texts.</summary>
    internal class CultureData
    {
        internal static readonly CultureData Instance = new CultureData();

        internal readonly string TIPS_ERROR_SERVICE_FAIL;
    }
}

namespace Cylarel.Licensing.LicenseManager.Resources
{
    /// <summary>The e-mail tab's labels and the element names of a copied e-mail configuration.</summary>
    internal static class Labels
    {
        internal const string AttachmentElementName = "Attachments";
        internal static readonly string Email;
        internal const string EmailConfigElementName = "EMailConfig";
        internal const string NameAttibuteName = "Name";
        internal static readonly string NewEmailConfig;
    }

    /// <summary>The views' error texts.</summary>
    internal static class Strings
    {
        internal static readonly string DataSourceFindError;
        internal static readonly string DeleteStopListEMailsError;
        internal static readonly string Email;
        internal static readonly string LoadCustomerError;
        internal static readonly string LoadEMailsError;
        internal static readonly string ProcessDataError;
    }
}
