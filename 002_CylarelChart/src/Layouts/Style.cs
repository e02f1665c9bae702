/*
 * Holds a chart element's color, font and nested Fill, and reads and writes them as an XML layout
 * element. SetLayoutProperties applies Color and Font according to the load mode. It then passes
 * the Fill child to the Fill, using the child's own load mode when it has one.
 * AppendLayoutElement, AddRegion, Dispose and RegionsCount each run the base class step and then
 * the same step on the Fill. The Color and Font setters call UpdateChart after storing the value.
 */
using System;
using System.Drawing;
using Cylarel.Chart;
using System.Xml;
using System.Windows.Forms;

using Cylarel.Chart.Regions;

namespace Cylarel.Chart.Layouts
{
	/// <summary>
	/// Summary description for Style.
	/// </summary>
	public class Style : BaseLayoutComponent 
	{
		private Fill m_Fill;
        /// <summary>
        /// Element name used in XML; the three-argument constructor replaces the default "Style".
        /// </summary>
        private string m_XmlElementName = "Style";
        
        private Color m_Color = Charts.TransparentColor;
        private Font m_Font = Charts.DefaultFont;

        public Style (ChartControl cc , BaseLayoutComponent bc) : base(cc,bc)
        {
            m_Fill= new Fill(cc,this);
        }
        public Style (ChartControl cc , BaseLayoutComponent bc , string elementName) : this (cc ,bc)
        {
            m_XmlElementName = elementName;
        }

        public override void SetDefaults()
        {
           m_Color = Charts.TransparentColor ;
           m_Font = Charts.DefaultFont ;
           m_Fill.SetDefaults();
        }

        internal override string XmlElementName
        {
            get{return m_XmlElementName ;}
        }

        public override void  GetLayoutProperties(XmlElement e)
        {
            // The Fill is not written here; AppendLayoutElement appends it as a child element.
            e.SetAttribute ("Color", ResourceLoader.ColorToString (m_Color));
            ResourceLoader.SetFont(e, m_Font);
        }

        public override void  SetLayoutProperties(XmlElement e, XmlLoadMode loadMode)
        {
            XmlElement fontEl;
            // In Overload mode only the values present in the XML change. Anything absent keeps its
            // current value.
            if (loadMode == XmlLoadMode.Overload)
            {
                if (e.HasAttribute("Color")) 
                {
                    m_Color =ResourceLoader.GetColor(e.GetAttribute ("Color"), Charts.TransparentColor); 
                }

                fontEl = (XmlElement) e.SelectSingleNode("Font");
                if (fontEl != null)
                {
                    m_Font = ResourceLoader.GetFont(fontEl);
                }
            }
            else if (loadMode == XmlLoadMode.Override || loadMode == XmlLoadMode.OverrideAttributes)
            {
                // Color is read even when the attribute is absent, with transparent passed as the
                // fallback. A missing Font element resets the font to the default, so in these
                // modes absent values are not kept.
                m_Color = ResourceLoader.GetColor(e.GetAttribute ("Color"), Charts.TransparentColor);
                fontEl = (XmlElement) e.SelectSingleNode("Font");
                if (fontEl != null)
                {
                    m_Font = ResourceLoader.GetFont(fontEl);
                }
                else 
                {
                    m_Font = Charts.DefaultFont;
                }
            }

            XmlElement fillEl = (XmlElement) e.SelectSingleNode( "Fill");
            if(fillEl != null)
            {
                // A LoadMode attribute on the Fill element takes precedence over the mode passed
                // in; e.g. inside a Style loaded with Overload, a Fill marked Override is loaded
                // in Override mode. Enum.Parse throws if the attribute names no XmlLoadMode
                // member.
                XmlLoadMode lm=fillEl.HasAttribute("Cylarel.Chart.LoadMode") ? (XmlLoadMode)Enum.Parse(typeof(XmlLoadMode),fillEl.GetAttribute("Cylarel.Chart.LoadMode")) : loadMode;
                m_Fill.SetLayoutProperties(fillEl,lm);
            }
            else if(loadMode == XmlLoadMode.Override || loadMode == XmlLoadMode.Delete)
            {
                // With no Fill element, Override and Delete reset the Fill to defaults, while
                // Overload and OverrideAttributes leave it as is. Delete mode changes neither
                // Color nor Font.
                m_Fill.SetDefaults();
            }
        }
        /// <summary>
        /// When overriden in a derived class, it appens the layout element.
        /// </summary>
        /// <param name="parent">The parent XmlElement which will contain the appended element.</param>
        /// <returns>The layout XmlElement.</returns>
        public override XmlElement AppendLayoutElement ( XmlNode parent)
        {
            XmlElement le = base.AppendLayoutElement(parent);
            if (le != null && m_Fill != null)
            {
                m_Fill.AppendLayoutElement(le);
            }
            return le;
        }


        /// <summary>
        /// Set/modifies a chart region in order to let the end-user
        /// to move or to modify the size of the chart element
        /// </summary>
        /// <param name="cr">The element chart region.</param>
        internal override void AddRegion(BaseChartRegion cr)
        {
            // A region already registered is ignored, so the Fill never receives it twice either.
            if (!m_Regions.ContainsKey(cr))
            {
                base.AddRegion (cr);
                if (m_Fill != null)
                {
                    m_Fill.AddRegion (cr);
                }
            }
        }

        /// <summary>
        /// Releases all the resources used by the layout element
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();
            if (m_Fill != null)
            {
                m_Fill.Dispose();
            }
        }


		#region Properties
		public Color Color
		{
			get
			{
				return m_Color;
			}
			set
			{
				m_Color = value ;
				UpdateChart();
			}
		}

        public Fill Fill
		{
			get
			{
				return m_Fill;
			}
		}

        public Font Font
		{
			get
			{
				return m_Font;
			}
			set
			{
                m_Font = value;
				UpdateChart();
			}
		}
        public override int RegionsCount
        {
            get
            {
                // Counts this element's regions plus the Fill's; e.g. 2 here and 3 in the Fill
                // give 5.
                return base.RegionsCount + (m_Fill != null ? m_Fill.RegionsCount : 0);
            }
        }

		#endregion
	}
}
