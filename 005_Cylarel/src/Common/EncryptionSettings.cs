using System;
using System.Reflection;
using System.Xml.Linq;

namespace Cylarel.Licensing.Common
{
    /// <summary>
    /// An encryption project: what to encrypt and how, saved in the project file (ProjectFile) as
    /// one XML element a setting. Paths are kept relative to the project file (Utilities.GetFilePath
    /// and GetRootedPath).
    /// </summary>
    [Serializable]
    public class EncryptionSettings
    {
        private const string RootElement = "EncryptionSettings";

        public EncryptionSettings()
        {
            // No crypto provider chosen yet.
            this.CryptoProvider = -1;
        }

        public string ProjectFile { get; set; }

        public EncryptionType EncryptionType { get; set; }
        public string FileToEncrypt { get; set; }
        public string EncryptedFile { get; set; }
        public string OriginalSourceFile { get; set; }
        public string LoaderFile { get; set; }
        public bool CreateLoaderAndWrapper { get; set; }
        public string CodeLanguage { get; set; }
        public int CompilerVersion { get; set; }

        /// <summary>
        /// The referenced assemblies, as the outer XML of their list.
        /// </summary>
        public string References { get; set; }
        public int CryptoProvider { get; set; }
        public string CryptoKeyName { get; set; }
        public string CryptoKey { get; set; }
        public string CryptoProviderName { get; set; }
        public string RsaXmlKey { get; set; }

        /// <summary>
        /// Settings the file does not name keep their values.
        /// </summary>
        public void Read()
        {
            foreach (XElement setting in XElement.Load(this.ProjectFile).Elements())
            {
                PropertyInfo property = GetType().GetProperty(setting.Name.LocalName);
                if (property == null || property.Name == "ProjectFile")
                    continue;

                object value = property.PropertyType.IsEnum ? Enum.Parse(property.PropertyType, setting.Value) : Convert.ChangeType(setting.Value, property.PropertyType, System.Globalization.CultureInfo.InvariantCulture);
                property.SetValue(this, value, null);
            }
        }

        public void Write()
        {
            XElement project = new XElement(RootElement);
            foreach (PropertyInfo property in GetType().GetProperties())
            {
                object value = property.GetValue(this, null);
                if (property.Name != "ProjectFile" && value != null)
                    project.Add(new XElement(property.Name, property.PropertyType.IsEnum ? value.ToString() : value));
            }

            project.Save(this.ProjectFile);
        }
    }
}
