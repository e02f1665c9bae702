/*
 * Checks that the tree controls refuse a structure or data from an assembly they do not accept,
 * leaving Structure, TreeData and Nodes empty. It also checks that LayoutViewFactory only resolves
 * a view from an exactly written type name.
 */
using System;
using System.Xml;
using Cylarel.Chart.LayoutViews;
using Cylarel.Chart.TreeView;
using Xunit;

namespace Cylarel.Chart.Tests
{
	// The chart's own trees and views over plain data (no WPF type on the path).
	public class TreeViewTests
	{
		[Fact]
		public void XmlTreeView_RefusesAStructureAndDataFromAnotherProductsAssembly()
		{
			XmlDocument loStructure = new XmlDocument();
			loStructure.LoadXml("<Structure ShowRoot='True'><TreeNode LocalName='Chart' ViewClass=''/></Structure>");
			using (XmlTreeView loTree = new XmlTreeView())
			{
				// The setter throws a plain Exception, and its message is matched exactly,
				// spelling included.
				Exception loError = Assert.Throws<Exception>(() => loTree.Structure = loStructure);
				Assert.Equal("Illegal use of the Cylarel.Chart.TreeView componenet", loError.Message);
				Assert.Throws<Exception>(() => loTree.TreeData = loStructure.DocumentElement);
				// A refused assignment leaves no partial state: both properties stay null and no
				// nodes are added.
				Assert.Null(loTree.Structure);
				Assert.Null(loTree.TreeData);
				Assert.Empty(loTree.Nodes);
			}
		}

		[Fact]
		public void ObjectPropertyTreeView_RefusesAStructureFromAnotherProductsAssembly()
		{
			XmlDocument loStructure = new XmlDocument();
			loStructure.LoadXml("<Structure/>");
			using (ObjectPropertyTreeView loTree = new ObjectPropertyTreeView())
			{
				Assert.Throws<Exception>(() => loTree.Structure = loStructure);
				Assert.Null(loTree.Structure);
			}
		}

		[Fact]
		public void LayoutViewFactory_CreatesTheNamedViewAndNothingForAnUnknownName()
		{
			LayoutViewFactory loFactory = new LayoutViewFactory();
			Assert.IsType<ValuesView>(loFactory.CreateView("Cylarel.Chart.LayoutViews.ValuesView,Cylarel.Chart"));
			// With a space after the comma the factory returns null, so the name must be written
			// exactly as above; a null name also gives null instead of an exception.
			Assert.Null(loFactory.CreateView("Cylarel.Chart.LayoutViews.ValuesView, Cylarel.Chart"));
			Assert.Null(loFactory.CreateView(null));
		}
	}
}
