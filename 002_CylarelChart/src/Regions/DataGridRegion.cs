using System;
using System.Windows;
using System.Windows.Markup;
using System.Windows.Controls;
using System.Windows.Media;
using Cylarel.Chart.Layouts;
using Cylarel.Chart.Resources;
using Cylarel.Chart.Licensing;
using Grid = System.Windows.Controls.Grid;


namespace Cylarel.Chart.Regions
{
	/// <summary>
	/// Draws the data table as a WPF Grid: an optional header row of category names, an optional
	/// legend column at the left or right edge, and one row of formatted values per series.
	/// </summary>
	internal class DataGridRegion : ShapedRegion
	{
		internal const int BLOCK_HORIZONTAL_PADDINGS = 4;
		internal const int BLOCK_VERTICAL_PADDINGS = 4;

		private Grid m_oGrid;

		static DataGridRegion()
		{
			FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(DataGridRegion), new FrameworkPropertyMetadata(typeof(DataGridRegion)));
		}

		public DataGridRegion(License aoLicense, Cylarel.Chart.Layouts.Chart aoChart)
			: base(aoLicense, aoChart, aoChart.Layout.DataGrid.Style.Fill, aoChart.Layout.DataGrid.ShapeDefinition)
		{
			m_oGrid = new Grid();

			FormatGrid();

			Children.Add(m_oGrid);
			UpdateRegion();

			m_Chart.Layout.DataGrid.AddRegion(this);
		}

		protected override void CreateContextMenuOnDemand()
		{
			if (ContextMenu == null)
			{
				ContextMenu = new ContextMenu();
				
				ContextMenu.Items.Add(CreateMenuItem(Messages.Parameters, @"Resources\Properties.png", new RoutedEventHandler(ShowParameters), m_Chart.Layout.DataGrid));
				ContextMenu.Items.Add(CreateParamteresMenuItem(m_Chart.Layout.DataGrid.Style));
				ContextMenu.Items.Add(CreateParamteresMenuItem(m_Chart.Layout.DataGrid.ShapeDefinition));
				ContextMenu.Items.Add(CreateParamteresMenuItem(m_Chart.Layout.DataGrid.Style.Fill));
			}
		}

		private void FormatGrid()
		{
			m_oGrid.ColumnDefinitions.Clear();
			m_oGrid.RowDefinitions.Clear();

			// One column per category plus one for the legend when it sits inside the table; 3
			// categories with an inside legend give 4 columns.
			int liColumnCount = m_Chart.Layout.Categories.Count + (m_Chart.Layout.DataGrid.LegendInside ? 1 : 0);
			for (int i = 0; i < liColumnCount; i++)
			{
				ColumnDefinition lo = new ColumnDefinition();
				m_oGrid.ColumnDefinitions.Add(lo);
			}
			// One row per series plus one for the header; 2 series with a header give 3 rows.
			int liRowCount = m_Chart.Layout.SeriesList.Count + (m_Chart.Layout.DataGrid.ShowHeader ? 1 : 0);
			for (int i = 0; i < liRowCount; i++)
			{
				RowDefinition lo = new RowDefinition();
				m_oGrid.RowDefinitions.Add(lo);
			}
		}

		public Size LegendCellSize
		{
			get
			{
				Size leSize = new Size(0, 0);

				if (m_Chart.Layout.DataGrid.LegendInside)
				{
					// Steps through the series by the per-element count of the chart type, so only
					// every n-th series title is measured.
					int liPerElement = Layout.GetSeriesPerElement(m_Chart.Layout.Type);
					for (int i = 0; i < m_Chart.Layout.SeriesList.Count; i += liPerElement)
					{
						Dimension loSeries = m_Chart.Layout.SeriesList[i];
						if (loSeries.Title != null)
						{
							string lsLabel;
							try
							{
								// A format string that does not fit the title throws; the catch
								// falls back to the title's own ToString so the cell is still
								// measured.
								lsLabel = string.Format(m_Chart.Layout.Legend.Format, loSeries.Title);
							}
							catch
							{
								lsLabel = loSeries.Title.ToString();
							}

							FormattedText loText = CreateFormattedText(lsLabel, m_Chart.Layout.Legend.Style);

							leSize.Width = Math.Max(leSize.Width, loText.Width);
							leSize.Height = Math.Max(leSize.Height, loText.Height);
						}
					}

					// The extra width holds a square marker as wide as the text is tall plus a 2
					// unit gap; text 40 wide and 12 high gives 40 + 2 + 12 + 4 = 58.
					leSize.Width += 2 + leSize.Height + BLOCK_HORIZONTAL_PADDINGS;
					leSize.Height += BLOCK_VERTICAL_PADDINGS;

					if (m_Chart.Layout.DataGrid.ShowVertical)
					{
						// Borders are drawn at a quarter of the style's border width, matching the
						// thickness set in CreateBorderThickness.
						leSize.Width += m_Chart.Layout.DataGrid.Style.Fill.Border.Width / 4.0F;
					}

					if (m_Chart.Layout.DataGrid.ShowHorizontal)
					{
						leSize.Height += m_Chart.Layout.DataGrid.Style.Fill.Border.Width / 4.0F;
					}
				}

				return leSize;
			}
		}

