#region Using directives

using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Cylarel.Chart.Layouts;
using Cylarel.Chart.Licensing;
using Cylarel.Chart.Resources;
using Label = Cylarel.Chart.Layouts.Label;
using TextBlock = System.Windows.Controls.TextBlock;

#endregion

namespace Cylarel.Chart.Regions
{
    /// <summary>
    /// Implement element label.
    /// </summary>
    internal class LabelRegion : ShapedRegion
    {
        // Label layout.
        private Label m_oLabel;

        // Formatted text used for measuring.
        private FormattedText m_oFormattedText;

        // Text block that shows the text.
        private TextBlock m_oTextBlockControl;

        #region Constructors

        /// <summary>
        /// Initializes the <see cref="LabelRegion"/> class.
        /// </summary>
        static LabelRegion()
        {
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(LabelRegion),
                                                                      new FrameworkPropertyMetadata(
                                                                          typeof(LabelRegion)));
        }

        /// <summary>
        /// Calculates width of an empty rectangle that we need to contain a rectangle of nWidth x nHeight which is rotated on nAngle.
        /// </summary>
        /// <param name="afWidth">Inner rectangle width.</param>
        /// <param name="afHeight">Inner rectangle height.</param>
        /// <param name="adAngle">Angle.</param>
        /// <returns>Width of an empty rectangle.</returns>
        public static double TextWidth(double afWidth, double afHeight, double adAngle)
        {
            // A zero angle returns early, which avoids floating-point error from cos and sin.
            if (adAngle == 0)
                return afWidth;

            double ldAngle = adAngle * Math.PI / 180;
            // This is the width of the bounding box of a rotated rectangle. A 100 × 20 box at 90°
            // gives 20.
            return Math.Abs(afWidth * Math.Cos(ldAngle)) + Math.Abs(afHeight * Math.Sin(ldAngle));
        }

        /// <summary>
        /// Calculates height of an empty rectangle that we need to contain a rectangle of nWidth x nHeight which is rotated on nAngle.
        /// </summary>
        /// <param name="afWidth">Inner rectangle width.</param>
        /// <param name="afHeight">Inner rectangle height.</param>
        /// <param name="adAngle">Angle.</param>
        /// <returns>Height of an empty rectangle.</returns>
        public static double TextHeight(double afWidth, double afHeight, double adAngle)
        {
            if (adAngle == 0)
                return afHeight;

            double ldAngle = adAngle * Math.PI / 180;
            // At 90° a 100 × 20 box becomes 100 high.
            return Math.Abs(afHeight * Math.Cos(ldAngle)) + Math.Abs(afWidth * Math.Sin(ldAngle));
        }

