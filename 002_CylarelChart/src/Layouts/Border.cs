/*
 * Describes a chart border: a brush, a width, an outline type, a corner radius and a nine-slot
 * image frame, each slot a BorderImage holding a file name and the image loaded from it. Both
 * classes write their settings to layout XML and read them back in several load modes, and Border
 * forwards load, append, region, backup and restore calls to its nine slots and its brush. Border
 * also works out how far content must be inset for the plain border and the image frame, by side
 * or as an inner rectangle.
 */
using System;
using System.Windows;
using System.Windows.Media.Imaging;
using System.Globalization;
using System.Xml;
using Cylarel.Chart.Regions;

namespace Cylarel.Chart.Layouts
{
    /// <summary>
    /// One slot of the image frame; its Index is the slot position written to and read from XML,
    /// and setting FileName loads the image at once.
    /// </summary>
    public class BorderImage : BaseLayoutComponent
    {
        private int                       m_iIndex;
        private BitmapImage               m_Image;
        private string                    m_sImageFile = "";
        
        public BorderImage(ChartControl aoChartControl, BaseLayoutComponent aoParent, int aiIndex) : base(aoChartControl, aoParent)
        {
            m_iIndex            = aiIndex;
        }

        /// <summary>
        /// Only the file name is cleared; the loaded image field is not touched here.
        /// </summary>
        public override void SetDefaults()
        {
            m_sImageFile            = "";
        }
        
        internal override string XmlElementName
        {
            get { return "BorderImage"; }
        }
        
        /// <summary>
        /// FileName is written only when a file is set, while Index is always written so loading
        /// can route the element to its slot.
        /// </summary>
        public override void GetLayoutProperties(XmlElement axLayoutElement)
        {
            if (!String.IsNullOrEmpty(m_sImageFile))
            {
                axLayoutElement.SetAttribute("FileName", m_sImageFile.ToString());
            }
            axLayoutElement.SetAttribute("Index", m_iIndex.ToString());
        }
        
        /// <summary>
        /// Load modes other than the three handled here leave the slot unchanged.
        /// </summary>
        public override void SetLayoutProperties(XmlElement axLayoutElement, XmlLoadMode aeXmlLoadMode)
        {
            // Overload changes only the attributes that are present. Override and OverrideAttributes
            // reset the index to 0 and the image when they are missing.
            if (aeXmlLoadMode == XmlLoadMode.Overload)
            {
                if (axLayoutElement.HasAttribute("Index"))
                {
                    m_iIndex            = ResourceLoader.GetInteger(axLayoutElement.GetAttribute("Index"), 0);
                }
        
                if (axLayoutElement.HasAttribute("FileName"))
                {
                    m_sImageFile        = axLayoutElement.GetAttribute("FileName");
                    m_Image             = ResourceLoader.GetImage(m_sImageFile);
                }
            }
            else if (aeXmlLoadMode == XmlLoadMode.Override || aeXmlLoadMode == XmlLoadMode.OverrideAttributes)
            {
                // GetAttribute returns an empty string for a missing attribute, so both values are
                // still read when absent.
                m_iIndex            = ResourceLoader.GetInteger(axLayoutElement.GetAttribute("Index"), 0);
                m_sImageFile        = axLayoutElement.GetAttribute("FileName");
                m_Image             = ResourceLoader.GetImage(m_sImageFile);
            }
        }
        
        public override void Dispose()
        {
            base.Dispose();
            m_Image = null;
        }
        
        public int Index
        {
            get { return m_iIndex; }
            set { m_iIndex = value; }
        }
        
        public BitmapImage Image
        {
            get { return m_Image; }
        }
        
        public string FileName
        {
            get { return m_sImageFile; }
            // A null value is stored as an empty string, which also unloads the image.
            set
            {
                m_sImageFile = (value == null) ? String.Empty : value;

                if (m_sImageFile != String.Empty)
                {
                    m_Image = ResourceLoader.GetImage(m_sImageFile);
                }
                else
                {
                    m_Image = null;
                }

                // The chart is redrawn on every assignment, and the change is announced under the
                // name "Image".
                UpdateChart();
                OnPropertyChanged("Image");
            }
        }
    }