		/// <summary>
		/// Besides returning the size, this getter writes column widths and row minimum heights
		/// into the grid, so reading it changes the layout.
		/// </summary>
		public override Size ContentSize
		{
			get
			{
				Size leLegendSize = LegendCellSize;
				if (m_oGrid.ColumnDefinitions.Count > 0 && m_Chart.Layout.DataGrid.LegendInside)
				{
					if (m_Chart.Layout.DataGrid.LegendLocation == TextAlignment.Left)
					{
						// The outer legend column also takes the corner radius so its text clears
						// the rounded edge.
						m_oGrid.ColumnDefinitions[0].Width = new GridLength(leLegendSize.Width + m_Chart.Layout.DataGrid.ShapeDefinition.RadiusX);
					}
					else if (m_Chart.Layout.DataGrid.LegendLocation == TextAlignment.Right)
					{
						m_oGrid.ColumnDefinitions[m_oGrid.ColumnDefinitions.Count - 1].Width = new GridLength(leLegendSize.Width + m_Chart.Layout.DataGrid.ShapeDefinition.RadiusX); 
					}
				}

				Size leHeaderSize = new Size(0, 0);
				if (m_Chart.Layout.DataGrid.ShowHeader)
				{
					RegionStyle loStyle;

					if (m_Chart.Layout.DataGrid.HeaderStyle != null)
					{
						loStyle = m_Chart.Layout.DataGrid.HeaderStyle;
					}
					else
					{
						loStyle = m_Chart.Layout.DataGrid.Style;
					}
				
					// Only the height of a fixed sample string is used, giving the header row one
					// line of text in its style.
					FormattedText loText = CreateFormattedText("ABCDW", loStyle);

					leHeaderSize.Height = loText.Height + BLOCK_VERTICAL_PADDINGS;
					if (m_Chart.Layout.DataGrid.ShowHorizontal)
					{
						leHeaderSize.Height += m_Chart.Layout.DataGrid.Style.Fill.Border.Width / 4.0F;
					}
					if (m_oGrid.RowDefinitions.Count > 0)
					{
						m_oGrid.RowDefinitions[0].MinHeight = leHeaderSize.Height;
					}
				}

				Size leCategorySize = new Size(0, 0);
				FormattedText loCategoriesText = CreateFormattedText("12345", m_Chart.Layout.DataGrid.Style);
				leCategorySize.Height = loCategoriesText.Height + BLOCK_VERTICAL_PADDINGS;


				// Usable width leaves out border, shadow and both corner radii; ArrangeElements
				// adds the radii back when it sizes the grid.
				double lfWidth = this.Width - (m_Chart.Layout.DataGrid.Style.Fill.ShowBorder ? m_Chart.Layout.DataGrid.Style.Fill.Border.TotalWidth : 0) - (m_Chart.Layout.DataGrid.Style.Fill.ShowShadow ? m_Chart.Layout.DataGrid.Style.Fill.ShadowDepth : 0) - 2*m_Chart.Layout.DataGrid.ShapeDefinition.RadiusX;
				if (m_Chart.Layout.Categories.Count > 0)
				{
					// The width left after the legend is split evenly among the categories; a
					// negative result leaves the column widths unchanged.
					double lfCategoryWidth = (lfWidth - leLegendSize.Width) / m_Chart.Layout.Categories.Count;
					if (lfCategoryWidth >= 0)
					{
						leCategorySize.Width = lfCategoryWidth;

						int liStart = m_Chart.Layout.DataGrid.LegendInside && m_Chart.Layout.DataGrid.LegendLocation == TextAlignment.Left ? 1 : 0;
						int liEnd = m_Chart.Layout.DataGrid.LegendInside && m_Chart.Layout.DataGrid.LegendLocation == TextAlignment.Right ? m_oGrid.ColumnDefinitions.Count - 1 : m_oGrid.ColumnDefinitions.Count;

						for (int i = liStart; i < liEnd; i++)
						{
							// Outer columns get the corner radius on top of the category width so
							// the rounded shape does not clip their text.
							m_oGrid.ColumnDefinitions[i].Width = new GridLength(leCategorySize.Width + (i == 0 || i == m_oGrid.ColumnDefinitions.Count - 1 ? m_Chart.Layout.DataGrid.ShapeDefinition.RadiusX : 0));
						}
					}
				}

				// Every data row is as tall as the taller of a legend cell and a value line.
				double lfRowHeight = Math.Max(leLegendSize.Height, leCategorySize.Height);
				if (m_Chart.Layout.DataGrid.ShowHorizontal)
				{
					lfRowHeight += m_Chart.Layout.DataGrid.Style.Fill.Border.Width / 4.0F;
				}

				int liEffectiveStart = m_Chart.Layout.DataGrid.ShowHeader ? 1 : 0;
				for (int i = liEffectiveStart; i < m_oGrid.RowDefinitions.Count; i++)
				{
					if (i < m_oGrid.RowDefinitions.Count - 1)
					{
						m_oGrid.RowDefinitions[i].MinHeight = lfRowHeight;
					}
					else
					{
						// The last row has no bottom border line, so its height drops by one
						// quarter border width.
						m_oGrid.RowDefinitions[i].MinHeight = lfRowHeight - m_Chart.Layout.DataGrid.Style.Fill.Border.Width / 4.0F;
					}
				}

				// The height uses the unreduced row height for every series, so it can exceed the
				// sum of row minimums by a quarter border width.
				double lfTotalHeight = leHeaderSize.Height + lfRowHeight * m_Chart.Layout.SeriesList.Count;
				return new Size(Math.Max(0, lfWidth), lfTotalHeight);
			}
		}

