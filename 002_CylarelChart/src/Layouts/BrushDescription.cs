/*
 * Describes a chart brush as a set of values (a brush type, an angle, and center, gradient origin
 * and radius points) plus an ordered list of Interpolation gradient stops, and moves those values
 * to and from layout XML. SetLayoutProperties reads the attributes according to the load mode and
 * rebuilds the stops from GradientStop child elements. GetLayoutProperties writes the attributes,
 * and AppendLayoutElement then adds each stop as a child element. Apart from the constructor's
 * initial stop, each stop added here is passed to PassRegionsToChild, and AddRegion forwards
 * regions added later to the existing stops. The public setters and stop-editing methods call
 * UpdateChart, OnPropertyChanged or both, while Copy, SetDefaults and SetLayoutProperties change
 * state without either call.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;
using System.Windows;
using System.Windows.Media;

using Cylarel.Chart.Regions;

namespace Cylarel.Chart.Layouts
{
	/// <summary>
    /// Description of Brush
	/// </summary>
	public class BrushDescription : BaseLayoutComponent
	{
		#region Class Members
        /// <summary>
        /// Holds the enum's default value until SetDefaults, Copy, a load or the Type property sets
        /// it. SetDefaults, and a missing Type attribute under Override, choose Solid.
        /// </summary>
        private BrushType m_eType;
        /// <summary>
        /// The stops are owned by this description: ClearInterpolationList disposes them. For that
        /// reason Copy builds new stop objects instead of sharing the other list's. Index 0 is the
        /// stop the Color property reads and writes.
        /// </summary>
        private List<Interpolation> m_GradientStops;
        /// <summary>
        /// Center, gradient origin and radius start at 0.5 in both coordinates, the same values
        /// SetDefaults restores.
        /// </summary>
        private Point m_Center = new Point(0.5, 0.5);
        private Point m_GradientOrigin = new Point(0.5, 0.5);
        private Point m_Radius = new Point(0.5, 0.5);
        private double m_dAngle;
        /// <summary>
        /// XmlElementName reports this name. The third constructor replaces it so the same class
        /// can be written under another element name.
        /// </summary>
        private string m_sXmlElementName = "BrushDescription";
		#endregion Class Members

		#region Constructor
        #region public BrushDescription(ChartControl aoChartControl, BaseLayoutComponent aoParent)
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="aoChartControl"></param>
        /// <param name="aoParent"></param>
        public BrushDescription(ChartControl aoChartControl, BaseLayoutComponent aoParent)
            : base(aoChartControl, aoParent)
        {
            // Once the default stop below is added, the first constructor ends with exactly one
            // stop, transparent at offset 0, so the Color getter and setter find a stop at index
            // 0.
            m_GradientStops = new List<Interpolation>();

            m_GradientStops.Add(new Interpolation(m_ChartControl, this, Colors.Transparent, 0.0));
        }
        #endregion public BrushDescription(ChartControl aoChartControl, BaseLayoutComponent aoParent)

        #region public BrushDescription(ChartControl aoChartControl, BaseLayoutComponent aoParent, BrushDescription aoCopy)
        /// <summary>
        /// Copy Constructor
        /// </summary>
        /// <param name="aoChartControl"></param>
        /// <param name="aoParent"></param>
        /// <param name="aoCopy"></param>
        public BrushDescription(ChartControl aoChartControl, BaseLayoutComponent aoParent, BrushDescription aoCopy)
            : base(aoChartControl, aoParent)
        {
            // The list must exist before Copy runs, because Copy first walks and clears it through
            // ClearInterpolationList. Copy then supplies the stops, so no default stop is added
            // here.
            m_GradientStops = new List<Interpolation>();
            Copy(aoCopy);
        }
        #endregion public BrushDescription(ChartControl aoChartControl, BaseLayoutComponent aoParent, BrushDescription aoCopy)

        #region public BrushDescription(ChartControl aoChartControl, BaseLayoutComponent aoParent, string asXmlElementName)
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="aoChartControl"></param>
        /// <param name="aoParent"></param>
        /// <param name="asXmlElementName"></param>
        public BrushDescription(ChartControl aoChartControl, BaseLayoutComponent aoParent, string asXmlElementName)
            : this(aoChartControl, aoParent)
        {
            // This constructor chains to the first one, so it also starts with the single
            // transparent stop and only changes the element name used in layout XML.
            m_sXmlElementName = asXmlElementName;
        }
        #endregion public BrushDescription(ChartControl aoChartControl, BaseLayoutComponent aoParent, string asXmlElementName)
		#endregion Constructor

        #region public void Copy(BrushDescription aoCopy)
        /// <summary>
        /// Copies the settings and gradient stops of another brush description.
        /// </summary>
        /// <param name="aoCopy"></param>
        public void Copy(BrushDescription aoCopy)
        {
            // Only the values and the stop colors and offsets are copied. The other description's
            // element name, chart control, parent and regions are not taken over.
            m_eType = aoCopy.m_eType;
            m_dAngle = aoCopy.m_dAngle;
            // Building new points from the coordinates gives the same result as plain assignment,
            // because Point is a value type.
            m_Center = new Point(aoCopy.m_Center.X, aoCopy.m_Center.Y);
            m_GradientOrigin = new Point(aoCopy.m_GradientOrigin.X, aoCopy.m_GradientOrigin.Y);
            m_Radius = new Point(aoCopy.m_Radius.X, aoCopy.m_Radius.Y);

            // We always need to have at least one interpolation point even
            // if it's just the default color
            ClearInterpolationList();
            Interpolation loItpl;
            foreach (Interpolation loITPLCopy in aoCopy.m_GradientStops)
            {
                // Each source stop becomes a new Interpolation owned by this description, taking
                // only Color and Offset, so disposing either description's stops leaves the
                // other's intact.
                loItpl = new Interpolation(m_ChartControl, this);
                loItpl.Color = loITPLCopy.Color;
                loItpl.Offset = loITPLCopy.Offset;
                PassRegionsToChild(loItpl);
                m_GradientStops.Add(loItpl);
            }
            if (m_GradientStops.Count == 0)
            {
                loItpl = new Interpolation(m_ChartControl, this, Colors.Transparent, 0.0);
                PassRegionsToChild(loItpl);
                m_GradientStops.Add(loItpl);
            }
        }
        #endregion public void Copy(BrushDescription aoCopy)

        #region Layout Component interface
        #region public override void SetDefaults()
        /// <summary>
        /// Set Defaults
        /// </summary>
        public override void SetDefaults()
        {
            m_eType = BrushType.Solid;
            m_dAngle = 0.0;
            m_Center = new Point(0.5, 0.5);
            m_GradientOrigin = new Point(0.5, 0.5);
            m_Radius = new Point(0.5, 0.5);
            ClearInterpolationList();
            Interpolation loItpl = new Interpolation(m_ChartControl, this, Colors.Transparent, 0.0);
            PassRegionsToChild(loItpl);
            m_GradientStops.Add(loItpl);
        }
        #endregion public override void SetDefaults()

        #region internal override string XmlElementName
        /// <summary>
        /// The name used in the Xml layout file to refer to this element.
        /// </summary>
        internal override string XmlElementName
        {
            get { return m_sXmlElementName; }
        }
        #endregion internal override string XmlElementName

        #region public override void GetLayoutProperties(XmlElement axLayoutElement)
        /// <summary>
        /// Appends the element attributes to the Xml node.
        /// </summary>
        public override void GetLayoutProperties(XmlElement axLayoutElement)
        {
            // Enum names are written with ToString and read back with Enum.Parse. Enum.Parse
            // matches names case-sensitively and throws ArgumentException for an unknown name.
            axLayoutElement.SetAttribute("Type", m_eType.ToString());
            // InvariantCulture keeps a period as the decimal separator under any current culture,
            // so 0.5 is written as "0.5" and never as "0,5". Gradient stops are not attributes;
            // AppendLayoutElement writes them as child elements.
            axLayoutElement.SetAttribute("Angle", m_dAngle.ToString(CultureInfo.InvariantCulture));
            axLayoutElement.SetAttribute("CenterX", m_Center.X.ToString(CultureInfo.InvariantCulture));
            axLayoutElement.SetAttribute("CenterY", m_Center.Y.ToString(CultureInfo.InvariantCulture));
            axLayoutElement.SetAttribute("GradientOriginX", m_GradientOrigin.X.ToString(CultureInfo.InvariantCulture));
            axLayoutElement.SetAttribute("GradientOriginY", m_GradientOrigin.Y.ToString(CultureInfo.InvariantCulture));
            axLayoutElement.SetAttribute("RadiusX", m_Radius.X.ToString(CultureInfo.InvariantCulture));
            axLayoutElement.SetAttribute("RadiusY", m_Radius.Y.ToString(CultureInfo.InvariantCulture));
        }
        #endregion public override void GetLayoutProperties(XmlElement axLayoutElement)

        #region public override void SetLayoutProperties(XmlElement axLayoutElement, XmlLoadMode aeXmlLoadMode)
        /// <summary>
        /// Set layout properties
        /// </summary>
        /// <param name="axLayoutElement"></param>
        /// <param name="aeXmlLoadMode"></param>
        public override void SetLayoutProperties(XmlElement axLayoutElement, XmlLoadMode aeXmlLoadMode)
        {
            // Overload only changes values whose attribute is present and keeps the current
            // value for the rest; Override and OverrideAttributes reset every value that is
            // missing.
            if (aeXmlLoadMode == XmlLoadMode.Overload)
            {
                // For example, an element holding only Angle="45" and no GradientStop children
                // changes the angle and keeps the type, center, origin, radius and stops.
                if (axLayoutElement.HasAttribute("Type"))
                    m_eType = (BrushType)Enum.Parse(typeof(BrushType), axLayoutElement.GetAttribute("Type"));
                if (axLayoutElement.HasAttribute("Angle"))
                    m_dAngle = ResourceLoader.GetDouble(axLayoutElement.GetAttribute("Angle"), 0.0);
                // Setting X directly works because m_Center is a Point field. Through the Center
                // property the struct would be a returned copy, and the assignment would not
                // compile.
                if (axLayoutElement.HasAttribute("CenterX"))
                    m_Center.X = ResourceLoader.GetDouble(axLayoutElement.GetAttribute("CenterX"), 0.5);
                if (axLayoutElement.HasAttribute("CenterY"))
                    m_Center.Y = ResourceLoader.GetDouble(axLayoutElement.GetAttribute("CenterY"), 0.5);
                if (axLayoutElement.HasAttribute("GradientOriginX"))
                    m_GradientOrigin.X = ResourceLoader.GetDouble(axLayoutElement.GetAttribute("GradientOriginX"), 0.5);
                if (axLayoutElement.HasAttribute("GradientOriginY"))
                    m_GradientOrigin.Y = ResourceLoader.GetDouble(axLayoutElement.GetAttribute("GradientOriginY"), 0.5);
                if (axLayoutElement.HasAttribute("RadiusX"))
                    m_Radius.X = ResourceLoader.GetDouble(axLayoutElement.GetAttribute("RadiusX"), 0.0);
                if (axLayoutElement.HasAttribute("RadiusY"))
                    m_Radius.Y = ResourceLoader.GetDouble(axLayoutElement.GetAttribute("RadiusY"), 0.0);
            }
            else if (aeXmlLoadMode == XmlLoadMode.Override || aeXmlLoadMode == XmlLoadMode.OverrideAttributes)
            {
                // Enum.Parse throws for an unknown Type name. Any load mode other than the three
                // handled here skips the attributes and goes straight to the stop handling below.
                m_eType = (axLayoutElement.HasAttribute("Type") ? (BrushType)Enum.Parse(typeof(BrushType), axLayoutElement.GetAttribute("Type")) : BrushType.Solid);
                m_dAngle = ResourceLoader.GetDouble(axLayoutElement.GetAttribute("Angle"), 0.0);
                m_Center.X = ResourceLoader.GetDouble(axLayoutElement.GetAttribute("CenterX"), 0.5);
                m_Center.Y = ResourceLoader.GetDouble(axLayoutElement.GetAttribute("CenterY"), 0.5);
                m_GradientOrigin.X = ResourceLoader.GetDouble(axLayoutElement.GetAttribute("GradientOriginX"), 0.5);
                m_GradientOrigin.Y = ResourceLoader.GetDouble(axLayoutElement.GetAttribute("GradientOriginY"), 0.5);
                m_Radius.X = ResourceLoader.GetDouble(axLayoutElement.GetAttribute("RadiusX"), 0.5);
                m_Radius.Y = ResourceLoader.GetDouble(axLayoutElement.GetAttribute("RadiusY"), 0.5);
            }

            // Stops are replaced only when the element has at least one GradientStop child;
            // otherwise Overload and OverrideAttributes keep the current stops.
            if (axLayoutElement.SelectSingleNode("GradientStop") != null)
            {
                // The relative name GradientStop selects only direct children of this element with
                // that name, in document order.
                XmlNodeList loXmlElems = axLayoutElement.SelectNodes("GradientStop");

                // The old stops are disposed only after at least one new stop element is known to
                // exist, so a brush element without stops never loses its current list in this
                // branch.
                ClearInterpolationList();
                Interpolation loItpl;
                foreach (XmlElement loXmlElem in loXmlElems)
                {
                    loItpl = new Interpolation(m_ChartControl, this);
                    // Each stop element is read with Override, whatever the brush's own load mode,
                    // so each new stop takes its values only from its own element.
                    loItpl.SetLayoutProperties(loXmlElem, XmlLoadMode.Override);
                    PassRegionsToChild(loItpl);
                    m_GradientStops.Add(loItpl);
                }
                // Sorting by ascending Offset makes the list order match the gradient order. For
                // example, stops read at offsets 1.0, 0.0 and 0.5 end up as 0.0, 0.5, 1.0, so
                // index 0 (what Color reads) holds the lowest offset. List.Sort is not stable, so
                // stops with equal offsets may swap places.
                m_GradientStops.Sort(delegate(Interpolation aoX, Interpolation aoY) { return aoX.Offset.CompareTo(aoY.Offset); });
            }
            else if (aeXmlLoadMode == XmlLoadMode.Override)
            {
                // Override with no GradientStop children resets the list to the single transparent
                // stop at offset 0, just as it resets the attributes.
                ClearInterpolationList();
                Interpolation loItpl = new Interpolation(m_ChartControl, this, Colors.Transparent, 0.0);
                PassRegionsToChild(loItpl);
                m_GradientStops.Add(loItpl);
            }
        }
        #endregion public override void SetLayoutProperties(XmlElement axLayoutElement, XmlLoadMode aeXmlLoadMode)

        #region public override XmlElement AppendLayoutElement(XmlNode axParent)
        /// <summary>
        /// Appending BrushDescription also means appending
        /// the Interpolations in the gradient stop list.
        /// </summary>
        /// <param name="axParent"></param>
        /// <returns></returns>
        public override XmlElement AppendLayoutElement(XmlNode axParent)
        {
            // If the base returns null, nothing more is written. Otherwise each stop is appended
            // as a child of the new brush element, in list order.
            XmlElement loBrush = base.AppendLayoutElement(axParent);
            if (loBrush != null)
                foreach (Interpolation loItpl in m_GradientStops)
                    loItpl.AppendLayoutElement(loBrush);
            return loBrush;
        }
        #endregion public override XmlElement AppendLayoutElement(XmlNode axParent)

        #region internal override void AddRegion(Cylarel.Chart.Regions.BaseChartRegion aoRegion)
        /// <summary>
        /// Add Region
        /// </summary>
        /// <param name="aoRegion"></param>
        internal override void AddRegion(Cylarel.Chart.Regions.BaseChartRegion aoRegion)
        {
            // m_Regions is keyed by region, so a region already held is neither added again nor
            // forwarded again to the stops. Stops added later get the held regions through
            // PassRegionsToChild instead.
            if (!m_Regions.ContainsKey(aoRegion))
            {
                base.AddRegion(aoRegion);
                foreach (Interpolation loInterpolation in m_GradientStops)
                    loInterpolation.AddRegion(aoRegion);
            }
        }
        #endregion internal override void AddRegion(Cylarel.Chart.Regions.BaseChartRegion aoRegion)

        #region private void ClearInterpolationList()
        /// <summary>
        /// Clear the interpolation list
        /// </summary>
        private void ClearInterpolationList()
        {
            // Each stop is disposed before the list is emptied. The list is left empty, so every
            // caller except Dispose adds a replacement stop afterwards.
            foreach (Interpolation loItpl in m_GradientStops)
                loItpl.Dispose();
            m_GradientStops.Clear();
        }
        #endregion private void ClearInterpolationList()

        #region public override void Dispose()
        /// <summary>
        /// Dispose
        /// </summary>
        public override void Dispose()
        {
            // After Dispose the list is empty, so Count is 0 and the Color getter returns
            // Transparent.
            base.Dispose();
            ClearInterpolationList();
        }
        #endregion public override void Dispose()

        #endregion Layout Component interface

        #region Class properties
        #region public BrushType Type
        /// <summary>
        /// Brush type
        /// </summary>
        public BrushType Type
        {
            get { return m_eType; }
            set
            {
                m_eType = value;
                UpdateChart();
            }
        }
        #endregion public BrushType Type

        #region public Color Color
        /// <summary>
        /// Color
        /// </summary>
        public Color Color
        {
            get
            {
                // The getter falls back to Transparent only when the list is empty, as it is after
                // Dispose.
                if (m_GradientStops.Count > 0)
                    return m_GradientStops[0].Color;
                return Colors.Transparent;
            }
            set
            {
                // The first stop is changed in place, and Color is raised only when the value
                // differs, so assigning the current color does nothing.
                if (m_GradientStops[0].Color != value)
                {
                    m_GradientStops[0].Color = value;
                    OnPropertyChanged("Color");
                }
            }
        }
        #endregion public Color Color

        #region public int Count
        /// <summary>
        /// Count of the gradient stops
        /// </summary>
        public int Count
        {
            get { return m_GradientStops.Count; }
        }
        #endregion public int Count

        #region public Interpolation this[int aiIndex] { get; set; }
        /// <summary>
        /// Get/Set gradient stop by index
        /// </summary>
        /// <param name="aiIndex"></param>
        /// <returns></returns>
        public Interpolation this[int aiIndex]
        {
            get { return m_GradientStops[aiIndex]; }
            set
            {
                // An index inside the list replaces that stop, and any index at or past Count
                // appends instead. For example, with two stops, setting index 5 adds the stop at
                // index 2. A negative index takes the replace branch, where List throws
                // ArgumentOutOfRangeException.
                if (aiIndex < m_GradientStops.Count)
                    m_GradientStops[aiIndex] = value;
                else
                {
                    // Only an appended stop is given this description's regions.
                    PassRegionsToChild(value);
                    m_GradientStops.Add(value);
                }
                UpdateChart();
                OnPropertyChanged("GradientStops");
            }
        }
        #endregion public Interpolation this[int aiIndex] { get; set; }

        #region public Interpolation AddGradientStop(Color aoColor, double adOffset)
        /// <summary>
        /// Add a gradient.
        /// </summary>
        /// <param name="aoColor"></param>
        /// <param name="adOffset"></param>
        public Interpolation AddGradientStop(Color aoColor, double adOffset)
        {
            // The new stop is appended without sorting, so afterwards the list order can differ
            // from offset order, unlike a list loaded from XML. The stop is returned so the caller
            // can change it further.
            Interpolation loInterpolation = new Interpolation(m_ChartControl, this, aoColor, adOffset);
            PassRegionsToChild(loInterpolation);
            m_GradientStops.Add(loInterpolation);
            UpdateChart();
            OnPropertyChanged("GradientStops");
            return loInterpolation;
        }
        #endregion public Interpolation AddGradientStop(Color aoColor, double adOffset)

        #region public void ClearGradientStops()
        /// <summary>
        /// Clear all gradient stops
        /// </summary>
        public void ClearGradientStops()
        {
            // Exactly one transparent stop at offset 0 remains, so Count is 1 afterwards, not 0.
            ClearInterpolationList();
            Interpolation loItpl = new Interpolation(m_ChartControl, this, Colors.Transparent, 0.0);
            PassRegionsToChild(loItpl);
            m_GradientStops.Add(loItpl);
            UpdateChart();
            OnPropertyChanged("GradientStops");
        }
        #endregion public void ClearGradientStops()

        #region public void RemoveAt(int aiIndex)
        /// <summary>
        /// Remove the gradient stop at a index
        /// </summary>
        /// <param name="aiIndex"></param>
        public void RemoveAt(int aiIndex)
        {
            // An index at or past Count removes nothing, yet the chart is still updated and
            // GradientStops is still raised. A negative index throws ArgumentOutOfRangeException
            // on the lookup.
            if (aiIndex < m_GradientStops.Count)
            {
                Interpolation loInterpolation = m_GradientStops[aiIndex];
                loInterpolation.Dispose();
                m_GradientStops.RemoveAt(aiIndex);
            }
            // Removing the last stop refills the list: with one stop, RemoveAt(0) disposes it,
            // adds a transparent stop at offset 0, and Count is 1 again.
            if (m_GradientStops.Count == 0)
            {
                Interpolation loItpl = new Interpolation(m_ChartControl, this, Colors.Transparent, 0.0);
                PassRegionsToChild(loItpl);
                m_GradientStops.Add(loItpl);
            }

            UpdateChart();
            OnPropertyChanged("GradientStops");
        }
        #endregion public void RemoveAt(int aiIndex)

        #region public double Angle
        /// <summary>
        /// Angle
        /// </summary>
        public double Angle
        {
            get { return m_dAngle; }
            set
            {
                // There is no equality check, so assigning the current angle still updates the
                // chart and raises Angle.
                m_dAngle = value;
                UpdateChart();
                OnPropertyChanged("Angle");
            }
        }
        #endregion public double Angle

        #region public Point Center
        /// <summary>
        /// Center
        /// </summary>
        public Point Center
        {
            get { return m_Center; }
            set
            {
                // Point equality compares X and Y, so assigning an equal point skips both the
                // chart update and the notification. GradientOrigin and Radius follow the same
                // rule.
                if (m_Center != value)
                {
                    m_Center = value;
                    UpdateChart();
                    OnPropertyChanged("Center");
                }
            }
        }
        #endregion public Point Center

        #region public Point GradientOrigin
        /// <summary>
        /// Gradient Origin
        /// </summary>
        public Point GradientOrigin
        {
            get { return m_GradientOrigin; }
            set
            {
                if (m_GradientOrigin != value)
                {
                    m_GradientOrigin = value;
                    UpdateChart();
                    OnPropertyChanged("GradientOrigin");
                }
            }
        }
        #endregion public Point GradientOrigin

        #region public Point Radius
        /// <summary>
        /// Radius
        /// </summary>
        public Point Radius
        {
            get { return m_Radius; }
            set
            {
                if (m_Radius != value)
                {
                    m_Radius = value;
                    UpdateChart();
                    OnPropertyChanged("Radius");
                }
            }
        }
        #endregion public Point Radius

        #region internal List<Interpolation> GradientStops
        /// <summary>
        /// Gradient stops
        /// </summary>
        internal List<Interpolation> GradientStops
        {
            // This returns the live list, not a copy. Adding or removing through it skips region
            // passing, disposal, UpdateChart and notifications, and can leave the list empty.
            get { return m_GradientStops; }
        }
        #endregion internal List<Interpolation> GradientStops
        #endregion Class properties
    }
}
