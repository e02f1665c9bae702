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
				Type oViewType = Type.GetType(xHolder.GetAttribute("ViewClass"), true);
				IXmlTreeDataView oView = (IXmlTreeDataView)Activator.CreateInstance(oViewType);
				oView.InitiateView(xNode, new TreeNode(), false);
				iViews++;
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
			Assert.Equal(11, iViews);
		}

		[Fact]
		public void RandomDataSourceHasTheNodesCategoryAndSeriesCounts()
		{
			XmlElement xNode = (XmlElement)LoadDemoXml("DemoTreeViewData.xml").SelectSingleNode("//ChartType[@CategoryCount='6']");
			DemoBaseView oView = new DemoBaseView();
			oView.InitiateView(xNode, new TreeNode(), false);

			IChartDataSource oSource = oView.GetDataSource(0);

			Assert.Equal(6, oSource.GetLength(DimensionDirection.Category));
			Assert.Equal(3, oSource.GetLength(DimensionDirection.Series));
			Assert.InRange(oSource[5, 2], 0, 30);
		}
	}
}
