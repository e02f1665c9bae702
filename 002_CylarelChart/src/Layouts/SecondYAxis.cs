using System;
using System.Xml;
using System.Globalization;
using System.Windows;
using System.Windows.Media;
using Cylarel.Chart.Regions;

namespace Cylarel.Chart.Layouts
{
    /// <summary>
    /// Contains layout information for the Second Y Axis
    /// </summary>
    public class SecondYAxis : AxisDecoration
    {
        /// <summary>
        /// Scale and Grid for the Second Y Axis
        /// </summary>
        private ScaleAndGrid m_ScaleAndGrid;

        /// <summary>
        /// Constructor - also constructs Scale and Grid
        /// </summary>
        /// <param name="aoChartControl">Chart control of the ScaleAndGrid for the purpose of the updates</param>
        /// <param name="aoParent">Parent of the ScaleAndGrid</param>
        public SecondYAxis(ChartControl aoChartControl, BaseLayoutComponent aoParent)
            : base(aoChartControl, aoParent)
        {
            // The scale and grid are owned by this axis. They are built here and disposed with it
            // in Dispose.
            m_ScaleAndGrid = new ScaleAndGrid(aoChartControl, this);
        }

        public override void SetDefaults()
        {
            base.SetDefaults();
            m_ScaleAndGrid.SetDefaults();

        }

        internal override string XmlElementName
        {
            get
            {
                return "SecondYAxis";
            }
        }

        /// <summary>
        /// Gets layout properties of Decoration and its components
        /// </summary>
        /// <param name="axLayoutElement">XmlElement</param>
        public override void GetLayoutProperties(XmlElement axLayoutElement)
        {
        }

        /// <summary>
        /// Sets layout properties of the component from the Xml file.
        /// </summary>
        /// <param name="axLayoutElement">XmlElement containing the settings.</param>
        public override void SetLayoutProperties(XmlElement axLayoutElement, XmlLoadMode aeXmlLoadMode)
        {
            base.SetLayoutProperties(axLayoutElement, aeXmlLoadMode);

            XmlElement lxElement = (XmlElement)axLayoutElement.SelectSingleNode(m_ScaleAndGrid.XmlElementName);
            if (lxElement != null)
            {
                // A child element may carry its own load mode attribute, which overrides the
                // parent's mode for that subtree. An unknown mode name makes Enum.Parse throw.
                XmlLoadMode leXmlLoadMode = lxElement.HasAttribute("Cylarel.Chart.LoadMode")
                    ? (XmlLoadMode)Enum.Parse(typeof(XmlLoadMode), lxElement.GetAttribute("Cylarel.Chart.LoadMode"))
                     : aeXmlLoadMode;
                m_ScaleAndGrid.SetLayoutProperties(lxElement, leXmlLoadMode);
            }
            else if (aeXmlLoadMode == XmlLoadMode.Override || aeXmlLoadMode == XmlLoadMode.Delete)
            {
                m_ScaleAndGrid.SetDefaults();
            }
        }

        /// <summary>
        /// Appends layout properties to the xml node
        /// </summary>
        /// <param name="axParent">Xml parent node</param>
        public override XmlElement AppendLayoutElement(XmlNode axParent)
        {
            XmlElement lxElement = base.AppendLayoutElement(axParent);
            if (lxElement != null)
            {
                m_ScaleAndGrid.AppendLayoutElement(lxElement);
            }
            return (lxElement);
        }

        /// <summary>
        /// Adds a region to the collection of regions
        /// </summary>
        /// <param name="aoRegion">Region</param>
        internal override void AddRegion(BaseChartRegion aoRegion)
        {
            // The ContainsKey check stops the region from being added twice. Without it, the scale
            // and grid would also register it again.
            if (!m_Regions.ContainsKey(aoRegion))
            {
                base.AddRegion(aoRegion);
                m_ScaleAndGrid.AddRegion(aoRegion);
            }
        }

