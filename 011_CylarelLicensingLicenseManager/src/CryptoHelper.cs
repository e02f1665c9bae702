using System;
using System.Data;
using System.Xml;
using System.Security.Cryptography;
using System.Reflection;
using System.Xml.Serialization;
using System.Windows.Forms;
using Cylarel.Licensing;
using Cylarel.Licensing.LicenseManager;
using Cylarel.Licensing.LicenseManager.Database;
using Microsoft.Win32;
using System.IO;
using System.IO.IsolatedStorage;
using System.Collections;

namespace Cylarel.Licensing.LicenseManager
{
    /// <summary>
    /// Хэлпер, который по сути является wrapper-ом для шифрованной сборки
    /// </summary>
    internal static class CryptoHelper
    {
        /// <summary>
        /// Внутренняя переменная для класса, который грузится из шифрованного ассембли
        /// </summary>
        private static ICryptoHelper m_oHelper;

        /// <summary>
        /// грузим шифрованную сборку
        /// </summary>
        /// <param name="aoLicense"></param>
        internal static void Prepare(License aoLicense)
        {
            // Stays empty only when the resource is missing, in which case the helper is never
            // created.
            String lsBuf = "";

            // The helper source is read from an embedded resource as text and compiled at runtime
            // with the licence's CryptoKey custom value.
            Stream loFileStream = ResourceLoader.GetFileStream("CryptoHelper.txt", false);
            if (loFileStream != null)
            {
                StreamReader loReader = new StreamReader(loFileStream);
                lsBuf = loReader.ReadToEnd();

                loFileStream.Close();

                // Points the current directory at the executable's folder so the referenced
                // assemblies listed below, including this exe, resolve by file name during
                // compilation.
                Environment.CurrentDirectory = Path.GetDirectoryName(Application.ExecutablePath);
                Assembly loAssembly = aoLicense.LoadEncryptedAssembly(lsBuf, aoLicense.GetCustomValue("CryptoKey"), "C#", "System.dll", "System.Data.dll", "System.Drawing.dll", "System.Security.dll", "System.Windows.Forms.dll", "System.Xml.dll", "Cylarel.Licensing.LicenseManager.exe", "Cylarel.Licensing.dll");

                // Full type name must match the class in the loaded source; if it does not,
                // GetType returns null and CreateInstance throws.
                Type loHelper = loAssembly.GetType("Cylarel.Licensing.LicenseManager._CryptoHelper");
                // Every other member of this class dereferences this field, so Prepare must run
                // first; calling any of them before a successful Prepare throws
                // NullReferenceException.
                m_oHelper = (ICryptoHelper)Activator.CreateInstance(loHelper);
            }
            else
            {
                MessageBox.Show(Cylarel.Licensing.LicenseManager.Resources.Messages.CryptoHelper_LoadError, MainForm.m_sApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Exit only posts the shutdown request, so control returns to the caller with the
                // helper still unset; callers must not use the helper after this path.
                Application.Exit();
            }
        }

        /// <summary>
        /// создает экземпляр RSA класса на основе данных из таблицы KeyGeneratorParameters
        /// </summary>
        /// <param name="adrRSAData">строка таблицы KeyGeneratorParameters, в которой хранятся уже готовые ключи
        /// </param>
        /// <param name="axRSAKeyValue">RSAKeyValue XmlElement, который сохраняется вместе с лицензией</param>
        /// <param name="asRSAPrefix">"Server" или "Client"</param>
        internal static void LoadRSAFromXml(DataRow adrRSAData, XmlElement axRSAKeyValue, string asRSAPrefix)
        {
        	m_oHelper.LoadRSAFromXml(adrRSAData, axRSAKeyValue, asRSAPrefix);
        }

        /// <summary>
        /// Same as LoadRSAFromXml but takes the RSAKeyValue as a string.
        /// </summary>
        internal static void LoadRSAFromString(DataRow adrRSAData, string asRSAKeyValue, string asRSAPrefix)
        {
        	m_oHelper.LoadRSAFromString(adrRSAData, asRSAKeyValue, asRSAPrefix);
        }
        
        /// <summary>
        /// создает RSAKeyValue XmlElement, который сохраняется вместе с лицензией, на основе данных
        /// из таблицы KeyGeneratorParameters
        /// </summary>
        internal static XmlElement RSAToXmlKey(DataRow adrRSASource, string asRSAPrefix)
        {
            return m_oHelper.RSAToXmlKey(adrRSASource,asRSAPrefix);
        }

        /// <summary>
        /// создает RSAKeyValue XmlElement с указанными элементами
        /// </summary>
        internal static XmlElement RSAToXmlKey(DataRow adrRSASource, string asRSAPrefix, ArrayList aoToInclude)
        {
            return m_oHelper.RSAToXmlKey(adrRSASource, asRSAPrefix, aoToInclude);
        }

        /// <summary>
        /// Алгоритм компоновки лицензионного файла
        /// </summary>
        internal static string Compose(string asToCompose)
        {
            return m_oHelper.Compose(asToCompose);
        }

        /// <summary>
        /// Алгоритм разложения лицензионного файла
        /// </summary>
        internal static string DeCompose(string asToDeCompose)
        {
            return m_oHelper.DeCompose(asToDeCompose);
        }

        /// <summary>
        /// проверка соблюдения ограничений: срок действия лицензии, ограничения на версию и т.д.
        /// </summary>
        internal static bool CheckLimits(DatabaseManager aoDatabaseManager, string asProspective, License aoLicense, System.Resources.ResourceManager aoResourceManager)
        {
            return m_oHelper.CheckLimits(aoDatabaseManager,asProspective, aoLicense, aoResourceManager);
        }


        /// <summary>
        /// Трансформирует данные с помощью encryptor
        /// </summary>
        internal static byte[] EncodeArray(byte[] abaToEncode, ICryptoTransform aoEncryptor)
        {
            return m_oHelper.EncodeArray(abaToEncode, aoEncryptor);
        }

        /// <summary>
        /// генерация Hash на основе key format, product name и version
        /// </summary>
        internal static byte[] GetUnlockKeyHash(HashAlgorithm aoAlgorithm, string asKeyFormat, string asProductName, Version aoVersion)
        {
            return m_oHelper.GetUnlockKeyHash(aoAlgorithm, asKeyFormat, asProductName, aoVersion);
        }

        /// <summary>
        /// Внутренняя функция генерации UnlockKey
        /// </summary>
        internal static string GenerateUnlockKey(SymmetricAlgorithm aoService, string asKeyFormat, string asProductName, Version aoVersion, string asLicenseType, string asCustomerName, string asUserData)
        {
            return m_oHelper.GenerateUnlockKey(aoService,asKeyFormat, asProductName, aoVersion, asLicenseType, asCustomerName, asUserData);
        }

        /// <summary>
        /// Генерация ActivationKey (для Smart Activation)
        /// </summary>
        /// <param name="asCryptoParams">Параметры генерации ключа</param>
        /// <param name="asProductID">Уникальный ID приложения, для которого создется лицензия</param>
        /// <returns>Ключ активации</returns>
        internal static string GenerateActivationKey(string asCryptoParams, string asProductID)
        {
            return m_oHelper.GenerateActivationKey(asCryptoParams, asProductID);
        }

        /// <summary>
        /// Подписывает документ
        /// </summary>
        /// <param name="axmlLicenseDoc">документ для подписи</param>
        /// <param name="adrCryptoSource">строка из таблицы KeyGeneratorParameters, из которой берутся значения  для RSACryptoServiceProvider</param>
        /// <param name="asPrefix">префикс "Client" или "Server"</param>
        /// <returns></returns>
        internal static XmlElement SignLicense(XmlDocument axmlLicenseDoc, DataRow adrCryptoSource, string asPrefix)
        {
            return m_oHelper.SignLicense(axmlLicenseDoc, adrCryptoSource, asPrefix);
        }

        /// <summary>
        /// Генерация ключа для шифрования
        /// </summary>
        internal static string GenerateCryptoKey(int aiServiceIndex)
        {
        	return m_oHelper.GenerateCryptoKey(aiServiceIndex);
        }

        /// <summary>
        /// Returns the key holding the licence for the product and passes back the key that was
        /// searched, through the out parameter.
        /// </summary>
        internal static RegistryKey CheckLicenseInRegistry(string lsProductID, out RegistryKey aoSearchKey)
        {
        	return m_oHelper.CheckLicenseInRegistry(lsProductID, out aoSearchKey);
        }

        /// <summary>
        /// Passes back the isolated store that was opened, through the out parameter; the caller
        /// owns it.
        /// </summary>
        internal static string CheckLicenseInIsolatedStorage(string lsProductID, out IsolatedStorageFile aoIsoStore)
        {
        	return m_oHelper.CheckLicenseInIsolatedStorage(lsProductID, out aoIsoStore);
        }

        /// <summary>
        /// Asks the loaded helper whether the licence permits the given format.
        /// </summary>
        internal static bool IsFormatAllowed(License aoLicense, string asFromat)
        {
        	return m_oHelper.IsFormatAllowed(aoLicense, asFromat);
        }

        /// <summary>
        /// The service index selects the symmetric algorithm; the same index and key must be passed
        /// to DecryptString to reverse the result.
        /// </summary>
        internal static string EncodeString(int aiServiceIndex, string asSource, string asCryptoKey)
        {
        	return m_oHelper.EncodeString(aiServiceIndex, asSource, asCryptoKey);
        }

        internal static string DecryptString(int aiServiceIndex, string asEncrypted, string asCryptoKey)
        {
        	return m_oHelper.DecryptString(aiServiceIndex, asEncrypted, asCryptoKey);
        }

        internal static SymmetricAlgorithm GetSymmetricAlgorithm(int aiServiceIndex, string asCryptoKey)
        {
        	return m_oHelper.GetSymmetricAlgorithm(aiServiceIndex, asCryptoKey);
        }

        internal static void EncryptFile(int aiServiceIndex, string asCryptoKey, string asSourceFile, string asEncryptedFile)
        {
        	m_oHelper.EncryptFile(aiServiceIndex, asCryptoKey, asSourceFile, asEncryptedFile);
        }
    }
    /// <summary>
    /// Базы данных со схемами
    /// </summary>
    public enum DatabaseType : int
    {
        /// <summary>
        /// MS Access
        /// </summary>
        MSAccess = 0,
        /// <summary>
        /// MS SQL
        /// </summary>
        MSSQL = 1
    }

