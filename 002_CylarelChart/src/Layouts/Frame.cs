/*
 * Keeps up to three optional bands and creates, loads, writes, links and disposes each one only
 * while it exists. A band appears either through a Create method or when loading finds its
 * element, and it disappears when SetDefaults, Dispose or a Delete or Override load drops it. A
 * new band is reset to defaults and given every region already linked to the frame, so later links
 * and earlier ones reach it alike.
 */
using System;
using System.Xml;
using Cylarel.Chart.Regions;

namespace Cylarel.Chart.Layouts
{
    /// <summary>
    /// Frame of the older component layout: up to three bands, written as the "Top", "Middle"
    /// and "Bottom" child elements. A band that is not there is null until it is created.
    /// </summary>
    public class Frame : BaseLayoutComponent
    {
        /// <summary>
        /// Null means the band does not exist: nothing is written for it and no region is passed to
        /// it.
        /// </summary>
        private Band m_oTop;
        private Band m_oMiddle;
        private Band m_oBottom;

        public Frame(ChartControl oChartControl, BaseLayoutComponent oParent) : base(oChartControl, oParent)
        {
        }

        internal override string XmlElementName
        {
            get
            {
                return "Frame";
            }
        }

        /// <summary>
        /// Drops the three bands.
        /// </summary>
        public override void SetDefaults()
        {
            DropBand(ref m_oTop);
            DropBand(ref m_oMiddle);
            DropBand(ref m_oBottom);
        }

        public override void GetLayoutProperties(XmlElement xeElement)
        {
        }

        /// <summary>
        /// A band element creates its band when it is missing. Override and Delete drop the bands
        /// the element does not hold.
        /// </summary>
        public override void SetLayoutProperties(XmlElement xeElement, XmlLoadMode eMode)
        {
            LoadBand(xeElement, eMode, "Top", ref m_oTop);
            LoadBand(xeElement, eMode, "Middle", ref m_oMiddle);
            LoadBand(xeElement, eMode, "Bottom", ref m_oBottom);
        }

        public override XmlElement AppendLayoutElement(XmlNode xeParent)
        {
            XmlElement element = base.AppendLayoutElement(xeParent);
            if (element != null)
            {
                // Only existing bands are written, so a dropped band leaves no element; loading
                // that XML back in Override mode drops the band again.
                if (m_oTop != null) m_oTop.AppendLayoutElement(element);
                if (m_oMiddle != null) m_oMiddle.AppendLayoutElement(element);
                if (m_oBottom != null) m_oBottom.AppendLayoutElement(element);
            }
            return element;
        }

        internal override void AddRegion(BaseChartRegion oRegion)
        {
            // The ContainsKey check keeps a region that is already linked from being passed down
            // twice; a band created later gets the frame's regions through NewBand instead.
            if (!m_Regions.ContainsKey(oRegion))
            {
                base.AddRegion(oRegion);
                if (m_oTop != null) m_oTop.AddRegion(oRegion);
                if (m_oMiddle != null) m_oMiddle.AddRegion(oRegion);
                if (m_oBottom != null) m_oBottom.AddRegion(oRegion);
            }
        }

        public override void Dispose()
        {
            // The bands are disposed through SetDefaults, which also sets the fields to null.
            base.Dispose();
            SetDefaults();
        }

        public Band CreateTop()
        {
            return CreateBand("Top", ref m_oTop);
        }

        public Band CreateMiddle()
        {
            return CreateBand("Middle", ref m_oMiddle);
        }

        public Band CreateBottom()
        {
            return CreateBand("Bottom", ref m_oBottom);
        }

        public Band Top
        {
            get { return m_oTop; }
        }

        public Band Middle
        {
            get { return m_oMiddle; }
        }

        public Band Bottom
        {
            get { return m_oBottom; }
        }

        /// <summary>
        /// An existing band is returned as it is.
        /// </summary>
        private Band CreateBand(string sName, ref Band oBand)
        {
            // UpdateChart runs only when a band is actually made, so a second CreateTop call
            // returns the same band without redrawing.
            if (oBand == null)
            {
                oBand = NewBand(sName);
                UpdateChart();
            }
            return oBand;
        }

        private Band NewBand(string sName)
        {
            Band oBand = new Band(m_ChartControl, this, sName);
            // Regions must be passed after the band exists; otherwise a band created after the
            // frame was linked would never get them.
            oBand.SetDefaults();
            PassRegionsToChild(oBand);
            return oBand;
        }

        private void DropBand(ref Band oBand)
        {
            if (oBand != null)
            {
                oBand.Dispose();
                oBand = null;
            }
        }

        private void LoadBand(XmlElement xeElement, XmlLoadMode eMode, string sName, ref Band oBand)
        {
            XmlElement element = (XmlElement)xeElement.SelectSingleNode(sName);
            if (element != null)
            {
                // A LoadMode attribute on the band's element replaces the frame's mode for that
                // band. With the frame loaded in Overload, a "Top" element with LoadMode "Delete"
                // drops the top band, while a missing "Middle" element leaves the middle band as
                // it is.
                XmlLoadMode vMode = element.HasAttribute(ChartControl.XmlLoadModeAttribute) ? (XmlLoadMode)Enum.Parse(typeof(XmlLoadMode), element.GetAttribute(ChartControl.XmlLoadModeAttribute)) : eMode;
                if (vMode == XmlLoadMode.Delete)
                {
                    DropBand(ref oBand);
                }
                else
                {
                    if (oBand == null)
                    {
                        // Unlike CreateBand, this does not call UpdateChart.
                        oBand = NewBand(sName);
                    }
                    oBand.SetLayoutProperties(element, vMode);
                }
            }
            else if ((eMode == XmlLoadMode.Override) || (eMode == XmlLoadMode.Delete))
            {
                // Only Override and Delete drop a band whose element is missing; every other mode
                // keeps it.
                DropBand(ref oBand);
            }
        }
    }
}
