/*
 * Holds the chart-wide layout: border size, shadow shift and vertical alignment, plus one Frame
 * and two Titles collections, one for titles and one for footers. Writing XML, adding regions,
 * resetting defaults, disposing and counting regions each do this object's own part and then
 * forward to the frame, titles and footers. SetLayoutProperties reads this element's attributes
 * according to the load mode, then finds a child element for each part and passes it down. A
 * child's own Cylarel.Chart.LoadMode attribute replaces the inherited mode. Each property setter
 * stores the new value and calls UpdateChart.
 */
using System;
using System.Xml;

namespace Cylarel.Chart.Layouts
{
    /// <summary>
    /// Contains information about the overall layout of a chart, including
    /// 1) Main chart Frame & background,
    /// 2) Titles and footers.
    /// </summary>
    public class ComponentLayout : BaseLayoutComponent
    {
        // Fields
        private int m_nBorderSize = 2;
        /// <summary>
        /// Starts at 6, the same value that SetDefaults and the XML fallback use.
        /// </summary>
        private int m_nShadowShift = 6;
        private Frame m_oFrame;
        private Titles m_oTitles;
        private Titles m_oFooters;
        /// <summary>
        /// Has no initializer, so it holds the enum's zero value until SetDefaults or XML assigns
        /// it.
        /// </summary>
        private ChartVerticalAlignment m_eChartVerticalAlignment;

        // Methods
        public ComponentLayout(ChartControl oChartControl, BaseLayoutComponent oParent) : base(oChartControl, oParent)
        {
            // m_bInitMode is a static flag on the base type, so it is shared by every layout
            // component. It is raised while the frame and both Titles collections are built and
            // their docking is set, then lowered again.
            BaseLayoutComponent.m_bInitMode = true;
            this.m_oFrame = new Frame(oChartControl, this);
            this.m_oTitles = new Titles(base.m_ChartControl, this, "Titles");
            this.m_oTitles.Docking = TitlesDocking.Relative;
            this.m_oFooters = new Titles(base.m_ChartControl, this, "Footers");
            this.m_oFooters.Docking = TitlesDocking.Relative;
            BaseLayoutComponent.m_bInitMode = false;
        }

        public override System.Xml.XmlElement AppendLayoutElement(System.Xml.XmlNode xeParent)
        {
            System.Xml.XmlElement element = base.AppendLayoutElement(xeParent);
            // The children are appended under the element the base returns. When the base returns
            // null, nothing is written for the frame, titles or footers.
            if (element != null)
            {
                this.m_oFrame.AppendLayoutElement(element);
                this.m_oTitles.AppendLayoutElement(element);
                this.m_oFooters.AppendLayoutElement(element);
            }
            return element;
        }

        internal override void AddRegion(Cylarel.Chart.Regions.BaseChartRegion oRegion)
        {
            // The ContainsKey check turns a repeated region into a no-op, so the children never
            // receive the same region twice from here.
            if (!base.m_Regions.ContainsKey(oRegion))
            {
                base.AddRegion(oRegion);
                this.m_oFrame.AddRegion(oRegion);
                this.m_oTitles.AddRegion(oRegion);
                this.m_oFooters.AddRegion(oRegion);
            }
        }

        public override void Dispose()
        {
            // The base is disposed first, then the frame, titles and footers, in the order they
            // were created.
            base.Dispose();
            this.m_oFrame.Dispose();
            this.m_oTitles.Dispose();
            this.m_oFooters.Dispose();
        }

        public override void GetLayoutProperties(System.Xml.XmlElement xeElement)
        {
            // The alignment is written by its enum member name, which is the form Enum.Parse
            // expects when the value is read back.
            xeElement.SetAttribute("BorderSize", this.m_nBorderSize.ToString());
            xeElement.SetAttribute("ShadowShift", this.m_nShadowShift.ToString());
            xeElement.SetAttribute("ChartVerticalAlignment", this.m_eChartVerticalAlignment.ToString());
        }

        public override void SetDefaults()
        {
            // Defaults are set inside init mode, and each child resets itself while the shared
            // flag is still raised.
            BaseLayoutComponent.m_bInitMode = true;
            this.m_nBorderSize = 2;
            this.m_nShadowShift = 6;
            this.m_eChartVerticalAlignment = ChartVerticalAlignment.None;
            this.m_oFrame.SetDefaults();
            this.m_oTitles.SetDefaults();
            this.m_oFooters.SetDefaults();
            BaseLayoutComponent.m_bInitMode = false;
        }