        /// <summary>
        /// Cleans references.
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();
            m_ScaleAndGrid.Dispose();
        }

        /// <summary>
        /// Scale and Grid properties
        /// </summary>
        public ScaleAndGrid ScaleAndGrid
        {
            get
            {
                return m_ScaleAndGrid;
            }
        }
    }

    /// <summary>
    /// Layout properties of the Scale and Grid decorations.
    /// </summary>
    public class ScaleAndGrid : BaseLayoutComponent
    {
        private Color m_AxisColor = Colors.Black;
        private int m_iAxisWidth = 2;
        private int m_iTickLength = 10;
        private Scale m_Scale;
        private Grid m_Grid;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="aoChartControl">ChartControl that created the ScaleAndGrid</param>
        /// <param name="aoParent">Parent that owns the ScaleAndGrid - Dimension or FlatAreaDecorationContainer</param>
        public ScaleAndGrid(ChartControl aoChartControl, BaseLayoutComponent aoParent) : base(aoChartControl, aoParent)
        {
            m_Scale = new Scale(aoChartControl, this);
            m_Grid = new Grid( aoChartControl, this );
            // Under a Dimension, this component is written to XML only for the series direction.
            // Under any other parent, the inherited setting stands.
            if (aoParent != null)
            {
                if (aoParent is Dimension)
                {
                    Dimension loDimension = (Dimension)aoParent;
                    m_bIncludeToXml = loDimension.DimensionDirection == DimensionDirection.Series;
                }
            }
        }

        /// <summary>
        /// Only the scale and grid are reset here. Axis color, width and tick length keep their
        /// current values.
        /// </summary>
        public override void SetDefaults()
        {
            m_Scale.SetDefaults();
            m_Grid.SetDefaults();
        }

        internal override string XmlElementName
        {
            get
            {
                return "ScaleAndGrid";
            }
        }

        /// <summary>
        /// Gets layout properties of Decoration and its components
        /// </summary>
        /// <param name="axLayoutElement">XmlElement</param>
        public override void GetLayoutProperties(XmlElement axLayoutElement)
        {
            axLayoutElement.SetAttribute("AxisColor", ResourceLoader.ColorToString(m_AxisColor));
            axLayoutElement.SetAttribute("AxisWidth", m_iAxisWidth.ToString() );
            axLayoutElement.SetAttribute("TickLength", m_iTickLength.ToString() );
        }

        /// <summary>
        /// Sets layout properties of the component from the Xml file.
        /// </summary>
        /// <param name="axLayoutElement">XmlElement containing the settings.</param>
        public override void SetLayoutProperties(XmlElement axLayoutElement, XmlLoadMode aeXmlLoadMode)
        {
            // Overload changes only the attributes that are present. The Override modes reset every
            // attribute, and a missing one falls back to its default: black, width 2, tick length
            // 10.
            if (aeXmlLoadMode == XmlLoadMode.Overload)
            {
				if (axLayoutElement.HasAttribute("AxisColor"))
				{
					m_AxisColor = ResourceLoader.GetColor(axLayoutElement.GetAttribute("AxisColor"), Colors.Black);
				}

				if (axLayoutElement.HasAttribute("AxisWidth"))
				{
					m_iAxisWidth = ResourceLoader.GetInteger(axLayoutElement.GetAttribute("AxisWidth"), 2);
				}

				if (axLayoutElement.HasAttribute("TickLength"))
				{
					m_iTickLength = ResourceLoader.GetInteger(axLayoutElement.GetAttribute("TickLength"), 10);
				}
            }
            else if (aeXmlLoadMode == XmlLoadMode.Override || aeXmlLoadMode == XmlLoadMode.OverrideAttributes)
            {
                m_AxisColor = ResourceLoader.GetColor(axLayoutElement.GetAttribute("AxisColor"), Colors.Black);
                m_iAxisWidth = ResourceLoader.GetInteger(axLayoutElement.GetAttribute("AxisWidth"), 2);
                m_iTickLength = ResourceLoader.GetInteger(axLayoutElement.GetAttribute("TickLength"), 10);
            }

            // The same load-mode resolution is applied to each child. The Scale and Grid elements
            // are handled independently, so either may be missing.
            XmlElement lxScaleElement = (XmlElement)axLayoutElement.SelectSingleNode(m_Scale.XmlElementName);
            XmlLoadMode leXmlLoadMode;
            if (lxScaleElement != null)
            {
                
                leXmlLoadMode = lxScaleElement.HasAttribute("Cylarel.Chart.LoadMode")
                    ? (XmlLoadMode)Enum.Parse(typeof(XmlLoadMode), lxScaleElement.GetAttribute("Cylarel.Chart.LoadMode"))
                     : aeXmlLoadMode;
                m_Scale.SetLayoutProperties(lxScaleElement, leXmlLoadMode);
            }
            else if (aeXmlLoadMode == XmlLoadMode.Override || aeXmlLoadMode == XmlLoadMode.Delete)
            {
                m_Scale.SetDefaults();
            }


            XmlElement lxGridElement = (XmlElement)axLayoutElement.SelectSingleNode(m_Grid.XmlElementName);
            if (lxGridElement != null)
            {
                leXmlLoadMode = lxGridElement.HasAttribute("Cylarel.Chart.LoadMode")
                    ? (XmlLoadMode)Enum.Parse(typeof(XmlLoadMode), lxGridElement.GetAttribute("Cylarel.Chart.LoadMode"))
                     : aeXmlLoadMode;
                m_Grid.SetLayoutProperties(lxGridElement, leXmlLoadMode);
            }
            else if (aeXmlLoadMode == XmlLoadMode.Override || aeXmlLoadMode == XmlLoadMode.Delete)
            {
                m_Grid.SetDefaults();
            }


        }

        /// <summary>
        /// Appends layout properties to the xml node
        /// </summary>
        /// <param name="axParent">Xml parent node</param>
        public override XmlElement AppendLayoutElement(XmlNode axParent)
        {
            XmlElement lxElement = base.AppendLayoutElement(axParent);
            if (lxElement != null)
            {
                m_Scale.AppendLayoutElement(lxElement);
                m_Grid.AppendLayoutElement(lxElement);
            }
            return (lxElement);
        }

        /// <summary>
        /// Adds a region to the collection of regions
        /// </summary>
        /// <param name="aoRegion">Region</param>
        internal override void AddRegion(BaseChartRegion aoRegion)
        {
            if (!m_Regions.ContainsKey(aoRegion))
            {
                base.AddRegion(aoRegion);
                m_Scale.AddRegion(aoRegion);
                m_Grid.AddRegion(aoRegion);
            }
        }

        /// <summary>
        /// Cleans references.
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();
            m_Scale.Dispose();
            m_Grid.Dispose();
        }

        /// <summary>
        /// Gets or Sets the color of the axis
        /// </summary>
        public Color AxisColor
        {
            get
            {
                return m_AxisColor;
            }
            set
            {
                m_AxisColor = value;
                UpdateChart();
                OnPropertyChanged("AxisColor");
            }
        }
        /// <summary>
        /// Gets or Sets the width of the axis
        /// </summary>
        public int AxisWidth
        {
            get
            {
                return m_iAxisWidth;
            }
            set
            {
                m_iAxisWidth = value;
                UpdateChart();
                OnPropertyChanged("AxisWidth");
            }
        }
        /// <summary>
        /// Gets or Sets the length of the ticks
        /// </summary>
        public int TickLength
        {
            get
            {
                return m_iTickLength;
            }
            set
            {
                m_iTickLength = value;
                UpdateChart();
                OnPropertyChanged("TickLength");
            }
        }
        // End of Attributes

        /// <summary>
        /// Scale properties
        /// </summary>
        public Scale Scale
        {
            get
            {
                return m_Scale;
            }
        }

        /// <summary>
        /// Grid properties
        /// </summary>
        public Grid Grid
        {
            get
            {
                return m_Grid;
            }
        }
    }

    /// <summary>
    /// Scale layout properties.
    /// </summary>
    public class Scale : BaseLayoutComponent
    {
        private double m_dNegativeMin;
        private double m_dMajorUnit;
        private double m_dMinorUnit;


        // This is the NaN for the values that are not set
        private double m_dMax = Double.NaN;
        private double m_dCalculatedMax = Double.NaN;
        private double m_dMin = Double.NaN;
        private double m_dCalculatedMin = Double.NaN;
        private bool m_bMaxPresent;
        private bool m_bMinPresent;
        private bool m_bNegativeMinPresent;
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="aoChartControl">ChartControl that created the ScaleAndGrid</param>
        /// <param name="aoParent">Parent that owns the ScaleAndGrid - Dimension or FlatAreaDecorationContainer</param>
        public Scale( ChartControl aoChartControl, BaseLayoutComponent aoParent ) : base(aoChartControl, aoParent)
        {
            CalculateMaxMin();
        }

        public override void SetDefaults()
        {
            m_dMajorUnit = 0;
            m_dMinorUnit = 0;
        }
        internal override string XmlElementName
        {
            get
            {
                return "Scale";
            }
        }

        /// <summary>
        /// Gets layout properties of Decoration and its components
        /// </summary>
        /// <param name="axLayoutElement">XmlElement</param>
        public override void GetLayoutProperties(XmlElement axLayoutElement)
        {
            
            SetRemoveAttribute(axLayoutElement, "Max",
                m_bMaxPresent ? m_dMax.ToString(new CultureInfo("en-US")) : null);
            // A negative Min is still written out. CalculateMaxMin clears MinPresent for values
            // below zero, so the NegativeMinPresent flag is checked as well.
            SetRemoveAttribute(axLayoutElement, "Min",
                m_bMinPresent || m_bNegativeMinPresent ? m_dMin.ToString(new CultureInfo("en-US")) : null);
            SetRemoveAttribute(axLayoutElement, "MajorUnit",
                Double.IsNaN( m_dMajorUnit ) ? null : m_dMajorUnit.ToString(new CultureInfo("en-US")));
            SetRemoveAttribute(axLayoutElement, "MinorUnit",
                Double.IsNaN(m_dMinorUnit) ? null : m_dMinorUnit.ToString(new CultureInfo("en-US")));
        }

        /// <summary>
        /// Sets layout properties of the component from the Xml file.
        /// </summary>
        /// <param name="axLayoutElement">XmlElement containing the settings.</param>
        public override void SetLayoutProperties(XmlElement axLayoutElement, XmlLoadMode aeXmlLoadMode)
        {
            // A value not marked present is cleared before loading. This way an Overload without the
            // attribute does not revive a stale value, while a value set through the API is kept.
            if (!m_bMaxPresent)
            {
                m_dMax = Double.NaN;
            }

            if (!(m_bMinPresent || m_bNegativeMinPresent))
            {
                m_dMin = Double.NaN;
            }

            if (aeXmlLoadMode == XmlLoadMode.Overload)
            {
                if (axLayoutElement.HasAttribute("Max"))
                {
                    m_dMax = ResourceLoader.GetDouble(axLayoutElement.GetAttribute("Max"), double.NaN);
                }
                if (axLayoutElement.HasAttribute("Min"))
                {
                    m_dMin = ResourceLoader.GetDouble(axLayoutElement.GetAttribute("Min"), double.NaN);
                }
                if( axLayoutElement.HasAttribute( "MajorUnit" ) )
                {
                    // Units are stored as absolute values, so -5 is loaded as 5. A missing or
                    // unreadable unit becomes 0.
                    m_dMajorUnit = Math.Abs(ResourceLoader.GetDouble(axLayoutElement.GetAttribute("MajorUnit"), 0));
                }
                if( axLayoutElement.HasAttribute( "MinorUnit" ) )
                {
                    m_dMinorUnit = Math.Abs(ResourceLoader.GetDouble(axLayoutElement.GetAttribute("MinorUnit"), 0));
                }
            }
            else if (aeXmlLoadMode == XmlLoadMode.Override || aeXmlLoadMode == XmlLoadMode.OverrideAttributes)
            {
                m_dMax = ResourceLoader.GetDouble(axLayoutElement.GetAttribute("Max"), double.NaN);
                m_dMin = ResourceLoader.GetDouble(axLayoutElement.GetAttribute("Min"), double.NaN);
                m_dMajorUnit = Math.Abs(ResourceLoader.GetDouble(axLayoutElement.GetAttribute("MajorUnit"), 0));
                m_dMinorUnit = Math.Abs(ResourceLoader.GetDouble(axLayoutElement.GetAttribute("MinorUnit"), 0));
            }
            // The present flags and calculated bounds must be rebuilt after every load, or the
            // flags would still describe the old Max and Min.
            CalculateMaxMin();
        }
        /// <summary>
        /// Calculates max, min and negative min
        /// </summary>
        private void CalculateMaxMin()
        {
            // A negative Min is routed to NegativeMin, and CalculatedMin is held at 0. For
            // example, Min = -20 gives NegativeMin = -20, CalculatedMin = 0 and MinPresent =
            // false, while Min = 5 gives CalculatedMin = 5.
            if( Double.IsNaN( m_dMin ) )
            {
                m_bMinPresent = false;
                m_dCalculatedMin = 0;
                m_bNegativeMinPresent = false;
                m_dNegativeMin = 0;
            }
            else
            {
                m_dCalculatedMin = m_dMin;
                m_bMinPresent = true;
                if( m_dMin < 0 )
                {
                    m_bMinPresent = false;
                    m_dNegativeMin = m_dMin;
                    m_bNegativeMinPresent = true;
                    m_dCalculatedMin = 0;
                }
                else
                {
                    m_dNegativeMin = 0;
                    m_bNegativeMinPresent = false;
                }
            }

            // An unset Max leaves CalculatedMax at 0 until the chart supplies a value through
            // SetMax or CalculatedMax.
            if( Double.IsNaN( m_dMax ) )
            {
                m_bMaxPresent = false;
                m_dCalculatedMax = 0;
            }
            else
            {
                m_bMaxPresent = true;
                m_dCalculatedMax = m_dMax;
            }
        }

        /// <summary>
        /// This changes only the calculated value. Max, MaxPresent and the saved layout stay
        /// unchanged, and no redraw is raised.
        /// </summary>
        public void SetMax(double adValue)
        {
            m_dCalculatedMax = adValue;
        }
        /// <summary>
        /// Calculated Max - the value set by the client or the chart
        /// </summary>
        internal double CalculatedMax
        {
        	get
        	{
                return m_dCalculatedMax;
        	}
        	set
        	{
                m_dCalculatedMax = value;
        	}
        }
        /// <summary>
        /// Gets or sets Max
        /// </summary>
        public double Max
        {
            get
            {
                return m_dMax;
            }
            set
            {
                // Setting Max or Min rebuilds the derived flags before the chart redraws, so the
                // redraw sees a consistent state.
                m_dMax = value;
                CalculateMaxMin();
                UpdateChart();
                OnPropertyChanged("Max");
            }
        }

        /// <summary>
        /// Calculated Min - the value set by the client or the chart
        /// </summary>
        internal double CalculatedMin
        {
            get
            {
                return m_dCalculatedMin;
            }
            set
            {
                m_dCalculatedMin = value;
            }
        }

        /// <summary>
        /// Gets or sets Min
        /// </summary>
        public double Min
        {
            get
            {
                return m_dMin;
            }
            set
            {
                m_dMin = value;
                CalculateMaxMin();
                UpdateChart();
                OnPropertyChanged("Min");
            }
        }

        /// <summary>
        /// Gets or sets NegativeMin
        /// </summary>
        public double NegativeMin
        {
            get
            {
                return m_dNegativeMin;
            }
            set
            {
                // This changes only the stored value. The flags are left alone and no redraw or
                // change event is raised.
                m_dNegativeMin = value;
            }
        }
        /// <summary>
        /// Gets or sets MajorUnit
        /// </summary>
        public double MajorUnit
        {
            get
            {
                return m_dMajorUnit;
            }
            set
            {
                m_dMajorUnit = value;
                UpdateChart();
                OnPropertyChanged("MajorUnit");
            }
        }
        /// <summary>
        /// Gets or sets Minor unit
        /// </summary>
        public double MinorUnit
        {
            get
            {
                return m_dMinorUnit;
            }
            set
            {
                m_dMinorUnit = value;
                UpdateChart();
                OnPropertyChanged("MinorUnit");
            }
        }
        /// <summary>
        /// True if max is defined
        /// </summary>
        public bool MaxPresent
        {
            get
            {
                return m_bMaxPresent;
            }
            set
            {
                m_bMaxPresent = value;
            }
        }
        /// <summary>
        /// True if min is defined
        /// </summary>
        public bool MinPresent
        {
            get
            {
                return m_bMinPresent;
            }
        }
        /// <summary>
        /// True if negative min is defined
        /// </summary>
        public bool NegativeMinPresent
        {
            get
            {
                return m_bNegativeMinPresent;
            }
        }
    }

    /// <summary>
    /// Layout properties of 3D Pyramid type.
    /// </summary>
    public class Pyramid3D : Cylinder3D
    {
        private int m_iMinHeight;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="aoChartControl">ChartControl that created the Pyramid3D</param>
        /// <param name="aoParent">Parent that owns the Pyramid3D - AreaDecorationContainer</param>
        public Pyramid3D(ChartControl aoChartControl, BaseLayoutComponent aoParent) : base(aoChartControl, aoParent)
        {
        }

        public override void SetDefaults()
        {
            base.SetDefaults();
            m_iMinHeight = 0;
        }

        internal override string XmlElementName
        {
            get
            {
                return "Pyramid3D";
            }
        }

        /// <summary>
        /// Gets layout properties of Decoration and its components
        /// </summary>
        /// <param name="axLayoutElement">XmlElement</param>
        public override void GetLayoutProperties(XmlElement axLayoutElement)
        {
            base.GetLayoutProperties(axLayoutElement);
            axLayoutElement.SetAttribute("MinHeight", m_iMinHeight.ToString());
        }

        /// <summary>
        /// Sets layout properties of the component from the Xml file.
        /// </summary>
        /// <param name="axLayoutElement">XmlElement containing the settings.</param>
        public override void SetLayoutProperties(XmlElement axLayoutElement, XmlLoadMode aeXmlLoadMode)
        {
            base.SetLayoutProperties(axLayoutElement, aeXmlLoadMode);
            // Overload keeps the current MinHeight when the attribute is missing. Override resets it
            // to 0.
            if (aeXmlLoadMode == XmlLoadMode.Overload)
            {
                if (axLayoutElement.HasAttribute("MinHeight"))
                {
                    m_iMinHeight = ResourceLoader.GetInteger(axLayoutElement.GetAttribute("MinHeight"), 0);
                }
            }
            else if (aeXmlLoadMode == XmlLoadMode.Override || aeXmlLoadMode == XmlLoadMode.OverrideAttributes)
            {
                m_iMinHeight = ResourceLoader.GetInteger(axLayoutElement.GetAttribute("MinHeight"), 0);
            }
        }

        /// <summary>
        /// Gets or Sets the minimum height of the Pyramid.
        /// </summary>
        public int MinHeight
        {
            get
            {
                return m_iMinHeight;
            }
            set
            {
                m_iMinHeight = value;
                UpdateChart();
                OnPropertyChanged("MinHeight");
            }
        }

    }

}
