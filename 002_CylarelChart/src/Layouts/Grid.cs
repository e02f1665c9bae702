namespace Cylarel.Chart.Layouts {
	using System;
	using System.Collections.Generic;
	using System.Xml;
	using System.Windows.Media;

	using Cylarel.Chart;
	using Cylarel.Chart.Regions;

	/// <summary>
	/// Represents a grid layout.  This class only offers <seealso cref="DrawingVisual"/> drawings as well as layout 
	/// functionality.  Nothing outside the <see cref="Cylarel.Chart"/> library should call these methods.
	/// </summary>
	public class Grid : BaseLayoutComponent {
		private bool m_bCategoryMajor, m_bCategoryMinor, m_bValueMajor, m_bValueMinor;
		/// <summary>
		/// Alpha 128 of 255 gives a half-transparent grey. SetDefaults and both load paths use the
		/// same default colours, so keep them in step.
		/// </summary>
		private Color m_CategoryMajorColor = Color.FromArgb(128, 128, 128, 128), 
			m_CategoryMinorColor = Color.FromArgb(128, 128, 128, 128),
			m_ValueMajorColor = Color.FromArgb(128, 128, 128, 128), 
			m_ValueMinorColor = Color.FromArgb(128, 128, 128, 128), 
			m_ZeroLineColor = Colors.Black;
		/// <summary>
		/// The zero line width defaults to 1 here, in SetDefaults and as the fallback when loading.
		/// </summary>
		private double m_dZeroLineWidth = 1;
		private List<Band> m_CategoryBands, m_ValueBands;
		private LineStyle m_oCategoryMajorLineStyle, m_oCategoryMinorLineStyle,
			m_oValueMajorLineStyle, m_oValueMinorLineStyle;
		
		/// <summary>
		/// Initializes a new instance of the <see cref="Grid"/> class.
		/// </summary>
		/// <param name="aoChartControl">The <see cref="ChartControl"/> associated with this layout.</param>
		/// <param name="aoParent">The parent <see cref="BaseLayoutComponent"/> associated with this component</param>
		public Grid(ChartControl aoChartControl, BaseLayoutComponent aoParent) : base(aoChartControl, aoParent) {
			m_CategoryBands = new List<Band>();
			m_ValueBands = new List<Band>();
			// Each name passed here becomes the style's element name in the layout XML, and
			// loading looks it up by that name.
			m_oCategoryMajorLineStyle = new LineStyle(aoChartControl, this, "CategoryMajorLineStyle");
			m_oCategoryMinorLineStyle = new LineStyle(aoChartControl, this, "CategoryMinorLineStyle");
			m_oValueMajorLineStyle = new LineStyle(aoChartControl, this, "ValueMajorLineStyle");
			m_oValueMinorLineStyle = new LineStyle(aoChartControl, this, "ValueMinorLineStyle");
		}

		/// <summary>
		/// Resets this <see cref="Grid"/> element's properties back to their defaults.
		/// </summary>
		public override void SetDefaults() {
			// All grid lines start hidden.
			m_bCategoryMajor = false;
			m_bCategoryMinor = false;
			m_bValueMajor = false;
			m_bValueMinor = false;
			m_CategoryMajorColor = Color.FromArgb(128, 128, 128, 128);
			m_CategoryMinorColor = Color.FromArgb(128, 128, 128, 128);
			m_ValueMajorColor = Color.FromArgb(128, 128, 128, 128);
			m_ValueMinorColor = Color.FromArgb(128, 128, 128, 128);
			m_ZeroLineColor = Colors.Black;
			m_dZeroLineWidth = 1;

			// Resets the line styles
			m_oCategoryMajorLineStyle.SetDefaults();
			m_oCategoryMinorLineStyle.SetDefaults();
			m_oValueMajorLineStyle.SetDefaults();
			m_oValueMinorLineStyle.SetDefaults();
		}

		/// <summary>
		/// The element name associated with this instance.  A constant that will not change.
		/// </summary>
		internal override string XmlElementName {
			// Renaming this would stop saved layouts from matching this component.
			get { return "Grid"; }
		}

		/// <summary>
		/// Puts properties into <paramref name="axLayoutElement"/>.
		/// </summary>
		/// <param name="axLayoutElement">The <see cref="XmlElement"/> to write this instance's properties to.</param>
		public override void GetLayoutProperties(XmlElement axLayoutElement) {
			axLayoutElement.SetAttribute("CategoryMajor", m_bCategoryMajor.ToString());
			axLayoutElement.SetAttribute("CategoryMinor", m_bCategoryMinor.ToString());
			axLayoutElement.SetAttribute("ValueMajor", m_bValueMajor.ToString());
			axLayoutElement.SetAttribute("ValueMinor", m_bValueMinor.ToString());
			axLayoutElement.SetAttribute("CategoryMajorColor", ResourceLoader.ColorToString(m_CategoryMajorColor));
			axLayoutElement.SetAttribute("CategoryMinorColor", ResourceLoader.ColorToString(m_CategoryMinorColor));
			axLayoutElement.SetAttribute("ValueMajorColor", ResourceLoader.ColorToString(m_ValueMajorColor));
			axLayoutElement.SetAttribute("ValueMinorColor", ResourceLoader.ColorToString(m_ValueMinorColor));
			axLayoutElement.SetAttribute("ZeroLineColor", ResourceLoader.ColorToString(m_ZeroLineColor));
			// Written with the invariant culture, so the decimal separator does not depend on the
			// machine that saves the layout.
			axLayoutElement.SetAttribute("ZeroLineWidth", m_dZeroLineWidth.ToString(System.Globalization.CultureInfo.InvariantCulture));
		}
	
		/// <summary>
		/// Gets the value of this instance's properties from the specified <paramref name="axLayoutElement"/>.
		/// </summary>
		/// <param name="axLayoutElement">The <see cref="XmlElement"/> to read properties of this instance from.</param>
		/// <param name="aeXmlLoadMode">The <see cref="XmlLoadMode"/> to use when loading the operation.</param>
		public override void SetLayoutProperties(XmlElement axLayoutElement, XmlLoadMode aeXmlLoadMode) {
			// Simple get, "at random"
			if (aeXmlLoadMode == XmlLoadMode.Overload) {
				// Overload changes only the fields whose attribute is present. Every other field keeps
				// its current value.
				if (axLayoutElement.HasAttribute("CategoryMajor"))
					m_bCategoryMajor = (axLayoutElement.GetAttribute("CategoryMajor") == bool.TrueString);
				if (axLayoutElement.HasAttribute("CategoryMinor"))
					m_bCategoryMinor = (axLayoutElement.GetAttribute("CategoryMinor") == bool.TrueString);
				if (axLayoutElement.HasAttribute("ValueMajor"))
					m_bValueMajor = (axLayoutElement.GetAttribute("ValueMajor") == bool.TrueString);
				if (axLayoutElement.HasAttribute("ValueMinor"))
					m_bValueMinor = (axLayoutElement.GetAttribute("ValueMinor") == bool.TrueString);
				if (axLayoutElement.HasAttribute("CategoryMajorColor"))
					m_CategoryMajorColor = ResourceLoader.GetColor(axLayoutElement.GetAttribute("CategoryMajorColor"), Color.FromArgb(128, 128, 128, 128));
				if (axLayoutElement.HasAttribute("CategoryMinorColor"))
					m_CategoryMinorColor = ResourceLoader.GetColor(axLayoutElement.GetAttribute("CategoryMinorColor"), Color.FromArgb(128, 128, 128, 128));
				if (axLayoutElement.HasAttribute("ValueMajorColor"))
					m_ValueMajorColor = ResourceLoader.GetColor(axLayoutElement.GetAttribute("ValueMajorColor"), Color.FromArgb(128, 128, 128, 128));
				if (axLayoutElement.HasAttribute("ValueMinorColor"))
					m_ValueMinorColor = ResourceLoader.GetColor(axLayoutElement.GetAttribute("ValueMinorColor"), Color.FromArgb(128, 128, 128, 128));
				if (axLayoutElement.HasAttribute("ZeroLineColor"))
					m_ZeroLineColor = ResourceLoader.GetColor(axLayoutElement.GetAttribute("ZeroLineColor"), Colors.Black);
				if (axLayoutElement.HasAttribute("ZeroLineWidth"))
					m_dZeroLineWidth = ResourceLoader.GetDouble(axLayoutElement.GetAttribute("ZeroLineWidth"), 1);
			} else if ((aeXmlLoadMode == XmlLoadMode.Override) || (aeXmlLoadMode == XmlLoadMode.OverrideAttributes)) {
				// Override and OverrideAttributes assign every field, so an absent attribute does
				// not keep the prior value. A flag becomes false, because only an exact match with
				// bool.TrueString counts as true.
				m_bCategoryMajor = (axLayoutElement.GetAttribute("CategoryMajor") == bool.TrueString);
				m_bCategoryMinor = (axLayoutElement.GetAttribute("CategoryMinor") == bool.TrueString);
				m_bValueMajor = (axLayoutElement.GetAttribute("ValueMajor") == bool.TrueString);
				m_bValueMinor = (axLayoutElement.GetAttribute("ValueMinor") == bool.TrueString);
				m_CategoryMajorColor = ResourceLoader.GetColor(axLayoutElement.GetAttribute("CategoryMajorColor"), Color.FromArgb(128, 128, 128, 128));
				m_CategoryMinorColor = ResourceLoader.GetColor(axLayoutElement.GetAttribute("CategoryMinorColor"), Color.FromArgb(128, 128, 128, 128));
				m_ValueMajorColor = ResourceLoader.GetColor(axLayoutElement.GetAttribute("ValueMajorColor"), Color.FromArgb(128, 128, 128, 128));
				m_ValueMinorColor = ResourceLoader.GetColor(axLayoutElement.GetAttribute("ValueMinorColor"), Color.FromArgb(128, 128, 128, 128));
				m_ZeroLineColor = ResourceLoader.GetColor(axLayoutElement.GetAttribute("ZeroLineColor"), Colors.Black);
				m_dZeroLineWidth = ResourceLoader.GetDouble(axLayoutElement.GetAttribute("ZeroLineWidth"), 1);
			}

			// A present CategoryBands element replaces the whole list, and an empty one leaves it
			// empty. An absent element keeps the current bands. This lets partial layouts leave
			// bands untouched.
			XmlElement loXmlElement = (XmlElement)axLayoutElement.SelectSingleNode("CategoryBands");
			if (loXmlElement != null) {
				foreach (Band loOldBand in m_CategoryBands)
					loOldBand.Dispose();
				m_CategoryBands.Clear();
				if (axLayoutElement.SelectSingleNode("CategoryBands/Band") != null) {
					XmlNodeList loXmlNodes = axLayoutElement.SelectNodes("CategoryBands/Band");
					foreach (XmlElement loXmlElementChild in loXmlNodes) {
						Band loBand = new Band(m_ChartControl, this);
						// The band gets this grid's regions before its properties are read, the
						// same as a band made through AddCategoryBand.
						this.PassRegionsToChild(loBand);
						// Bands are always read with Override, whatever mode the grid was given,
						// so each loaded band takes only what its own element holds.
						loBand.SetLayoutProperties(loXmlElementChild, XmlLoadMode.Override);
						m_CategoryBands.Add(loBand);
					}
				}
			}

			loXmlElement = (XmlElement)axLayoutElement.SelectSingleNode("ValueBands");
			if (loXmlElement != null) {
				foreach (Band loOldBand in m_ValueBands)
					loOldBand.Dispose();
				m_ValueBands.Clear();
				if (axLayoutElement.SelectSingleNode("ValueBands/Band") != null) {
					XmlNodeList loXmlNodes = axLayoutElement.SelectNodes("ValueBands/Band");
					foreach (XmlElement loXmlElementChild in loXmlNodes) {
						Band loBand = new Band(m_ChartControl, this);
						this.PassRegionsToChild(loBand);
						loBand.SetLayoutProperties(loXmlElementChild, XmlLoadMode.Override);
						m_ValueBands.Add(loBand);
					}
				}
			}

			#region Line Style Loading
			loXmlElement = (XmlElement)axLayoutElement.SelectSingleNode(m_oCategoryMajorLineStyle.XmlElementName);
			if (loXmlElement != null) {
				// An element's own Cylarel.Chart.LoadMode attribute wins over the mode passed in.
				// Enum.Parse throws if the name is not an XmlLoadMode member, and it is
				// case-sensitive.
				XmlLoadMode loXmlLoadMode;
				// HasAttribute used for backwards compatibility
				if (loXmlElement.HasAttribute("Cylarel.Chart.LoadMode"))
					loXmlLoadMode = (XmlLoadMode)Enum.Parse(typeof(XmlLoadMode), loXmlElement.GetAttribute("Cylarel.Chart.LoadMode"));
				else
					loXmlLoadMode = aeXmlLoadMode;
				m_oCategoryMajorLineStyle.SetLayoutProperties(loXmlElement, loXmlLoadMode);
			} else if ((aeXmlLoadMode == XmlLoadMode.Override) || (aeXmlLoadMode == XmlLoadMode.Delete)) {
				m_oCategoryMajorLineStyle.SetDefaults();
			}

			loXmlElement = (XmlElement)axLayoutElement.SelectSingleNode(m_oCategoryMinorLineStyle.XmlElementName);
			if (loXmlElement != null) {
				XmlLoadMode loXmlLoadMode;
				// HasAttribute used for backwards compatibility
				if (loXmlElement.HasAttribute("Cylarel.Chart.LoadMode"))
					loXmlLoadMode = (XmlLoadMode)Enum.Parse(typeof(XmlLoadMode), loXmlElement.GetAttribute("Cylarel.Chart.LoadMode"));
				else
					loXmlLoadMode = aeXmlLoadMode;
				m_oCategoryMinorLineStyle.SetLayoutProperties(loXmlElement, loXmlLoadMode);
			} else if ((aeXmlLoadMode == XmlLoadMode.Override) || (aeXmlLoadMode == XmlLoadMode.Delete)) {
				m_oCategoryMinorLineStyle.SetDefaults();
			}

			loXmlElement = (XmlElement)axLayoutElement.SelectSingleNode(m_oValueMajorLineStyle.XmlElementName);
			if (loXmlElement != null) {
				XmlLoadMode loXmlLoadMode;
				// HasAttribute used for backwards compatibility
				if (loXmlElement.HasAttribute("Cylarel.Chart.LoadMode"))
					loXmlLoadMode = (XmlLoadMode)Enum.Parse(typeof(XmlLoadMode), loXmlElement.GetAttribute("Cylarel.Chart.LoadMode"));
				else
					loXmlLoadMode = aeXmlLoadMode;
				m_oValueMajorLineStyle.SetLayoutProperties(loXmlElement, loXmlLoadMode);
			} else if ((aeXmlLoadMode == XmlLoadMode.Override) || (aeXmlLoadMode == XmlLoadMode.Delete)) {
				m_oValueMajorLineStyle.SetDefaults();
			}

			loXmlElement = (XmlElement)axLayoutElement.SelectSingleNode(m_oValueMinorLineStyle.XmlElementName);
			if (loXmlElement != null) {
				XmlLoadMode loXmlLoadMode;
				// HasAttribute used for backwards compatibility
				if (loXmlElement.HasAttribute("Cylarel.Chart.LoadMode"))
					loXmlLoadMode = (XmlLoadMode)Enum.Parse(typeof(XmlLoadMode), loXmlElement.GetAttribute("Cylarel.Chart.LoadMode"));
				else
					loXmlLoadMode = aeXmlLoadMode;
				m_oValueMinorLineStyle.SetLayoutProperties(loXmlElement, loXmlLoadMode);
			} else if ((aeXmlLoadMode == XmlLoadMode.Override) || (aeXmlLoadMode == XmlLoadMode.Delete)) {
				m_oValueMinorLineStyle.SetDefaults();
			}
			#endregion


		}


		public override XmlElement AppendLayoutElement(XmlNode axParent) {
			XmlElement lxEl = base.AppendLayoutElement(axParent);
			// A null element from the base means nothing was written, so no children are appended.
			if (lxEl != null) {
				// Both band containers are written even when they are empty. On reload an empty
				// container then clears the list, so a saved grid with no bands restores with
				// none.
				XmlElement loChild = (XmlElement)lxEl.AppendChild(lxEl.OwnerDocument.CreateElement("CategoryBands"));
				foreach (Band loBand in m_CategoryBands)
					loBand.AppendLayoutElement(loChild);
				loChild = (XmlElement)lxEl.AppendChild(lxEl.OwnerDocument.CreateElement("ValueBands"));
				foreach (Band loBand in m_ValueBands)
					loBand.AppendLayoutElement(loChild);
				// These write each line style as a child element named by its XmlElementName,
				// which is the name SetLayoutProperties looks up.
				m_oCategoryMajorLineStyle.AppendLayoutElement(lxEl);
				m_oCategoryMinorLineStyle.AppendLayoutElement(lxEl);
				m_oValueMajorLineStyle.AppendLayoutElement(lxEl);
				m_oValueMinorLineStyle.AppendLayoutElement(lxEl);
			}
			return lxEl;
		}

		/// <summary>
		/// Adds a region to the existing element.
		/// </summary>
		/// <param name="aoRegion">The region in the <see cref="ChartBox"/> to add.</param>
		internal override void AddRegion(BaseChartRegion aoRegion) {
			// The check stops a region from reaching the bands and line styles twice when it is
			// added again.
			if (!m_Regions.ContainsKey(aoRegion)) {
				base.AddRegion(aoRegion);
				// Bands added later get the existing regions through PassRegionsToChild. This
				// covers those already in the lists.
				foreach (Band loBand in m_CategoryBands)
					loBand.AddRegion(aoRegion);
				foreach (Band loBand in m_ValueBands)
					loBand.AddRegion(aoRegion);
				m_oCategoryMajorLineStyle.AddRegion(aoRegion);
				m_oCategoryMinorLineStyle.AddRegion(aoRegion);
				m_oValueMajorLineStyle.AddRegion(aoRegion);
				m_oValueMinorLineStyle.AddRegion(aoRegion);
			}
		}

		/// <summary>
		/// Disposes all layouts.
		/// </summary>
		public override void Dispose() {
			// This disposes the base first and then every band and line style this grid owns.
			base.Dispose();
			foreach (Band loBand in m_CategoryBands)
				loBand.Dispose();
			foreach (Band loBand in m_ValueBands)
				loBand.Dispose();
			m_oCategoryMajorLineStyle.Dispose();
			m_oCategoryMinorLineStyle.Dispose();
			m_oValueMajorLineStyle.Dispose();
			m_oValueMinorLineStyle.Dispose();
		}

		/// <summary>
		/// Adds a category band to the bands, and returns the band that it created in the process.
		/// </summary>
		public Band AddCategoryBand() {
			// Regions are passed on before the band is returned, so callers get a band already
			// tied to the chart's regions.
			Band loBand = new Band(m_ChartControl, this);
			this.PassRegionsToChild(loBand);
			m_CategoryBands.Add(loBand);
			return loBand;
		}

		/// <summary>
		/// Adds a value band to the bands, and returns the band that it created in the process.
		/// </summary>
		public Band AddValueBand() {
			Band loBand = new Band(m_ChartControl, this);
			this.PassRegionsToChild(loBand);
			m_ValueBands.Add(loBand);
			return loBand;
		}

		/// <summary>
		/// Removes the band from this grid.
		/// </summary>
		/// <param name="aoBand">A <see cref="Band"/> to remove from the <see cref="CategoryBands"/> and/or the 
		/// <see cref="ValueBands"/>.</param>
		public void RemoveBand(Band aoBand) {
			// The band is disposed before it is looked up, so a band that belongs to neither list
			// is still disposed. One that sits in both lists leaves both.
			aoBand.Dispose();
			if (m_CategoryBands.Contains(aoBand))
				m_CategoryBands.Remove(aoBand);
			if (m_ValueBands.Contains(aoBand))
				m_ValueBands.Remove(aoBand);
			// This redraws once after removal. The band events are not raised, since no property
			// name is passed.
			this.UpdateChart();
		}

		/// <summary>
		/// Gets or sets whether category grid lines are shown for the major category lines.
		/// </summary>
		public bool CategoryMajor {
			get { return m_bCategoryMajor; }
			// There is no equality check, so assigning the same value still redraws and raises
			// PropertyChanged. The chart is updated before listeners are told.
			set { m_bCategoryMajor = value; this.UpdateChart(); this.OnPropertyChanged("CategoryMajor"); }
		}

		/// <summary>
		/// Gets or sets whether category grid lines are shown for the minor category lines.
		/// </summary>
		public bool CategoryMinor {
			get { return m_bCategoryMinor; }
			set { m_bCategoryMinor = value; this.UpdateChart(); this.OnPropertyChanged("CategoryMinor"); }
		}

		/// <summary>
		/// Gets or sets whether value grid lines are shown for the major value lines.
		/// </summary>
		public bool ValueMajor {
			get { return m_bValueMajor; }
			set { m_bValueMajor = value; this.UpdateChart(); this.OnPropertyChanged("ValueMajor"); }
		}

		/// <summary>
		/// Gets or sets whether value grid lines are shown for the minor value lines.
		/// </summary>
		public bool ValueMinor {
			get { return m_bValueMinor; }
			set { m_bValueMinor = value; this.UpdateChart(); this.OnPropertyChanged("ValueMinor"); }
		}

		/// <summary>
		/// Gets or sets the color of the category major grid lines.
		/// </summary>
		public Color CategoryMajorColor {
			get { return m_CategoryMajorColor; }
			set { m_CategoryMajorColor = value; this.UpdateChart(); this.OnPropertyChanged("CategoryMajorColor"); }
		}

		/// <summary>
		/// Gets or sets the color of the category minor grid lines.
		/// </summary>
		public Color CategoryMinorColor {
			get { return m_CategoryMinorColor; }
			set { m_CategoryMinorColor = value; this.UpdateChart(); this.OnPropertyChanged("CategoryMinorColor"); }
		}

		/// <summary>
		/// Gets or sets the color of the value major grid lines.
		/// </summary>
		public Color ValueMajorColor {
			get { return m_ValueMajorColor; }
			set { m_ValueMajorColor = value; this.UpdateChart(); this.OnPropertyChanged("ValueMajorColor"); }
		}

		/// <summary>
		/// Gets or sets the color of the value minor grid lines.
		/// </summary>
		public Color ValueMinorColor {
			get { return m_ValueMinorColor; }
			set { m_ValueMinorColor = value; this.UpdateChart(); this.OnPropertyChanged("ValueMinorColor"); }
		}

		/// <summary>
		/// Gets or sets the color of the zero line for a value grid.
		/// </summary>
		public Color ZeroLineColor {
			get { return m_ZeroLineColor; }
			set { m_ZeroLineColor = value; this.UpdateChart(); this.OnPropertyChanged("ZeroLineColor"); }
		}

		/// <summary>
		/// Gets or sets the width of the zero line for a value grid.
		/// </summary>
		public double ZeroLineWidth {
			get { return m_dZeroLineWidth; }
			// No range check is made, so zero or negative widths are stored as given.
			set { m_dZeroLineWidth = value; this.UpdateChart(); this.OnPropertyChanged("ZeroLineWidth"); }
		}

		/// <summary>
		/// Gets a list of category <see cref="Band"/> settings.
		/// </summary>
		public List<Band> CategoryBands {
			// This is the live list. Adding a Band to it directly skips PassRegionsToChild, unlike
			// AddCategoryBand.
			get { return m_CategoryBands; }
		}

		/// <summary>
		/// Gets a list of value <see cref="Band"/> settings.
		/// </summary>
		public List<Band> ValueBands {
			// This is the live list. Adding a Band to it directly skips PassRegionsToChild, unlike
			// AddValueBand.
			get { return m_ValueBands; }
		}

		/// <summary>
		/// Gets the <see cref="Layouts.LineStyle"/> for category major lines.
		/// </summary>
		public LineStyle CategoryMajorLineStyle {
			get { return m_oCategoryMajorLineStyle; }
		}

		/// <summary>
		/// Gets the <see cref="Layouts.LineStyle"/> for category minor lines.
		/// </summary>
		public LineStyle CategoryMinorLineStyle {
			get { return m_oCategoryMinorLineStyle; }
		}

		/// <summary>
		/// Gets the <see cref="Layouts.LineStyle"/> for value major lines.
		/// </summary>
		public LineStyle ValueMajorLineStyle {
			get { return m_oValueMajorLineStyle; }
		}

		/// <summary>
		/// Gets the <see cref="Layouts.LineStyle"/> for value minor lines.
		/// </summary>
		public LineStyle ValueMinorLineStyle {
			get { return m_oValueMinorLineStyle; }
		}
	}
}
