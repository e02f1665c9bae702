/*
 * Shows a chart demo page whose combo boxes apply theme files to the chart's XML document.
 * InitiateView fills three sorted lists that map display names to theme file paths, then loads
 * their keys into the frame and band combos; inherited helpers fill the color and appearance
 * combos. Choosing a frame or band passes the mapped path and the document's root element to
 * Layout.LoadTheme, then calls ShowView to redraw from the stored view data. Choosing a color
 * theme clears the other four selections and reloads the data while keeping the layout's Type
 * attribute, then applies the colors.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

using Cylarel.Chart.Layouts;
using Cylarel.TreeView;

namespace Cylarel.Chart.Demo.Views
{
	public class CodeSampleUsingThemes : CodeSampleBase
	{
		#region Instance Variables

		private ChartToolbar chartToolbar;
		private System.Windows.Forms.ComboBox cbColors;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.ComboBox cbAppearance;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox cbFrames;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ComboBox cbCategoryBands;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.ComboBox cbValueBands;
		private System.Windows.Forms.Label label5;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Each list maps the text shown in a combo to a theme file path. SortedList keeps its keys
		/// sorted, so the combos list entries in sorted order, not in the order they were added.
		/// The item text in a combo is also the key used to look up the path later.
		/// </summary>
		protected System.Collections.SortedList m_lstFrames = new SortedList();
		protected System.Collections.SortedList m_lstVBands = new SortedList();
		protected System.Collections.SortedList m_lstCBands = new SortedList();

		#endregion

		#region Constructors and Destructors
		
		public CodeSampleUsingThemes()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// Add resource image
			System.IO.Stream loStream = ResourceLoader.GetFileStream("Themes.png");
			if (loStream != null)
				m_ImageList.Add((Bitmap)System.Drawing.Image.FromStream(loStream));

			// The toolbar layout is loaded from a separate resource file
			loStream = ResourceLoader.GetFileStream("BGLoadThemesToolbar.xml");
			m_xmlToolbar = new XmlDocument();
			m_xmlToolbar.Load(loStream);
			// The toolbar's buttons come from this XML, which stays in m_xmlToolbar. Its
			// background is set afterwards because the designer code leaves it as Color.Empty.
			this.chartToolbar.SetStructure(m_xmlToolbar.DocumentElement);
			this.chartToolbar.BackgroundColor = SystemColors.Control;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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
		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.chartToolbar = new ChartToolbar();
			this.cbColors = new System.Windows.Forms.ComboBox();
			this.label4 = new System.Windows.Forms.Label();
			this.cbAppearance = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.cbFrames = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.cbCategoryBands = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.cbValueBands = new System.Windows.Forms.ComboBox();
			this.label5 = new System.Windows.Forms.Label();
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
			this.pnlParameters.Controls.Add(this.label3);
			this.pnlParameters.Controls.Add(this.cbValueBands);
			this.pnlParameters.Controls.Add(this.label5);
			this.pnlParameters.Controls.Add(this.cbFrames);
			this.pnlParameters.Controls.Add(this.label2);
			this.pnlParameters.Controls.Add(this.cbAppearance);
			this.pnlParameters.Controls.Add(this.label1);
			this.pnlParameters.Controls.Add(this.cbColors);
			this.pnlParameters.Controls.Add(this.label4);
			this.pnlParameters.Controls.Add(this.chartToolbar);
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
			// chartToolbar
			// 
			this.chartToolbar.BackgroundColor = System.Drawing.Color.Empty;
			this.chartToolbar.Chart = null;
			this.chartToolbar.ChartDocument = null;
			this.chartToolbar.Dock = System.Windows.Forms.DockStyle.Top;
			this.chartToolbar.Location = new System.Drawing.Point(0, 0);
			this.chartToolbar.Name = "chartToolbar";
			this.chartToolbar.Size = new System.Drawing.Size(232, 40);
			this.chartToolbar.TabIndex = 3;
			// 
			// cbColors
			// 
			this.cbColors.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbColors.Location = new System.Drawing.Point(104, 48);
			this.cbColors.Name = "cbColors";
			this.cbColors.Size = new System.Drawing.Size(120, 21);
			this.cbColors.TabIndex = 67;
			this.cbColors.SelectedIndexChanged += new System.EventHandler(this.cbColors_SelectedIndexChanged);
			// 
			// label4
			// 
			this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label4.Location = new System.Drawing.Point(8, 48);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(80, 20);
			this.label4.TabIndex = 68;
			this.label4.Text = "Color theme:";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cbAppearance
			// 
			this.cbAppearance.Location = new System.Drawing.Point(104, 96);
			this.cbAppearance.Name = "cbAppearance";
			this.cbAppearance.Size = new System.Drawing.Size(120, 21);
			this.cbAppearance.TabIndex = 70;
			this.cbAppearance.SelectedIndexChanged += new System.EventHandler(this.cbAppearance_SelectedIndexChanged);
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label1.Location = new System.Drawing.Point(8, 96);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(96, 20);
			this.label1.TabIndex = 69;
			this.label1.Text = "2D Appearance:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cbFrames
			// 
			this.cbFrames.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbFrames.Location = new System.Drawing.Point(104, 72);
			this.cbFrames.Name = "cbFrames";
			this.cbFrames.Size = new System.Drawing.Size(120, 21);
			this.cbFrames.TabIndex = 71;
			this.cbFrames.SelectedIndexChanged += new System.EventHandler(this.cbFrames_SelectedIndexChanged);
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label2.Location = new System.Drawing.Point(8, 72);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(88, 20);
			this.label2.TabIndex = 72;
			this.label2.Text = "Frame Theme:";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cbCategoryBands
			// 
			this.cbCategoryBands.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbCategoryBands.Location = new System.Drawing.Point(104, 144);
			this.cbCategoryBands.Name = "cbCategoryBands";
			this.cbCategoryBands.Size = new System.Drawing.Size(120, 21);
			this.cbCategoryBands.TabIndex = 75;
			this.cbCategoryBands.SelectedIndexChanged += new System.EventHandler(this.cbCategoryBands_SelectedIndexChanged);
			// 
			// label3
			// 
			this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label3.Location = new System.Drawing.Point(8, 144);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(96, 20);
			this.label3.TabIndex = 76;
			this.label3.Text = "Category Bands:";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cbValueBands
			// 
			this.cbValueBands.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbValueBands.Location = new System.Drawing.Point(104, 120);
			this.cbValueBands.Name = "cbValueBands";
			this.cbValueBands.Size = new System.Drawing.Size(120, 21);
			this.cbValueBands.TabIndex = 73;
			this.cbValueBands.SelectedIndexChanged += new System.EventHandler(this.cbValueBands_SelectedIndexChanged);
			// 
			// label5
			// 
			this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label5.Location = new System.Drawing.Point(8, 120);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(80, 20);
			this.label5.TabIndex = 74;
			this.label5.Text = "Value Bands:";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// CodeSampleUsingThemes
			// 
			this.Name = "CodeSampleUsingThemes";
			this.pnlInformation.ResumeLayout(false);
			this.pnlParameters.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion


		#region Protected Methods and Overriden

		public override void InitiateView(XmlElement axElement, TreeNode aoTreeNode, bool abFromRefresh)
		{
			base.InitiateView (axElement, aoTreeNode, abFromRefresh);

			// The flag stays set while the lists and combos are rebuilt and is cleared once every
			// combo is filled.
			this.m_bInitMode = true;

			// Populate lists
			m_lstFrames["Image Frame: Blue"] = "Frames\\ImageFrameBlue.xml";
			m_lstFrames["Image Frame: Gray"] = "Frames\\ImageFrameGray.xml";
			m_lstFrames["Image Frame: Ice"] = "Frames\\ImageFrameIce.xml";
			m_lstFrames["Image Frame: Metal"] = "Frames\\ImageFrameMetal.xml";
			m_lstFrames["Image Frame: Orange"] = "Frames\\ImageFrameOrange.xml";
			m_lstFrames["Image Frame: Sea"] = "Frames\\ImageFrameSea.xml";
			m_lstFrames["Image Frame: Yellow"] = "Frames\\ImageFrameYellow.xml";
			m_lstFrames["Programming Frame 1"] = "Frames\\PrgFrame1.xml";
			m_lstFrames["Programming Frame 2"] = "Frames\\PrgFrame2.xml";


			// Populate combos
			FillFramesCombo(this.cbFrames);
			FillColorsCombo(this.cbColors);
			FillAppearanceCombo(this.cbAppearance);

			// Both band lists use the same display texts but map them to different files. The same
			// text therefore selects a different file depending on which combo it comes from.
			m_lstVBands["No Bands"] = "Grid\\NoVBands.xml";
			m_lstVBands["2 Bands: Gray & Transparent"] = "Grid\\2VBGrayAndTransparent.xml";
			m_lstVBands["2 Bands: White & Green"] = "Grid\\2VBWhiteGreen.xml";
			m_lstVBands["3 Bands: Red, Blue, White"] = "Grid\\3VBRedBlueWhite.xml";
			m_lstVBands["4 Bands: Red, Green, Blue, White"] = "Grid\\4VBRedGreenBlueWhite.xml";

			m_lstCBands["No Bands"] = "Grid\\NoCBands.xml";
			m_lstCBands["2 Bands: Gray & Transparent"] = "Grid\\2CBGrayAndTransparent.xml";
			m_lstCBands["2 Bands: White & Green"] = "Grid\\2CBWhiteGreen.xml";
			m_lstCBands["3 Bands: Red, Blue, White"] = "Grid\\3CBRedBlueWhite.xml";
			m_lstCBands["4 Bands: Red, Green, Blue, White"] = "Grid\\4CBRedGreenBlueWhite.xml";

			FillBandsCombo(this.cbValueBands, m_lstVBands);
			FillBandsCombo(this.cbCategoryBands, m_lstCBands);

			this.m_bInitMode = false;
		}

		public override void ShowView(XmlElement axElement, bool abFromRefresh)
		{
			// The toolbar is pointed at the shared chart control and the current document before
			// the base view runs, so it acts on the document about to be shown.
			this.chartToolbar.Chart = DemoBaseView.chartControl;
			this.chartToolbar.ChartDocument = this.m_xmlChart;
			base.ShowView (axElement, abFromRefresh);
		}

		protected void FillFramesCombo(ComboBox acbFrames)
		{
			// Clearing first stops repeated calls from adding the same keys twice.
			acbFrames.Items.Clear();
			foreach (string s in m_lstFrames.Keys)
			{
				acbFrames.Items.Add(s);
			}
		}

		protected void LoadFrames(ComboBox acbFrames)
		{
			// After the color handler sets SelectedIndex to -1, SelectedItem is null and no theme
			// is loaded. Otherwise the selected text indexes m_lstFrames to get the file path.
			if (acbFrames.SelectedItem != null)
			{
				Cylarel.Chart.Layouts.Layout.LoadTheme((string) m_lstFrames[acbFrames.SelectedItem], 
					m_xmlChart.DocumentElement);
			}
		}

		private void cbFrames_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			LoadFrames(this.cbFrames);
			// Redraws from the stored view data after the theme has changed the document.
			ShowView(this.mxViewData, false);
		}

		protected void FillBandsCombo(ComboBox acbBands, SortedList alstSource)
		{
			acbBands.Items.Clear();
			foreach (string s in alstSource.Keys)
			{
				acbBands.Items.Add(s);
			}
		}

		private void cbAppearance_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			this.LoadAppearance(cbAppearance);
		}

		private void cbColors_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Setting SelectedIndex to -1 raises SelectedIndexChanged on each combo that had a
			// selection. The frame and band handlers then load nothing because SelectedItem is
			// null, but they still call ShowView.
			this.cbFrames.SelectedIndex = -1;
			this.cbAppearance.SelectedIndex = -1;
			cbValueBands.SelectedIndex = -1;
			cbCategoryBands.SelectedIndex = -1;

			// First we must preserve the actual layout so it wont be loaded!
			XmlElement xLayout = (XmlElement) m_xmlChart.SelectSingleNode("//Layout");
			// Only the Type attribute is saved and carried across the reload.
			string strChartType = xLayout.GetAttribute("Type");

			// We must load data so that the colors node exists and is read using api calls in LoadColors
			LoadData();

			// Restore chart type
			xLayout = (XmlElement) m_xmlChart.SelectSingleNode("//Layout");
			xLayout.SetAttribute("Type", strChartType);

			// Colors are applied last, after the data reload and the Type restore.
			LoadColors(this.cbColors);
		}

		protected void LoadBands(ComboBox acbBands, SortedList alstSource)
		{
			if (acbBands.SelectedItem != null)
			{
				// alstSource must be the list the combo was filled from, or the key text will not
				// resolve to a path.
				Cylarel.Chart.Layouts.Layout.LoadTheme((string) alstSource[acbBands.SelectedItem], 
					m_xmlChart.DocumentElement);
			}
		}

		private void cbValueBands_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Each band combo is paired with its own list, so the shared display texts resolve to
			// the correct file.
			LoadBands(this.cbValueBands, this.m_lstVBands);
			ShowView(this.mxViewData, false);
		}

		private void cbCategoryBands_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			LoadBands(this.cbCategoryBands, this.m_lstCBands);
			ShowView(this.mxViewData, false);
		}
		#endregion
	}
}
