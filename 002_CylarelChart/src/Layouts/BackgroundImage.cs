/*
 * Holds a fill's background image settings (the file name, its loaded bitmap, the texture flag and
 * the tile mode) and moves them to and from a layout XML element. A name from the FileName
 * property or from XML goes through LoadImage, which keeps the name and the bitmap in step. Each
 * property setter stores one value, then calls UpdateChart and OnPropertyChanged; the XML load
 * writes the fields without either.
 */
using System;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Xml;

namespace Cylarel.Chart.Layouts
{
    /// <summary>
    /// Image drawn behind a fill: stretched over the area, or repeated as a texture with the
    /// given tile mode.
    /// </summary>
    public class BackgroundImage : BaseLayoutComponent
    {
        private BitmapImage m_Image;
        private string m_sImageFile = "";
        private bool m_bIsTexture;
        private TileMode m_eTileMode = TileMode.Tile;

        public BackgroundImage(ChartControl aoChartControl, BaseLayoutComponent aoParent) : base(aoChartControl, aoParent)
        {
        }

        public BackgroundImage(ChartControl aoChartControl, BaseLayoutComponent aoParent, BackgroundImage aoCopy) : base(aoChartControl, aoParent)
        {
            // Shares the copy's bitmap rather than loading the file again.
            m_Image = aoCopy.m_Image;
            m_sImageFile = aoCopy.m_sImageFile;
            m_bIsTexture = aoCopy.m_bIsTexture;
            m_eTileMode = aoCopy.m_eTileMode;
        }

        /// <summary>
        /// Same values as the field initialisers, with no image.
        /// </summary>
        public override void SetDefaults()
        {
            m_Image = null;
            m_sImageFile = "";
            m_bIsTexture = false;
            m_eTileMode = TileMode.Tile;
        }

        internal override string XmlElementName
        {
            get { return "BackgroundImage"; }
        }

        public override void GetLayoutProperties(XmlElement axLayoutElement)
        {
            // Without an image file the attribute is left out, as in BorderImage.
            if (!String.IsNullOrEmpty(m_sImageFile))
            {
                axLayoutElement.SetAttribute("FileName", m_sImageFile);
            }
            // Written as "True" or "False", the text SetLayoutProperties compares with
            // Boolean.TrueString.
            axLayoutElement.SetAttribute("IsTexture", m_bIsTexture.ToString());
            axLayoutElement.SetAttribute("TileMode", m_eTileMode.ToString());
        }

        /// <summary>
        /// Any load mode other than the three tested leaves every value unchanged.
        /// </summary>
        public override void SetLayoutProperties(XmlElement axLayoutElement, XmlLoadMode aeXmlLoadMode)
        {
            // Overload changes only the attributes that are present; the override modes reset the
            // missing ones.
            if (aeXmlLoadMode == XmlLoadMode.Overload)
            {
                if (axLayoutElement.HasAttribute("FileName"))
                {
                    LoadImage(axLayoutElement.GetAttribute("FileName"));
                }
                if (axLayoutElement.HasAttribute("IsTexture"))
                {
                    // Only the exact text "True" counts; "true" or "1" reads as false.
                    m_bIsTexture = axLayoutElement.GetAttribute("IsTexture") == Boolean.TrueString;
                }
                if (axLayoutElement.HasAttribute("TileMode"))
                {
                    // Enum.Parse throws on a name that is no TileMode member.
                    m_eTileMode = (TileMode)Enum.Parse(typeof(TileMode), axLayoutElement.GetAttribute("TileMode"));
                }
            }
            else if (aeXmlLoadMode == XmlLoadMode.Override || aeXmlLoadMode == XmlLoadMode.OverrideAttributes)
            {
                // A missing attribute reads as the empty string, which clears the image; a missing
                // IsTexture likewise gives false, and a missing TileMode gives Tile as in
                // SetDefaults.
                LoadImage(axLayoutElement.GetAttribute("FileName"));
                m_bIsTexture = axLayoutElement.GetAttribute("IsTexture") == Boolean.TrueString;
                m_eTileMode = axLayoutElement.HasAttribute("TileMode") ? (TileMode)Enum.Parse(typeof(TileMode), axLayoutElement.GetAttribute("TileMode")) : TileMode.Tile;
            }
        }

        public override void Dispose()
        {
            base.Dispose();
            // Drops the bitmap reference after the base cleanup; FileName keeps its value.
            m_Image = null;
        }

        /// <summary>
        /// The loaded image, or null when there is no file.
        /// </summary>
        public BitmapImage Image
        {
            get { return m_Image; }
        }

        public string FileName
        {
            get { return m_sImageFile; }
            set
            {
                // The bitmap is loaded before UpdateChart, so the redraw uses the new image; the
                // same name set again is loaded again.
                LoadImage(value);
                UpdateChart();
                OnPropertyChanged("FileName");
            }
        }

        public bool IsTexture
        {
            get { return m_bIsTexture; }
            set
            {
                m_bIsTexture = value;
                UpdateChart();
                OnPropertyChanged("IsTexture");
            }
        }

        public TileMode TileMode
        {
            get { return m_eTileMode; }
            set
            {
                m_eTileMode = value;
                UpdateChart();
                OnPropertyChanged("TileMode");
            }
        }

        /// <summary>
        /// Null is kept as empty, and an empty name clears the image.
        /// </summary>
        private void LoadImage(string asImageFile)
        {
            m_sImageFile = (asImageFile == null) ? String.Empty : asImageFile;
            m_Image = (m_sImageFile != String.Empty) ? ResourceLoader.GetImage(m_sImageFile) : null;
        }
    }
}
