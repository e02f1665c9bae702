/*
 * Holds project-wide designer state: the list of data source descriptions, plus an unsaved-changes
 * flag and the current file name, both of which XML serialization skips.
 */
using System;
using Cylarel.Chart;
using System.Xml.Serialization;
using System.Collections.Generic;

namespace Cylarel.SmartChartDesigner
{
    [Serializable()]
    public class ProjectSettings
    {
        public ProjectSettings()
        {
            // Created here so DataSourceList is never null. The property has no setter, so callers
            // and XmlSerializer add to this instance rather than replace it.
            m_DataSourceList = new List<DataSourceDescription>();
        }

        private bool m_bProjectChanged;
        [XmlIgnore]
        public bool Changed
        {
            get { return m_bProjectChanged; }
            set { m_bProjectChanged = value; }
        }

        // Current file
        private string m_sFileName;
        [XmlIgnore]
        public string FileName
        {
            get { return m_sFileName; }
            set { m_sFileName = value; }
        }

        private List<DataSourceDescription> m_DataSourceList;
        /// <summary>
        /// List of datasource used in project
        /// </summary>
        public List<DataSourceDescription> DataSourceList
        {
            get { return m_DataSourceList; }
        }
    }
}
