/*
 * A chart element that holds a text string and a TextAlign value on top of its styled-element
 * settings. These two values go out as the "Text" and "Align" XML attributes and come back in
 * through SetLayoutProperties, which also loads the base element's settings first. Every property
 * set calls UpdateChart.
 */
#region Using directives

using System;
using System.Drawing.Design;
using System.Resources;
using System.Xml.Serialization;
using System.Xml;
using System.Windows.Forms;
using Cylarel.Chart;

#endregion

namespace Cylarel.Chart.Layouts
{
	public class Title : StyledElement
	{
	    /// <summary>
	    /// Starts empty and Center, the same values SetDefaults and a missing "Align" under
	    /// Override restore.
	    /// </summary>
	    private string m_Text = "";
	    private TextAlign m_TextAlign = TextAlign.Center;

		#region constructors
		public Title(ChartControl chart, BaseLayoutComponent owner)
            : base(chart, owner)
		{
		}

        public override void SetDefaults()
        {
            base.SetDefaults();
            // Fields are reset directly rather than through the properties, so resetting does not
            // call UpdateChart.
            m_Text = "";
            m_TextAlign = TextAlign.Center;
        }
		#endregion
		#region xml serialization

		internal override string XmlElementName
		{
			get
			{
				return "Title";
			}
		}
		public override void GetLayoutProperties(XmlElement el)
		{
            el.SetAttribute("Text", m_Text);
            // ToString writes the enum name, for example "Center", which is the form Enum.Parse
            // reads back.
            el.SetAttribute("Align", m_TextAlign.ToString());
		}
        /// <summary>
        /// Overload keeps current values for absent attributes; Override and OverrideAttributes
        /// reset them, so a missing "Text" becomes an empty string and a missing "Align" becomes
        /// Center. An "Align" value that is not a TextAlign name makes Enum.Parse throw.
        /// </summary>
        public override void SetLayoutProperties(XmlElement el, XmlLoadMode mode)
        {
            base.SetLayoutProperties(el, mode);
            // Any mode other than these three leaves Text and Align as they were.
            if (mode == XmlLoadMode.Overload)
            {
                if (el.HasAttribute("Text"))
                    m_Text = el.GetAttribute("Text");
                if (el.HasAttribute("Align"))
                    m_TextAlign = (TextAlign)Enum.Parse(typeof(TextAlign), el.GetAttribute("Align"));
            }
            else if (mode == XmlLoadMode.Override || mode == XmlLoadMode.OverrideAttributes)
            {
                m_Text = el.GetAttribute("Text");
                m_TextAlign = el.HasAttribute("Align") ?
                    (TextAlign)Enum.Parse(typeof(TextAlign), el.GetAttribute("Align")) : TextAlign.Center;
            }
        }
		#endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		public override void Dispose()
		{
			base.Dispose();
		}
        public string Text
        {
            get
            {
                return m_Text;
            }
            set
            {
                // There is no equality check, so assigning the current value still calls
                // UpdateChart.
                m_Text = value;
                UpdateChart();
            }
        }
        public TextAlign Align
        {
            get
            {
                return m_TextAlign;
            }
            set
            {
                m_TextAlign = value;
                UpdateChart();
            }
        }
    }
}