        /// <summary>
        /// Overload changes only the attributes that are present. Override and OverrideAttributes read
        /// all three with fallbacks 2, 6 and None. Enum.Parse throws on an unknown or miscased
        /// alignment name.
        /// </summary>
        public override void SetLayoutProperties(System.Xml.XmlElement xeElement, XmlLoadMode eMode)
        {
            if (eMode == XmlLoadMode.Overload)
            {
                if (xeElement.HasAttribute("BorderSize"))
                {
                    this.m_nBorderSize = ResourceLoader.GetInteger(xeElement.GetAttribute("BorderSize"), 2);
                }
                if (xeElement.HasAttribute("ShadowShift"))
                {
                    this.m_nShadowShift = ResourceLoader.GetInteger(xeElement.GetAttribute("ShadowShift"), 6);
                }
                if (xeElement.HasAttribute("ChartVerticalAlignment"))
                {
                    this.m_eChartVerticalAlignment = (ChartVerticalAlignment)Enum.Parse(typeof(ChartVerticalAlignment), xeElement.GetAttribute("ChartVerticalAlignment"));
                }
            }
            else if ((eMode == XmlLoadMode.Override) || (eMode == XmlLoadMode.OverrideAttributes))
            {
                this.m_nBorderSize = ResourceLoader.GetInteger(xeElement.GetAttribute("BorderSize"), 2);
                this.m_nShadowShift = ResourceLoader.GetInteger(xeElement.GetAttribute("ShadowShift"), 6);
                this.m_eChartVerticalAlignment = xeElement.HasAttribute("ChartVerticalAlignment")
                    ? (ChartVerticalAlignment)Enum.Parse(typeof(ChartVerticalAlignment), xeElement.GetAttribute("ChartVerticalAlignment"))
                    : ChartVerticalAlignment.None;
            }

            XmlLoadMode vMode = XmlLoadMode.Overload;
            // The frame is looked up by its own XmlElementName, while titles and footers use the
            // fixed names "Titles" and "Footers". A bare name in SelectSingleNode matches direct
            // children only.
            System.Xml.XmlElement element = (System.Xml.XmlElement) xeElement.SelectSingleNode(this.m_oFrame.XmlElementName);
            if (element != null)
            {
                // Example: with eMode Overload, a child element carrying
                // Cylarel.Chart.LoadMode="Override" is loaded with Override. Without that
                // attribute it gets Overload. An unknown mode name makes Enum.Parse throw.
                vMode = element.HasAttribute("Cylarel.Chart.LoadMode") ? ((XmlLoadMode)Enum.Parse(typeof(XmlLoadMode), element.GetAttribute("Cylarel.Chart.LoadMode"))) : eMode;
                this.m_oFrame.SetLayoutProperties(element, vMode);
            }
            else if ((eMode == XmlLoadMode.Override) || (eMode == XmlLoadMode.Delete))
            {
                // A missing child element resets that part only under Override or Delete. Under
                // Overload or OverrideAttributes the part keeps its current settings.
                this.m_oFrame.SetDefaults();
            }

            System.Xml.XmlElement element2 =(System.Xml.XmlElement) xeElement.SelectSingleNode("Titles");
            if (element2 != null)
            {
                vMode = element2.HasAttribute("Cylarel.Chart.LoadMode") ? ((XmlLoadMode)Enum.Parse(typeof(XmlLoadMode), element2.GetAttribute("Cylarel.Chart.LoadMode"))) : eMode;
                this.m_oTitles.SetLayoutProperties(element2, vMode);
            }
            else if ((eMode == XmlLoadMode.Override) || (eMode == XmlLoadMode.Delete))
            {
                this.m_oTitles.SetDefaults();
            }
            System.Xml.XmlElement element3 = (System.Xml.XmlElement) xeElement.SelectSingleNode("Footers");
            if (element3 != null)
            {
                vMode = element3.HasAttribute("Cylarel.Chart.LoadMode") ? ((XmlLoadMode)Enum.Parse(typeof(XmlLoadMode), element3.GetAttribute("Cylarel.Chart.LoadMode"))) : eMode;
                this.m_oFooters.SetLayoutProperties(element3, vMode);
            }
            else if ((eMode == XmlLoadMode.Override) || (eMode == XmlLoadMode.Delete))
            {
                this.m_oFooters.SetDefaults();
            }
        }


        // Properties
        public int BorderSize
        {
            get
            {
                return this.m_nBorderSize;
            }
            set
            {
                this.m_nBorderSize = value;
                // Any int is stored as given, then the chart is redrawn through the base class.
                base.UpdateChart();
            }
        }

        public int ShadowShift
        {
            get
            {
                return this.m_nShadowShift;
            }
            set
            {
                this.m_nShadowShift = value;
                base.UpdateChart();
            }
        }

        public ChartVerticalAlignment ChartVerticalAlignment
        {
            get
            {
                return this.m_eChartVerticalAlignment;
            }
            set
            {
                this.m_eChartVerticalAlignment = value;
                base.UpdateChart();
            }
        }

        public Frame Frame
        {
            get
            {
                return this.m_oFrame;
            }
        }

        public Titles Titles
        {
            get
            {
                return this.m_oTitles;
            }
        }

        public Titles Footers
        {
            get
            {
                return this.m_oFooters;
            }
        }

        internal override string XmlElementName
        {
            get
            {
                return "ComponentLayout";
            }
        }

        public override int RegionsCount
        {
            get
            {
                // Sums own regions with the children's counts. Titles and footers count as 0 when
                // null, while the frame is always read. For example, base 1, frame 1, titles 2 and
                // footers 0 gives 4.
                return (((base.RegionsCount + this.m_oFrame.RegionsCount) + ((this.m_oTitles != null) ? this.m_oTitles.RegionsCount : 0)) + ((this.m_oFooters != null) ? this.m_oFooters.RegionsCount : 0));
            }
        }
    }
}
