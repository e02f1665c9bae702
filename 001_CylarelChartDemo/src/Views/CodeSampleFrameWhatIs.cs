/*
 * A chart demo view that applies a chosen frame theme to the chart document. InitiateView fills a
 * sorted map from display names to theme file paths and lists its keys in a combo box, with
 * m_bInitMode set around the fill. Choosing an item loads that theme file into m_xmlChart through
 * Layout.LoadTheme and shows the view again. The button shows the parameters of the first Frame
 * element along with the chart document.
 */
#region Using directives
using System;
using System.IO;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.Xml;

using Cylarel.Chart;
using Cylarel.Chart.Layouts;
using Cylarel.TreeView;
using System.Drawing.Drawing2D;
#endregion

namespace Cylarel.Chart.Demo.Views
{
	/// <summary>
	/// Summary description for CodeSampleFrameWhatIs.
	/// </summary>
	public class CodeSampleFrameWhatIs : CodeSampleBase
	{
		#region Variables Declaration
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.ComboBox cbFrames;
		private System.Windows.Forms.Button cmdParameters;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Maps each display name to a theme file path. The SortedList keeps its keys in order, so
		/// the combo lists them sorted.
		/// </summary>
		protected System.Collections.SortedList m_lstFrames = new SortedList();
		#endregion
		#region Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.cbFrames = new System.Windows.Forms.ComboBox();
			this.label4 = new System.Windows.Forms.Label();
			this.cmdParameters = new System.Windows.Forms.Button();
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
			this.pnlParameters.Controls.Add(this.cmdParameters);
			this.pnlParameters.Controls.Add(this.cbFrames);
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
			// cbFrames
			// 
			this.cbFrames.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbFrames.Location = new System.Drawing.Point(88, 16);
			this.cbFrames.Name = "cbFrames";
			this.cbFrames.Size = new System.Drawing.Size(128, 21);
			this.cbFrames.TabIndex = 67;
			this.cbFrames.SelectedIndexChanged += new System.EventHandler(this.cbFrames_SelectedIndexChanged);
			// 
			// label4
			// 
			this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label4.Location = new System.Drawing.Point(8, 16);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(80, 20);
			this.label4.TabIndex = 68;
			this.label4.Text = "Select Frame:";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cmdParameters
			// 
			this.cmdParameters.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cmdParameters.Location = new System.Drawing.Point(8, 48);
			this.cmdParameters.Name = "cmdParameters";
			this.cmdParameters.Size = new System.Drawing.Size(208, 23);
			this.cmdParameters.TabIndex = 69;
			this.cmdParameters.Text = "Change Frame Parameters";
			this.cmdParameters.Click += new System.EventHandler(this.cmdParameters_Click);
			// 
			// CodeSampleFrameWhatIs
			// 
			this.Name = "CodeSampleFrameWhatIs";
			this.pnlInformation.ResumeLayout(false);
			this.pnlParameters.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Constructor
		/// </summary>
		public CodeSampleFrameWhatIs()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			Stream loStream = ResourceLoader.GetFileStream("Themes.png");
			if (loStream != null) m_ImageList.Add((Bitmap)Bitmap.FromStream(loStream));
		}
		#region IDisposable member 
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion
		#region Overridden methods

		public override void InitiateView(System.Xml.XmlElement axElement, TreeNode aoTreeNode, bool abFromRefresh)
		{
			base.InitiateView (axElement, aoTreeNode, abFromRefresh);
			// m_bInitMode stays true only while the map and the combo are filled, and it is
			// cleared once filling is done.
			m_bInitMode = true;

			// Assigning through the indexer overwrites an existing key, so calling InitiateView
			// again does not add duplicate entries.
			m_lstFrames["Image Frame: Blue"] = "Frames\\ImageFrameBlue.xml";
			m_lstFrames["Image Frame: Gray"] = "Frames\\ImageFrameGray.xml";
			m_lstFrames["Image Frame: Ice"] = "Frames\\ImageFrameIce.xml";
			m_lstFrames["Image Frame: Metal"] = "Frames\\ImageFrameMetal.xml";
			m_lstFrames["Image Frame: Orange"] = "Frames\\ImageFrameOrange.xml";
			m_lstFrames["Image Frame: Sea"] = "Frames\\ImageFrameSea.xml";
			m_lstFrames["Image Frame: Yellow"] = "Frames\\ImageFrameYellow.xml";
			m_lstFrames["Programming Frame 1"] = "Frames\\PrgFrame1.xml";
			m_lstFrames["Programming Frame 2"] = "Frames\\PrgFrame2.xml";
			FillFramesCombo(cbFrames);
			m_bInitMode = false;
		}
		#endregion

		#region local methods
		/// <summary>
		/// Fill Frames combo.
		/// </summary>
		/// <param name="acbFrames"></param>
		protected void FillFramesCombo(ComboBox acbFrames)
		{
			// The combo is cleared first, so a repeated fill replaces the items instead of
			// appending to them.
			acbFrames.Items.Clear();
			foreach (string lsFrame in m_lstFrames.Keys)
				acbFrames.Items.Add(lsFrame);
		}

		/// <summary>
		/// Load selected frame.
		/// </summary>
		/// <param name="acbFrames"></param>
		protected void LoadFrames(ComboBox acbFrames)
		{
			// With nothing selected, nothing is loaded; otherwise the selected display name is
			// looked up to get its file path.
			if (acbFrames.SelectedItem != null)
				Cylarel.Chart.Layouts.Layout.LoadTheme((string)m_lstFrames[acbFrames.SelectedItem], m_xmlChart.DocumentElement);
		}
		#endregion
		#region Local event handlers
		/// <summary>
		/// Load selected frame.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cbFrames_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			LoadFrames(cbFrames);
			// Passes the stored view data back in, with abFromRefresh false, so the chart is shown
			// again with the newly loaded frame.
			this.ShowView(mxViewData, false);
		}
		/// <summary>
		/// Shows the Frame paramter.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cmdParameters_Click(object sender, System.EventArgs e)
		{
			// Only the first Frame element anywhere in the document is used; if there is none, the
			// button does nothing.
			XmlElement lxmlFrame = (XmlElement)m_xmlChart.SelectSingleNode("//Frame");
			if (lxmlFrame != null)
			{
				ShowParameters(lxmlFrame);
				ShowChartDocument();
			}
		}
		#endregion
	}
}