		/// <summary>
		/// Builds inner border lines only: outer cells get no border on their outer edge because
		/// the region's own shape draws it.
		/// </summary>
		private Thickness CreateBorderThickness(int aiRow, int aiColumn)
		{
			Thickness loThickness = new Thickness();
			if (m_Chart.Layout.DataGrid.ShowVertical)
			{
				// A single column is both first and last; the first branch wins, so it gets only a
				// right line.
				if (aiColumn > 0 && aiColumn < m_oGrid.ColumnDefinitions.Count - 1)
				{
					loThickness.Left = m_Chart.Layout.DataGrid.Style.Fill.Border.Width / 4.0F;
					loThickness.Right = m_Chart.Layout.DataGrid.Style.Fill.Border.Width / 4.0F;
				}
				else if (aiColumn == 0)
				{
					loThickness.Right = m_Chart.Layout.DataGrid.Style.Fill.Border.Width / 4.0F;
				}
				else if (aiColumn == m_oGrid.ColumnDefinitions.Count - 1)
				{
					loThickness.Left = m_Chart.Layout.DataGrid.Style.Fill.Border.Width / 4.0F;
				}
			}

			if (m_Chart.Layout.DataGrid.ShowHorizontal)
			{
				if (aiRow > 0 && aiRow < m_oGrid.RowDefinitions.Count - 1)
				{
					loThickness.Top = m_Chart.Layout.DataGrid.Style.Fill.Border.Width / 4.0F;
					loThickness.Bottom = m_Chart.Layout.DataGrid.Style.Fill.Border.Width / 4.0F;
				}
				else if (aiRow == 0)
				{
					loThickness.Bottom = m_Chart.Layout.DataGrid.Style.Fill.Border.Width / 4.0F;
				}
				else if (aiRow == m_oGrid.RowDefinitions.Count - 1)
				{
					loThickness.Top = m_Chart.Layout.DataGrid.Style.Fill.Border.Width / 4.0F;
				}
			}

			return loThickness;
		}