    /// <summary>
    /// Nine-slot image frame plus a plain border drawn with a brush; the outer eight images must
    /// all be loaded for the frame to count in size calculations.
    /// </summary>
    public class Border : BaseLayoutComponent
    {
        #region Private Variables 

        /// <summary>
        /// Slot constants follow a 3x3 grid read row by row, so slot = row * 3 + column;
        /// BOTTOM_RIGHT_IMAGE is 2 * 3 + 2 = 8.
        /// </summary>
        public const int           TOP_LEFT_IMAGE       = 0;
        public const int           TOP_CENTER_IMAGE     = 1;
        public const int           TOP_RIGHT_IMAGE      = 2;
        public const int           MIDDLE_LEFT_IMAGE    = 3;
        public const int           MIDDLE_CENTER_IMAGE  = 4;
        public const int           MIDDLE_RIGHT_IMAGE   = 5;
        public const int           BOTTOM_LEFT_IMAGE    = 6;
        public const int           BOTTOM_CENTER_IMAGE  = 7;
        public const int           BOTTOM_RIGHT_IMAGE   = 8;

        private BrushDescription   m_Brush;
        private double             m_dWidth;
        /// <summary>
        /// Every slot is filled in the constructors, so the array always holds nine BorderImage
        /// objects until Dispose nulls them.
        /// </summary>
        private BorderImage[]      m_ImageBorder        = new BorderImage[9];
        private BorderType         m_eType;
        private double             m_dCornerRadius;


        #endregion
        #region Constructors

        public Border(ChartControl aoChartControl, BaseLayoutComponent aoParent) : base(aoChartControl, aoParent)
        {
            m_Brush = new BrushDescription(m_ChartControl, this);
            for (int i = 0; i < m_ImageBorder.Length; i++)
            {
                m_ImageBorder[i] = new BorderImage(m_ChartControl, this, i);
            }
        }
        
        /// <summary>
        /// Image slots are copied by file name through the FileName setter, so each image is loaded
        /// again for this border rather than shared with the source.
        /// </summary>
        public Border(ChartControl aoChartControl, BaseLayoutComponent aoParent, Border aoCopy) : base(aoChartControl, aoParent)
        {
            m_Brush = new BrushDescription(m_ChartControl, this, aoCopy.Brush);
            for (int i = 0; i < m_ImageBorder.Length; i++)
            {
                m_ImageBorder[i] = new BorderImage(m_ChartControl, this, i);
                m_ImageBorder[i].FileName = aoCopy.m_ImageBorder[i].FileName;
            }
            m_dWidth                = aoCopy.m_dWidth;
            m_eType                 = aoCopy.m_eType;
            m_dCornerRadius         = aoCopy.m_dCornerRadius;
        }
        
        /// <summary>
        /// Reuses the existing brush and slot objects instead of creating new ones; each FileName
        /// assignment reloads its image and redraws the chart.
        /// </summary>
        public void Copy(Border aoCopy)
        {
            m_Brush.Copy(aoCopy.Brush);
            for (int i = 0; i < m_ImageBorder.Length; i++)
            {
                m_ImageBorder[i].FileName = aoCopy.m_ImageBorder[i].FileName;
            }
            m_dWidth = aoCopy.m_dWidth;
            m_eType = aoCopy.m_eType;
            m_dCornerRadius = aoCopy.m_dCornerRadius;
        }

        #endregion

        public override void SetDefaults()
        {
            for (int i = 0; i < m_ImageBorder.Length; i++)
            {
                m_ImageBorder[i].SetDefaults();
            }
            m_dWidth                = 0;
            m_eType                 = BorderType.None;
            m_dCornerRadius         = 0;
            m_Brush.SetDefaults();
        }

        internal override string XmlElementName
        {
            get { return "Border"; }
        }
        
