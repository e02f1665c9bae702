using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

using Cylarel.Chart.Layouts;
using Grid = System.Windows.Controls.Grid;

namespace Cylarel.Chart.Regions
{
	/// <summary>
	/// A region representing the legend of the chart.
	/// </summary>
	internal class LegendRegion : ShapedRegion
	{
		static LegendRegion()
		{
			FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(
				typeof (LegendRegion), new FrameworkPropertyMetadata(typeof (LegendRegion)));
		}


		/// <summary>
		/// Spacing between the colour box and the text, also used as the top margin of each block.
		/// </summary>
		internal const int BOX_DISTANCE = 2;
		/// <summary>
		/// Horizontal paddings for each block.
		/// </summary>
		internal const int BLOCK_HORIZONTAL_PADDINGS = 5;
		/// <summary>
		/// Vertical paddings for each block.
		/// </summary>
		internal const int BLOCK_VERTICAL_PADDINGS = 4;

		/// <summary>
		/// The current grid for the legend.
		/// </summary>
		private Grid m_oGrid;

		/// <summary>
		/// The number of horizontal blocks.
		/// </summary>
		private int m_iRowCount;
		/// <summary>
		/// The number of vertical blocks.
		/// </summary>
		private int m_iColumnCount;

		/// <summary>
		/// A list of all contained regions
		/// </summary>
		private System.Collections.Generic.List<BaseChartRegion> m_oLegendRegions = new System.Collections.Generic.List<BaseChartRegion>();

		/// <summary>
		/// Instanciates a new legend region for the given chart.
		/// </summary>
		/// <param name="aoLicense"></param>
		/// <param name="aoChart"></param>
		public LegendRegion(Cylarel.Chart.Licensing.License aoLicense, Cylarel.Chart.Layouts.Chart aoChart) : base(aoLicense, aoChart, aoChart.Layout.Legend.Style.Fill, aoChart.Layout.Legend.ShapeDefinition)
		{
			m_oGrid = new Grid();
			FormatGrid();
			Children.Add(m_oGrid);

			UpdateRegion();

			m_Chart.Layout.Legend.AddRegion(this);
			m_Chart.Layout.SeriesList.AddRegion(this);
		}
		/// <summary>
		/// Creates a context menu when the user right clicks on the chart and there is not already one present.
		/// </summary>
		protected override void CreateContextMenuOnDemand()
		{
			if (ContextMenu == null)
			{
				ContextMenu = new System.Windows.Controls.ContextMenu();

				MenuItem miPlacement = base.CreateMenuItem(Cylarel.Chart.Resources.Messages.LegendPlacement, @"Resources\LegendLocation.png", null);

				miPlacement.Items.Add(base.CreateMenuItem(Cylarel.Chart.Resources.Messages.LegendPlacement_None, @"Resources\None.png", new RoutedEventHandler(Placement_Click), LegendPlacement.None));
				miPlacement.Items.Add(base.CreateMenuItem(Cylarel.Chart.Resources.Messages.LegendPlacement_Float, null, new RoutedEventHandler(Placement_Click), LegendPlacement.Float));
				miPlacement.Items.Add(base.CreateMenuItem(Cylarel.Chart.Resources.Messages.LegendPlacement_LeftTop, @"Resources\LeftTop.png", new RoutedEventHandler(Placement_Click), LegendPlacement.LeftTop));
				miPlacement.Items.Add(base.CreateMenuItem(Cylarel.Chart.Resources.Messages.LegendPlacement_LeftMiddle, @"Resources\LeftMiddle.png", new RoutedEventHandler(Placement_Click), LegendPlacement.LeftMiddle));
				miPlacement.Items.Add(base.CreateMenuItem(Cylarel.Chart.Resources.Messages.LegendPlacement_LeftBottom, @"Resources\LeftBottom.png", new RoutedEventHandler(Placement_Click), LegendPlacement.LeftBottom));
				miPlacement.Items.Add(base.CreateMenuItem(Cylarel.Chart.Resources.Messages.LegendPlacement_RightTop, @"Resources\RightTop.png", new RoutedEventHandler(Placement_Click), LegendPlacement.RightTop));
				miPlacement.Items.Add(base.CreateMenuItem(Cylarel.Chart.Resources.Messages.LegendPlacement_RightMiddle, @"Resources\RightMiddle.png", new RoutedEventHandler(Placement_Click), LegendPlacement.RightMiddle));
				miPlacement.Items.Add(base.CreateMenuItem(Cylarel.Chart.Resources.Messages.LegendPlacement_RightBottom, @"Resources\RightBottom.png", new RoutedEventHandler(Placement_Click), LegendPlacement.RightBottom));
				miPlacement.Items.Add(base.CreateMenuItem(Cylarel.Chart.Resources.Messages.LegendPlacement_TopLeft, @"Resources\TopLeft.png", new RoutedEventHandler(Placement_Click), LegendPlacement.TopLeft));
				miPlacement.Items.Add(base.CreateMenuItem(Cylarel.Chart.Resources.Messages.LegendPlacement_TopCenter, @"Resources\TopCenter.png", new RoutedEventHandler(Placement_Click), LegendPlacement.TopCenter));
				miPlacement.Items.Add(base.CreateMenuItem(Cylarel.Chart.Resources.Messages.LegendPlacement_TopRight, @"Resources\TopRight.png", new RoutedEventHandler(Placement_Click), LegendPlacement.TopRight));
				miPlacement.Items.Add(base.CreateMenuItem(Cylarel.Chart.Resources.Messages.LegendPlacement_BottomLeft, @"Resources\BottomLeft.png", new RoutedEventHandler(Placement_Click), LegendPlacement.BottomLeft));
				miPlacement.Items.Add(base.CreateMenuItem(Cylarel.Chart.Resources.Messages.LegendPlacement_BottomCenter, @"Resources\BottomCenter.png", new RoutedEventHandler(Placement_Click), LegendPlacement.BottomCenter));
				miPlacement.Items.Add(base.CreateMenuItem(Cylarel.Chart.Resources.Messages.LegendPlacement_BottomRight, @"Resources\BottomRight.png", new RoutedEventHandler(Placement_Click), LegendPlacement.BottomRight));

				ContextMenu.Items.Add(miPlacement);
				ContextMenu.Items.Add(
					CreateMenuItem(Cylarel.Chart.Resources.Messages.Parameters, @"Resources\Properties.png", new RoutedEventHandler(ShowParameters), m_Chart.Layout.Legend));
				ContextMenu.Items.Add(CreateParamteresMenuItem(m_Chart.Layout.Legend.ShapeDefinition));
				ContextMenu.Items.Add(CreateParamteresMenuItem(m_Chart.Layout.Legend.Style.Fill));

				
			}
		}

