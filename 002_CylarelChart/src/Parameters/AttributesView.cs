/*
 * Shows an XML element's attributes in a two-column Name/Value grid and writes the rows back. It
 * serves a family of parameter views that differ only in the icon resource they load, and
 * LabelView also narrows the grid to a 150-pixel strip docked left. InitiateView refills the grid
 * from the element with m_bInitMode raised, any cell edit calls UpdatePreview, and ApplyChanges
 * hands each named row to SetRemoveAttribute on mxViewData.
 */
namespace Cylarel.Chart.Parameters
{
	using System.IO;
	using System.Xml;
	using System.Windows.Forms;

	/// <summary>
	/// View for the elements GetViewByElement names that have no panel of their own: it lists the
	/// element's attributes (but the "Cylarel." and "Chart.System." ones) as name and value, and
	/// writes them back on ApplyChanges. An emptied value removes the attribute.
	/// </summary>
	public class AttributesView : ParametersBaseView
	{
		protected DataGridView m_Grid;

		public AttributesView(string asImageName)
		{
			m_Grid = new DataGridView();
			m_Grid.Name = "dgAttributes";
			m_Grid.Dock = DockStyle.Fill;
			m_Grid.RowHeadersVisible = false;
			m_Grid.Columns.Add("Name", "Name");
			m_Grid.Columns.Add("Value", "Value");
			m_Grid.CellValueChanged += new DataGridViewCellEventHandler(m_Grid_CellValueChanged);
			Controls.Add(m_Grid);

			// A missing icon resource leaves the view without an image in m_Images.
			Stream loStream = ResourceLoader.GetFileStream(asImageName);
			if (loStream != null)
			{
				m_Images.Add(System.Drawing.Image.FromStream(loStream));
			}
		}

		public override void InitiateView(XmlElement axElement, TreeNode aoTreeNode, bool abFromRefresh)
		{
			base.InitiateView(axElement, aoTreeNode, abFromRefresh);
			m_bInitMode = true;
			// Clearing first keeps a refresh from adding the element's attributes a second time.
			m_Grid.Rows.Clear();
			foreach (XmlAttribute loAttribute in axElement.Attributes)
			{
				// Hidden attributes never reach the grid, so ApplyChanges leaves them as they are.
				if (!loAttribute.LocalName.StartsWith("Cylarel.") && !loAttribute.LocalName.StartsWith("Chart.System."))
				{
					m_Grid.Rows.Add(loAttribute.LocalName, loAttribute.Value);
				}
			}
			m_bInitMode = false;
		}

		public override void ApplyChanges()
		{
			base.ApplyChanges();
			foreach (DataGridViewRow loRow in m_Grid.Rows)
			{
				string lsName = (string)loRow.Cells[0].Value;
				// The grid's blank new row and rows without a name are skipped. Only rows still in
				// the grid are written, so deleting a row or renaming its Name cell leaves the old
				// attribute in place. A null value is passed as an empty string.
				if (!loRow.IsNewRow && lsName != null && lsName != string.Empty)
				{
					SetRemoveAttribute(mxViewData, lsName, (string)loRow.Cells[1].Value ?? string.Empty);
				}
			}
		}

		private void m_Grid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			UpdatePreview();
		}
	}

	public class LayoutView : AttributesView
	{
		public LayoutView() : base("Layout.png") { }
	}

	public class StyleView : AttributesView
	{
		public StyleView() : base("Style.png") { }
	}

	public class FillView : AttributesView
	{
		public FillView() : base("Fill.png") { }
	}

	public class LegendView : AttributesView
	{
		public LegendView() : base("LegendLocation.png") { }
	}

	public class ScaleView : AttributesView
	{
		public ScaleView() : base("Scale.png") { }
	}

	/// <summary>
	/// Also the base of ElementLabelView, whose own boxes stand right of the attribute list.
	/// </summary>
	public class LabelView : AttributesView
	{
		public LabelView() : base("Label.png")
		{
			m_Grid.Dock = DockStyle.Left;
			m_Grid.Width = 150;
		}
	}

	public class DoughnutView : AttributesView
	{
		public DoughnutView() : base("Doughnut.png") { }
	}

	public class StepLineView : AttributesView
	{
		public StepLineView() : base("StepLine.png") { }
	}

	public class TransformationView : AttributesView
	{
		public TransformationView() : base("Transformation.png") { }
	}

	public class CoordinatePlaneView : AttributesView
	{
		public CoordinatePlaneView() : base("CoordinatePlane.png") { }
	}

	public class LightingView : AttributesView
	{
		public LightingView() : base("Lighting.png") { }
	}
}
