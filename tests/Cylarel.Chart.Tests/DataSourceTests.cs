/*
 * Exercises four data sources, over an array, a DataTable, a DataView and an XML document. Each is
 * read through GetLength, GetDimensionName and an indexer that takes the category first and then
 * the series. The array and XML sources are also written through the indexer, and the tests check
 * that the write reaches the backing array or attribute. The XML source keeps its values in a
 * cache that is only refreshed by UpdateCache.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Xml;
using Cylarel.Chart.Data;
using Cylarel.Chart.Layouts;
using Xunit;

namespace Cylarel.Chart.Tests
{
	// The data sources the demo loads into a chart (DemoViewHelper.CreateDataSource). They load on
	// Mono; Layout's static type rules do not (its base holds the WPF ChartControl).
	public class DataSourceTests
	{
		[Fact]
		public void ArrayDataSource_CategoryInRow_ReadsAndWritesTheArrayTransposed()
		{
			// Two rows of three; with CategoryInRow each column is a category and each row a
			// series, so source[c, s] reads ldaData[s, c], and [2, 1] reads ldaData[1, 2], which
			// is 6.
			double[,] ldaData = { { 1, 2, 3 }, { 4, 5, 6 } };
			ArrayDataSource loSource = new ArrayDataSource(ldaData, DataOrientation.CategoryInRow);

			Assert.Equal(3, loSource.GetLength(DimensionDirection.Category));
			Assert.Equal(2, loSource.GetLength(DimensionDirection.Series));
			Assert.Equal(6, loSource[2, 1]);
			// [0, 1] maps to ldaData[1, 0], and the assertion shows the write reaches the caller's
			// array.
			loSource[0, 1] = 9;
			Assert.Equal(9, ldaData[1, 0]);
		}

		[Fact]
		public void DataTableDataSource_NamesRowsThroughTheFormat_AndReadsDBNullAsNaN()
		{
			DataTable loTable = new DataTable("ChartData");
			loTable.Columns.Add("Series1", typeof(double));
			loTable.Columns.Add("OperationData", typeof(DateTime));
			loTable.Rows.Add(3.5, new DateTime(2020, 1, 1, 9, 30, 0));
			// The second row has DBNull in the series column, which is read back as NaN.
			loTable.Rows.Add(DBNull.Value, new DateTime(2020, 1, 1, 10, 45, 0));

			// Column 1 names the categories through the format, so each DateTime becomes 12-hour
			// hh:mm text, 10:45 for row two; column 0 is the only series.
			DataTableDataSource loSource = new DataTableDataSource(loTable, DataOrientation.SeriesPerColumn, loTable.Columns[1],
				new List<DataColumn> { loTable.Columns[0] }, "{0:hh:mm}");

			Assert.Equal("10:45", loSource.GetDimensionName(DimensionDirection.Category, 1));
			Assert.Equal("Series1", loSource.GetDimensionName(DimensionDirection.Series, 0));
			Assert.Equal(3.5, loSource[0, 0]);
			Assert.True(double.IsNaN(loSource[1, 0]));
		}

		[Fact]
		public void DataViewDataSource_ChartsTheRowsTheFilterLeaves()
		{
			DataTable loTable = new DataTable("ChartData");
			loTable.Columns.Add("Series1", typeof(double));
			for (int i = 0; i < 5; i++)
				loTable.Rows.Add((double)i);
			// The filter keeps only the rows holding 3 and 4, so the source has two categories and
			// index 1 reads 4.
			DataView loView = new DataView(loTable, "Series1 >= 3", "", DataViewRowState.CurrentRows);

			DataViewDataSource loSource = new DataViewDataSource(loView, DataOrientation.SeriesPerColumn, null,
				new List<DataColumn> { loTable.Columns[0] }, null);

			Assert.Equal(2, loSource.GetLength(DimensionDirection.Category));
			Assert.Equal(4, loSource[1, 0]);
		}

		[Fact]
		public void XmlDataSource_ReadsByName_WritesBack_AndUpdateCacheRereads()
		{
			XmlDocument loDocument = new XmlDocument();
			loDocument.LoadXml("<Charts><Chart><Layout><Categories><Category Name='Q1'/><Category Name='Q2'/></Categories>"
				+ "<SeriesList><Series Name='North'/></SeriesList></Layout><Data><Value Category='Q1' Series='North' Value='12'/>"
				+ "<Value Category='Q2' Series='North' Value='x'/></Data></Chart></Charts>");
			// Category and series names come from the two Layout paths, and each value is found by
			// putting a pair of names into the Value path, for example Q2 and North.
			XmlDataSource loSource = new XmlDataSource(loDocument.DocumentElement,
				"Chart[1]/Data/Value[@Category='{0}' and @Series='{1}']/@Value",
				"Chart[1]/Layout/Categories/Category/@Name", "Chart[1]/Layout/SeriesList/Series/@Name", true);

			Assert.Equal("Q2", loSource.GetDimensionName(DimensionDirection.Category, 1));
			Assert.Equal(12, loSource[0, 0]);
			// "x" does not parse as a number, so this cell reads NaN.
			Assert.True(double.IsNaN(loSource[1, 0]));

			loSource[0, 0] = 7.5;
			// The written value lands, as the text 7.5, in the same attribute the read path
			// selects.
			Assert.Equal("7.5", loDocument.SelectSingleNode("//Value[@Category='Q1']/@Value").Value);

			((XmlElement)loDocument.SelectSingleNode("//Value[@Category='Q2']")).SetAttribute("Value", "4");
			// A change made directly to the document is not seen until UpdateCache rereads it, so
			// the cell stays NaN here and reads 4 afterwards.
			Assert.True(double.IsNaN(loSource[1, 0]));
			loSource.UpdateCache();
			Assert.Equal(4, loSource[1, 0]);
		}
	}
}