        public override void GetLayoutProperties(XmlElement axLayoutElement)
        {
            // Numbers are written with the invariant culture so the layout XML reads the same on
            // any system locale.
            axLayoutElement.SetAttribute("Width", m_dWidth.ToString(CultureInfo.InvariantCulture));
            // The outline and corner radius chosen in the parameters panel (BorderView), kept in
            // the layout XML.
            axLayoutElement.SetAttribute("Type", m_eType.ToString());
            axLayoutElement.SetAttribute("CornerRadius", m_dCornerRadius.ToString(CultureInfo.InvariantCulture));
        }
        
        /// <summary>
        /// Type and CornerRadius are taken whenever present, whatever the mode. Enum.Parse throws
        /// ArgumentException for a Type value that is not a BorderType name.
        /// </summary>
        public override void SetLayoutProperties(XmlElement axLayoutElement, XmlLoadMode aeXmlLoadMode)
        {
            if (axLayoutElement.HasAttribute("Type")) m_eType = (BorderType)Enum.Parse(typeof(BorderType), axLayoutElement.GetAttribute("Type"));
            if (axLayoutElement.HasAttribute("CornerRadius")) m_dCornerRadius = ResourceLoader.GetDouble(axLayoutElement.GetAttribute("CornerRadius"), 0);
            if (aeXmlLoadMode == XmlLoadMode.Overload)
            {
                if (axLayoutElement.HasAttribute("Width"))
                {
                    m_dWidth = ResourceLoader.GetDouble(axLayoutElement.GetAttribute("Width"), 0);
                }
            }
            else if (aeXmlLoadMode == XmlLoadMode.Override || aeXmlLoadMode == XmlLoadMode.OverrideAttributes)
            {
                m_dWidth = ResourceLoader.GetDouble(axLayoutElement.GetAttribute("Width"), 0);
            }

            // Each BorderImage child is routed by its own Index attribute, so children may appear
            // in any order. An index of 9 or more makes the indexer throw
            // ArgumentOutOfRangeException.
            if (axLayoutElement.SelectSingleNode("BorderImage") != null)
            {
                XmlNodeList aoBorderImages = axLayoutElement.SelectNodes("BorderImage");
                foreach (XmlElement aoBorderImage in aoBorderImages)
                {
                    int iIndex = ResourceLoader.GetInteger(aoBorderImage.GetAttribute("Index"), 0);
                    this[iIndex].SetLayoutProperties(aoBorderImage, aeXmlLoadMode);
                }
            }
            else if (aeXmlLoadMode == XmlLoadMode.Override && m_ImageBorder != null)
            {
                for (int i = 0; i < m_ImageBorder.Length; i++)
                {
                    m_ImageBorder[i].SetDefaults();
                }
            }
            XmlElement aoBrushElement = axLayoutElement.SelectSingleNode(m_Brush.XmlElementName) as XmlElement;
            if (aoBrushElement != null)
            {
                XmlLoadMode eLoadMode;
                // A brush element can carry its own load mode, which then replaces the mode passed
                // in for that element only.
                if (aoBrushElement.HasAttribute("Cylarel.Chart.LoadMode"))
                {
                    eLoadMode = (XmlLoadMode)Enum.Parse(typeof(XmlLoadMode), aoBrushElement.GetAttribute("Cylarel.Chart.LoadMode"));
                }
                else
                {
                    eLoadMode = aeXmlLoadMode;
                }
            
                m_Brush.SetLayoutProperties(aoBrushElement, eLoadMode);
            }
            else if (aeXmlLoadMode == XmlLoadMode.Override || aeXmlLoadMode == XmlLoadMode.Delete)
            {
                m_Brush.SetDefaults();
            }
        }

        /// <summary>
        /// The nine slot elements and then the brush element are nested under this border's
        /// element; nothing is appended when the base returns null.
        /// </summary>
        public override XmlElement AppendLayoutElement(XmlNode axParent)
        {
            XmlElement aoElement = base.AppendLayoutElement(axParent);
            if (aoElement != null)
            {
                if (m_ImageBorder != null)
                {
                    foreach (BorderImage aoBorderImage in m_ImageBorder)
                    {
                        if (aoBorderImage != null)
                        {
                            aoBorderImage.AppendLayoutElement(aoElement);
                        }
                    }
                }
                m_Brush.AppendLayoutElement(aoElement);
            }
            return aoElement;
        }

