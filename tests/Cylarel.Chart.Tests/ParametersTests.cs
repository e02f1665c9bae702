/*
 * Drives the parameters views and the chart toolbar without a tree or a preview chart.
 * GetViewByElement picks a view for a layout element, or returns null. The view is then opened
 * with InitiateView, and its edits are written back with ApplyChanges. The toolbar tests load a
 * structure through SetStructure and inspect the buttons built into the panel named panelMiddle.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using Cylarel.Chart.Parameters;
using Cylarel.TreeView;
using Xunit;

namespace Cylarel.Chart.Tests
{
	// The parameters views on a layout element with no tree and no preview chart (the WinForms
	// ChartControl refuses its licence here), and the toolbar's structure read into buttons.
	public class ParametersTests
	{
		[Fact]
		public void GetViewByElement_ShowsTheElementsAttributes_AndWritesTheEditBack()
		{
			XmlDocument loDocument = new XmlDocument();
			// Type is the editable attribute; the dotted index attribute belongs to the chart and
			// must survive the edits below.
			loDocument.LoadXml("<Charts><Chart><Layout Type=\"Column\" Cylarel.Chart.Index=\"0\"/></Chart></Charts>");
			XmlElement lxLayout = (XmlElement)loDocument.SelectSingleNode("//Layout");

			IXmlTreeDataView loView = ParametersBaseView.GetViewByElement(lxLayout);
			loView.InitiateView(lxLayout, null, false);
			// The grid is found by its control name, dgAttributes, so renaming it in the view
			// breaks these checks.
			DataGridView loGrid = (DataGridView)((Control)loView).Controls["dgAttributes"];

			// The chart's own "Cylarel." attributes are not offered.
			Assert.Equal(new[] { "Type" }, loGrid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => (string)r.Cells[0].Value));
			// Cell 0 holds the attribute name and cell 1 its value; the new value only reaches the
			// element at ApplyChanges.
			loGrid.Rows[0].Cells[1].Value = "Pie";
			loView.ApplyChanges();
			Assert.Equal("Pie", lxLayout.GetAttribute("Type"));
			Assert.Equal("0", lxLayout.GetAttribute("Cylarel.Chart.Index"));

			// An emptied value removes the attribute.
			loGrid.Rows[0].Cells[1].Value = "";
			loView.ApplyChanges();
			Assert.False(lxLayout.HasAttribute("Type"));
		}

		[Fact]
		public void ATitleOfTitles_ATextBlock_OpensTheTitleView()
		{
			XmlDocument loDocument = new XmlDocument();
			// A TextBlock under Titles is checked two ways, through the factory and through the
			// ViewClass of the matching TreeNode in LayoutStructure.xml, and both must give
			// TitleView.
			loDocument.LoadXml("<Charts><ComponentLayout><Titles><TextBlock/></Titles></ComponentLayout></Charts>");
			XmlElement lxTitle = (XmlElement)loDocument.SelectSingleNode("//TextBlock");
			XmlDocument loStructure = new XmlDocument();
			using (Stream loStream = ResourceLoader.GetFileStream("LayoutStructure.xml"))
			{
				loStructure.Load(loStream);
			}

			Assert.IsType<TitleView>(ParametersBaseView.GetViewByElement(lxTitle));
			XmlElement lxNode = (XmlElement)loStructure.SelectSingleNode("//TreeNode[@LocalName='TextBlock']");
			// Type.GetType returns null for a name it cannot resolve, so a bad ViewClass fails
			// this comparison instead of throwing.
			Assert.Equal(typeof(TitleView), System.Type.GetType(lxNode.GetAttribute("ViewClass")));
		}

		[Fact]
		public void GetViewByElement_GivesNoViewForAnElementItDoesNotKnow()
		{
			XmlDocument loDocument = new XmlDocument();
			loDocument.LoadXml("<Charts><Data/></Charts>");

			// A Data element has no view mapping, so no view is created for it.
			Assert.Null(ParametersBaseView.GetViewByElement((XmlElement)loDocument.DocumentElement.FirstChild));
		}

		[Fact]
		public void ChartToolbar_ReadsItsStructureIntoButtons()
		{
			XmlDocument loStructure = new XmlDocument();
			using (Stream loStream = ResourceLoader.GetFileStream("ChartToolbar.xml"))
			{
				loStructure.Load(loStream);
			}
			ChartToolbar loToolbar = new ChartToolbar();
			loToolbar.SetStructure(loStructure.DocumentElement);

			Control[] loControls = loToolbar.Controls["panelMiddle"].Controls.Cast<Control>().ToArray();
			Button[] loButtons = loControls.OfType<Button>().ToArray();
			// 14 counts every control in the panel, buttons and others alike, so adding a toolbar
			// entry changes this number.
			Assert.Equal(14, loControls.Length);
			// Buttons follow the order of the structure file: the first four are print, preview,
			// save image and reload data.
			Assert.Equal(new[] { "cmdPrint", "cmdPrintPreview", "cmdSaveImage", "cmdReloadData" }, loButtons.Take(4).Select(b => b.Name));
			// A split button gives two half-height buttons, each with its own command.
			Button loUp = loButtons.Single(b => b.Name == "cmdChangeUp");
			Button loDown = loButtons.Single(b => b.Name == "cmdChangeDown");
			// The down half starts exactly one button height below the top of the up half, so the
			// two are stacked with no gap.
			Assert.Equal(loUp.Height, loDown.Top - loUp.Top);
			Assert.Equal(loUp.Tag, loDown.Tag);
		}

		[Fact]
		public void ChartToolbar_WithoutABand_ChangeAppearanceDoesNothing()
		{
			XmlDocument loStructure = new XmlDocument();
			// A structure with a single button; with no band attached, clicking it must leave the
			// toolbar's buttons as they were.
			loStructure.LoadXml("<Toolbar><Button Command=\"cmdChangeAppearance\" Image=\"Band.png\"/></Toolbar>");
			ChartToolbar loToolbar = new ChartToolbar();
			loToolbar.SetStructure(loStructure.DocumentElement);
			Button loButton = loToolbar.Controls["panelMiddle"].Controls.OfType<Button>().Single();

			// The button is not shown, so its click is raised the way a click raises it.
			typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(loButton, new object[] { EventArgs.Empty });
			// Assert.Same requires the very same Button instance, so the click neither rebuilt nor
			// removed the panel's buttons.
			Assert.Same(loButton, loToolbar.Controls["panelMiddle"].Controls.OfType<Button>().Single());
		}
	}
}
