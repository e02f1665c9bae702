namespace Cylarel.ShapeFileEditor
{
    /// <summary>
    /// Keys and texts of the licence information in the About view.
    /// </summary>
    internal static class Constants
    {
        /// <summary>The custom licence value that holds the encrypted customer information.</summary>
        internal const string CUSTOMER_INFO = "CustomerInfo";

        internal const string FIRST_NAME = "FirstName";

        internal const string LAST_NAME = "LastName";

        internal const string COMPANY_NAME = "CompanyName";

        internal const string COMMENT = "Comment";

        /// <summary>The custom licence value that holds the activation data, dropped on deactivation.</summary>
        internal const string LIMIT_USAGE = "ActivationData";

        /// <summary>The licence and the notice the product switches to when it is deactivated.</summary>
        internal const string ONE_MONTH_DURATION = "Deactivated";

        internal const string EVALUATION_PERIOD = "The product has been deactivated.";

        internal const string LICENSE_CHECK_ERROR = "LicenseCheckError";

        internal const string DEACTIVATION_ERROR = "DeactivationError";

        internal const string EVELUATION_VERSION_MESSAGE = "This is an evaluation version.";
    }

    /// <summary>
    /// Keys of the places an error is reported from.
    /// </summary>
    internal static class ExceptionSource
    {
        internal const string PROJECT_SAVE = "ProjectSave";

        internal const string SHAPEFILE_TEMPLATE_SAVE = "ShapeTemplateLibrarySave";
    }

    internal static class Helper
    {
        internal const string UnexpectedErrorMessage = "UnexpectedError";
    }
}
