/*
 * Edits a bubble chart's minimum and maximum radius, its default shape and a table of per-series
 * shapes, all stored in one XML element and mirrored live on the layout's Bubble object. The
 * constructor fills the shape lists and swaps the grid's two text columns for drop-down columns
 * bound to the dataset's Category and Shape tables. InitiateView loads the radii, the default
 * shape, the series names from the layout XML and the stored series-shape pairs into those
 * controls and tables. Each change handler pushes its edit to the Bubble, and ApplyChanges
 * rebuilds the XML element from nothing.
 */
namespace Cylarel.Chart.Parameters
{
	using System;
	using System.ComponentModel;
	using System.Data;
	using System.Drawing;
	using System.Windows.Forms;
	using System.Xml;
	using Cylarel.WinComponents;
	using Cylarel.Chart.Layouts;

	public class BubbleView : Cylarel.Chart.Parameters.ParametersBaseView
	{
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.NumericUpDown nudMinRadius;
		private System.Windows.Forms.NumericUpDown nudMaxRadius;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ComboBox cbDefaultShape;
		private System.Windows.Forms.DataGrid dgCategoryShape;
		private ParametersDataset dsParameters;
		private System.Windows.Forms.DataGridTableStyle dgtsCategoryShape;
		private System.Windows.Forms.DataGridTextBoxColumn dgcCategory;
		private System.Windows.Forms.DataGridTextBoxColumn dgcShape;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Each BubbleShape from Box up to integer value 4 goes into the default-shape drop-down
		/// and also becomes a row of the Shape table, so the grid's shape column offers the same
		/// names. The series column displays a category's Title but stores its Name, while the
		/// shape column displays and stores the shape name. Each replacement column copies its
		/// header, mapping name and width from the designer column at the same position.
		/// </summary>
		public BubbleView() : base()
		{
			this.components = null;
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			System.IO.Stream s = ResourceLoader.GetFileStream("Bubble.png");
			if (s != null) m_Images.Add(System.Drawing.Image.FromStream(s));
			this.cbDefaultShape.Items.Clear();
			// Get list of valid shape names
			this.dsParameters.Shape.Clear();
			for (BubbleShape shape = BubbleShape.Box; (int)shape <= 4; ++shape)
			{
				this.cbDefaultShape.Items.Add(shape);
				this.dsParameters.Shape.AddShapeRow(shape.ToString());
			}
			DataGridComboBoxColumn newColumn = new DataGridComboBoxColumn();
			newColumn.ColumnComboBox.DataSource = dsParameters.Category.DefaultView;
			newColumn.ColumnComboBox.DisplayMember = "Title";
			newColumn.ColumnComboBox.ValueMember = "Name";
			newColumn.HeaderText = dgcCategory.HeaderText;
			newColumn.MappingName = dgcCategory.MappingName;
			newColumn.Width = dgcCategory.Width;
			WinUtilities.ReplaceColumn(this.dgtsCategoryShape, newColumn, 0);
			newColumn = new DataGridComboBoxColumn();
			newColumn.ColumnComboBox.DataSource = dsParameters.Shape.DefaultView;
			newColumn.ColumnComboBox.DisplayMember = "Shape";
			newColumn.ColumnComboBox.ValueMember = "Shape";
			newColumn.HeaderText = this.dgcShape.HeaderText;
			newColumn.MappingName = this.dgcShape.MappingName;
			newColumn.Width = this.dgcShape.Width;
			WinUtilities.ReplaceColumn(this.dgtsCategoryShape, newColumn, 1);
			// Every committed cell edit in the series-shape grid raises ColumnChanged, which
			// forwards that row's shape to the live Bubble.
			this.dsParameters.CategoryShape.ColumnChanged += new DataColumnChangeEventHandler(this.CategoryShape_ColumnChanged);
		}
		protected override void Dispose(bool disposing)
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.nudMinRadius = new System.Windows.Forms.NumericUpDown();
			this.label12 = new System.Windows.Forms.Label();
			this.nudMaxRadius = new System.Windows.Forms.NumericUpDown();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.cbDefaultShape = new System.Windows.Forms.ComboBox();
			this.dgCategoryShape = new System.Windows.Forms.DataGrid();
			this.dsParameters = new Cylarel.Chart.Parameters.ParametersDataset();
			this.dgtsCategoryShape = new System.Windows.Forms.DataGridTableStyle();
			this.dgcCategory = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dgcShape = new System.Windows.Forms.DataGridTextBoxColumn();
			((System.ComponentModel.ISupportInitialize)(this.nudMinRadius)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudMaxRadius)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dgCategoryShape)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dsParameters)).BeginInit();
			this.SuspendLayout();
			// 
			// nudMinRadius
			// 
			this.nudMinRadius.Location = new System.Drawing.Point(80, 8);
			this.nudMinRadius.Maximum = new System.Decimal(new int[] {
																																 1000,
																																 0,
																																 0,
																																 0});
			this.nudMinRadius.Minimum = new System.Decimal(new int[] {
																															 2,
																															 0,
																															 0,
																															 0});
			this.nudMinRadius.Name = "nudMinRadius";
			this.nudMinRadius.Size = new System.Drawing.Size(56, 20);
			this.nudMinRadius.TabIndex = 57;
			this.nudMinRadius.Value = new System.Decimal(new int[] {
																															 2,
																															 0,
																															 0,
																															 0});
			this.nudMinRadius.ValueChanged += new System.EventHandler(this.nudMinRadius_ValueChanged);
			this.nudMinRadius.Leave += new System.EventHandler(this.nudMinRadius_ValueChanged);
			// 
			// label12
			// 
			this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label12.Location = new System.Drawing.Point(8, 8);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(72, 20);
			this.label12.TabIndex = 58;
			this.label12.Text = "Min Radius:";
			this.label12.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// nudMaxRadius
			// 
			this.nudMaxRadius.Location = new System.Drawing.Point(216, 8);
			this.nudMaxRadius.Maximum = new System.Decimal(new int[] {
																																 1000,
																																 0,
																																 0,
																																 0});
			this.nudMaxRadius.Minimum = new System.Decimal(new int[] {
																															 2,
																															 0,
																															 0,
																															 0});
			this.nudMaxRadius.Name = "nudMaxRadius";
			this.nudMaxRadius.Size = new System.Drawing.Size(56, 20);
			this.nudMaxRadius.TabIndex = 59;
			this.nudMaxRadius.Value = new System.Decimal(new int[] {
																															 2,
																															 0,
																															 0,
																															 0});
			this.nudMaxRadius.ValueChanged += new System.EventHandler(this.nudMaxRadius_ValueChanged);
			this.nudMaxRadius.Leave += new System.EventHandler(this.nudMaxRadius_ValueChanged);
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label1.Location = new System.Drawing.Point(144, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(72, 20);
			this.label1.TabIndex = 60;
			this.label1.Text = "Max Radius:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label2.Location = new System.Drawing.Point(8, 32);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(88, 20);
			this.label2.TabIndex = 61;
			this.label2.Text = "Default Shape:";
			this.label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// cbDefaultShape
			// 
			this.cbDefaultShape.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbDefaultShape.Location = new System.Drawing.Point(104, 32);
			this.cbDefaultShape.Name = "cbDefaultShape";
			this.cbDefaultShape.Size = new System.Drawing.Size(168, 21);
			this.cbDefaultShape.TabIndex = 62;
			this.cbDefaultShape.SelectedIndexChanged += new System.EventHandler(this.cbDefaultShape_SelectedIndexChanged);
			// 
			// dgCategoryShape
			// 
			this.dgCategoryShape.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.dgCategoryShape.DataMember = "CategoryShape";
			this.dgCategoryShape.DataSource = this.dsParameters;
			this.dgCategoryShape.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgCategoryShape.Location = new System.Drawing.Point(8, 64);
			this.dgCategoryShape.Name = "dgCategoryShape";
			this.dgCategoryShape.Size = new System.Drawing.Size(264, 160);
			this.dgCategoryShape.TabIndex = 63;
			this.dgCategoryShape.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
																																																this.dgtsCategoryShape});
			// 
			// dsParameters
			// 
			this.dsParameters.DataSetName = "ParametersDataset";
			this.dsParameters.Locale = new System.Globalization.CultureInfo("en-US");
			// 
			// dgtsCategoryShape
			// 
			this.dgtsCategoryShape.DataGrid = this.dgCategoryShape;
			this.dgtsCategoryShape.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
																																																				 this.dgcCategory,
																																																				 this.dgcShape});
			this.dgtsCategoryShape.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgtsCategoryShape.MappingName = "CategoryShape";
			// 
			// dgcCategory
			// 
			this.dgcCategory.Format = "";
			this.dgcCategory.FormatInfo = null;
			this.dgcCategory.HeaderText = "Series";
			this.dgcCategory.MappingName = "Category";
			this.dgcCategory.Width = 150;
			// 
			// dgcShape
			// 
			this.dgcShape.Format = "";
			this.dgcShape.FormatInfo = null;
			this.dgcShape.HeaderText = "Shape";
			this.dgcShape.MappingName = "Shape";
			this.dgcShape.Width = 75;
			// 
			// BubbleView
			// 
			this.Controls.Add(this.dgCategoryShape);
			this.Controls.Add(this.cbDefaultShape);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.nudMaxRadius);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.nudMinRadius);
			this.Controls.Add(this.label12);
			this.Name = "BubbleView";
			this.Size = new System.Drawing.Size(280, 232);
			((System.ComponentModel.ISupportInitialize)(this.nudMinRadius)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudMaxRadius)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dgCategoryShape)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dsParameters)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		/// <summary>
		/// The radii default to 4 and 25 when their attributes are absent. A stored value outside
		/// the controls' range of 2 to 1000 makes the NumericUpDown Value setter throw. A missing
		/// DefaultShape, or one that is not a BubbleShape name, falls back to Circle because the
		/// parse exception is swallowed.
		/// </summary>
		public override void InitiateView(XmlElement axElement, TreeNode aoTreeNode, bool abFromRefresh)
		{
			base.InitiateView(axElement,aoTreeNode, abFromRefresh);
			this.m_bInitMode = true;

			if (!abFromRefresh)
			{
				this.nudMinRadius.Value = ResourceLoader.GetInteger(axElement.GetAttribute("MinRadius"), 4);
				this.nudMaxRadius.Value = ResourceLoader.GetInteger(axElement.GetAttribute("MaxRadius"), 25);
				BubbleShape shape = BubbleShape.Circle;
				try
				{
					shape = axElement.HasAttribute("DefaultShape") ? (BubbleShape)Enum.Parse(typeof(BubbleShape), axElement.GetAttribute("DefaultShape")) : BubbleShape.Circle;
				}
				catch (Exception) {}
				this.cbDefaultShape.SelectedItem = shape;
				// Load series names
				XmlElement layout = this.GetLayoutXmlElement();
				// Without a layout element, the Category table is not cleared, so the series
				// drop-down keeps whatever entries it held before.
				if (layout != null)
				{
					this.dsParameters.Category.Clear();
					XmlNodeList seriesList = layout.SelectNodes("SeriesList/Series");
					foreach (XmlElement series in seriesList)
					{
						// Each row is keyed by the series Name and shows its Title, falling back
						// to the Name when the Title is blank or whitespace. For example, Name
						// "s1" with Title " " shows "s1".
						string seriesName = series.GetAttribute("Name");
						string title = series.GetAttribute("Title");
						if (title.Trim() != string.Empty)
						{
							seriesName = title;
						}
						this.dsParameters.Category.AddCategoryRow(series.GetAttribute("Name"), seriesName);
					}
				}
				// Load Category shapes
				this.dsParameters.CategoryShape.Clear();
				// One table row is made for each CategoryShape child of the view's own element,
				// copied exactly as stored.
				XmlNodeList shapes = this.mxViewData.SelectNodes("CategoryShape");
				foreach (XmlElement shapeElement in shapes)
				{
					this.dsParameters.CategoryShape.AddCategoryShapeRow(shapeElement.GetAttribute("Category"), shapeElement.GetAttribute("Shape"));
				}
			}
			this.m_bInitMode = false;
		}
		
		public override void ShowView(XmlElement axElement, bool abFromRefresh)
		{
			base.ShowView(axElement, abFromRefresh);
		}

		/// <summary>
		/// RemoveAll clears every attribute and child of the view's element. The element then holds
		/// only what the following lines write: both radii, DefaultShape when a shape is selected,
		/// and one CategoryShape child per table row, in table order.
		/// </summary>
		public override void ApplyChanges()
		{
			base.ApplyChanges();
			this.mxViewData.RemoveAll();
			this.mxViewData.SetAttribute("MinRadius", this.nudMinRadius.Value.ToString());
			this.mxViewData.SetAttribute("MaxRadius", this.nudMaxRadius.Value.ToString());
			BubbleShape shape;
			if (this.cbDefaultShape.SelectedItem != null)
			{
				shape = (BubbleShape)this.cbDefaultShape.SelectedItem;
				this.mxViewData.SetAttribute("DefaultShape", Enum.GetName(typeof(BubbleShape), shape));
			}
			foreach(ParametersDataset.CategoryShapeRow row in this.dsParameters.CategoryShape)
			{
				XmlElement categoryShapeElement = (XmlElement)this.mxViewData.AppendChild(this.mxViewData.OwnerDocument.CreateElement("CategoryShape"));
				categoryShapeElement.SetAttribute("Category", row.Category);
				categoryShapeElement.SetAttribute("Shape", row.Shape);
			}
		}
		private void miDelete_Click(object sender, System.EventArgs e)
		{
			this.DeleteViewNode();
		}

		/// <summary>
		/// This handler is also bound to Leave, and reading Value there commits any text typed into
		/// the box before the value is sent to the Bubble.
		/// </summary>
		private void nudMinRadius_ValueChanged(object sender, System.EventArgs e)
		{
			Bubble bubble = (Bubble)this.GetLayoutElement();
			if (bubble != null)
			{
				bubble.MinRadius = (int)this.nudMinRadius.Value;
			}
		}

		private void nudMaxRadius_ValueChanged(object sender, System.EventArgs e)
		{
			Bubble bubble = (Bubble)this.GetLayoutElement();
			if (bubble != null)
			{
				bubble.MaxRadius = (int)this.nudMaxRadius.Value;
			}
		}

		private void cbDefaultShape_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			Bubble bubble = (Bubble)this.GetLayoutElement();
			if (bubble != null)
			{
				bubble.DefaultShape = (BubbleShape)this.cbDefaultShape.SelectedItem;
			}
		}

		/// <summary>
		/// The row's Shape text is parsed to a BubbleShape and set on the Bubble's indexer under
		/// the row's Category, which holds a series Name. For example, Category "s1" with Shape
		/// "Circle" sets bubble["s1"] to Circle. Shape text that is not a BubbleShape name leaves
		/// the Bubble unchanged, because the exception is swallowed.
		/// </summary>
		private void CategoryShape_ColumnChanged(object sender, DataColumnChangeEventArgs e)
		{
			Bubble bubble = (Bubble)this.GetLayoutElement();
			if (bubble != null)
			{
				ParametersDataset.CategoryShapeRow row = (ParametersDataset.CategoryShapeRow)e.Row;
				try
				{
					BubbleShape shape = (BubbleShape)Enum.Parse(typeof(BubbleShape), row.Shape);
					bubble[row.Category] = shape;
				}
				catch (Exception) {}
			}
		}
	}
}
