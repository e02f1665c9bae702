/*
 * Creates and upgrades a SQL database schema from an XML description whose Version elements each
 * hold Install and Upgrade command lists. The stored version lives in a DBVersion table. The
 * Version property reads that table, Install creates it and writes the target version, and Upgrade
 * walks the chain from the stored version to the target. Every command is run on the database
 * manager's shared DbConnection, and each one reports Start and then Complete or Exception through
 * m_Worker. The connection is closed after each command list.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using System.Data;
using System.Data.Common;
using Cylarel.Licensing.LicenseManager.Resources;

namespace Cylarel.Licensing.LicenseManager.Database
{
    public class SqlVersionManager : DbVersionManagerBase
    {
        /// <summary>
        /// Parent of the Version elements: every XPath below is evaluated relative to this element.
        /// </summary>
        XmlElement			m_xDbDescription;

        public SqlVersionManager(DatabaseManager aoDatabaseManager, ProcessingMode aeProcessingMode, System.Version aoNewVersion, 
            Control aoInvoker, XmlElement axDbDescription)
            : base(aoDatabaseManager, aeProcessingMode, aoNewVersion, aoInvoker)
        {

            m_xDbDescription = axDbDescription;

        }

        public override System.Version Version
        {
            get
            {

                int   liMajor = 0;
                int   liMinor = 0;
                int   liBuild = 0;
                int   liRevision = 0;

                // A null reader and an empty table are handled the same way: every part stays 0,
                // so the result is 0.0.0.0.
                DbDataReader ldr = m_DatabaseManager.ExecuteReader("Select Major, Minor, Build, Revision From DBVersion");
                if (ldr != null)
                {
                    // Only the first row is read, and Install inserts exactly one row.
                    if (ldr.Read())
                    {
                        // A NULL column leaves that part at 0 rather than failing.
                        if (!ldr.IsDBNull(0))
                                liMajor = ldr.GetInt32(0);
                        if (!ldr.IsDBNull(1))
                                liMinor = ldr.GetInt32(1);
                        if (!ldr.IsDBNull(2))
                                liBuild = ldr.GetInt32(2);
                        if (!ldr.IsDBNull(3))
                                liRevision = ldr.GetInt32(3);
                    }
					ldr.Close();
                }

                return new System.Version(liMajor, liMinor, liBuild, liRevision);
            }
        }

        public override void Install()
        {

            // Create VersionInfo Table
            m_DatabaseManager.ExecuteNonQuery(@"CREATE TABLE DBVersion (Major Int, Minor Int, Build Int, Revision Int, Description nchar(250))", (DbConnection)null);

            // Retrieve appropriate Version element
            XmlNamespaceManager	loNS = new XmlNamespaceManager(m_xDbDescription.OwnerDocument.NameTable);
            // XPath 1.0 cannot match namespaced elements without a prefix, so the schema namespace
            // is bound to "install" here.
            loNS.AddNamespace("install", "http://mancosoftware.com/DBDescription.xsd");
            // Attributes are compared as strings, so they must be written as System.Version prints
            // each part, for example Major='2' rather than '02'.
            string				lsPath = string.Format(@"install:Version[@Major='{0}' and @Minor='{1}' and @Build='{2}' and @Revision='{3}']", m_NewVersion.Major, 
                m_NewVersion.Minor, m_NewVersion.Build, m_NewVersion.Revision);
            XmlElement			lxVersion = (XmlElement)m_xDbDescription.SelectSingleNode(lsPath, loNS);

            // The version row is inserted before any command runs, so DBVersion already names the
            // target version even if a later command fails.
            if (lxVersion != null)
            {
                // Update Version Info
                string lsSql = string.Format("Insert Into DBVersion (Major, Minor, Build, Revision, Description) Values ({0}, {1}, {2}, {3}, '{4}')", 
                    m_NewVersion.Major, m_NewVersion.Minor, m_NewVersion.Build, m_NewVersion.Revision, lxVersion.GetAttribute("Description").Replace("'", "''"));
                m_DatabaseManager.ExecuteNonQuery(lsSql, (DbConnection)null);

                // Commands
                DbConnection loConn = m_DatabaseManager.DbConnection;
                // Commands are executed in document order.
                XmlNodeList			lxCommandList = lxVersion.SelectNodes("install:Install/install:Command", loNS);
                int ii = 0;
                foreach (XmlElement lxCommand in lxCommandList)
                {

                    // Start Info
                    DbVersionManagerBase.OperationInfo loOp = new DbVersionManagerBase.OperationInfo(lxCommand.GetAttribute("Name"), lxCommand.GetAttribute("Info"), ProcessingStage.Start);
                    // The percentage is computed before ii is incremented. With 4 commands the
                    // reports are 0, 25, 50 and 75, so this loop never reports 100.
                    m_Worker.ReportProgress(ii * 100 / lxCommandList.Count, loOp);

                    int liResult = 0;
                    string lsCommand = "";
                    // Only the first Text or CDATA child is executed. A command with no children
                    // keeps liResult 0 and counts as complete. A command whose children are all of
                    // other types leaves liResult at -1.
                    foreach (XmlNode lxText in lxCommand.ChildNodes)
                    {
                        liResult = -1;
                        if (lxText.NodeType == XmlNodeType.Text)
                        {
                            lsCommand = ((XmlText)lxText).Data.ToString();
                            liResult = m_DatabaseManager.ExecuteNonQuery(lsCommand, loConn, false);
                            break;
                        }
                        else if (lxText.NodeType == XmlNodeType.CDATA)
                        {
                            lsCommand = ((XmlCDataSection)lxText).Data.ToString();
                            liResult = m_DatabaseManager.ExecuteNonQuery(lsCommand, loConn, false);
                            break;
                        }
                    }

                    // A negative result is only reported, with the SQL text in place of Info.
                    // Install then carries on with the next command.
                    if (liResult < 0)
                        loOp = new DbVersionManagerBase.OperationInfo(lxCommand.GetAttribute("Name"), lsCommand, ProcessingStage.Exception);
                    else
                        loOp = new DbVersionManagerBase.OperationInfo(lxCommand.GetAttribute("Name"), lxCommand.GetAttribute("Info"), ProcessingStage.Complete);
                    m_Worker.ReportProgress(ii * 100 / lxCommandList.Count, loOp);

                    ii++;
                }

                if (loConn.State != ConnectionState.Closed)
                {
                    loConn.Close();
                }
            }
            else
            {
                // The DBVersion table has already been created by the time this is thrown.
                throw new Exception(string.Format(Messages.NoDbVersionFound, m_NewVersion));
            }
        }

        public override void Upgrade()
        {

            System.Version		loCurVer = Version;
            if (loCurVer.Major > m_NewVersion.Major || (loCurVer.Major == m_NewVersion.Major && loCurVer.Minor > m_NewVersion.Minor) || (loCurVer.Major == m_NewVersion.Major && loCurVer.Minor == m_NewVersion.Minor && loCurVer.Build > m_NewVersion.Build) || (loCurVer.Major == m_NewVersion.Major && loCurVer.Minor == m_NewVersion.Minor && loCurVer.Build == m_NewVersion.Build && loCurVer.Revision >= m_NewVersion.Revision))
            {
                // The user is told and the method returns without throwing.
                MessageBox.Show(string.Format(Messages.DbVersionTheSame, loCurVer, m_NewVersion), MainForm.m_sApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
 
            // Retrieve appropriate Upgrade element
            XmlNamespaceManager	loNS = new XmlNamespaceManager(m_xDbDescription.OwnerDocument.NameTable);
            loNS.AddNamespace("upgrade", "http://mancosoftware.com/DBDescription.xsd");
            // This holds the versions to apply, oldest first. The target goes in first and each
            // predecessor is inserted in front of it.
            System.Collections.ArrayList    loUpgrade = new System.Collections.ArrayList();
            loUpgrade.Add(m_NewVersion);
            string              	lsPath = string.Format(@"upgrade:Version[@Major='{0}' and @Minor='{1}' and @Build='{2}' and @Revision='{3}']/upgrade:Upgrade", m_NewVersion.Major, 
                m_NewVersion.Minor, m_NewVersion.Build, m_NewVersion.Revision);
            XmlElement lxUpgrade = (XmlElement)m_xDbDescription.SelectSingleNode(lsPath, loNS);
            // If the target has no Upgrade element, nothing is done.
            if (lxUpgrade != null)
            {

                // Figure out all intermediate versions
                System.Version		loPrevVer = new System.Version(lxUpgrade.GetAttribute("PreviousVersion"));
                while (loCurVer != loPrevVer)
                {
                    loUpgrade.Insert(0, loPrevVer);
                    lsPath = string.Format(@"upgrade:Version[@Major='{0}' and @Minor='{1}' and @Build='{2}' and @Revision='{3}']/upgrade:Upgrade", loPrevVer.Major, loPrevVer.Minor, loPrevVer.Build, loPrevVer.Revision);
                    lxUpgrade = (XmlElement)m_xDbDescription.SelectSingleNode(lsPath, loNS);
                    loPrevVer = new System.Version(lxUpgrade.GetAttribute("PreviousVersion"));
                }

                // Now loop through upgrades and perform all steps
                try
                {
                    // Each step runs its commands, closes the connection, and then either throws
                    // or records its version. DBVersion therefore names the last step that fully
                    // succeeded, and no later step runs after a failure.
                    foreach (System.Version lvVersion in loUpgrade)
                    {

                        lsPath = string.Format(@"upgrade:Version[@Major='{0}' and @Minor='{1}' and @Build='{2}' and @Revision='{3}']", lvVersion.Major, lvVersion.Minor, lvVersion.Build, lvVersion.Revision);

                        XmlElement lxVersion = (XmlElement)m_xDbDescription.SelectSingleNode(lsPath, loNS);

                        // Commands
                        XmlNodeList	lxCommandList = lxVersion.SelectNodes("upgrade:Upgrade/upgrade:Command", loNS);
                        DbConnection loConn = m_DatabaseManager.DbConnection;
                        int     liResult = 0;
                        bool    lbFailed = false;
                        int      ii = 0;
                        foreach (XmlElement lxCommand in lxCommandList)
                        {

                            // Start Info
                            DbVersionManagerBase.OperationInfo loOp = new DbVersionManagerBase.OperationInfo(lxCommand.GetAttribute("Name"), lxCommand.GetAttribute("Info"), ProcessingStage.Start);
                            // Progress is computed per step, so the percentage restarts at 0 for
                            // each version.
                            m_Worker.ReportProgress(ii * 100 / lxCommandList.Count, loOp);

                            liResult = 0;
                            string lsCommand = "";
                            foreach (XmlNode lxText in lxCommand.ChildNodes)
                            {
                                liResult = -1;
                                if (lxText.NodeType == XmlNodeType.Text)
                                {
                                    lsCommand = ((XmlText)lxText).Data.ToString();
                                    liResult = m_DatabaseManager.ExecuteNonQuery(lsCommand, loConn, false);
                                    break;
                                }
                                else if (lxText.NodeType == XmlNodeType.CDATA)
                                {
                                    lsCommand = ((XmlCDataSection)lxText).Data.ToString();
                                    liResult = m_DatabaseManager.ExecuteNonQuery(lsCommand, loConn, false);
                                    break;
                                }
                            }

                            // A failure is flagged, but the remaining commands of this step still
                            // run.
                            if (liResult < 0)
                            {
                                lbFailed = true;
                                loOp = new DbVersionManagerBase.OperationInfo(lxCommand.GetAttribute("Name"), lsCommand, ProcessingStage.Exception);
                            }
                            else
                                loOp = new DbVersionManagerBase.OperationInfo(lxCommand.GetAttribute("Name"), lxCommand.GetAttribute("Info"), ProcessingStage.Complete);

                            m_Worker.ReportProgress(ii * 100 / lxCommandList.Count, loOp);

                            ii++;

                        }

                        if (loConn.State != ConnectionState.Closed)
                        {
                            loConn.Close();
                        }

                        // This is thrown only after every command of the step has run and the
                        // connection is closed, so DBVersion keeps the previous version.
                        if (lbFailed)
                            throw new Exception(string.Format("Upgrade to version {0} did not complete.", lvVersion));

                        // The update has no WHERE clause, so every row of DBVersion is set. Quotes
                        // in Description are doubled to keep the SQL literal intact.
                        string lsSql = string.Format("Update DBVersion Set Major={0}, Minor={1}, Build={2}, Revision={3}, Description='{4}'", 
                            lvVersion.Major, lvVersion.Minor, lvVersion.Build, lvVersion.Revision, lxVersion.GetAttribute("Description").Replace("'", "''"));
                        m_DatabaseManager.ExecuteNonQuery(lsSql, (DbConnection)null);

                    }
                }
                catch (Exception) { throw; }

            }

        }
    }
}