		internal override void UpdateRegion()
		{
			// The grid is rebuilt only once; m_bIsUpdated must be cleared elsewhere before a
			// change shows.
			if (m_Chart.Layout.DataGrid.Show && !m_bIsUpdated)
			{
				base.UpdateRegion();

				// Children are cleared before FormatGrid so no cell keeps a stale row or column
				// index.
				m_oGrid.Children.Clear();
				FormatGrid();

				int liStart = m_Chart.Layout.DataGrid.LegendInside && m_Chart.Layout.DataGrid.LegendLocation == TextAlignment.Left ? 1 : 0;
				int liEnd = m_Chart.Layout.DataGrid.LegendInside && m_Chart.Layout.DataGrid.LegendLocation == TextAlignment.Right ? m_oGrid.ColumnDefinitions.Count - 1 : m_oGrid.ColumnDefinitions.Count;

				// With no categories nothing but the empty grid is built, not even the legend
				// column.
				if (m_Chart.Layout.Categories.Count > 0)
				{
					if (m_Chart.Layout.DataGrid.ShowHeader)
					{
						//Header
						RegionStyle loStyle;

						if (m_Chart.Layout.DataGrid.HeaderStyle != null)
						{
							loStyle = m_Chart.Layout.DataGrid.HeaderStyle;
						}
						else
						{
							loStyle = m_Chart.Layout.DataGrid.Style;
						}
						
						for (int i = liStart; i < liEnd; i++)
						{
							// Grid column index minus the legend column gives the category index.
							Dimension loCategory = m_Chart.Layout.Categories[i - (m_Chart.Layout.DataGrid.LegendInside && m_Chart.Layout.DataGrid.LegendLocation == TextAlignment.Left ? 1 : 0)];
							string lsCategory = "";
							if (loCategory.Title != null)
							{
								try
								{
									lsCategory = string.Format(m_Chart.Layout.Categories.Label.Format, loCategory.Title);
								}
								catch
								{
									lsCategory = loCategory.Title.ToString();
								}
							}

							Layouts.TextBlock loBlock = new Layouts.TextBlock(null, null, loStyle);
							loBlock.Text = lsCategory;
							loBlock.TextAlignment = TextAlignment.Center;
							// Text cells have no border, no shadow and a fully transparent fill so
							// the table's own fill and grid lines show through.
							loBlock.Style.Fill.ShowBorder = false;
							loBlock.Style.Fill.ShowShadow = false;
							loBlock.Style.Fill.Brush.Type = BrushType.Solid;
							loBlock.Style.Fill.Brush.Color = Color.FromArgb(0x00, 0xFF, 0xFF, 0xFF);
							loBlock.Style.Fill.BevelEffect.BevelWidth = 0;

							TextRegion loRegion = new TextRegion(m_License, m_Chart, loBlock, TextGroup.None);
							loRegion.AllowOwnContextMenu = false;

							Border loBorder = new Border();
							loBorder.BorderBrush = ChartRegionDecorator.GetBrush(m_Chart.Layout.DataGrid.Style.Fill.Border.Brush);
							Thickness loThickness = CreateBorderThickness(0, i);
							// Only column 0 is padded by the corner radius; the last column gets
							// no matching right padding here.
							Thickness loPadding = new Thickness(i == 0 ? m_Chart.Layout.DataGrid.ShapeDefinition.RadiusX : 0, 0, 0, 0);
							loBorder.BorderThickness = loThickness;
							loBorder.Padding = loPadding;
							loBorder.Child = loRegion;

							Grid.SetRow(loBorder, 0);
							Grid.SetColumn(loBorder, i);
							m_oGrid.Children.Add(loBorder);
						}
					}

					if (m_Chart.Layout.DataGrid.LegendInside)
					{
						//Legends
						int liPos = m_Chart.Layout.DataGrid.LegendLocation == TextAlignment.Left ? 0 : m_oGrid.ColumnDefinitions.Count - 1; 
						// Legend rows move down by one when the header row takes row 0.
						int liOffset = m_Chart.Layout.DataGrid.ShowHeader ? 1 : 0;
						for (int i = 0; i < m_Chart.Layout.SeriesList.Count; i++)
						{
							LegendBlockRegion loLegendRegion = new LegendBlockRegion(m_License, m_Chart, m_Chart.Layout.SeriesList[i]);

							Border loBorder = new Border();
							loBorder.BorderBrush = ChartRegionDecorator.GetBrush(m_Chart.Layout.DataGrid.Style.Fill.Border.Brush);
							Thickness loThickness = CreateBorderThickness(i + liOffset, liPos);
							Thickness loPadding = new Thickness(2 + (m_Chart.Layout.DataGrid.LegendLocation == TextAlignment.Left ? m_Chart.Layout.DataGrid.ShapeDefinition.RadiusX : 0), 2, 2 + (m_Chart.Layout.DataGrid.LegendLocation == TextAlignment.Right ? m_Chart.Layout.DataGrid.ShapeDefinition.RadiusX : 0), 2);
							loBorder.Padding = loPadding;
							loBorder.BorderThickness = loThickness;
							loBorder.Child = loLegendRegion;

							Grid.SetRow(loBorder, i + liOffset);
							Grid.SetColumn(loBorder, liPos);
							m_oGrid.Children.Add(loBorder);
						}
					}

					// The header cell above the legend column has no text but still gets a Border
					// so the grid lines stay unbroken there.
					if (m_Chart.Layout.DataGrid.LegendInside && m_Chart.Layout.DataGrid.ShowHeader)
					{
						if (m_Chart.Layout.DataGrid.LegendLocation == TextAlignment.Left)
						{
							Border loBorder = new Border();
							loBorder.BorderBrush = ChartRegionDecorator.GetBrush(m_Chart.Layout.DataGrid.Style.Fill.Border.Brush);
							Thickness loThickness = CreateBorderThickness(0, 0);
							loBorder.BorderThickness = loThickness;

							Grid.SetRow(loBorder, 0);
							Grid.SetColumn(loBorder, 0);
							m_oGrid.Children.Add(loBorder);
						}
						else
						{
							Border loBorder = new Border();
							loBorder.BorderBrush = ChartRegionDecorator.GetBrush(m_Chart.Layout.DataGrid.Style.Fill.Border.Brush);
							Thickness loThickness = CreateBorderThickness(0, m_oGrid.ColumnDefinitions.Count - 1);
							loBorder.BorderThickness = loThickness;

							Grid.SetRow(loBorder, 0);
							Grid.SetColumn(loBorder, m_oGrid.ColumnDefinitions.Count - 1);
							m_oGrid.Children.Add(loBorder);
						}
					}

					if (m_Chart.Layout.SeriesList.Count > 0)
					{
						int liRowOffset = m_Chart.Layout.DataGrid.ShowHeader ? 1 : 0;
						int liColumnOffset = m_Chart.Layout.DataGrid.LegendInside && m_Chart.Layout.DataGrid.LegendLocation == TextAlignment.Left ? 1 : 0;
						
						for (int i = 0; i < m_Chart.Layout.SeriesList.Count; i++)
						{
							Dimension loSeries = m_Chart.Layout.SeriesList[i];
							for (int j = 0; j < m_Chart.Layout.Categories.Count; j++)
							{
								Dimension loCategory = m_Chart.Layout.Categories[j];
								// The chart data is indexed by each dimension's Index, not by its
								// position in the list.
								double lfValue = m_Chart.Data[loCategory.Index, loSeries.Index];
								string lsValue;
								try
								{
									// A format that cannot take a double throws and the value
									// falls back to its plain ToString.
									lsValue = string.Format(m_Chart.Layout.DataGrid.Format, lfValue);
								}
								catch
								{
									lsValue = lfValue.ToString();
								}

								Layouts.TextBlock loBlock = new Layouts.TextBlock(null, null, m_Chart.Layout.DataGrid.Style);
								loBlock.Text = lsValue;
								loBlock.TextAlignment = TextAlignment.Center;
								loBlock.Style.Fill.ShowBorder = false;
								loBlock.Style.Fill.ShowShadow = false;
								loBlock.Style.Fill.Brush.Type = BrushType.Solid;
								loBlock.Style.Fill.Brush.Color = Color.FromArgb(0x00, 0xFF, 0xFF, 0xFF);
								loBlock.Style.Fill.BevelEffect.BevelWidth = 0;

								TextRegion loRegion = new TextRegion(m_License, m_Chart, loBlock, TextGroup.None);
								loRegion.AllowOwnContextMenu = false;

								Border loBorder = new Border();
								loBorder.BorderBrush = ChartRegionDecorator.GetBrush(m_Chart.Layout.DataGrid.Style.Fill.Border.Brush);
								Thickness loThickness = CreateBorderThickness(i + liRowOffset, j + liColumnOffset);
								Thickness loPadding = new Thickness(j + liColumnOffset == 0 ? m_Chart.Layout.DataGrid.ShapeDefinition.RadiusX : 0, 2, 0, 2);
								loBorder.BorderThickness = loThickness;
								loBorder.Padding = loPadding;
								loBorder.Child = loRegion;

								Grid.SetRow(loBorder, i + liRowOffset);
								Grid.SetColumn(loBorder, j + liColumnOffset);
								m_oGrid.Children.Add(loBorder);
							}
						}
					}
				}


				m_bIsUpdated = true;
			}
		}

