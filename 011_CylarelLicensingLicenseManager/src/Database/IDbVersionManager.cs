using System;
using Cylarel.Licensing.LicenseManager.ActivationServiceManagement;
using System.Windows.Forms;

namespace Cylarel.Licensing.LicenseManager.Database
{
    #region DelegatesAndEnums

    /// <summary>
    /// Implemented per database schema version to create it from scratch or bring an older one up
    /// to Version.
    /// </summary>
    public interface IDbVersionManager
    {
        void Install();

        void Upgrade();
        System.Version Version
        {
            get;
        }
    }

    /// <summary>
    /// В каком состоянии выполняется операция
    /// </summary>
    public enum ProcessingStage : int
    {
        Start = 0,
        Complete = 1,
        Exception = 2
    }

    /// <summary>
    /// Режим работы процесса
    /// </summary>
    public enum ProcessingMode : int
    {
        Install = 0,
        Upgrade = 1,
    }

    /// <summary>
    /// Делегат обработчика события, вызываемого при обработке каждой таблицы
    /// </summary>
    /// <param name="asTableName">БД или название таблицы, в зависимости от ProcessingStage</param>
    /// <param name="asOperation">IS_TABLE_EXIST, CREATE_TABLE, ALTER_TABLE, REMOVE_FOREIGN_KEYS etc.</param>
    /// <param name="aeStage">Начало, конец или ошибка</param>
    /// <param name="aoException">В случае ошибки - объект исключения, иначе - null</param>
    public delegate void ProcessingTableDelegate(string asTableName, string asOperation, ProcessingStage aeStage, Exception aoException);

    #endregion
}
