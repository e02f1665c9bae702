using System;
using System.Globalization;
using System.Xml;
using System.Collections.Generic;
using System.Collections;

using Cylarel.Chart.Regions;

namespace Cylarel.Chart.Layouts
{
    /// <summary>
    /// Represents a collection of titles.
    /// </summary>
    public class Titles : BaseLayoutComponent, IEnumerable<TextBlock>
    {
        #region Members

        /// <summary>
        /// Left top coordinate percentage.
        /// </summary>
        double m_dLocation = 0;

        TitlesDocking m_eDocking;

        /// <summary>
        /// Titles collection.
        /// </summary>
        List<TextBlock> m_Titles = null;

        /// <summary>
        /// The default element name can be replaced through the third constructor, so the same
        /// class can be saved under different XML tags.
        /// </summary>
        string m_sXmlElementName = "Titles";

        #endregion

        #region Constructor and Desctructor

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="aoChartControl">Chart to which object is attached.</param>
        /// <param name="aoParent">Parent component.</param>
        public Titles(ChartControl aoChartControl, BaseLayoutComponent aoParent) : base(aoChartControl, aoParent) 
        {
            this.m_Titles = new List<TextBlock>();
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="aoChartControl">Chart to which object is attached.</param>
        /// <param name="aoParent">Parent component.</param>
        /// <param name="asXmlElementName">Xml Element Name</param>
        public Titles(ChartControl aoChartControl, BaseLayoutComponent aoParent, string asXmlElementName)
            : this(aoChartControl, aoParent)
        {
            this.m_sXmlElementName = asXmlElementName;
        }

        /// <summary>
        /// Reset component to defaults.
        /// </summary>
        public override void SetDefaults()
        {
            // Titles are disposed before the list is cleared, so none stays attached to regions
            // after a reset.
            this.m_dLocation = 0;
            foreach (TextBlock loTitle in this.m_Titles)
            {
                loTitle.Dispose();
            }
            this.m_Titles.Clear();
        }

        #endregion

        #region Persistence Members

        /// <summary>
        /// Xml layout element name
        /// </summary>
        internal override string XmlElementName
        {
            get
            {
                return this.m_sXmlElementName;
            }
        }

        /// <summary>
        /// Get this layout components properties
        /// </summary>
        /// <param name="axLayoutElement">Xml Element that properties will be applied to</param>
        public override void GetLayoutProperties(XmlElement axLayoutElement)
        {
            axLayoutElement.SetAttribute("Location", this.m_dLocation.ToString(CultureInfo.InvariantCulture));
            // The placement chosen in the parameters panel (TitlesView), kept in the layout XML.
            axLayoutElement.SetAttribute("Docking", this.m_eDocking.ToString());
        }

        /// <summary>
        /// Apply Layout component properties form an Xml Element as defined by its structure
        /// See Chart3D.xsd.
        /// </summary>
        /// <param name="axLayoutElement">Xml Layout element</param>
        /// <param name="aeXmlLoadMode">Xml Load Mode</param>
        public override void SetLayoutProperties(XmlElement axLayoutElement, XmlLoadMode aeXmlLoadMode)
        {
            if (axLayoutElement.HasAttribute("Docking")) this.m_eDocking = (TitlesDocking)Enum.Parse(typeof(TitlesDocking), axLayoutElement.GetAttribute("Docking"));
            if (aeXmlLoadMode == XmlLoadMode.Overload)
            {
                if (axLayoutElement.HasAttribute("Location"))
                {
                    // A missing or unparsable Location gives 0, assuming ResourceLoader.GetDouble
                    // returns its fallback in those cases.
                    this.m_dLocation = ResourceLoader.GetDouble(axLayoutElement.GetAttribute("Location"), 0);
                }
            }
            else
            {
                // In every mode except Overload, Location is always read. Only Override
                // also throws away the current titles; the other modes merge into the existing
                // ones.
                this.m_dLocation = ResourceLoader.GetDouble(axLayoutElement.GetAttribute("Location"), 0);
                if (aeXmlLoadMode == XmlLoadMode.Override)
                {
                    foreach (TextBlock loTitle in this.m_Titles)
                    {
                        loTitle.Dispose();
                    }
                    this.m_Titles.Clear();
                }
            }

            XmlNodeList llNodeList = axLayoutElement.SelectNodes("TextBlock");

            // Titles are matched to TextBlock elements by position. Element i updates title i, and
            // extra elements create new titles. Titles beyond the element count are kept.
            for (Int32 i = 0; i < llNodeList.Count; i++)
            {
                XmlElement loChildElement = (XmlElement)llNodeList[i];
                // A child can choose its own load mode through the Cylarel.Chart.LoadMode
                // attribute. A value that is not an XmlLoadMode name makes Enum.Parse throw.
                XmlLoadMode leXmlLoadMode = loChildElement.HasAttribute("Cylarel.Chart.LoadMode") ? (XmlLoadMode)Enum.Parse(typeof(XmlLoadMode), loChildElement.GetAttribute("Cylarel.Chart.LoadMode")) : aeXmlLoadMode;
                
                if (i < this.m_Titles.Count)
                {
                    this.m_Titles[i].SetLayoutProperties(loChildElement, leXmlLoadMode);
                }
                else
                {
                    TextBlock loTextBlock = new TextBlock(this.m_ChartControl, this);
                    // Regions are passed to the new child before its properties are loaded and
                    // before it is added to the list.
                    this.PassRegionsToChild(loTextBlock);
                    loTextBlock.SetLayoutProperties(loChildElement, leXmlLoadMode);
                    this.m_Titles.Add(loTextBlock);
                }
            }
        }

        /// <summary>
        /// Apply Layout component properties to XmlDocument for Persisting.
        /// </summary>
        /// <param name="axParent">Xml Parent element</param>
        public override XmlElement AppendLayoutElement(XmlNode axParent)
        {
            XmlElement loElement = base.AppendLayoutElement(axParent);

            // A null result from the base is passed through unchanged, and no child elements are
            // written for it.
            if (loElement != null)
            {
                foreach (TextBlock loTitle in this.m_Titles)
                {
                    loTitle.AppendLayoutElement(loElement);
                }
            }
            return loElement;
        }

        #endregion

        #region Internal Overrides

        /// <summary>
        /// Add Region.
        /// </summary>
        /// <param name="aoRegion">Region</param>
        internal override void AddRegion(BaseChartRegion aoRegion)
        {
            // The region check stops the same region from being forwarded to the titles more than
            // once.
            if (this.m_Regions.ContainsKey(aoRegion) == false)
            {
                base.AddRegion(aoRegion);
                foreach (TextBlock loTitle in this.m_Titles)
                {
                    loTitle.AddRegion(aoRegion);
                }
            }
        }

        #endregion

        #region Dispose

        /// <summary>
        /// Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();
            foreach (TextBlock loTitle in this.m_Titles)
            {
                loTitle.Dispose();
            }
        }

