/*
 * Wraps an optional chart data source and forwards value access, dimension lengths, names and
 * titles to it; while no source is loaded, those calls fall back to NaN, 0 or null. LoadData
 * attaches a source and points the source's ChartData back at this component. The internal
 * overload takes over another component's source instead. The component has no layout settings of
 * its own, so its XML element, named "Data", carries no attributes, and Dispose also disposes the
 * attached source.
 */
namespace Cylarel.Chart.Layouts {
    
    using Data = Cylarel.Chart.Data;
    
#nullable enable
    public class ChartData : BaseLayoutComponent {
        
#nullable disable
        /// <summary>
        /// Null until LoadData supplies a source; LoadData with null, or with a null ChartData,
        /// clears it again.
        /// </summary>
        private Data.IChartDataSource m_DataSource;
        
        public ChartData(ChartControl aoChartControl, BaseLayoutComponent aoParent) : 
                base(aoChartControl, aoParent) {
        }
        
        /// <summary>
        /// Nothing to reset: the only state is the source reference, which SetDefaults leaves as it
        /// is.
        /// </summary>
        public override void SetDefaults() {
        }
        
        internal override string XmlElementName {
            get {
                return "Data";
            }
        }
        
        /// <summary>
        /// The data is not part of the layout XML, so this method and SetLayoutProperties write and
        /// read nothing.
        /// </summary>
        public override void GetLayoutProperties(global::System.Xml.XmlElement axLayoutElement) {
        }
        
        public override void SetLayoutProperties(global::System.Xml.XmlElement axLayoutElement, XmlLoadMode aeXmlLoadMode) {
        }
        
        /// <summary>
        /// Values are addressed by category first, then series, and passed straight to the source.
        /// With no source, a read returns NaN rather than 0, and a write is dropped without any
        /// error.
        /// </summary>
        public double this[int aiCategory, int aiSeries] {
            get {
                if (m_DataSource != null) {
                    return m_DataSource[aiCategory, aiSeries];
                }
                else {
                    return double.NaN;
                }
            }
            set {
                if (m_DataSource != null) {
                    m_DataSource[aiCategory, aiSeries] = value;
                }
            }
        }

        public Data.IShowLabel ShowLabel {
            get {
                return m_DataSource.ShowLabel;
            }
        }

        public Data.IShowDataPoint ShowDataPoint {
            get {
                return m_DataSource.ShowDataPoint;
            }
        }

        /// <summary>
        /// Returns 0 with no source, so a loop that runs up to this length over categories or
        /// series runs zero times.
        /// </summary>
        public int GetLength(DimensionDirection aeDirection) {
            if (m_DataSource != null) {
                return this.m_DataSource.GetLength(aeDirection);
            }
            else {
                return 0;
            }
        }
        
        internal string GetDimensionName(DimensionDirection aeDirection, int aiDimension) {
            if (m_DataSource != null) {
                return this.m_DataSource.GetDimensionName(aeDirection, aiDimension);
            }
            else {
                return null;
            }
        }
        
        internal object GetDimensionTitle(DimensionDirection aeDirection, int aiDimension) {
            if (m_DataSource != null) {
                return this.m_DataSource.GetDimensionTitle(aeDirection, aiDimension);
            }
            else {
                return null;
            }
        }
        
        /// <summary>
        /// The back-reference is set only on the new source. Passing null detaches this component
        /// but leaves the previous source's ChartData unchanged.
        /// </summary>
        public void LoadData(Data.IChartDataSource aoDataSource) {
            this.m_DataSource = aoDataSource;
            if (this.m_DataSource != null) {
                this.m_DataSource.ChartData = this;
            }
        }
        
        /// <summary>
        /// Copies the reference, not the data, so both components then share one source object, and
        /// that source's ChartData now points at this component.
        /// </summary>
        internal void LoadData(ChartData aoChartData) {
            if ((aoChartData != null)) {
                this.m_DataSource = aoChartData.m_DataSource;
                if ((m_DataSource != null)) {
                    this.m_DataSource.ChartData = this;
                }
            }
            else {
                this.m_DataSource = null;
            }
        }
        
        /// <summary>
        /// The source is disposed after the base component is disposed.
        /// </summary>
        public override void Dispose() {
            base.Dispose();
            if (!(m_DataSource == null)) {
                this.m_DataSource.Dispose();
            }
        }
        
        public Data.IChartDataSource DataSource {
            get {
                return this.m_DataSource;
            }
        }
    }
}
