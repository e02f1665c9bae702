using System;
using System.Collections.Generic;
using System.Xml;

namespace Cylarel.Chart.Layouts
{
    /// <summary>
    /// Represents the layout information for bubbles.
    /// </summary>
    /// <remarks>
    /// Use this object to control the layout options for bubble type charts.
    /// </remarks>
    public class Bubble : BaseLayoutComponent
    {
        /// <summary>
        /// Creates an instance of this class.
        /// </summary>
        /// <param name="aoChartControl">Handle to parent ChartControl.</param>
        /// <param name="aoParent">Handle to parent component.</param>
        public Bubble(ChartControl aoChartControl, BaseLayoutComponent aoParent) : base(aoChartControl, aoParent)
        {
        }

        #region BaseLayoutComponent Overrides

        /// <summary>
        /// The defaults give a minimum radius of 4 and a maximum of 25.
        /// </summary>
        public override void SetDefaults()
        {
            m_iMinRadius = 4;
            m_iMaxRadius = 25;
        }

        internal override string XmlElementName
        {
            get { return "Bubble"; }
        }

        public override void GetLayoutProperties(XmlElement axLayoutElement)
        {
            axLayoutElement.SetAttribute("DefaultShape", m_eDefaultShape.ToString());
            foreach (KeyValuePair<string, BubbleShape> loShape in m_dctShapes)
            {
                XmlElement loShapeElement = (XmlElement)axLayoutElement.AppendChild(axLayoutElement.OwnerDocument.CreateElement("CategoryShape"));
                loShapeElement.SetAttribute("Category", loShape.Key);
                loShapeElement.SetAttribute("Shape", loShape.Value.ToString());
            }
            axLayoutElement.SetAttribute("MinRadius", m_iMinRadius.ToString());
            axLayoutElement.SetAttribute("MaxRadius", m_iMaxRadius.ToString());
        }

        public override void SetLayoutProperties(XmlElement axLayoutElement, XmlLoadMode aeXmlLoadMode)
        {
            // Shapes chosen in the parameters panel (BubbleView), kept in the layout XML.
            if (axLayoutElement.HasAttribute("DefaultShape")) m_eDefaultShape = (BubbleShape)Enum.Parse(typeof(BubbleShape), axLayoutElement.GetAttribute("DefaultShape"));
            foreach (XmlElement loShapeElement in axLayoutElement.SelectNodes("CategoryShape"))
            {
                m_dctShapes[loShapeElement.GetAttribute("Category")] = (BubbleShape)Enum.Parse(typeof(BubbleShape), loShapeElement.GetAttribute("Shape"));
            }
            if (aeXmlLoadMode == XmlLoadMode.Overload)
            {
                if (axLayoutElement.HasAttribute("MinRadius"))
                {
                    // A minimum radius that does not parse falls back to 2, not to the default 4.
                    m_iMinRadius = ResourceLoader.GetInteger(axLayoutElement.GetAttribute("MinRadius"), 2);
                }
                if (axLayoutElement.HasAttribute("MaxRadius"))
                {
                    m_iMaxRadius = ResourceLoader.GetInteger(axLayoutElement.GetAttribute("MaxRadius"), 25);
                }
            }
            else if (aeXmlLoadMode == XmlLoadMode.Override || aeXmlLoadMode == XmlLoadMode.OverrideAttributes)
            {
                // Override modes reset both radii; missing attributes give 2 and 25.
                m_iMinRadius = ResourceLoader.GetInteger(axLayoutElement.GetAttribute("MinRadius"), 2);
                m_iMaxRadius = ResourceLoader.GetInteger(axLayoutElement.GetAttribute("MaxRadius"), 25);
            }
        }

        #endregion

        #region Layout Properties

        #region MinRadius

        private int m_iMinRadius = 4;

        /// <summary>
        /// Gets and sets the MinRadius layout property.
        /// </summary>
        public int MinRadius
        {
            get
            {
                return m_iMinRadius;
            }
            set
            {
                m_iMinRadius = value;
                UpdateChart();
                OnPropertyChanged("MinRadius");
            }
        }
        #endregion

        #region MaxRadius

        private int m_iMaxRadius = 25;

        /// <summary>
        /// Gets and sets the MaxRadius layout property.
        /// </summary>
        public int MaxRadius
        {
            get
            {
                return m_iMaxRadius;
            }
            set
            {
                m_iMaxRadius = value;
                UpdateChart();
                OnPropertyChanged("MaxRadius");
            }
        }
        #endregion

        #endregion
        private BubbleShape m_eDefaultShape = BubbleShape.Circle;
        private Dictionary<string, BubbleShape> m_dctShapes = new Dictionary<string, BubbleShape>();

        /// <summary>
        /// Shape of the bubbles of a series that has none of its own.
        /// </summary>
        public BubbleShape DefaultShape
        {
            get { return m_eDefaultShape; }
            set { m_eDefaultShape = value; UpdateChart(); }
        }

        /// <summary>
        /// Shape of the bubbles of the series named asCategory.
        /// </summary>
        public BubbleShape this[string asCategory]
        {
            get
            {
                BubbleShape leShape;
                return m_dctShapes.TryGetValue(asCategory, out leShape) ? leShape : m_eDefaultShape;
            }
            set { m_dctShapes[asCategory] = value; UpdateChart(); }
        }
    }
}