    /// <summary>
    /// Contract the runtime-compiled _CryptoHelper class must implement; changing a signature here
    /// requires the same change in the encrypted source or the cast in Prepare fails.
    /// </summary>
    public interface ICryptoHelper
    {
        void LoadRSAFromXml(DataRow adrRSAData, XmlElement axRSAKeyValue, string asRSAPrefix);

        void LoadRSAFromString(DataRow adrRSAData, string asRSAKeyValue, string asRSAPrefix);

        XmlElement RSAToXmlKey(DataRow adrRSASource, string asRSAPrefix);

        XmlElement RSAToXmlKey(DataRow adrRSASource, string asRSAPrefix, ArrayList aoToInclude);

        string Compose(string asToCompose);

        string DeCompose(string asToDeCompose);

        bool CheckLimits(DatabaseManager aoDatabaseManager, string asProspective, License aoLicense, System.Resources.ResourceManager aoResourceManager);

        SymmetricAlgorithm GetSymmetricAlgorithm(int aiServiceIndex, string asCryptoKey);

        byte[] EncodeArray(byte[] abaToEncode, ICryptoTransform aoEncryptor);

        byte[] GetUnlockKeyHash(HashAlgorithm aoAlgorithm, string asKeyFormat, string asProductName, Version aoVersion);

        string GenerateUnlockKey(SymmetricAlgorithm aoService, string asKeyFormat, string asProductName, Version aoVersion, string asLicenseType, string asCustomerName, string asUserData);

        string GenerateActivationKey(string asCryptoParams, string asProductID);

        XmlElement SignLicense(XmlDocument axmlLicenseDoc, DataRow adrCryptoSource, string asPrefix);

        string GenerateCryptoKey(int aiServiceIndex);

        RegistryKey CheckLicenseInRegistry(string lsProductID, out RegistryKey aoSearchKey);

        string CheckLicenseInIsolatedStorage(string lsProductID, out IsolatedStorageFile aoIsoStore);

        bool IsFormatAllowed(License aoLicense, string asFromat);

        string EncodeString(int aiServiceIndex, string asSource, string asCryptoKey);

        string DecryptString(int aiServiceIndex, string asEncrypted, string asCryptoKey);

        void EncryptFile(int aiServiceIndex, string asCryptoKey, string asSourceFile, string asEncryptedFile);
    }
}