        /// <summary>
        /// The membership check makes a repeated call a no-op, so the slots and brush are
        /// registered with a region only once.
        /// </summary>
        internal override void AddRegion(BaseChartRegion aoRegion)
        {
            if (!m_Regions.ContainsKey(aoRegion))
            {
                base.AddRegion(aoRegion);
                if (m_ImageBorder != null)
                {
                    foreach (BorderImage aoBorderImage in m_ImageBorder)
                    {
                        if (aoBorderImage != null)
                        {
                            aoBorderImage.AddRegion(aoRegion);
                        }
                    }
                }
                m_Brush.AddRegion(aoRegion);
            }
        }

        /// <summary>
        /// Slots are set to null afterwards, so HasImageBorder then reports false and indexer reads
        /// return null.
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();
            m_Brush.Dispose();

            for (int i = 0; i < m_ImageBorder.Length; i++)
            {
                if (m_ImageBorder[i] != null)
                {
                    m_ImageBorder[i].Dispose();
                    m_ImageBorder[i] = null;
                }
            }
        }

        /// <summary>
        /// True only when all eight outer slots hold a loaded image; the middle centre slot may be
        /// empty. With the middle left image missing the result is false, even if every other slot
        /// is loaded.
        /// </summary>
        public bool HasImageBorder
        {
            get {
                bool bHas = (m_ImageBorder != null);
                if (bHas)
                {
                    for (int i = 0; i < m_ImageBorder.Length; i++)
                    {
                        if (i != MIDDLE_CENTER_IMAGE && (m_ImageBorder[i] == null || m_ImageBorder[i].Image == null))
                        {
                            bHas = false;
                            break;
                        }
                    }
                }
                return bHas;
            }
        }

        /// <summary>
        /// Only the upper bound is checked; a negative index fails in the array access itself. Null
        /// is returned only when the slot array is null.
        /// </summary>
        public BorderImage this[int aiIndex]
        {
            get
            {
                if (m_ImageBorder != null)
                {
                    if (aiIndex < m_ImageBorder.Length)
                    {
                        return m_ImageBorder[aiIndex];
                    }
                    throw new ArgumentOutOfRangeException("Border image index");
                }
                return null;
            }
        }

        /// <summary>
        /// Goes through the FileName setter, so the image is loaded and the chart redrawn before
        /// the slot is returned.
        /// </summary>
        public BorderImage SetBorderImage(int aiIndex, string asFileName)
        {
            m_ImageBorder[aiIndex].FileName = asFileName;
            return m_ImageBorder[aiIndex];
        }

        public bool HasImageAt(int aiIndex)
        {
            return (m_ImageBorder != null && m_ImageBorder[aiIndex] != null && m_ImageBorder[aiIndex].Image != null);
        }

        public BrushDescription Brush
        {
            get { return m_Brush; }
        }

        public double Width
        {
            // Every assignment redraws and notifies, even when the value is unchanged; the same
            // holds for Type and CornerRadius.
            set {
                m_dWidth = value;
                UpdateChart();
                OnPropertyChanged("Width");
            }
            get { return m_dWidth; }
        }
        
        /// <summary>
        /// The outline (attribute Type); the brush's colour is the border's colour.
        /// </summary>
        public BorderType Type
        {
            set {
                m_eType = value;
                UpdateChart();
                OnPropertyChanged("Type");
            }
            get { return m_eType; }
        }

        public double CornerRadius
        {
            set {
                m_dCornerRadius = value;
                UpdateChart();
                OnPropertyChanged("CornerRadius");
            }
            get { return m_dCornerRadius; }
        }
        
        /// <summary>
        /// Plain border on both sides plus the left and right images when the frame is complete:
        /// width 2 with 10px and 12px side images gives 2 * 2 + 22 = 26.
        /// </summary>
        public double TotalWidth
        {
            get { return 2 * m_dWidth + (HasImageBorder ? this[MIDDLE_LEFT_IMAGE].Image.PixelWidth + this[MIDDLE_RIGHT_IMAGE].Image.PixelWidth : 0); }
        }
        
