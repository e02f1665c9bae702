/*
 * Runs a database install or upgrade on a BackgroundWorker and forwards progress as OperationEvent
 * notifications. Process starts the worker only when a target version is set; DoWork then calls
 * the abstract Install or Upgrade, chosen by the mode. ProgressChanged unpacks an OperationInfo
 * from the report's UserState and raises OperationEvent with its four values. Mode, version and
 * invoker are set through the constructor or the properties and should be in place before Process
 * is called.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Cylarel.Licensing.LicenseManager.Database
{
    public abstract class DbVersionManagerBase : IDbVersionManager
    {
        #region Fields

        protected DatabaseManager m_DatabaseManager;
        protected ProcessingMode m_eMode;
        protected Version m_NewVersion;
        protected Control m_Invoker;
        /// <summary>
        /// Stays null until Process runs, and is replaced with a new worker on each call.
        /// </summary>
        protected BackgroundWorker m_Worker;

        #endregion

        #region Constructors

        public DbVersionManagerBase(DatabaseManager aoDatabaseManager, ProcessingMode aeProcessingMode, Version aoNewVersion, Control aoInvoker)
        {
            this.m_DatabaseManager = aoDatabaseManager;
            this.m_eMode = aeProcessingMode;
            this.m_NewVersion = aoNewVersion;
            this.m_Invoker = aoInvoker;
        }

        #endregion

        #region Public Methods

        public void Process()
        {
            // With a null version no worker is created, so neither Install nor Upgrade runs and no
            // event fires.
            if (m_NewVersion != null)
            {
                // A second call overwrites this reference, but a worker that is already running
                // keeps going and still raises its own events.
                m_Worker = new BackgroundWorker();
                m_Worker.WorkerReportsProgress = true;
                m_Worker.WorkerSupportsCancellation = true;

                m_Worker.DoWork += new DoWorkEventHandler(m_Worker_DoWork);
                m_Worker.ProgressChanged += new ProgressChangedEventHandler(m_Worker_ProgressChanged);
                m_Worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(m_Worker_RunWorkerCompleted);

                // Returns at once; the DoWork handler runs on a thread-pool thread.
                m_Worker.RunWorkerAsync();
            }
        }

        public abstract Version Version { get; }

        #endregion

        #region Abstract Methods

        public abstract void Install();

        public abstract void Upgrade();

        #endregion

        #region Private Methods

        /// <summary>
        /// Runs off the calling thread, so Install and Upgrade must not touch controls directly;
        /// any mode other than Install leads to Upgrade.
        /// </summary>
        private void m_Worker_DoWork(object sender, DoWorkEventArgs e)
        {
            if (m_eMode == ProcessingMode.Install)
                this.Install();
            else
                this.Upgrade();
        }

        private void m_Worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Any progress report must carry an OperationInfo as its state; any other type makes
            // this cast throw.
            OperationInfo loInfo = (OperationInfo)e.UserState;

            if (OperationEvent != null)
            {
                OperationEvent(loInfo.TableName, loInfo.Operation, loInfo.Stage, loInfo.Exception);
            }
        }

        /// <summary>
        /// Empty here; derived classes can override it to react when Install or Upgrade finishes,
        /// including when it throws.
        /// </summary>
        protected virtual void m_Worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
          
        }

        #endregion

        #region Properties

        public ProcessingMode Mode
        {
            get { return m_eMode; }
            set { m_eMode = value; }
        }

        public Version ProcessVersion
        {
            get { return m_NewVersion; }
            set { m_NewVersion = value; }
        }

        public Control Invoker
        {
            get { return m_Invoker; }
            set { m_Invoker = value; }
        }

        #endregion

        #region OperationEvent

        /// <summary>
        /// Notifies some operations perform on the data table.
        /// </summary>
        [Category("Behavior"), Description("Occurs when some operations perform on the data table.")]
        public event ProcessingTableDelegate OperationEvent;

        /// <summary>
        /// Bundles the event arguments so they can travel as a single UserState object from the
        /// worker thread to ProgressChanged.
        /// </summary>
        protected class OperationInfo
        {
            public string TableName;
            public string Operation;
            public Database.ProcessingStage Stage;
            public Exception Exception;

            public OperationInfo(string asTableName, string asOperation, Database.ProcessingStage aeStage)
            {
                this.TableName = asTableName;
                this.Operation = asOperation;
                this.Stage = aeStage;
            }

            /// <summary>
            /// Chains to the three-argument constructor, then adds the exception, which is null
            /// otherwise.
            /// </summary>
            public OperationInfo(string asTableName, string asOperation, Database.ProcessingStage aeStage, Exception aoException) : this(asTableName, asOperation, aeStage)
            {
                this.Exception = aoException;
            }
        }

        #endregion
    }
}