        /// <summary>
        /// Calculates new text height/width and return textbox dimension.
        /// </summary>
        /// <param name="aoSize">Original size.</param>
        /// <param name="adAngle">Rotate angle.</param>
        /// <returns>Rotated size.</returns>
        public static Size GetRotatedSize(Size aoSize, double adAngle)
        {
            Size loSize = new Size(TextWidth(aoSize.Width, aoSize.Height, adAngle), TextHeight(aoSize.Width, aoSize.Height, adAngle));
            return loSize;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="T:LabelRegion"/> class.
        /// </summary>
        /// <param name="aoLicense">A license object.</param>
        /// <param name="aoChart">A chart object.</param>
        /// <param name="aoLabel">A label object.</param>
        public LabelRegion(License aoLicense, Layouts.Chart aoChart, Label aoLabel)
            : base(aoLicense, aoChart, aoLabel.Style.Fill, aoLabel.ShapeDefinition)
        {
            this.m_oLabel = aoLabel;

            this.m_oTextBlockControl = new TextBlock();
            this.Children.Add(m_oTextBlockControl);

            // The label registers this region with itself, so the label layout keeps a reference
            // to every region created for it.
            m_oLabel.AddRegion(this);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Implements logic that need to create proper <see cref="ContextMenu"/> items.
        /// </summary>
        protected override void CreateContextMenuOnDemand()
        {
            // The menu is built only once, on the first request.
            if (ContextMenu == null)
            {
                ContextMenu = new ContextMenu();


                ContextMenu.Items.Add(CreateMenuItem(Messages.TextAlign_Left, @"Resources\AllignLeft.png", Align_Click, TextAlignment.Left));
                ContextMenu.Items.Add(CreateMenuItem(Messages.TextAlign_Center, @"Resources\AllignCenter.png", Align_Click, TextAlignment.Center));
                ContextMenu.Items.Add(CreateMenuItem(Messages.TextAlign_Right, @"Resources\AllignRight.png", Align_Click, TextAlignment.Right));
                ContextMenu.Items.Add(CreateMenuItem(Messages.Parameters, @"Resources\Properties.png", ShowParameters, m_oLabel));
                ContextMenu.Items.Add(CreateParamteresMenuItem(m_oLabel.Style.Fill));
            }
        }

        #region Data

        /// <summary>
        /// Gets or sets a text value.
        /// </summary>
        /// <value>String.</value>
        public string Text
        {
            get
            {
                if (m_oFormattedText != null)
                    return m_oFormattedText.Text;

                return "";
            }
            set
            {
                // The formatted text is first measured without limits, then its maximum width and
                // height are locked to that natural size. A zero size leaves the limits unset.
                m_oFormattedText = CreateFormattedText(value, m_oLabel.Style);
                if (m_oFormattedText.Height > 0)
                    m_oFormattedText.MaxTextHeight = m_oFormattedText.Height;
                if (m_oFormattedText.Width > 0)
                    m_oFormattedText.MaxTextWidth = m_oFormattedText.Width;

                m_oFormattedText.TextAlignment = m_oLabel.TextAlignment;

                SetTextBoxStyle(ref m_oTextBlockControl, m_oLabel.Style);

                m_oTextBlockControl.Text = value;
                m_oTextBlockControl.TextAlignment = m_oLabel.TextAlignment;
            }
        }

        /// <summary>
        /// Gets a text size value.
        /// </summary>
        /// <value>Size.</value>
        public Size TextSize
        {
            get
            {
                // Throws if Text has never been set, because m_oFormattedText is still null.
                // ContentSize has the same precondition.
                if (!String.IsNullOrEmpty(m_oFormattedText.Text))
                {
                    return new Size(m_oFormattedText.Width, m_oFormattedText.Height);
                }
                else
                {
                    return new Size(0, 0);
                }
            }
        }

        /// <summary>
        /// Gets a rotated size of textbox.
        /// </summary>
        public Size RotatedSize
        {
            get { return GetRotatedSize(RegionSize, m_oLabel.Rotation); }
        }

        #endregion Data

        /// <summary>
        /// Updates the region. Overridden in inherited classes to include special logic needed for different
        /// chart types and elements.
        /// </summary>
        internal override void UpdateRegion()
        {
        }

        /// <summary>
        /// Calculates the max size of label's inner text box.
        /// </summary>
        /// <param name="aoCellSize">Cell Size.</param>
        public void SetMaxTextSize(Size aoCellSize)
        {
            Size loMaxSize = new Size(aoCellSize.Width, aoCellSize.Height);
            Rect loRect = new Rect(0, 0, aoCellSize.Width, aoCellSize.Height);

            // The shadow takes space at the right and bottom edges, so it is taken off before the
            // border and shape are considered.
            if (m_oFill.ShowShadow)
            {
                loRect.Width -= m_oFill.ShadowDepth;
                loRect.Height -= m_oFill.ShadowDepth;
            }

            // shrink available size based on fill and shape
            switch (m_oLabel.ShapeDefinition.ShapeType)
            {
                case ShapeType.Rectangle:
                    if (m_oLabel.Style.Fill.ShowBorder)
                    {
                        loRect = m_oLabel.Style.Fill.Border.GetInnerRectangle(loRect, m_oLabel.ShapeDefinition.RadiusX, m_oLabel.ShapeDefinition.RadiusY);
                    }

                    loMaxSize.Width = loRect.Width;
                    loMaxSize.Height = loRect.Height;
                    break;

                case ShapeType.Trapezium:
                    // Trapezium and pie remove twice Border.Width instead of using the border's
                    // own inner rectangle. They also ignore the shadow reduction made to loRect
                    // above.
                    loMaxSize.Width -= ((m_oLabel.Style.Fill.ShowBorder) ? 2 * m_oLabel.Style.Fill.Border.Width : 0);
                    loMaxSize.Height -= ((m_oLabel.Style.Fill.ShowBorder) ? 2 * m_oLabel.Style.Fill.Border.Width : 0);
                    break;

                case ShapeType.Pie:
                    loMaxSize.Width -= ((m_oLabel.Style.Fill.ShowBorder) ? 2 * m_oLabel.Style.Fill.Border.Width : 0);
                    loMaxSize.Height -= ((m_oLabel.Style.Fill.ShowBorder) ? 2 * m_oLabel.Style.Fill.Border.Width : 0);
                    break;
            }

            // set new available size for text block
            m_oFormattedText.MaxTextWidth = loMaxSize.Width;
            // The height is never reduced below its current value, so the text keeps its natural
            // height even when the cell is smaller; only the width is clamped.
            m_oFormattedText.MaxTextHeight = Math.Max(m_oFormattedText.MaxTextHeight, loMaxSize.Height);
        }

        public override Size ContentSize
        {
            get
            {
                if (!String.IsNullOrEmpty(m_oFormattedText.Text))
                {
                    // The content size follows the maximum text limits, not the measured text, so
                    // SetMaxTextSize widens the box.
                    return new Size(m_oFormattedText.MaxTextWidth, m_oFormattedText.MaxTextHeight);
                }
                else
                {
                    return new Size(0, 0);
                }
            }
        }

        protected override Size ArrangeOverride(Size finalSize)
        {
            // The base arrange must run first, because it builds the shape parameters that the
            // content point depends on.
            base.ArrangeOverride(finalSize);

            Point content = ContentPoint;

            // arrange text region
            m_oTextBlockControl.Width = m_oFormattedText.MaxTextWidth;
            m_oTextBlockControl.Height = m_oFormattedText.Height;
            m_oTextBlockControl.InvalidateVisual();
            m_oTextBlockControl.Arrange(new Rect(content, ContentSize));
            Canvas.SetLeft(m_oTextBlockControl, content.X);
            Canvas.SetTop(m_oTextBlockControl, content.Y);

            return finalSize;
        }
        #endregion

        #region Event handling

        /// <summary>
        /// Aligns the element.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs"/> instance containing the event data.</param>
        public void Align_Click(object sender, RoutedEventArgs e)
        {
            MenuItem loItem = (MenuItem)sender;
            // The Tag was set to a TextAlignment in CreateContextMenuOnDemand. Changing the
            // alignment on the shared label affects every region that uses it.
            m_oLabel.TextAlignment = (TextAlignment)loItem.Tag;
        }
        #endregion
    }
}
