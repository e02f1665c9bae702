/*
 * Shows a layout text block as a chart region. The block's text is measured with a FormattedText
 * and displayed by a child WPF TextBlock control. UpdateRegion re-measures the text and fixes the
 * layout box to its natural size. SetMaxTextSize then widens the box or wraps the text to fit the
 * available cell, and ArrangeOverride sizes and places the child control to match. A right-click
 * menu, built on demand, changes the text alignment, opens the settings views, or deletes the
 * block from the titles or footers.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Cylarel.Chart.Layouts;
using Cylarel.Chart.Licensing;
using Cylarel.Chart.Resources;

namespace Cylarel.Chart.Regions
{
  internal class TextRegion : ShapedRegion 
  {
    Cylarel.Chart.Layouts.TextBlock m_oTextBlock;
    FormattedText m_oFormattedText;
    TextGroup m_eTextGroup;
    System.Windows.Controls.TextBlock m_oTextBlockControl;


    static TextRegion()
    {
      FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(TextRegion), new FrameworkPropertyMetadata(typeof(TextRegion)));
    }

    /// <summary>
    /// When false, CreateContextMenuOnDemand adds no menu of its own.
    /// </summary>
    bool m_bAllowOwnContextMenu = true;

    public TextRegion(Cylarel.Chart.Licensing.License aoLicense, Cylarel.Chart.Layouts.Chart aoChart, Cylarel.Chart.Layouts.TextBlock aoTextBlock, TextGroup aeTextGroup)
      : base(aoLicense, aoChart, aoTextBlock.Style.Fill, aoTextBlock.ShapeDefinition)
    {
      m_oTextBlock = aoTextBlock;
      m_eTextGroup = aeTextGroup;

      // The control has to exist before UpdateRegion runs, because UpdateRegion writes its style
      // and text.
      m_oTextBlockControl = new System.Windows.Controls.TextBlock();
      Children.Add(m_oTextBlockControl);

      UpdateRegion();

      m_oTextBlock.AddRegion(this);
    }

    protected override void CreateContextMenuOnDemand()
    {
      if (ContextMenu == null && m_bAllowOwnContextMenu)
      {
        ContextMenu = new ContextMenu();
        ContextMenu.Items.Add(CreateMenuItem(Messages.TextAlign_Left, "Resources\\AllignLeft.png", Align_Click, TextAlignment.Left));
        ContextMenu.Items.Add(CreateMenuItem(Messages.TextAlign_Center, "Resources\\AllignCenter.png", Align_Click, TextAlignment.Center));
        ContextMenu.Items.Add(CreateMenuItem(Messages.TextAlign_Right, "Resources\\AllignRight.png", Align_Click, TextAlignment.Right));
        ContextMenu.Items.Add(CreateMenuItem(Messages.Parameters, "Resources\\Properties.png", ShowParameters, m_oTextBlock));
        ContextMenu.Items.Add(CreateMenuItem(Messages.FillView, "Resources\\Fill.png", ShowParameters, m_oTextBlock.Style.Fill));
        ContextMenu.Items.Add(CreateMenuItem(Messages.Delete, "Resources\\trashcan.png", DeleteTitle));
      }
    }


    /// <summary>
    /// Gives the measured size of the formatted text, which reflects any MaxTextWidth wrapping
    /// already applied.
    /// </summary>
    public System.Windows.Size TextSize
    {
      get { return new System.Windows.Size(m_oFormattedText.Width, m_oFormattedText.Height); }
    }

    internal override void UpdateRegion()
    {
      base.UpdateRegion();

      m_oFormattedText = CreateFormattedText(m_oTextBlock.Text, m_oTextBlock.Style);
      // Fixes the maximum box to the natural single-pass size, so ContentSize reports it until
      // SetMaxTextSize changes it. The checks skip this when the text measures zero (empty text).
      if (m_oFormattedText.Height > 0)
      {
        m_oFormattedText.MaxTextHeight = m_oFormattedText.Height;
      }

      if (m_oFormattedText.Width > 0)
      {
        m_oFormattedText.MaxTextWidth = m_oFormattedText.Width;
      }

      m_oFormattedText.TextAlignment = m_oTextBlock.TextAlignment;

      SetTextBoxStyle(ref m_oTextBlockControl, m_oTextBlock.Style);

      m_oTextBlockControl.Text = m_oTextBlock.Text;
      m_oTextBlockControl.TextAlignment = m_oTextBlock.TextAlignment;
    }

    public void SetMaxTextSize(Size aoCellSize)
    {
      // oSize starts at the full cell. Only the Rectangle case copies oRect back, so the shadow
      // reduction applies only to rectangles.
      Size oSize = new Size(aoCellSize.Width, aoCellSize.Height);

      Rect oRect = new Rect(0.0, 0.0, aoCellSize.Width, aoCellSize.Height);

      if (m_oFill.ShowShadow)
      {
        oRect.Width -= m_oFill.ShadowDepth;
        oRect.Height -= m_oFill.ShadowDepth;
      }

      switch (m_oTextBlock.ShapeDefinition.ShapeType)
      {
        case ShapeType.Rectangle:
          if (m_oTextBlock.Style.Fill.ShowBorder)
          {
            // With a border shown, the inner rectangle is taken using the shape's corner radii.
            oRect = m_oTextBlock.Style.Fill.Border.GetInnerRectangle(oRect, m_oTextBlock.ShapeDefinition.RadiusX, m_oTextBlock.ShapeDefinition.RadiusY);
          }

          oSize.Width = oRect.Width;
          oSize.Height = oRect.Height;
          break;
        case ShapeType.Trapezium:
          // Trapezium and pie shapes subtract the border width once per side, meaning twice per
          // dimension.
          oSize.Width = oSize.Width - (m_oTextBlock.Style.Fill.ShowBorder ? 2.0 * m_oTextBlock.Style.Fill.Border.Width : 0.0);
          oSize.Height = oSize.Height - (m_oTextBlock.Style.Fill.ShowBorder ? 2.0 * m_oTextBlock.Style.Fill.Border.Width : 0.0);
          break;
        case ShapeType.Pie:
          oSize.Width = oSize.Width - (m_oTextBlock.Style.Fill.ShowBorder ? 2.0 * m_oTextBlock.Style.Fill.Border.Width : 0.0);
          oSize.Height = oSize.Height - (m_oTextBlock.Style.Fill.ShowBorder ? 2.0 * m_oTextBlock.Style.Fill.Border.Width : 0.0);
          break;
      }

      // Text wraps to the available width. The height only grows; for example, a previous height
      // of 18 and an available height of 26 give 26.
      m_oFormattedText.MaxTextWidth = oSize.Width;

      m_oFormattedText.MaxTextHeight = Math.Max(m_oFormattedText.MaxTextHeight, oSize.Height);
    }

    public override System.Windows.Size ContentSize
    {
      get
      {
        // Empty or null text reports a zero content size, even if a maximum box was set earlier.
        if (!String.IsNullOrEmpty(m_oTextBlock.Text))
        {
          return new Size(m_oFormattedText.MaxTextWidth, m_oFormattedText.MaxTextHeight);
        }
        else
        {
          return new System.Windows.Size(0, 0);
        }
      }
    }


    internal TextGroup TextGroup
    {
      get { return m_eTextGroup; }
    }

    protected override System.Windows.Size ArrangeOverride(System.Windows.Size finalSize)
    {
      base.ArrangeOverride(finalSize);

      Point oContentPoint = ContentPoint;

      // The child control receives the same box as the formatted text, so what is drawn matches
      // what was measured.
      m_oTextBlockControl.Width = m_oFormattedText.MaxTextWidth;
      m_oTextBlockControl.Height = m_oFormattedText.MaxTextHeight;
      m_oTextBlockControl.InvalidateVisual();
      m_oTextBlockControl.Arrange(new Rect(oContentPoint, ContentSize));
      
      // The Canvas offsets are set as well as Arrange, so the position holds when the parent is a
      // Canvas that lays out its children itself.
      Canvas.SetLeft(m_oTextBlockControl, oContentPoint.X);
      Canvas.SetTop(m_oTextBlockControl, oContentPoint.Y);

      return finalSize;
    }

    internal Cylarel.Chart.Layouts.TextBlock TextBlock
    {
      get { return m_oTextBlock; }
    }

    internal bool AllowOwnContextMenu
    {
      get { return m_bAllowOwnContextMenu; }
      set { m_bAllowOwnContextMenu = value; }
    }

    #region Events

    public void Align_Click(object sender, RoutedEventArgs e)
    {
      MenuItem oItem = (MenuItem)sender;
      // Expects the sender's Tag to hold a TextAlignment; the three alignment entries pass one as
      // the last argument to CreateMenuItem.
      m_oTextBlock.TextAlignment = (TextAlignment)oItem.Tag;
    }

    public void DeleteTitle(object sender, RoutedEventArgs e)
    {
      // Titles are checked first, then footers. A block found in neither is left as it is.
      if (m_Chart.ChartControl.Charts.ControlLayout.Titles.ContainsTitle(m_oTextBlock))
      {
        m_Chart.ChartControl.Charts.ControlLayout.Titles.DeleteTitle(m_oTextBlock);
      }
      else if (m_Chart.ChartControl.Charts.ControlLayout.Footers.ContainsTitle(m_oTextBlock))
      {
        m_Chart.ChartControl.Charts.ControlLayout.Footers.DeleteTitle(m_oTextBlock);
      }
    }


    #endregion
  }
}