		internal override void ArrangeElements()
		{
			base.ArrangeElements();

			// Skips work while the region has no size yet, when the per-category width would be
			// meaningless.
			if (m_Chart.Layout.DataGrid.Show && this.Width > 0 && this.Height > 0)
			{
				Size leContentSize = ContentSize;

				// The grid is widened by both corner radii and shifted left by one so the outer
				// columns reach under the rounded edges.
				m_oGrid.Width = leContentSize.Width + 2 * m_Chart.Layout.DataGrid.ShapeDefinition.RadiusX;
				m_oGrid.Height = leContentSize.Height;

				Point loStart = ContentPoint;
				m_oGrid.Arrange(new Rect(loStart.X - m_Chart.Layout.DataGrid.ShapeDefinition.RadiusX, loStart.Y, leContentSize.Width + 2 * m_Chart.Layout.DataGrid.ShapeDefinition.RadiusX, leContentSize.Height));
				Canvas.SetLeft(m_oGrid, loStart.X - m_Chart.Layout.DataGrid.ShapeDefinition.RadiusX);
				Canvas.SetTop(m_oGrid, loStart.Y);

				if (m_oGrid.Children.Count > 0)
				{
					Size leLegendSize = LegendCellSize;

					// The width here already excludes both radii, so it can differ slightly from
					// the column widths set in ContentSize.
					double lfCategoryWidth = (leContentSize.Width - leLegendSize.Width) / m_Chart.Layout.Categories.Count;
					if (lfCategoryWidth > 0)
					{
						foreach (UIElement loChild in m_oGrid.Children)
						{
							if (loChild is TextRegion)
							{
								TextRegion loRegion = (TextRegion)loChild;
								Size loRegionSize = loRegion.RegionSize;
								loRegion.InvalidateVisual();
								loRegion.SetMaxTextSize(new Size(lfCategoryWidth, loRegionSize.Height));

								int liRow = Grid.GetRow(loRegion);
								if (liRow >= 0)
								{
									// Centres the text vertically in its row using the row's
									// minimum height and the text region's own height.
									loRegion.Arrange(new Rect(0, (m_oGrid.RowDefinitions[liRow].MinHeight - loRegionSize.Height) / 2, lfCategoryWidth, loRegionSize.Height));
								}
								else
								{
									loRegion.Arrange(new Rect(0, 0, lfCategoryWidth, loRegionSize.Height));
								}
							}
							else if (loChild is Border && ((Border)loChild).Child is TextRegion)
							{
								TextRegion loRegion = (TextRegion)((Border)loChild).Child;
								Size loRegionSize = loRegion.RegionSize;
								loRegion.InvalidateVisual();
								loRegion.SetMaxTextSize(new Size(lfCategoryWidth, loRegionSize.Height));

								int liRow = Grid.GetRow((Border)loChild);
								if (liRow >= 0)
								{
									loRegion.Arrange(new Rect(0, (m_oGrid.RowDefinitions[liRow].MinHeight - loRegionSize.Height) / 2, lfCategoryWidth, loRegionSize.Height));
								}
								else
								{
									loRegion.Arrange(new Rect(0, 0, lfCategoryWidth, loRegionSize.Height));
								}
							}
						}
					}
				}
			}
		}

		protected override Size ArrangeOverride(Size arrangeSize)
		{
			base.ArrangeOverride(arrangeSize);
			// A zero width or height means nothing is shown yet, so arranging is skipped.
			if (arrangeSize.Width != 0 && arrangeSize.Height != 0)
			{
				ArrangeElements();
			}
			return arrangeSize;
		}

		protected override void OnRenderSizeChanged(SizeChangedInfo sizeInfo)
		{
			base.OnRenderSizeChanged(sizeInfo);
			ArrangeElements();
		}
	}
}
