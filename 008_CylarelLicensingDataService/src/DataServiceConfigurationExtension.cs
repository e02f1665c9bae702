using System;
using System.Collections.Specialized;
using System.ServiceModel;

namespace Cylarel.Licensing.DataService
{
    /// <summary>
    /// Log settings of the data service. A program that hosts the service adds one to its
    /// ServiceHost's Extensions; a service without one reads them from the appSettings of its
    /// configuration (FromConfiguration).
    /// </summary>
    public class DataServiceConfigurationExtension : IExtension<ServiceHostBase>
    {
        /// <summary>
        /// Name of a Cylarel.Logger.LogLevel value.
        /// </summary>
        public string LogLevel { get; set; }

        public bool TextLoggerEnabled { get; set; }

        /// <summary>
        /// Directory of the text log; when missing the service logs under its own 'Logs' directory.
        /// </summary>
        public string TextLogFilePath { get; set; }

        public bool XmlLoggerEnabled { get; set; }

        /// <summary>
        /// Directory of the XML log; when missing the service logs under its own 'Logs' directory.
        /// </summary>
        public string XmlLogFilePath { get; set; }

        /// <summary>
        /// Reads the settings of the same names (LogLevel, TextLoggerEnabled, TextLogFilePath,
        /// XmlLoggerEnabled, XmlLogFilePath); missing ones give level Info and a text log only.
        /// </summary>
        public static DataServiceConfigurationExtension FromConfiguration(NameValueCollection settings)
        {
            DataServiceConfigurationExtension extension = new DataServiceConfigurationExtension();
            extension.LogLevel = settings["LogLevel"] ?? "Info";
            extension.TextLoggerEnabled = Convert.ToBoolean(settings["TextLoggerEnabled"] ?? bool.TrueString);
            extension.TextLogFilePath = settings["TextLogFilePath"];
            extension.XmlLoggerEnabled = Convert.ToBoolean(settings["XmlLoggerEnabled"] ?? bool.FalseString);
            extension.XmlLogFilePath = settings["XmlLogFilePath"];
            return extension;
        }

        public void Attach(ServiceHostBase owner)
        {
        }

        public void Detach(ServiceHostBase owner)
        {
        }
    }
}