        public double TotalHeight
        {
            // The top and bottom rows are measured by their left corner images, so the other
            // images in those rows are assumed to be as tall.
            get { return 2 * m_dWidth + (HasImageBorder ? this[TOP_LEFT_IMAGE].Image.PixelHeight + this[BOTTOM_LEFT_IMAGE].Image.PixelHeight : 0); }
        }
        
        private double LeftShift
        {
            get { return m_dWidth + (HasImageBorder ? this[MIDDLE_LEFT_IMAGE].Image.PixelWidth : 0); }
        }
        
        private double TopShift
        {
            get { return m_dWidth + (HasImageBorder ? this[TOP_LEFT_IMAGE].Image.PixelHeight : 0); }
        }
        
        private double RightShift
        {
            get { return m_dWidth + (HasImageBorder ? this[MIDDLE_RIGHT_IMAGE].Image.PixelWidth : 0); }
        }
        
        private double BottomShift
        {
            get { return m_dWidth + (HasImageBorder ? this[BOTTOM_LEFT_IMAGE].Image.PixelHeight : 0); }
        }
        
        /// <summary>
        /// Insets the box by the image frame, then by the border width and the given radii on each
        /// side. For (0,0,100,50), no frame, width 2 and radii 3 the result is (5,5,90,40). Sizes
        /// are clamped at 0 because Rect rejects negative widths and heights.
        /// </summary>
        public Rect GetInnerRectangle(Rect aoBoundingRect, double adRadiusX, double adRadiusY)
        {
            Rect oInnerRect = new Rect(aoBoundingRect.X, aoBoundingRect.Y, aoBoundingRect.Width, aoBoundingRect.Height);
            if (HasImageBorder)
            {
                oInnerRect.X += this[MIDDLE_LEFT_IMAGE].Image.PixelWidth;
                oInnerRect.Y += this[TOP_LEFT_IMAGE].Image.PixelHeight;
                oInnerRect.Width  = Math.Max(0, oInnerRect.Width  - (this[MIDDLE_LEFT_IMAGE].Image.PixelWidth + this[MIDDLE_RIGHT_IMAGE].Image.PixelWidth));
                oInnerRect.Height = Math.Max(0, oInnerRect.Height - (this[TOP_LEFT_IMAGE].Image.PixelHeight    + this[BOTTOM_LEFT_IMAGE].Image.PixelHeight));
            }
            oInnerRect.X += m_dWidth + adRadiusX;
            oInnerRect.Y += m_dWidth + adRadiusY;
            oInnerRect.Width  = Math.Max(0, oInnerRect.Width  - (2 * m_dWidth + 2 * adRadiusX));
            oInnerRect.Height = Math.Max(0, oInnerRect.Height - (2 * m_dWidth + 2 * adRadiusY));
            return oInnerRect;
        }
        
        /// <summary>
        /// The side shifts add the radius to the same offsets GetInnerRectangle uses for that side.
        /// </summary>
        public double GetLeftShift(double adRadiusX)
        {
            return LeftShift + adRadiusX;
        }
        
        public double GetTopShift(double adRadiusY)
        {
            return TopShift + adRadiusY;
        }
        
        public double GetRightShift(double adRadiusX)
        {
            return RightShift + adRadiusX;
        }
        
        public double GetBottomShift(double adRadiusY)
        {
            return BottomShift + adRadiusY;
        }

        /// <summary>
        /// Each slot backs up its own properties alongside the border's; all nine slots must still
        /// exist, which is no longer the case after Dispose.
        /// </summary>
        public override void BackupProperties()
        {
            base.BackupProperties();
            foreach(BorderImage aoBorderImage in m_ImageBorder)
            {
                aoBorderImage.BackupProperties();
            }
        }

        public override void RestoreProperties()
        {
            base.RestoreProperties();
            foreach(BorderImage aoBorderImage in m_ImageBorder)
            {
                aoBorderImage.RestoreProperties();
            }
        }
    }

}