		/// <summary>
		/// Create grid based on layout and chart type.
		/// </summary>
		private void FormatGrid()
		{
			// A legend entry stands for iSeriesPerElement series. Counts below divide
			// SeriesList.Count by it, with integer division when the layout sets neither rows nor
			// columns.
			int iSeriesPerElement = Layout.GetSeriesPerElement(m_Chart.Layout.Type);
			
			// When neither Rows nor Columns is set, side placements stack entries in one column
			// and top and bottom placements put them in one row. Example: 5 series at one per
			// element at TopCenter gives 5 columns and 1 row.
			if (m_Chart.Layout.Legend.Rows == 0 && m_Chart.Layout.Legend.Columns == 0)
			{
				//auto set the number of rows and/or columns
				switch (m_Chart.Layout.Legend.Placement)
				{
					case LegendPlacement.None:
						m_iColumnCount = 1;
						m_iRowCount = m_Chart.Layout.SeriesList.Count / iSeriesPerElement; 
						break;
					
					//Vertical
					case LegendPlacement.LeftTop:
					case LegendPlacement.LeftMiddle:
					case LegendPlacement.LeftBottom:
					case LegendPlacement.RightTop:
					case LegendPlacement.RightMiddle:
					case LegendPlacement.RightBottom:
						m_iColumnCount = 1;
						m_iRowCount = m_Chart.Layout.SeriesList.Count / iSeriesPerElement; 
						break;

					//Horizontal
					case LegendPlacement.TopLeft:
					case LegendPlacement.TopCenter:
					case LegendPlacement.TopRight:
					case LegendPlacement.BottomLeft:
					case LegendPlacement.BottomCenter:
					case LegendPlacement.BottomRight:
						m_iColumnCount = m_Chart.Layout.SeriesList.Count / iSeriesPerElement; 
						m_iRowCount = 1;
						break;

					default:
						m_iColumnCount = 1;
						m_iRowCount = m_Chart.Layout.SeriesList.Count / iSeriesPerElement; 
						break;
				}
			}
			else
			{
				//figure out how many colums or rows only one was set
				if (m_Chart.Layout.Legend.Rows == 0)
				{
					//columns were set
					m_iColumnCount = m_Chart.Layout.Legend.Columns;
					// Rounds up so every entry gets a cell. Example: 7 series, one per element and
					// 3 columns give 3 rows.
					m_iRowCount = (int) Math.Ceiling(m_Chart.Layout.SeriesList.Count / ((double) iSeriesPerElement * m_iColumnCount));
				}
				else if (m_Chart.Layout.Legend.Columns == 0)
				{
					//rows were set
					m_iRowCount = m_Chart.Layout.Legend.Rows;
					m_iColumnCount = (int) Math.Ceiling(m_Chart.Layout.SeriesList.Count / ((double) iSeriesPerElement * m_iRowCount));
				}
				else
				{
					//both were set
					m_iColumnCount = m_Chart.Layout.Legend.Columns;
					m_iRowCount = m_Chart.Layout.Legend.Rows;
				}
			}

			//clear and add columns and rows to the grid
			m_oGrid.ColumnDefinitions.Clear();
			m_oGrid.RowDefinitions.Clear();

			//add the right amount of blocks to the grid
			for (int i = 0; i < m_iColumnCount; i++)
			{
				ColumnDefinition cd = new ColumnDefinition();
				m_oGrid.ColumnDefinitions.Add(cd);
			}

			//TextRegion needs to get assigned a row
			if (! string.IsNullOrEmpty(m_Chart.Layout.SeriesList.Title.Text))
			{
				RowDefinition rd = new RowDefinition();
				m_oGrid.RowDefinitions.Add(rd);
			}

			for (int i = 0; i < m_iRowCount; i++)
			{
				RowDefinition rd = new RowDefinition();
				m_oGrid.RowDefinitions.Add(rd);
			}
		}
		/// <summary>
		/// Gets the size required to render the legend.
		/// </summary>
		public override Size ContentSize
		{
			get
			{
				int iSeriesPerElement = Layout.GetSeriesPerElement(m_Chart.Layout.Type);

				Size sMaxSeriesSize = new Size(0, 0);

				// Only the first series of each element is measured, which matches the series the
				// legend shows for each block.
				for(int i = 0; i < m_Chart.Layout.SeriesList.Count; i+=iSeriesPerElement)
				{
					Dimension oSeries = m_Chart.Layout.SeriesList[i];
					
					if (oSeries.Title != null)
					{
						string text = null;

						// An invalid Legend.Format throws from String.Format, so the raw title
						// text is used instead.
						try
						{
							text = String.Format(m_Chart.Layout.Legend.Format, oSeries.Title);
						}
						catch
						{
							text = oSeries.Title.ToString();
						}
					
						//create formatted text
						FormattedText ft = CreateFormattedText(text, m_Chart.Layout.Legend.Style);

							sMaxSeriesSize.Width = Math.Max(sMaxSeriesSize.Width, ft.Width);
							sMaxSeriesSize.Height = Math.Max(sMaxSeriesSize.Height, ft.Height);
					}
				}

				//add the space of the box
				sMaxSeriesSize.Width += BOX_DISTANCE + sMaxSeriesSize.Height + BLOCK_HORIZONTAL_PADDINGS;
				//add some paddings
				sMaxSeriesSize.Height += BLOCK_VERTICAL_PADDINGS;
				//account for rows and columns
				sMaxSeriesSize.Width *= m_iColumnCount;
				// Every cell gets the size of the widest and tallest entry, so uneven titles still
				// line up.
				sMaxSeriesSize.Height *= m_iRowCount;

				//handle legend title
				if ( !string.IsNullOrEmpty(m_Chart.Layout.SeriesList.Title.Text))
				{
					FormattedText ft = CreateFormattedText(m_Chart.Layout.SeriesList.Title.Text, m_Chart.Layout.SeriesList.Title.Style);
					sMaxSeriesSize.Height += ft.Height;
					sMaxSeriesSize.Width = Math.Max(sMaxSeriesSize.Width, ft.Width);

					if (m_oGrid.RowDefinitions.Count > 0)
					{
						// Reading ContentSize also sets the title row's MinHeight on the grid.
						m_oGrid.RowDefinitions[0].MinHeight = ft.Height;
					}
				}

				return sMaxSeriesSize;
			}
		}
		public override void Dispose()
		{
			if (!m_bDisposed)
			{
				ClearRegions();
			}

			base.Dispose();
		}
		/// <summary>
		/// Dispose of all regions contained
		/// </summary>
		private void ClearRegions()
		{
			foreach (BaseChartRegion region in m_oLegendRegions)
			{
				region.Dispose();
			}

			m_oLegendRegions.Clear();
		}