        #endregion
        #region Public Final Properties

        /// <summary>
        /// Get or Set Location percentage.
        /// </summary>
        public double Location
        {
            get
            {
                return this.m_dLocation;
            }
            set
            {
                this.m_dLocation = value;
                this.UpdateChart();
                this.OnPropertyChanged("Location");
            }
        }

        /// <summary>
        /// Get or Set how the titles are placed.
        /// </summary>
        public TitlesDocking Docking
        {
            get
            {
                return this.m_eDocking;
            }
            set
            {
                this.m_eDocking = value;
                this.UpdateChart();
                this.OnPropertyChanged("Docking");
            }
        }

        /// <summary>
        /// Get title by index.
        /// </summary>
        public TextBlock this[Int32 aiIndex]
        {
            get
            {
                return this.m_Titles[aiIndex];
            }
        }

        /// <summary>
        /// Get number of titles.
        /// </summary>
        public Int32 Count
        {
            get
            {
                return this.m_Titles.Count;
            }
        }

        #endregion
        #region Public Final Methods

        /// <summary>
        /// Delete a title.
        /// </summary>
        /// <param name="aoTitle">Title to remove</param>
        public void DeleteTitle(TextBlock aoTitle)
        {
            // Removing a title does not dispose it, and the chart is redrawn even when the title
            // was not in the list.
            if (this.m_Titles.Contains(aoTitle) == true)
            {
                this.m_Titles.Remove(aoTitle);
            }
            this.UpdateChart();
        }

        /// <summary>
        /// Add a title
        /// </summary>
        /// <param name="aoTitle">Title to add</param>
        public void AddTitle(TextBlock aoTitle)
        {
            // Adding the same title twice does nothing. Regions are given only to titles that are
            // newly added.
            if (this.m_Titles.Contains(aoTitle) == false)
            {
                this.m_Titles.Add(aoTitle);
                this.PassRegionsToChild(aoTitle);
            }
            this.UpdateChart();
        }

        /// <summary>
        /// Check if title exists in titles.
        /// </summary>
        /// <param name="aoTitle">Title looking for</param>
        /// <returns>True if title is part of the collections.</returns>
        public bool ContainsTitle(TextBlock aoTitle)
        {
            return this.m_Titles.Contains(aoTitle);
        }

        /// <summary>
        /// Create a new title.
        /// </summary>
        /// <returns></returns>
        public TextBlock CreateTitle()
        {
            TextBlock loTitle = new TextBlock(this.m_ChartControl, this);
            this.AddTitle(loTitle);
            return loTitle;
        }

        #endregion
        #region IEnumerable<TextBlock> Members

        public IEnumerator<TextBlock> GetEnumerator()
        {
            return this.m_Titles.GetEnumerator();
        }

        #endregion

        #region IEnumerable Members

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.m_Titles.GetEnumerator();
        }

        #endregion
    }
}
