/*
 * Sample view that switches grid band themes for value and category bands. InitiateView maps
 * display titles to theme file paths in two sorted lists and fills each combo box from its list's
 * keys. Choosing an entry looks up its path, passes it to Layout.LoadTheme with the chart's root
 * element, and then calls ShowView.
 */
using System;
using System.Drawing;
using System.IO;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;

namespace Cylarel.Chart.Demo.Views
{
	public class CodeSampleSGGridBands : CodeSampleBase
	{
		private System.Windows.Forms.ComboBox cbValueBands;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox cbCategoryBands;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Title-to-path maps. SortedList keeps its keys in sorted order, so the combos list titles
		/// sorted rather than in insertion order, and each title maps to one file.
		/// </summary>
		protected SortedList m_lstVBands = new SortedList();
		protected SortedList m_lstCBands = new SortedList();

		public CodeSampleSGGridBands()
		{
			InitializeComponent();

			Stream loStream = ResourceLoader.GetFileStream("Bands.png");
			if (loStream != null)
			{
				m_ImageList.Add((Bitmap)Image.FromStream(loStream));
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && (components != null) )
				components.Dispose();
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.cbValueBands = new System.Windows.Forms.ComboBox();
			this.label4 = new System.Windows.Forms.Label();
			this.cbCategoryBands = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.pnlInformation.SuspendLayout();
			this.pnlParameters.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlInformation
			// 
			this.pnlInformation.Name = "pnlInformation";
			// 
			// pnlParameters
			// 
			this.pnlParameters.Controls.Add(this.cbCategoryBands);
			this.pnlParameters.Controls.Add(this.label1);
			this.pnlParameters.Controls.Add(this.cbValueBands);
			this.pnlParameters.Controls.Add(this.label4);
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
			// cbValueBands
			// 
			this.cbValueBands.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbValueBands.Location = new System.Drawing.Point(104, 8);
			this.cbValueBands.Name = "cbValueBands";
			this.cbValueBands.Size = new System.Drawing.Size(120, 21);
			this.cbValueBands.TabIndex = 69;
			this.cbValueBands.SelectedIndexChanged += new System.EventHandler(this.cbValueBands_SelectedIndexChanged);
			// 
			// label4
			// 
			this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label4.Location = new System.Drawing.Point(8, 8);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(80, 20);
			this.label4.TabIndex = 70;
			this.label4.Text = "Value Bands:";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cbCategoryBands
			// 
			this.cbCategoryBands.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbCategoryBands.Location = new System.Drawing.Point(104, 40);
			this.cbCategoryBands.Name = "cbCategoryBands";
			this.cbCategoryBands.Size = new System.Drawing.Size(120, 21);
			this.cbCategoryBands.TabIndex = 71;
			this.cbCategoryBands.SelectedIndexChanged += new System.EventHandler(this.cbCategoryBands_SelectedIndexChanged);
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label1.Location = new System.Drawing.Point(8, 40);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(96, 20);
			this.label1.TabIndex = 72;
			this.label1.Text = "Category Bands:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// CodeSampleSGGridBands
			// 
			this.Name = "CodeSampleSGGridBands";
			this.pnlInformation.ResumeLayout(false);
			this.pnlParameters.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		public override void InitiateView( XmlElement axElement, TreeNode aoTreeNode, bool abFromRefresh  )
		{	
			base.InitiateView( axElement, aoTreeNode, abFromRefresh );
			m_bInitMode=true;


			// Indexer assignment overwrites existing keys, so a repeated InitiateView on refresh
			// adds no duplicate entries.
			m_lstVBands["No Bands"]							= @"Grid\NoVBands.xml";
			m_lstVBands["2 Bands: Gray & Transparent"]		= @"Grid\2VBGrayAndTransparent.xml";
			m_lstVBands["2 Bands: White & Green"]			= @"Grid\2VBWhiteGreen.xml";
			m_lstVBands["3 Bands: Red, Blue, White"]		= @"Grid\3VBRedBlueWhite.xml";
			m_lstVBands["4 Bands: Red, Green, Blue, White"] = @"Grid\4VBRedGreenBlueWhite.xml";

			m_lstCBands["No Bands"]							= @"Grid\NoCBands.xml";
			m_lstCBands["2 Bands: Gray & Transparent"]		= @"Grid\2CBGrayAndTransparent.xml";
			m_lstCBands["2 Bands: White & Green"]			= @"Grid\2CBWhiteGreen.xml";
			m_lstCBands["3 Bands: Red, Blue, White"]		= @"Grid\3CBRedBlueWhite.xml";
			m_lstCBands["4 Bands: Red, Green, Blue, White"] = @"Grid\4CBRedGreenBlueWhite.xml";

			FillBandsCombo(cbValueBands, m_lstVBands);
			FillBandsCombo(cbCategoryBands, m_lstCBands);

			m_bInitMode=false;
		}

		protected void FillBandsCombo(ComboBox acbBands, SortedList alstSource) 
		{
			// Cleared first so a repeated InitiateView does not append the titles a second time.
			// With the default string comparison, the digit-led titles come before "No Bands",
			// which ends up last.
			acbBands.Items.Clear();
			foreach(string lsTitle in alstSource.Keys)
			{
				acbBands.Items.Add(lsTitle);
			}
		}

		protected void LoadBands(ComboBox acbBands, SortedList alstSource) 
		{
			// SelectedItem is null until a title is picked. The title is then the key back into
			// the list that filled this combo.
			if (acbBands.SelectedItem!=null)
			{
				Cylarel.Chart.Layouts.Layout.LoadTheme((string)alstSource[acbBands.SelectedItem],m_xmlChart.DocumentElement);
			}
		}

		private void cbValueBands_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			LoadBands(cbValueBands, m_lstVBands);
			ShowView( mxViewData, false );
		}

		private void cbCategoryBands_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			LoadBands(cbCategoryBands, m_lstCBands);
			ShowView( mxViewData, false );
		}

	}
}