		/// <summary>
		/// Updates the region to display the correct number of series after a chart type change.
		/// </summary>
		internal override void UpdateRegion()
		{
			base.UpdateRegion();

			// Old blocks are disposed before the grid is rebuilt, so a chart type change never
			// leaves stale entries.
			ClearRegions();
			m_oGrid.Children.Clear();
			FormatGrid();

			int iExtraRow = 0;

			//create title region if any
			if (!string.IsNullOrEmpty(m_Chart.Layout.SeriesList.Title.Text))
			{
				TextRegion title = new TextRegion(m_License, m_Chart, m_Chart.Layout.SeriesList.Title, TextGroup.None);

				Grid.SetRow(title, 0);
				Grid.SetColumn(title, 0);
				Grid.SetColumnSpan(title, m_iColumnCount);
				m_oGrid.Children.Add(title);

				m_oLegendRegions.Add(title);

				iExtraRow = 1;
			}
			int iSeriesPerElement = Layout.GetSeriesPerElement(m_Chart.Layout.Type);

			int iSeriesCounter = 0;

			for (int rows = 0; rows < m_iRowCount; rows++)
			{
				for (int columns = 0; columns < m_iColumnCount; columns++)
				{
					// The grid can have more cells than entries, so filling stops once every
					// series is placed. Remaining cells stay empty.
					if (iSeriesCounter >= m_Chart.Layout.SeriesList.Count)
					{
						break;
					}

					LegendBlockRegion block = new LegendBlockRegion(m_License, m_Chart, m_Chart.Layout.SeriesList[iSeriesCounter]);
					block.Margin = new Thickness(0, BOX_DISTANCE, 0, 0);
					Grid.SetRow(block, rows + iExtraRow);
					Grid.SetColumn(block, columns);
					m_oGrid.Children.Add(block);

					m_oLegendRegions.Add(block);

					// Moves by whole elements, so each block is created from the first series of
					// its element.
					iSeriesCounter += iSeriesPerElement;
				}

				if (iSeriesCounter >= m_Chart.Layout.SeriesList.Count)
				{
					break;
				}
			}
		}

