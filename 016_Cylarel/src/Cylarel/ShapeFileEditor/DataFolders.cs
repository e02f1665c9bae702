using System;
using System.IO;

namespace Cylarel.ShapeFileEditor
{
    /// <summary>
    /// The folders the editor keeps its data and logs in.
    /// </summary>
    internal class DataFolders
    {
        private DataFolders(string root, string logs)
        {
            this.Root = root;
            this.Logs = logs;
        }

        internal string Root { get; private set; }

        internal string Logs { get; private set; }

        /// <summary>
        /// The data root is the configured data directory, or else the company and product folder
        /// under the special folder; logs go to the configured log path, or else to Logs under the
        /// root. Both folders are created when missing.
        /// </summary>
        internal static DataFolders GetFolders(Environment.SpecialFolder specialFolder, string companyFolder, string productFolder, string dataDirectory, string logFilePath)
        {
            string root = string.IsNullOrEmpty(dataDirectory)
                ? Path.Combine(Environment.GetFolderPath(specialFolder), companyFolder, productFolder)
                : dataDirectory;
            string logs = string.IsNullOrEmpty(logFilePath) ? Path.Combine(root, "Logs") : logFilePath;

            Directory.CreateDirectory(root);
            Directory.CreateDirectory(logs);

            return new DataFolders(root, logs);
        }
    }
}
