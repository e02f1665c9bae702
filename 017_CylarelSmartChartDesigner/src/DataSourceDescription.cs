/*
 * Holds the settings for one chart data source as plain get/set properties. These cover its type
 * and connection, the expected category and series counts, XPath expressions for reading XML data,
 * a database type and query, the data orientation, column choices and a label format. No setter
 * validates or links values, so any combination can be stored. ToString is the only member with
 * logic, and it builds a two-line summary from the localized source type and the connection.
 */
using System.Collections.Generic;
using Cylarel.Chart;
using Cylarel.Chart.Data;
using Cylarel.SmartChartDesigner.Resources;

namespace Cylarel.SmartChartDesigner
{
    public class DataSourceDescription
    {
        private ChartDataSourceType m_eChartDataSourceType;

        public ChartDataSourceType ChartDataSourceType
        {
            get { return m_eChartDataSourceType; }
            set { m_eChartDataSourceType = value; }
        }

        private string m_sDataSourceConnection;

        public string DataSourceConnection
        {
            get { return m_sDataSourceConnection; }
            set { m_sDataSourceConnection = value; }
        }


        /// <summary>
        /// Starts at 1, as the series count does; the setter stores any int unchecked, including
        /// zero or negatives.
        /// </summary>
        private int m_iCategoryCount = 1;

        public int CategoryCount
        {
            get { return m_iCategoryCount; }
            set { m_iCategoryCount = value; }
        }

        private int m_iSeriesCount = 1;

        public int SeriesCount
        {
            get { return m_iSeriesCount; }
            set { m_iSeriesCount = value; }
        }

        public string CategoryXPath
        {
            get { return m_sCategoryXPath; }
            set { m_sCategoryXPath = value; }
        }

        public string SeriesXPath
        {
            get { return m_sSeriesXPath; }
            set { m_sSeriesXPath = value; }
        }

        public string ValueXPath
        {
            get { return m_sValueXPath; }
            set { m_sValueXPath = value; }
        }

        private DatabaseType m_eDatabaseType;

        public DatabaseType DatabaseType
        {
            get { return m_eDatabaseType; }
            set { m_eDatabaseType = value; }
        }

        private string m_sQuery;

        public string Query
        {
            get { return m_sQuery; }
            set { m_sQuery = value; }
        }

        /// <summary>
        /// Default XPath expressions for XML data. Category and series names are read from Name
        /// attributes. The value expression has two format placeholders, {0} for the category name
        /// and {1} for the series name, which are matched against a Value element's Category and
        /// Series attributes.
        /// </summary>
        private string m_sCategoryXPath = "//Categories/Category/@Name";
        private string m_sSeriesXPath = "//SeriesList/Series/@Name";
        private string m_sValueXPath = "//Data/Value[@Category='{0}' and @Series='{1}']/@Value";

        /// <summary>
        /// Defaults to CategoryInColumn. DimensionColumnName and ChartColumns stay null until set.
        /// </summary>
        private DataOrientation m_eDataOrientation = DataOrientation.CategoryInColumn;

        public DataOrientation DataOrientation
        {
            get { return m_eDataOrientation; }
            set { m_eDataOrientation = value; }
        }


        private string m_sDimensionColumnName;

        public string DimensionColumnName
        {
            get { return m_sDimensionColumnName; }
            set { m_sDimensionColumnName = value; }
        }


        /// <summary>
        /// Stays null until assigned, so readers must handle a null array.
        /// </summary>
        private string[] m_saChartColumns;

        public string[] ChartColumns
        {
            get { return m_saChartColumns; }
            set { m_saChartColumns = value; }
        }


        /// <summary>
        /// Defaults to the bare {0} placeholder.
        /// </summary>
        private string m_sLabelFormat = "{0}";

        public string LabelFormat
        {
            get { return m_sLabelFormat; }
            set { m_sLabelFormat = value; }
        }


        public override string ToString()
        {
            string sDataSourceType = "";
            // Gets every ChartDataSourceType value paired with its display text from the Messages
            // resources, then scans the whole list for entries whose Value equals the stored type.
            // If none matches, the type text stays empty; if several match, the last one wins.
            List<EnumerationValue> lsEnumDataSource = ChartUtilities.ConvertEnumForBinding(typeof(ChartDataSourceType), Messages.ResourceManager);
            foreach (EnumerationValue ev in lsEnumDataSource)
            {
                if ((ChartDataSourceType)ev.Value == m_eChartDataSourceType)
                    sDataSourceType = ev.DisplayText;
            }

            // Yields the type text, a newline, then the connection string. A null connection gives
            // just the text and newline, because string concatenation treats null as empty.
            return sDataSourceType + "\n" + m_sDataSourceConnection;
        }
    }
}