		/// <summary>
		/// Arrange the elements within the region.
		/// </summary>
		internal override void ArrangeElements()
		{
			base.ArrangeElements();

			Size contentSize = this.ContentSize;

			m_oGrid.Width = contentSize.Width;
			m_oGrid.Height = contentSize.Height;


			Point origin = ContentPoint;

			m_oGrid.Arrange(new Rect(origin, contentSize));

			Canvas.SetLeft(m_oGrid, origin.X);
			Canvas.SetTop(m_oGrid, origin.Y);

			// The title, when present, is always the first child added in UpdateRegion, which this
			// type check depends on.
			if (m_oGrid.Children.Count > 0 && m_oGrid.Children[0] is TextRegion)
			{
				TextRegion title = (TextRegion) m_oGrid.Children[0];

				Size titleSize = title.RegionSize;

				title.InvalidateVisual();
				// The title's text is limited to the legend's content width.
				title.SetMaxTextSize(new Size(contentSize.Width, titleSize.Height));
			}

		}
		/// <summary>
		/// Arranges the legend and its elements.
		/// </summary>
		/// <param name="arrangeSize">The size available for the legend.</param>
		/// <returns>The size used by the legend.</returns>
		protected override System.Windows.Size ArrangeOverride(System.Windows.Size arrangeSize)
		{
			base.ArrangeOverride(arrangeSize);

			// Elements are only arranged for a non-empty size, so an arrange pass with no space
			// does no layout work.
			if (arrangeSize.Width > 0 && arrangeSize.Height > 0)
			{
				ArrangeElements();
			}
			return arrangeSize;
			
		}
		/// <summary>
		/// Called when the location of the legend should change.
		/// </summary>
		/// <param name="sender">The MenuItem that fired this event.</param>
		/// <param name="e">Standard event arguments.</param>
		private void Placement_Click(object sender, RoutedEventArgs e)
		{
			MenuItem miSender = (MenuItem) sender;

			// The Tag carries the LegendPlacement value that was passed when the menu item was
			// created.
			m_Chart.Layout.Legend.Placement = (LegendPlacement) miSender.Tag;
		}
	}
}
