/*
 * Shows a chart built from an editable table of yearly sales figures. InitiateView fills the
 * FoodSales table of the data set with random rows and loads the color theme combo. The grid is
 * bound to that table, so a user's edits land in the data set directly. ShowView turns the data
 * set into XML, runs it through the FoodSales.xslt resource to produce the chart document in
 * m_xmlChart, applies the chosen colors and then hands off to the base view. The Apply button
 * reruns ShowView, and a combo change reapplies colors except while InitiateView holds
 * m_bInitMode.
 */
namespace Cylarel.Chart.Demo.Views
{
	/// <summary>
	/// Summary description for DataTable.
	/// </summary>
	public class CodeSampleDSDataTable : Cylarel.Chart.Demo.Views.CodeSampleBase
	{
		/// <summary>
		/// Typed data set whose FoodSales table is both the grid's data source and the input that
		/// ShowView transforms.
		/// </summary>
		private Cylarel.Chart.Demo.DataSets.CodeSampleDSDataTable dsCodeSample;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.DataGrid dgSodas;
		private System.Windows.Forms.DataGridTableStyle dgtsCodeSample;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn1;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn2;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn3;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn4;
		private System.Windows.Forms.Button cmdApply;
		private System.Windows.Forms.ComboBox cbColors;
		private System.Windows.Forms.Label label4;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public CodeSampleDSDataTable()
		{
			//
			// Required for Windows Form Designer support
			//
			this.InitializeComponent();

			//add image
			System.IO.Stream oImage = ResourceLoader.GetFileStream("DataSource.png");
			if (oImage != null)
				m_ImageList.Add((System.Drawing.Bitmap)System.Drawing.Image.FromStream(oImage));
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.dsCodeSample = new Cylarel.Chart.Demo.DataSets.CodeSampleDSDataTable();
			this.label1 = new System.Windows.Forms.Label();
			this.dgSodas = new System.Windows.Forms.DataGrid();
			this.dgtsCodeSample = new System.Windows.Forms.DataGridTableStyle();
			this.dataGridTextBoxColumn1 = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridTextBoxColumn2 = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridTextBoxColumn3 = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridTextBoxColumn4 = new System.Windows.Forms.DataGridTextBoxColumn();
			this.cmdApply = new System.Windows.Forms.Button();
			this.cbColors = new System.Windows.Forms.ComboBox();
			this.label4 = new System.Windows.Forms.Label();
			this.pnlInformation.SuspendLayout();
			this.pnlParameters.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dsCodeSample)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dgSodas)).BeginInit();
			this.SuspendLayout();
			// 
			// pnlInformation
			// 
			this.pnlInformation.Name = "pnlInformation";
			// 
			// pnlParameters
			// 
			this.pnlParameters.Controls.Add(this.cbColors);
			this.pnlParameters.Controls.Add(this.label4);
			this.pnlParameters.Controls.Add(this.cmdApply);
			this.pnlParameters.Controls.Add(this.dgSodas);
			this.pnlParameters.Controls.Add(this.label1);
			this.pnlParameters.Name = "pnlParameters";
			// 
			// pnlChart
			// 
			this.pnlChart.Name = "pnlChart";
			// 
			// tcCode
			// 
			this.tcCode.Name = "tcCode";
			// 
			// dsCodeSample
			// 
			this.dsCodeSample.DataSetName = "CodeSampleDSDataTable";
			this.dsCodeSample.Locale = new System.Globalization.CultureInfo("en-US");
			// 
			// label1
			// 
			this.label1.Dock = System.Windows.Forms.DockStyle.Top;
			this.label1.Location = new System.Drawing.Point(0, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(232, 32);
			this.label1.TabIndex = 1;
			this.label1.Text = "Change Data in the data grid and click \"Apply\" button to change chart.";
			// 
			// dgSodas
			// 
			this.dgSodas.DataMember = "FoodSales";
			this.dgSodas.DataSource = this.dsCodeSample;
			this.dgSodas.Dock = System.Windows.Forms.DockStyle.Top;
			this.dgSodas.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgSodas.Location = new System.Drawing.Point(0, 32);
			this.dgSodas.Name = "dgSodas";
			this.dgSodas.Size = new System.Drawing.Size(232, 176);
			this.dgSodas.TabIndex = 2;
			this.dgSodas.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
																								this.dgtsCodeSample});
			// 
			// dgtsCodeSample
			// 
			this.dgtsCodeSample.DataGrid = this.dgSodas;
			this.dgtsCodeSample.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
																											 this.dataGridTextBoxColumn1,
																											 this.dataGridTextBoxColumn2,
																											 this.dataGridTextBoxColumn3,
																											 this.dataGridTextBoxColumn4});
			this.dgtsCodeSample.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgtsCodeSample.MappingName = "FoodSales";
			// 
			// dataGridTextBoxColumn1
			// 
			this.dataGridTextBoxColumn1.Format = "";
			this.dataGridTextBoxColumn1.FormatInfo = null;
			this.dataGridTextBoxColumn1.HeaderText = "Year";
			this.dataGridTextBoxColumn1.MappingName = "Year";
			this.dataGridTextBoxColumn1.Width = 40;
			// 
			// dataGridTextBoxColumn2
			// 
			this.dataGridTextBoxColumn2.Format = "";
			this.dataGridTextBoxColumn2.FormatInfo = null;
			this.dataGridTextBoxColumn2.HeaderText = "Food 1";
			this.dataGridTextBoxColumn2.MappingName = "Food1";
			this.dataGridTextBoxColumn2.Width = 50;
			// 
			// dataGridTextBoxColumn3
			// 
			this.dataGridTextBoxColumn3.Format = "";
			this.dataGridTextBoxColumn3.FormatInfo = null;
			this.dataGridTextBoxColumn3.HeaderText = "Food 2";
			this.dataGridTextBoxColumn3.MappingName = "Food2";
			this.dataGridTextBoxColumn3.Width = 50;
			// 
			// dataGridTextBoxColumn4
			// 
			this.dataGridTextBoxColumn4.Format = "";
			this.dataGridTextBoxColumn4.FormatInfo = null;
			this.dataGridTextBoxColumn4.HeaderText = "Food 3";
			this.dataGridTextBoxColumn4.MappingName = "Food3";
			this.dataGridTextBoxColumn4.Width = 50;
			// 
			// cmdApply
			// 
			this.cmdApply.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cmdApply.Location = new System.Drawing.Point(8, 216);
			this.cmdApply.Name = "cmdApply";
			this.cmdApply.TabIndex = 3;
			this.cmdApply.Text = "Apply";
			this.cmdApply.Click += new System.EventHandler(this.cmdApply_Click);
			// 
			// cbColors
			// 
			this.cbColors.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbColors.Location = new System.Drawing.Point(88, 248);
			this.cbColors.Name = "cbColors";
			this.cbColors.Size = new System.Drawing.Size(136, 21);
			this.cbColors.TabIndex = 67;
			this.cbColors.SelectedIndexChanged += new System.EventHandler(this.cbColors_SelectedIndexChanged);
			// 
			// label4
			// 
			this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label4.Location = new System.Drawing.Point(8, 248);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(80, 20);
			this.label4.TabIndex = 68;
			this.label4.Text = "Color theme:";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// CodeSampleDSDataTable
			// 
			this.Name = "CodeSampleDSDataTable";
			this.pnlInformation.ResumeLayout(false);
			this.pnlParameters.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dsCodeSample)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dgSodas)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		public override void InitiateView(System.Xml.XmlElement axElement, System.Windows.Forms.TreeNode aoTreeNode, bool abFromRefresh)
		{
			base.InitiateView(axElement, aoTreeNode, abFromRefresh);
			// Set while the combo is filled and selected, so cbColors_SelectedIndexChanged does
			// not reapply colors in the middle of setup.
			this.m_bInitMode = true;
			
			System.Random oRandom = new System.Random();
			// Replaces any existing rows with four rows for the years 2002 to 2005. Next(5, 15) excludes its upper bound,
			// so each figure is 5 to 14.
			this.dsCodeSample.FoodSales.Clear();
			for(int i = 0; i < 4; i++)
				this.dsCodeSample.FoodSales.AddFoodSalesRow(2002 + i, 
					oRandom.Next(5, 15), 
					oRandom.Next(5, 15),
					oRandom.Next(5, 15));
			
			this.FillColorsCombo(this.cbColors);
			// Restores a saved theme: the stored value is looked up in m_lstColors, and the key at
			// that index becomes the selected item.
			if (this.mxViewData.HasAttribute("ColorTheme"))
				this.cbColors.SelectedItem = DemoBaseView.m_lstColors.GetKey(DemoBaseView.m_lstColors.IndexOfValue(this.mxViewData.GetAttribute("ColorTheme")));
			
			this.m_bInitMode = false;
		}

		public override void ShowView(System.Xml.XmlElement axElement, bool abFromRefresh)
		{
			//transform data source into a chart XML file
			System.Xml.Xsl.XslTransform oTransForm = new System.Xml.Xsl.XslTransform();
	
			System.IO.Stream oXslt = ResourceLoader.GetFileStream("FoodSales.xslt");
			System.Xml.XmlTextReader reader = new System.Xml.XmlTextReader(oXslt);
			oTransForm.Load(reader, null, null);
			
			// The data set serialized as XML, including the current grid edits, is the input to
			// the transform.
			string sData = this.dsCodeSample.GetXml();
			System.Xml.XmlDocument oXmlData = new System.Xml.XmlDocument();
			oXmlData.LoadXml(sData);
	
			System.Text.StringBuilder oBuilder = new System.Text.StringBuilder();
			System.IO.StringWriter oWriter = new System.IO.StringWriter(oBuilder);
		
			System.Xml.XmlUrlResolver oResolver = new System.Xml.XmlUrlResolver();

			// The stylesheet's output is collected in the StringBuilder and then parsed as the new
			// chart document.
			oTransForm.Transform(oXmlData, null, oWriter, oResolver);
			sData = oBuilder.ToString();
			
			// A fresh document replaces m_xmlChart on each call, so any change made to the
			// previous chart document is dropped.
			this.m_xmlChart = new System.Xml.XmlDocument();
			this.m_xmlChart.LoadXml(sData);

			//colors
			this.LoadColors(this.cbColors);
			
			//refresh chart
			base.ShowView(axElement, abFromRefresh);
		}

		private void cbColors_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Ignores selection changes raised during InitiateView.
			if (!this.m_bInitMode)
				this.LoadColors(this.cbColors);		
		}

		private void cmdApply_Click(object sender, System.EventArgs e)
		{
			// Rebuilds the chart from the table's current rows.
			this.ShowView(this.mxViewData, false);
		}
	}
}
