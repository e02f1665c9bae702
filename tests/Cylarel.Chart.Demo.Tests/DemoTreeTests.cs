/*
 * Checks the demo's tree data against its structure file and checks the data sources the demo
 * builds. Each data element is matched by local name to a structure TreeNode, whose ViewClass is
 * resolved and created. Views derived from CodeSampleBase, and ChartTypeStepLineView, are counted
 * but not opened. A typed DataSet is passed through an XSLT into a chart document that
 * XmlDataSource reads, and DemoBaseView builds a random source from a node's counts.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using Cylarel.Chart.Data;
using Cylarel.Chart.Demo;
using Cylarel.Chart.Demo.Views;
using Cylarel.Chart.Layouts;
using Cylarel.TreeView;
using Xunit;

namespace Cylarel.Chart.Demo.Tests
{
	public class DemoTreeTests
	{
		/// <summary>
		/// Looks resources up in the assembly that holds MainForm, so both XML files come from the
		/// demo itself.
		/// </summary>
		private static XmlDocument LoadDemoXml(string asName)
		{
			// MainForm reads both through ResourceLoader from the demo's own resources.
			XmlDocument oDoc = new XmlDocument();
			oDoc.Load(ResourceLoader.GetResourceStream(typeof(MainForm).Assembly, asName));
			return oDoc;
		}

		[Fact]
		public void EveryTreeNodeOpensItsViewOnItsData()
		{
			XmlDocument oStructure = LoadDemoXml("DemoTreeView.xml");
			XmlDocument oData = LoadDemoXml("DemoTreeViewData.xml");
			int iViews = 0;
			foreach (XmlElement xNode in oData.DocumentElement.SelectNodes("//*"))
			{
				XmlElement xHolder = (XmlElement)oStructure.SelectSingleNode("//TreeNode[@LocalName='" + xNode.LocalName + "']");
				if (xHolder == null)
					continue;
				// The true argument makes GetType throw when a ViewClass names no loadable type,
				// so a misspelt class fails the test at this line.
				Type oViewType = Type.GetType(xHolder.GetAttribute("ViewClass"), true);
				// Counted before the skip below, so the final total includes the older views that
				// are never opened.
				iViews++;
				if (typeof(CodeSampleBase).IsAssignableFrom(oViewType) || oViewType == typeof(ChartTypeStepLineView))
				{
					// the older views take their document from the chart when initiated
					continue;
				}
				IXmlTreeDataView oView = (IXmlTreeDataView)Activator.CreateInstance(oViewType);
				oView.InitiateView(xNode, new TreeNode(), false);
				if (oView is ChartTypeBaseView)
				{
					// the chart type's icon, from the chart's images by the type's name
					Assert.NotNull(Assert.Single(oView.ViewImages));
				}
				else
				{
					// the code sample's name, from the demo's Messages
					Assert.Equal("Array data source", oView.ViewName, ignoreCase: true);
				}
			}
			// 48 is the number of data elements that found a TreeNode, so adding or removing a
			// demo node changes it.
			Assert.Equal(48, iViews);
		}

		[Fact]
		public void TypedDataSetBecomesTheChartDocumentsValues()
		{
			// the DataTable sample: the grid's rows through FoodSales.xslt into a chart document
			Cylarel.Chart.Demo.DataSets.CodeSampleDSDataTable dsSales = new Cylarel.Chart.Demo.DataSets.CodeSampleDSDataTable();
			// Two rows of four numbers become two categories and three series, so each row's first
			// number names a category and its other three are values; oSource[1, 2] is row two's
			// last value, 14.
			dsSales.FoodSales.AddFoodSalesRow(2002, 5, 7, 9);
			dsSales.FoodSales.AddFoodSalesRow(2003, 6, 8, 14);
			System.Xml.Xsl.XslCompiledTransform oTransform = new System.Xml.Xsl.XslCompiledTransform();
			oTransform.Load(new XmlTextReader(ResourceLoader.GetResourceStream(typeof(MainForm).Assembly, "FoodSales.xslt")));
			XmlDocument oData = new XmlDocument();
			oData.LoadXml(dsSales.GetXml());
			System.IO.StringWriter oWriter = new System.IO.StringWriter();
			// The output is written as text and parsed again, so the chart document is a separate
			// XmlDocument from the DataSet's XML.
			oTransform.Transform(oData, null, oWriter);
			XmlDocument oChart = new XmlDocument();
			oChart.LoadXml(oWriter.ToString());

			// {0} and {1} in the value path are filled with a category name and a series name,
			// both read from the Layout paths.
			XmlDataSource oSource = new XmlDataSource(oChart.DocumentElement,
				"Chart[1]/Data/Value[@Category='{0}' and @Series='{1}']/@Value",
				"Chart[1]/Layout/Categories/Category/@Name", "Chart[1]/Layout/SeriesList/Series/@Name", true);

			Assert.Equal(2, oSource.GetLength(DimensionDirection.Category));
			Assert.Equal(3, oSource.GetLength(DimensionDirection.Series));
			Assert.Equal(14, oSource[1, 2]);
		}

		[Fact]
		public void RandomDataSourceHasTheNodesCategoryAndSeriesCounts()
		{
			// Picks the data file's ChartType node with CategoryCount 6; by the assertion below,
			// its series count is 3.
			XmlElement xNode = (XmlElement)LoadDemoXml("DemoTreeViewData.xml").SelectSingleNode("//ChartType[@CategoryCount='6']");
			DemoBaseView oView = new DemoBaseView();
			oView.InitiateView(xNode, new TreeNode(), false);

			IChartDataSource oSource = oView.GetDataSource(0);

			Assert.Equal(6, oSource.GetLength(DimensionDirection.Category));
			Assert.Equal(3, oSource.GetLength(DimensionDirection.Series));
			// The values are random, so only the last cell, (5, 2), is checked to lie between 0
			// and 30.
			Assert.InRange(oSource[5, 2], 0, 30);
		}
	}
}
