using System.Xml;
using System.Windows;

namespace Cylarel.Chart.Layouts
{
    /// <summary>
    /// Represents the layout information for labels of Chart data.
    /// </summary>
    /// <remarks>Use this object to make layout changes to your labels such as changing the font, adding
    /// font effects such as shadow, drop shadow, glow and outline. You can also make your font 
    /// appear bold, italic and underlined. To change the font both on the axis and the lables use the
    /// Font object.
    /// </remarks>
    public class Label : ShapedLayoutComponent
    {
        /// <summary>
        /// Holds the layout information that defines the rotation of the label.
        /// </summary>
		private int m_iRotation;

		/// <summary>
		/// Holds the layout information that defines the format for the label (i.e. "{0}").
		/// </summary>
		private string m_sFormat = "{0}";

		private TextAlignment m_eTextAlignment;

        /// <summary>
        /// Creates an instance of this class.
        /// </summary>
        /// <param name="aoChartControl">Handle to parent ChartControl.</param>
        /// <param name="aoParent">Handle to parent component.</param>
        public Label(ChartControl aoChartControl,
            BaseLayoutComponent aoParent) : base(aoChartControl, aoParent)
        {
        }

		#region BaseLayoutComponent Overrides

		public override void SetDefaults()
		{
			base.SetDefaults();

			// component first
			m_iRotation = 0;
			// Defaults place the value as is, centred and unrotated.
			m_sFormat = "{0}";
			m_eTextAlignment = TextAlignment.Center;
		}

		internal override string XmlElementName
		{
			get { return "Label"; }
		}

		public override void GetLayoutProperties(XmlElement axLayoutElement)
		{
            axLayoutElement.SetAttribute("Rotation", m_iRotation.ToString());
			axLayoutElement.SetAttribute("Format", m_sFormat);
			axLayoutElement.SetAttribute("TextAlignment", m_eTextAlignment.ToString());
		}

        public override void SetLayoutProperties(XmlElement axLayoutElement, XmlLoadMode aeXmlLoadMode)
        {
            base.SetLayoutProperties(axLayoutElement, aeXmlLoadMode);

			// In Overload mode only attributes that are present change the current values.
			if (aeXmlLoadMode == XmlLoadMode.Overload)
			{
				if (axLayoutElement.HasAttribute("Rotation"))
				{
					// A value that does not parse falls back to rotation 0.
					m_iRotation = ResourceLoader.GetInteger(axLayoutElement.GetAttribute("Rotation"), 0);
				}

				if (axLayoutElement.HasAttribute("Format"))
				{
					m_sFormat = axLayoutElement.GetAttribute("Format");
				}

				if (axLayoutElement.HasAttribute("TextAlignment"))
				{
					// Parse throws on a name that is not a TextAlignment member.
					m_eTextAlignment = (TextAlignment) TextAlignment.Parse(typeof(TextAlignment),
																		   axLayoutElement.GetAttribute("TextAlignment"));
				}
			}
			else if (aeXmlLoadMode == XmlLoadMode.Override || aeXmlLoadMode == XmlLoadMode.OverrideAttributes)
			{
                // Override modes reset every value; a missing attribute gives rotation 0, format
                // "{0}" and alignment Left, which differs from the Center default.
                m_iRotation = ResourceLoader.GetInteger(axLayoutElement.GetAttribute("Rotation"), 0);
				m_sFormat = axLayoutElement.HasAttribute("Format") ? axLayoutElement.GetAttribute("Format") : "{0}";
				m_eTextAlignment = axLayoutElement.HasAttribute("TextAlignment") ? (TextAlignment) TextAlignment.Parse(typeof (TextAlignment), axLayoutElement.GetAttribute("TextAlignment")) : TextAlignment.Left;
			}
        }

        #endregion

        #region Layout Properties

        /// <summary>
        /// Sets the rotation value of this label without updating the chart.
        /// </summary>
        internal void SetRotation(int liValue)
        {
            m_iRotation = liValue;
        }

        /// <summary>
        /// Gets and sets the Rotation layout property.
        /// </summary>
		/// <remarks>
		/// Use this property to change the rotation value for this label.
		/// </remarks>
        public int Rotation
        {
            get
            {
                return m_iRotation;
            }
            set
            {
                m_iRotation = value;
                UpdateChart();
                OnPropertyChanged("Rotation");
            }
        }

        #endregion

        #region Layout Properties

        /// <summary>
		/// Gets and sets the Format layout property.
		/// </summary>
		/// <remarks>
		/// Use this property to change the format of the label (i.e. "{0:0#}").
		/// For more information on .NET formatting, see .NET String.Format documentation.
		/// </remarks>
        public string Format
        {
			get
			{
				return m_sFormat;
			}
			set
			{
				m_sFormat = value;
				UpdateChart();
				OnPropertyChanged("Format");
			}
		}

		public TextAlignment TextAlignment
		{
			get
			{
				return m_eTextAlignment;
			}
			set
			{
				m_eTextAlignment = value;
				UpdateChart();
				OnPropertyChanged("TextAlignment");
			}
		}

        #endregion
    }
}
