/*
 * Lets a user edit chart layouts on a preview copy before applying them to the real chart control.
 * Setting Charts copies the source charts' layout (as XML), chart types and data into
 * m_PreviewChart, then rebuilds m_tvLayout from the preview's layout objects. Each tree node's Tag
 * holds the layout component it shows, and selecting a node shows a matching editor view in
 * m_oViewPanel. Context menus on list nodes add or remove titles, bands, lightings and annotations
 * in both the model and the tree, and the Add/Delete handlers find their lists through the node's
 * Parent and Tag. OK serializes the preview layout back onto the source control and redraws it;
 * Cancel only relinks the data sources.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Xml;
using Cylarel.Chart.Layouts;
using TextBlock = System.Windows.Controls.TextBlock;

namespace Cylarel.Chart
{
	public partial class ChartLayout : UserControl
	{
		/// <summary>
        /// Defines the RoutedEvent for the ChartsChanged event.
		/// </summary>
		public static readonly RoutedEvent ChartsChangedEvent = EventManager.RegisterRoutedEvent(
			"ChartsChanged",
			RoutingStrategy.Bubble,
            typeof(RoutedPropertyChangedEventHandler<Layouts.Charts>),
			typeof(ChartLayout));

        /// <summary>
        /// Defines the DependencyProperty for the Charts property.
        /// </summary>
        public static readonly DependencyProperty ChartsProperty;

        /// <summary>
        /// Registers ChartsProperty with a null default and a change callback, so every change of
        /// the effective value runs ChartsDependencyPropertyChanged, whether it comes from the CLR
        /// setter, a binding or XAML.
        /// </summary>
        static ChartLayout()
		{
			// Setup property metadata...
            ChartsProperty = DependencyProperty.Register(
                "Charts", 
                typeof (Layouts.Charts), 
                typeof (ChartLayout), 
                new PropertyMetadata(null, new PropertyChangedCallback(ChartsDependencyPropertyChanged)));
		}

		/// <summary>
		/// InitializeComponent wires up the XAML-named fields m_PreviewChart, m_tvLayout and
		/// m_oViewPanel; all later methods use them, so nothing may touch Charts before this call.
		/// </summary>
		public ChartLayout()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Gets or sets the Charts property.
		/// </summary>
        public Layouts.Charts Charts
		{
			get 
            {
                return (Layouts.Charts)GetValue(ChartsProperty); 
            }
			// Bindings and XAML call SetValue directly and skip this setter. The check only stops
			// a code assignment of the same value from going through SetValue again.
			set
			{
                Charts oOld = (Layouts.Charts)GetValue(ChartsProperty);

                if (oOld != value)
                {
                    SetValue(ChartsProperty, value);
                }
			}
		}

		/// <summary>
        /// Occurs when the Charts property value changes.
		/// </summary>
        public event RoutedPropertyChangedEventHandler<Layouts.Charts> ChartsChanged
		{
			// Handlers go through the routed event system, so ChartsChanged bubbles up the element
			// tree from this control to its ancestors.
			add { AddHandler(ChartsChangedEvent, value); }
			remove { RemoveHandler(ChartsChangedEvent, value); }
		}

		/// <summary>
        /// ChartsProperty property changed handler.
		/// </summary>
		/// <param name="d">ChartLayout that changed its Charts.</param>
		/// <param name="e">Event arguments.</param>
		private static void ChartsDependencyPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			// The cast holds because ChartsProperty is registered with ChartLayout as owner, so
			// only ChartLayout instances reach this callback.
			ChartLayout source = (ChartLayout)d;
            source.OnChartsChanged((Layouts.Charts)e.OldValue, (Layouts.Charts)e.NewValue);
		}

		/// <summary>
        /// Charts property changed handler.
		/// </summary>
        /// <param name="oldCharts">Old value.</param>
        /// <param name="newCharts">New value.</param>
        protected virtual void OnChartsChanged(Layouts.Charts oldCharts, Layouts.Charts newCharts)
		{
            // The event args are built first and raised at the very end, so listeners also hear
            // about a change to null and only after the preview and tree are rebuilt.
            RoutedPropertyChangedEventArgs<Layouts.Charts> e = new RoutedPropertyChangedEventArgs<Layouts.Charts>(oldCharts, newCharts);
			e.RoutedEvent = ChartsChangedEvent;

            // With a null value nothing is rebuilt: the preview chart, DataContext and tree keep
            // showing the previously assigned layout.
            if (newCharts != null)
            {
                m_PreviewChart.CallingAssembly = newCharts.ChartControl.CallingAssembly;
                // The source charts write their layout under a temporary "Root" element;
                // FirstChild is then the element AppendLayoutElement added, and that element is
                // what LoadTheme receives. cmdOK_Clicked builds its XML the same way.
                XmlDocument doc = new XmlDocument();
                XmlElement layoutElem = (XmlElement)doc.AppendChild(doc.CreateElement("Root"));
                newCharts.AppendLayoutElement(layoutElem);
                layoutElem = (XmlElement)layoutElem.FirstChild;
                // The LoadMode attribute is set to "Override" on the layout element before
                // LoadTheme reads it.
                layoutElem.SetAttribute("Cylarel.Chart.LoadMode", "Override");

                // SuspendChartLayout and ResumeChartLayout(true) bracket all the per-chart updates
                // below, so the preview takes them as one batch.
                m_PreviewChart.SuspendChartLayout();
                // Indexes the preview's Charts with the source's indices, so the preview must
                // already hold at least newCharts.Count charts. With 3 source charts, preview
                // charts 0 to 2 get types and data and any further preview charts are left as they
                // are.
                for (int i = 0; i < newCharts.Count; i++) 
                {
                    m_PreviewChart.Charts[i].Layout.Type = newCharts[i].Layout.Type;
                    m_PreviewChart.Charts[i].LoadData(newCharts[i].Data, false, true);
                }
                // Applies the source layout XML to the preview after the per-chart types and data
                // are in place. The preview also takes UnlockKey and ShouldBeIncluded from the
                // source control.
                m_PreviewChart.LoadTheme(layoutElem);
                m_PreviewChart.UnlockKey = newCharts.ChartControl.UnlockKey;
                m_PreviewChart.ShouldBeIncluded = newCharts.ChartControl.ShouldBeIncluded;
                m_PreviewChart.ResumeChartLayout(true);

                // Bindings in this control's XAML resolve against the preview's chart collection,
                // not the source charts.
                this.DataContext = m_PreviewChart.Charts;

                // SetCurrentValue sets the value without replacing its value source, such as a
                // binding. Since newCharts is already the value here, the effective value does not
                // change and this callback is not entered again.
                SetCurrentValue(ChartsProperty, newCharts);

                // The tree is built from the preview's objects, so every edit made through the
                // tree changes the preview until OK copies it back.
                RefreshTreeView();
            }
            RaiseEvent(e);
		}

        
        /// <summary>
        /// Clears and rebuilds the whole tree from m_PreviewChart.Charts. The first root node holds
        /// the control-wide layout (fill, titles, footers), then comes one root node per chart with
        /// its layout subtree. The Add/Delete handlers rely on the parent/child shape built here:
        /// an item node's Parent is its list node, and band list nodes sit directly under the grid
        /// node.
        /// </summary>
        private void RefreshTreeView()
        {
            m_tvLayout.Items.Clear();

            Layouts.Charts oCharts = m_PreviewChart.Charts;

            TreeViewItem oCC = CreateTreeViewItem(oCharts.ControlLayout, null);
            oCC.Items.Add(CreateTreeViewItem(oCharts.ControlLayout.Fill, null));

            // This overload puts the Titles collection in the node's Tag; AddTitle casts it back,
            // and DeleteTitle reaches it through a title node's Parent.
            TreeViewItem oTitle = CreateTreeViewItem(oCharts.ControlLayout.Titles, null);
            oTitle.ContextMenu = new ContextMenu();
            // The tree item is passed as the last argument; every Add/Delete handler reads it back
            // from MenuItem.CommandParameter.
            oTitle.ContextMenu.Items.Add(ChartUtilities.CreateMenuItem(
                    Cylarel.Chart.Resources.Messages.AddTitle,
                    @"Resources/Title.png",
                    AddTitle, oTitle));
            // Each existing title gets a Delete menu that refers to its own node, so deleting
            // needs no lookup by caption or index.
            foreach (Layouts.TextBlock oTitleText in oCharts.ControlLayout.Titles)
            {
                TreeViewItem oTitleItem = CreateTitleItem(oTitleText);
                oTitleItem.ContextMenu = new ContextMenu();
                oTitleItem.ContextMenu.Items.Add(ChartUtilities.CreateMenuItem(
                    Cylarel.Chart.Resources.Messages.Delete,
                    @"Resources/trashcan.png",
                    DeleteTitle, oTitleItem));
                oTitle.Items.Add(oTitleItem);
            }

            oCC.Items.Add(oTitle);

            // Footers reuse AddTitle and DeleteTitle, which cast the Tag to Titles, so Footers
            // must be a Titles instance. Only the caption is replaced by FootersView, and the
            // oTitle variable is reused for this second list.
            oTitle = CreateTreeViewItem(oCharts.ControlLayout.Footers, Cylarel.Chart.Resources.Messages.FootersView);
            oTitle.ContextMenu = new ContextMenu();
            oTitle.ContextMenu.Items.Add(ChartUtilities.CreateMenuItem(
                    Cylarel.Chart.Resources.Messages.AddTitle,
                    @"Resources/Title.png",
                    AddTitle, oTitle));
            foreach (Layouts.TextBlock oTitleText in oCharts.ControlLayout.Footers)
            {
                TreeViewItem oTitleItem = CreateTitleItem(oTitleText);
                oTitleItem.ContextMenu = new ContextMenu();
                oTitleItem.ContextMenu.Items.Add(ChartUtilities.CreateMenuItem(
                    Cylarel.Chart.Resources.Messages.Delete,
                    @"Resources/trashcan.png",
                    DeleteTitle, oTitleItem));
                oTitle.Items.Add(oTitleItem);
            }

            oCC.Items.Add(oTitle);
            
            m_tvLayout.Items.Add(oCC);

            // Each chart gets a node with its fill and one layout node. The layout node's children
            // follow the order added below: legend, categories, series, values, data grid,
            // element, scale and grid, second Y axis, plot area, chart-specific settings, 3D
            // parameters, annotations.
            foreach (Layouts.Chart oChart in oCharts)
            {
                TreeViewItem oC = CreateTreeViewItem(oChart, null);
                oC.Items.Add(CreateTreeViewItem(oChart.Fill, null));

                TreeViewItem oL = CreateTreeViewItem(oChart.Layout, null);

                TreeViewItem oLegend = CreateTreeViewItem(oChart.Layout.Legend, null);
                oLegend.Items.Add(CreateTreeViewItem(oChart.Layout.Legend.ShapeDefinition, null));
                oLegend.Items.Add(CreateTreeViewItem(oChart.Layout.Legend.Style.Fill, null));
                oL.Items.Add(oLegend);

                TreeViewItem oCategories = CreateTreeViewItem(oChart.Layout.Categories, null);
                oCategories.Items.Add(CreateTitleItem(oChart.Layout.Categories.Title));
                oCategories.Items.Add(CreateLabelItem(oChart.Layout.Categories.Label));
                oCategories.Items.Add(CreateTreeViewItem(oChart.Layout.Categories.Tooltip, null));
                // Dimension nodes follow the fixed title, label and tooltip children, one node per
                // dimension, with no context menu.
                foreach (Dimension oDimension in oChart.Layout.Categories)
                {
                    oCategories.Items.Add(CreateTreeViewItem(oDimension, null));
                }
                oL.Items.Add(oCategories);

                TreeViewItem oSeries = CreateTreeViewItem(oChart.Layout.SeriesList, null);
                oSeries.Items.Add(CreateTitleItem(oChart.Layout.SeriesList.Title));
                oSeries.Items.Add(CreateLabelItem(oChart.Layout.SeriesList.Label));
                oSeries.Items.Add(CreateTreeViewItem(oChart.Layout.SeriesList.Tooltip, null));
                foreach (Dimension oDimension in oChart.Layout.SeriesList)
                {
                    oSeries.Items.Add(CreateTreeViewItem(oDimension, null));
                }
                oL.Items.Add(oSeries);

                TreeViewItem oValues = CreateTreeViewItem(oChart.Layout.Values, null);
                oValues.Items.Add(CreateTitleItem(oChart.Layout.Values.Title));
                oValues.Items.Add(CreateLabelItem(oChart.Layout.Values.Label));
                oValues.Items.Add(CreateTreeViewItem(oChart.Layout.Values.Tooltip, null));
                oL.Items.Add(oValues);

                TreeViewItem oDG = CreateTreeViewItem(oChart.Layout.DataGrid, null);
                oDG.Items.Add(CreateTreeViewItem(oChart.Layout.DataGrid.Style, null));
                oDG.Items.Add(CreateTreeViewItem(oChart.Layout.DataGrid.Style.Fill, null));
                oDG.Items.Add(CreateTreeViewItem(oChart.Layout.DataGrid.ShapeDefinition, null));
                // HeaderStyle may be null, and then it gets no node. When it exists, its caption
                // is replaced by HeaderStyleView.
                if (oChart.Layout.DataGrid.HeaderStyle != null)
                {
                    oDG.Items.Add(CreateTreeViewItem(oChart.Layout.DataGrid.HeaderStyle, Cylarel.Chart.Resources.Messages.HeaderStyleView));
                }
                oL.Items.Add(oDG);

                TreeViewItem oElement = CreateTreeViewItem(oChart.Layout.Element, null);
                oElement.Items.Add(CreateTreeViewItem(oChart.Layout.Element.Border, null));
                oElement.Items.Add(CreateTreeViewItem(oChart.Layout.Element.BevelEffect, null));
                oElement.Items.Add(CreateLabelItem(oChart.Layout.Element.ElementLabel));
                oL.Items.Add(oElement);

                TreeViewItem oScaleAndGrid = CreateTreeViewItem(oChart.Layout.ScaleAndGrid, null);
                oScaleAndGrid.Items.Add(CreateTreeViewItem(oChart.Layout.ScaleAndGrid.Scale, null));

                TreeViewItem oGrid = CreateTreeViewItem(oChart.Layout.ScaleAndGrid.Grid, null);

                // Band list nodes come from the image/text overload, so their Tag is null:
                // selecting one shows no editor. AddBand tells category from value bands by this
                // header text and finds the Grid in the parent node's Tag.
                TreeViewItem oCategoryBands = CreateTreeViewItem(@"Resources/Bands.png", Cylarel.Chart.Resources.Messages.CategoryBandsView);
                oCategoryBands.ContextMenu = new ContextMenu();
                oCategoryBands.ContextMenu.Items.Add(ChartUtilities.CreateMenuItem(
                    Cylarel.Chart.Resources.Messages.AddBand,
                    @"Resources/Band.png",
                    AddBand, oCategoryBands));

                // Both band list nodes must stay direct children of oGrid, whose Tag is the Grid;
                // AddBand looks one level up from a list node and DeleteBand two levels up from a
                // band node.
                oGrid.Items.Add(oCategoryBands);

                foreach (Band oBand in oChart.Layout.ScaleAndGrid.Grid.CategoryBands)
                {
                    TreeViewItem oBT = CreateTreeViewItem(oBand, null);
                    oBT.ContextMenu = new ContextMenu();
                    oBT.ContextMenu.Items.Add(ChartUtilities.CreateMenuItem(
                        Cylarel.Chart.Resources.Messages.Delete,
                        @"Resources/trashcan.png",
                        DeleteBand, oBT));
                    oCategoryBands.Items.Add(oBT);
                }

                TreeViewItem oValueBands = CreateTreeViewItem(@"Resources/Bands.png", Cylarel.Chart.Resources.Messages.ValueBandsView);
                oValueBands.ContextMenu = new ContextMenu();
                oValueBands.ContextMenu.Items.Add(ChartUtilities.CreateMenuItem(
                    Cylarel.Chart.Resources.Messages.AddBand,
                    @"Resources/Band.png",
                    AddBand, oValueBands));

                oGrid.Items.Add(oValueBands);

                foreach (Band oBand in oChart.Layout.ScaleAndGrid.Grid.ValueBands)
                {
                    TreeViewItem oBT = CreateTreeViewItem(oBand, null);
                    oBT.ContextMenu = new ContextMenu();
                    oBT.ContextMenu.Items.Add(ChartUtilities.CreateMenuItem(
                        Cylarel.Chart.Resources.Messages.Delete,
                        @"Resources/trashcan.png",
                        DeleteBand, oBT));
                    oValueBands.Items.Add(oBT);
                }

                oScaleAndGrid.Items.Add(oGrid);
                oL.Items.Add(oScaleAndGrid);

                TreeViewItem oSecondYAxis = CreateTreeViewItem(oChart.Layout.SecondYAxis, null);
                oSecondYAxis.Items.Add(CreateTitleItem(oChart.Layout.SecondYAxis.Title));
                oSecondYAxis.Items.Add(CreateLabelItem(oChart.Layout.SecondYAxis.Label));
                oSecondYAxis.Items.Add(CreateTreeViewItem(oChart.Layout.SecondYAxis.ScaleAndGrid, null));
                oL.Items.Add(oSecondYAxis);

                TreeViewItem oPlotArea = CreateTreeViewItem(oChart.Layout.PlotArea, null);
                oL.Items.Add(oPlotArea);

                // The grouping node has no Tag, so selecting it shows no editor; each child is one
                // chart type's specific settings.
                TreeViewItem oCSTemp = CreateTreeViewItem(@"Resources/ChartSpecific.png", Cylarel.Chart.Resources.Messages.ChartSpecificView);
                oCSTemp.Items.Add(CreateTreeViewItem(oChart.Layout.ChartSpecific.Area, null));
                oCSTemp.Items.Add(CreateTreeViewItem(oChart.Layout.ChartSpecific.Bubble, null));
                oCSTemp.Items.Add(CreateTreeViewItem(oChart.Layout.ChartSpecific.CircularGauge, null));
                oCSTemp.Items.Add(CreateTreeViewItem(oChart.Layout.ChartSpecific.Column, null));
                oCSTemp.Items.Add(CreateTreeViewItem(oChart.Layout.ChartSpecific.Doughnut, null));
                oCSTemp.Items.Add(CreateTreeViewItem(oChart.Layout.ChartSpecific.FinancialBar, null));
                oCSTemp.Items.Add(CreateTreeViewItem(oChart.Layout.ChartSpecific.Funnel, null));

                TreeViewItem oJapaneseCandlestick = CreateTreeViewItem(oChart.Layout.ChartSpecific.JapaneseCandlestick, null);
                // WhiteFill and BlackFill would otherwise get the same default caption from their
                // type, so they get distinct captions.
                oJapaneseCandlestick.Items.Add(CreateTreeViewItem(oChart.Layout.ChartSpecific.JapaneseCandlestick.WhiteFill, Cylarel.Chart.Resources.Messages.WhiteFillView));
                oJapaneseCandlestick.Items.Add(CreateTreeViewItem(oChart.Layout.ChartSpecific.JapaneseCandlestick.BlackFill, Cylarel.Chart.Resources.Messages.BlackFillView));
                oCSTemp.Items.Add(oJapaneseCandlestick);

                oCSTemp.Items.Add(CreateTreeViewItem(oChart.Layout.ChartSpecific.Kagi, null));
                oCSTemp.Items.Add(CreateTreeViewItem(oChart.Layout.ChartSpecific.Line, null));
                oCSTemp.Items.Add(CreateTreeViewItem(oChart.Layout.ChartSpecific.Pie, null));
                oCSTemp.Items.Add(CreateTreeViewItem(oChart.Layout.ChartSpecific.Pie3D, null));
                oCSTemp.Items.Add(CreateTreeViewItem(oChart.Layout.ChartSpecific.Pyramid, null));
                oCSTemp.Items.Add(CreateTreeViewItem(oChart.Layout.ChartSpecific.Pyramid3D, null));

                TreeViewItem oRenko = CreateTreeViewItem(oChart.Layout.ChartSpecific.Renko, null);
                oRenko.Items.Add(CreateTreeViewItem(oChart.Layout.ChartSpecific.Renko.WhiteFill, Cylarel.Chart.Resources.Messages.WhiteFillView));
                oRenko.Items.Add(CreateTreeViewItem(oChart.Layout.ChartSpecific.Renko.BlackFill, Cylarel.Chart.Resources.Messages.BlackFillView));
                oCSTemp.Items.Add(oRenko);

                oCSTemp.Items.Add(CreateTreeViewItem(oChart.Layout.ChartSpecific.StepLine, null));

                oL.Items.Add(oCSTemp);

                TreeViewItem o3DTemp = CreateTreeViewItem(oChart.Layout.Parameters3D, null);
                // The image/text overload leaves Tag null, so the LightingList is put into Tag by
                // hand for AddLighting and DeleteLighting to cast back.
                TreeViewItem oLTemp = CreateTreeViewItem(@"Resources/Lightings.png", Cylarel.Chart.Resources.Messages.LightingsView);
                oLTemp.Tag = oChart.Layout.Parameters3D.LightingList;
                oLTemp.ContextMenu = new ContextMenu();
                oLTemp.ContextMenu.Items.Add(ChartUtilities.CreateMenuItem(
                    Cylarel.Chart.Resources.Messages.AddLighting,
                    @"Resources/Lighting.png",
                    AddLighting, oLTemp));
                
                // Existing lightings are listed in list order, each with a Delete menu bound to
                // its own node.
                foreach (Lighting oLighting in oChart.Layout.Parameters3D.LightingList)
                {
                    TreeViewItem oLightingTemp = CreateTreeViewItem(oLighting, null);
                    oLightingTemp.ContextMenu = new ContextMenu();
                    oLightingTemp.ContextMenu.Items.Add(ChartUtilities.CreateMenuItem(
                        Cylarel.Chart.Resources.Messages.Delete,
                        @"Resources/trashcan.png",
                        DeleteLighting, oLightingTemp));
                    oLTemp.Items.Add(oLightingTemp);                    
                }
                
                o3DTemp.Items.Add(oLTemp);
                // Transformation, coordinate plane (with its fill and material) and the 3D
                // material follow the lightings under the 3D parameters node.
                o3DTemp.Items.Add(CreateTreeViewItem(oChart.Layout.Parameters3D.Transformation, null));

                TreeViewItem oCPlaneTemp = CreateTreeViewItem(oChart.Layout.Parameters3D.CoordinatePlane, null);
                oCPlaneTemp.Items.Add(CreateTreeViewItem(oChart.Layout.Parameters3D.CoordinatePlane.Fill, null));
                oCPlaneTemp.Items.Add(CreateTreeViewItem(oChart.Layout.Parameters3D.CoordinatePlane.Material, null));
                o3DTemp.Items.Add(oCPlaneTemp);
                
                o3DTemp.Items.Add(CreateTreeViewItem(oChart.Layout.Parameters3D.Material, null));

                oL.Items.Add(o3DTemp);

                // As with lightings, Tag is set by hand to the AnnotationList that AddAnnotation
                // and DeleteAnnotation cast back.
                TreeViewItem oAnnotationListTemp = CreateTreeViewItem(@"Resources/Titles.png", Cylarel.Chart.Resources.Messages.AnnotationListView);
                oAnnotationListTemp.Tag = oChart.Layout.AnnotationList;
                oAnnotationListTemp.ContextMenu = new ContextMenu();
                oAnnotationListTemp.ContextMenu.Items.Add(ChartUtilities.CreateMenuItem(
                    Cylarel.Chart.Resources.Messages.AddAnnotation,
                    @"Resources/Title.png",
                    AddAnnotation, oAnnotationListTemp));
                
                foreach (Annotation oAnnotation in oChart.Layout.AnnotationList)
                {
                    // Each annotation node shows its shape and fill as children, the same
                    // structure AddAnnotation builds for a new annotation.
                    TreeViewItem oTemp = CreateTreeViewItem(oAnnotation, null);
                    oTemp.Items.Add(CreateTreeViewItem(oAnnotation.ShapeDefinition, null));
                    oTemp.Items.Add(CreateTreeViewItem(oAnnotation.Style.Fill, null));
                    oTemp.ContextMenu = new ContextMenu();
                    oTemp.ContextMenu.Items.Add(ChartUtilities.CreateMenuItem(
                        Cylarel.Chart.Resources.Messages.Delete,
                        @"Resources/trashcan.png",
                        DeleteAnnotation, oTemp));

                    oAnnotationListTemp.Items.Add(oTemp);
                }
                oL.Items.Add(oAnnotationListTemp);

                oC.Items.Add(oL);

                m_tvLayout.Items.Add(oC);
            }
        }

        /// <summary>
        /// Returns an Image even when no URI is given, so every header keeps the same two children;
        /// the 24 pixel height is only set when a source is loaded.
        /// </summary>
        private Image CreateImage(string asImageUri)
        {
            Image oImage = new Image();
            if (!string.IsNullOrEmpty(asImageUri))
            {
                // The icons are embedded in this assembly, where a relative pack URI would not
                // look; GetImage finds them as CreateMenuItem does.
                oImage.Source = ResourceLoader.GetImage(asImageUri);
                oImage.Height = 24;
            }
            return oImage;
        }

        private Image GetImageByLayoutType(BaseLayoutComponent aoLayoutComponent)
        {
            // The icon is chosen from the component itself through GetImageURIByData, so nodes for
            // the same component type share an icon.
            return this.CreateImage(ChartUtilities.GetImageURIByData(aoLayoutComponent));
        }

        /// <summary>
        /// An empty or null text leaves the TextBlock blank. The 2 pixel left margin separates the
        /// caption from the icon before it.
        /// </summary>
        private TextBlock CreateText(string asText)
        {
            TextBlock oText = new TextBlock();
            if (!string.IsNullOrEmpty(asText))
            {
                oText.Text = asText;
            }
            oText.VerticalAlignment = VerticalAlignment.Center;
            oText.Margin = new Thickness(2, 0, 0, 0);

            return oText;
        }

        private TextBlock GetTextByLayoutType(BaseLayoutComponent aoLayoutComponent)
        {
            return this.CreateText(ChartUtilities.GetViewNameByData(aoLayoutComponent));
        }

        /// <summary>
        /// Builds a grouping node with no layout object: Tag stays null, so SelectedItemChanged
        /// shows nothing for it. The header is a DockPanel holding the Image and then the
        /// TextBlock; AddBand reads the caption back by searching that panel for the first
        /// TextBlock.
        /// </summary>
        private TreeViewItem CreateTreeViewItem(string asImageUri, string asText)
        {
            TreeViewItem oTreeViewItem = new TreeViewItem();

            oTreeViewItem.Tag = null;

            DockPanel oHeaderPanel = new DockPanel();

            oHeaderPanel.Children.Add(CreateImage(asImageUri));
            TextBlock oText = CreateText(asText);
            oHeaderPanel.Children.Add(oText);

            oTreeViewItem.Header = oHeaderPanel;

            return oTreeViewItem;
        }

        /// <summary>
        /// Tag holds the component for editors and handlers. The caption comes from
        /// GetViewNameByData unless asTextSubstitution is non-empty, and then the substitution
        /// replaces it; the icon is never substituted.
        /// </summary>
        private TreeViewItem CreateTreeViewItem(BaseLayoutComponent aoLayoutComponent, string asTextSubstitution)
        {
            TreeViewItem oTreeViewItem = new TreeViewItem();

            oTreeViewItem.Tag = aoLayoutComponent;

            DockPanel oHeaderPanel = new DockPanel();

            oHeaderPanel.Children.Add(GetImageByLayoutType(aoLayoutComponent));
            TextBlock oText = GetTextByLayoutType(aoLayoutComponent);
            if (!string.IsNullOrEmpty(asTextSubstitution))
            {
                oText.Text = asTextSubstitution;
            }
            oHeaderPanel.Children.Add(oText);
            
            oTreeViewItem.Header = oHeaderPanel;

            return oTreeViewItem;
        }

        private TreeViewItem CreateTitleItem(Layouts.TextBlock aoTextBlock)
        {
            // If TitleView were "Title" and the text "Sales", the caption is "Title: Sales". The
            // string is built once, so later edits to the title's text do not show here until the
            // tree is rebuilt.
            string lsTitle = string.Format("{0}: {1}", Cylarel.Chart.Resources.Messages.TitleView, aoTextBlock.Text);
            TreeViewItem oTextItem = this.CreateTreeViewItem(aoTextBlock, lsTitle);
            oTextItem.Items.Add(this.CreateTreeViewItem(aoTextBlock.Style.Fill, null));
            return oTextItem;
        }

        private TreeViewItem CreateLabelItem(Layouts.Label aoLabel)
        {
            TreeViewItem oLabelItem = this.CreateTreeViewItem(aoLabel, null);
            oLabelItem.Items.Add(this.CreateTreeViewItem(aoLabel.Style.Fill, null));
            return oLabelItem;
        }

		/// <summary>
		/// Loads a theme file into the preview only, redraws it, and rebuilds the tree so it shows
		/// the loaded layout; the source chart is untouched until OK.
		/// </summary>
		private void cmdLoad_Clicked(object sender, RoutedEventArgs e)
		{
            Microsoft.Win32.OpenFileDialog od = new Microsoft.Win32.OpenFileDialog();
            od.Filter = "Theme (*.xml)|*.xml|All Files (*.*)|*.*";

            // ShowDialog returns a nullable bool, and only an explicit true loads; a cancelled
            // dialog leaves the preview unchanged.
            if (od.ShowDialog() == true)
            {
                // The current cursor is saved and a wait cursor shown while the theme loads; the
                // saved cursor is restored after the tree is rebuilt.
                Cursor oCursor = this.Cursor;
                this.Cursor = Cursors.Wait;

                m_PreviewChart.LoadTheme(od.FileName);
                m_PreviewChart.Draw();

                RefreshTreeView();

                this.Cursor = oCursor;
            }
		}

		private void cmdSave_Clicked(object sender, RoutedEventArgs e)
		{
            // Saves the whole preview chart's layout through the shared utility, including edits
            // not yet applied with OK.
            ChartUtilities.SaveLayoutToFile(m_PreviewChart);
		}

		/// <summary>
		/// Serializes the preview layout exactly as OnChartsChanged serializes the source, with
		/// LoadMode set to "Override", and loads it into the source control. Before that, each
		/// chart that has a DataSource gets its ChartData pointed back at that chart's Data.
		/// </summary>
		private void cmdOK_Clicked(object sender, RoutedEventArgs e)
		{
            XmlDocument doc = new XmlDocument();
            XmlElement layoutElem = (XmlElement)doc.AppendChild(doc.CreateElement("Root"));
            m_PreviewChart.Charts.AppendLayoutElement(layoutElem);
            layoutElem = (XmlElement)layoutElem.FirstChild;
            layoutElem.SetAttribute("Cylarel.Chart.LoadMode", "Override");

            // Without Charts the XML is still built but applied nowhere.
            if (Charts != null)
            {
                for (int i = 0; i < Charts.Count; i++)
                {
                    // Charts whose Data has no DataSource are skipped.
                    if (Charts[i].Data.DataSource != null)
                    {
                        Charts[i].Data.DataSource.ChartData = Charts[i].Data;
                    }
                }
                // The theme is loaded after the data relinking, and Draw runs last so the source
                // control renders the new layout.
                Charts.ChartControl.LoadTheme(layoutElem);
                Charts.ChartControl.Draw();
            }
		}

		/// <summary>
		/// Leaves the source layout as it was and only runs the same DataSource relinking loop as
		/// OK, so each source chart's data source again refers to that chart's Data.
		/// </summary>
		private void cmdCancel_Clicked(object sender, RoutedEventArgs e)
		{
            if (Charts != null)
            {
                for (int i = 0; i < Charts.Count; i++)
                {
                    if (Charts[i].Data.DataSource != null)
                    {
                        Charts[i].Data.DataSource.ChartData = Charts[i].Data;
                    }
                }
            }
		}

        /// <summary>
        /// Always clears the editor panel first, so selecting a grouping node (null Tag) or
        /// clearing the selection leaves it empty.
        /// </summary>
        private void SelectedItemChanged(object sender, RoutedEventArgs e)
        {
            this.m_oViewPanel.Children.Clear();

            TreeViewItem oSelectedItem = (TreeViewItem)this.m_tvLayout.SelectedItem;
            if (oSelectedItem != null && oSelectedItem.Tag != null)
            {
                DependencyProperty oDP;
                // GetViewByData returns both an editor control for the component and the
                // DependencyProperty on that control that receives it; a null control means the
                // component has no editor.
                UserControl oUserControl = ChartUtilities.GetViewByData((BaseLayoutComponent)oSelectedItem.Tag, out oDP);

                if (oUserControl != null)
                {
                    this.m_oViewPanel.Children.Add(oUserControl);
                    // The component is assigned after the view is added to the panel, through the
                    // property GetViewByData named.
                    oUserControl.SetValue(oDP, oSelectedItem.Tag);
                }
            }
        }

        /// <summary>
        /// CommandParameter is a band list node. Its header caption decides the list:
        /// CategoryBandsView adds a category band and ValueBandsView a value band, on the Grid in
        /// the parent node's Tag.
        /// </summary>
        private void AddBand(object sender, RoutedEventArgs e)
        {
            MenuItem oTI = (MenuItem)sender;
            TreeViewItem oSelectedItem = (TreeViewItem)oTI.CommandParameter;

            if (oSelectedItem != null)
            {
                DockPanel opDock = (DockPanel)oSelectedItem.Header;
                TextBlock oText = null;

                // Returns the first TextBlock in the header DockPanel, which CreateTreeViewItem
                // adds after the Image.
                foreach (object o in opDock.Children)
                {
                    if (o is TextBlock)
                    {
                        oText = (TextBlock)o;
                        break;
                    }
                }

                if (oText != null)
                {
                    Layouts.Grid oGrid = (Layouts.Grid)((TreeViewItem)oSelectedItem.Parent).Tag;

                    Band oBand = null;

                    if (oText.Text == Cylarel.Chart.Resources.Messages.CategoryBandsView)
                    {
                        oBand = oGrid.AddCategoryBand();
                    }
                    else if (oText.Text == Cylarel.Chart.Resources.Messages.ValueBandsView)
                    {
                        oBand = oGrid.AddValueBand();
                    }

                    // The new band gets the same node shape and Delete menu as bands listed by
                    // RefreshTreeView, then is scrolled into view and selected.
                    TreeViewItem oBandTVItem = CreateTreeViewItem(oBand, null);
                    oBandTVItem.ContextMenu = new ContextMenu();
                    oBandTVItem.ContextMenu.Items.Add(ChartUtilities.CreateMenuItem(
                        Cylarel.Chart.Resources.Messages.Delete,
                        @"Resources/trashcan.png",
                        DeleteBand, oBandTVItem));
                    oSelectedItem.Items.Add(oBandTVItem);

                    oBandTVItem.BringIntoView();
                    oBandTVItem.IsSelected = true;
                }
            }
        }

        /// <summary>
        /// A band node sits under its list node, which sits under the grid node, so the Grid is two
        /// Parent levels up. The band is removed from the Grid before its node is removed from the
        /// tree.
        /// </summary>
        private void DeleteBand(object sender, RoutedEventArgs e)
        {
            MenuItem oTI = (MenuItem)sender;
            TreeViewItem oSelectedItem = (TreeViewItem)oTI.CommandParameter;

            if (oSelectedItem != null)
            {
                Layouts.Grid oGrid = (Layouts.Grid)((TreeViewItem)((TreeViewItem)oSelectedItem.Parent).Parent).Tag;
                Band oBand = (Band)oSelectedItem.Tag;
                oGrid.RemoveBand(oBand);
                ((TreeViewItem)oSelectedItem.Parent).Items.Remove(oSelectedItem);
            }
        }

        /// <summary>
        /// The list node's Tag holds the LightingList. A new lighting starts white with direction
        /// (0, 0, -1), and its node matches those RefreshTreeView builds.
        /// </summary>
        private void AddLighting(object sender, RoutedEventArgs e)
        {
            MenuItem oTI = (MenuItem)sender;
            TreeViewItem oSelectedItem = (TreeViewItem)oTI.CommandParameter;

            if (oSelectedItem != null)
            {
                LightingList oLightingList = (LightingList)oSelectedItem.Tag;
                Lighting oLighting = oLightingList.AddLighting(System.Windows.Media.Colors.White, new System.Windows.Media.Media3D.Vector3D(0, 0, -1));

                TreeViewItem oTemp = CreateTreeViewItem(oLighting, null);
                oTemp.ContextMenu = new ContextMenu();
                oTemp.ContextMenu.Items.Add(ChartUtilities.CreateMenuItem(
                    Cylarel.Chart.Resources.Messages.Delete,
                    @"Resources/trashcan.png",
                    DeleteLighting, oTemp));
                oSelectedItem.Items.Add(oTemp);

                oTemp.BringIntoView();
                oTemp.IsSelected = true;
            }
        }

        /// <summary>
        /// The LightingList comes from the parent list node's Tag. The lighting is removed from the
        /// model before its node is removed from the tree.
        /// </summary>
        private void DeleteLighting(object sender, RoutedEventArgs e)
        {
            MenuItem oTI = (MenuItem)sender;
            TreeViewItem oSelectedItem = (TreeViewItem)oTI.CommandParameter;

            if (oSelectedItem != null)
            {
                LightingList oLightingList = (LightingList)((TreeViewItem)oSelectedItem.Parent).Tag;
                Lighting oLighting = (Lighting)oSelectedItem.Tag;
                oLightingList.RemoveLighting(oLighting);
                ((TreeViewItem)oSelectedItem.Parent).Items.Remove(oSelectedItem);
            }
        }

        /// <summary>
        /// A new annotation is placed at pixel (10, 10) as a rectangle with "New Annotation" as its
        /// text, and gets shape and fill children like the nodes RefreshTreeView builds.
        /// </summary>
        private void AddAnnotation(object sender, RoutedEventArgs e)
        {
            MenuItem oTI = (MenuItem)sender;
            TreeViewItem oSelectedItem = (TreeViewItem)oTI.CommandParameter;

            if (oSelectedItem != null)
            {
                AnnotationList oAnnotationList = (AnnotationList)oSelectedItem.Tag;
                Annotation oAnnotation = oAnnotationList.AddAnnotation(LocationType.Pixels, new Point(10, 10), ShapeType.Rectangle, 0, 0, "New Annotation");
                
                TreeViewItem oTemp = CreateTreeViewItem(oAnnotation, null);
                oTemp.Items.Add(CreateTreeViewItem(oAnnotation.ShapeDefinition, null));
                oTemp.Items.Add(CreateTreeViewItem(oAnnotation.Style.Fill, null));
                
                oTemp.ContextMenu = new ContextMenu();
                oTemp.ContextMenu.Items.Add(ChartUtilities.CreateMenuItem(
                    Cylarel.Chart.Resources.Messages.Delete,
                    @"Resources/trashcan.png",
                    DeleteAnnotation, oTemp));
                oSelectedItem.Items.Add(oTemp);

                oTemp.BringIntoView();
                oTemp.IsSelected = true;
            }
        }

        /// <summary>
        /// The AnnotationList comes from the parent list node's Tag. The annotation is removed from
        /// the list before its node is removed from the tree.
        /// </summary>
        private void DeleteAnnotation(object sender, RoutedEventArgs e)
        {
            MenuItem oTI = (MenuItem)sender;
            TreeViewItem oSelectedItem = (TreeViewItem)oTI.CommandParameter;

            if (oSelectedItem != null)
            {
                AnnotationList oList = (AnnotationList)((TreeViewItem)oSelectedItem.Parent).Tag;
                Annotation oAnnotation = (Annotation)oSelectedItem.Tag;
                oList.RemoveAnnotation(oAnnotation);
                ((TreeViewItem)oSelectedItem.Parent).Items.Remove(oSelectedItem);
            }
        }

        /// <summary>
        /// Serves both titles and footers, since either list node's Tag is a Titles collection. The
        /// new title is created in that collection, given the text "New Title", and selected in the
        /// tree.
        /// </summary>
        private void AddTitle(object sender, RoutedEventArgs e)
        {
            MenuItem oTI = (MenuItem)sender;
            TreeViewItem oSelectedItem = (TreeViewItem)oTI.CommandParameter;

            if (oSelectedItem != null)
            {
                Titles oTitles = (Titles)oSelectedItem.Tag;

                Layouts.TextBlock oTitle = oTitles.CreateTitle();
                oTitle.Text = "New Title";

                TreeViewItem oTemp = CreateTitleItem(oTitle);
                
                oTemp.ContextMenu = new ContextMenu();
                oTemp.ContextMenu.Items.Add(ChartUtilities.CreateMenuItem(
                    Cylarel.Chart.Resources.Messages.Delete,
                    @"Resources/trashcan.png",
                    DeleteTitle, oTemp));
                oSelectedItem.Items.Add(oTemp);

                oTemp.BringIntoView();
                oTemp.IsSelected = true;
            }
        }

        /// <summary>
        /// The Titles collection is the parent node's Tag, so the same handler deletes titles and
        /// footers. The model is updated before the node is removed from the tree.
        /// </summary>
        private void DeleteTitle(object sender, RoutedEventArgs e)
        {
            MenuItem oTI = (MenuItem)sender;
            TreeViewItem oSelectedItem = (TreeViewItem)oTI.CommandParameter;

            if (oSelectedItem != null)
            {
                Titles oTitles = (Titles)((TreeViewItem)oSelectedItem.Parent).Tag;
                Layouts.TextBlock oTitle = (Layouts.TextBlock)oSelectedItem.Tag;
                oTitles.DeleteTitle(oTitle);
                ((TreeViewItem)oSelectedItem.Parent).Items.Remove(oSelectedItem);
            }
        }

	}
}
