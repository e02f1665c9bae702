#region Using directives
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

using Cylarel.Chart;
using Cylarel.TreeView;
using Cylarel.Chart.Layouts;
#endregion

namespace Cylarel.Chart.Demo.Views
{
	/// <summary>
	/// Summary description for CodeSampleReloadData.
	/// </summary>
	public class CodeSampleEventsReloadData : CodeSampleBase
	{
		#region Variables Declaration
		private System.Random m_Random = new System.Random();
		private System.Windows.Forms.Label label1;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		#endregion
		#region Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.pnlInformation.SuspendLayout();
			this.pnlChartAndParams.SuspendLayout();
			this.pnlParameters.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlInformation
			// 
			this.pnlInformation.Name = "pnlInformation";
			// 
			// pnlChartAndParams
			// 
			this.pnlChartAndParams.Name = "pnlChartAndParams";
			// 
			// tcCode
			// 
			this.tcCode.Name = "tcCode";
			// 
			// chartToolbar
			// 
			this.chartToolbar.Name = "chartToolbar";
			this.chartToolbar.Visible = true;
			// 
			// pnlParameters
			// 
			this.pnlParameters.Controls.Add(this.label1);
			this.pnlParameters.Name = "pnlParameters";
			// 
			// splitter2
			// 
			this.splitter2.Name = "splitter2";
			// 
			// pnlChart
			// 
			this.pnlChart.Name = "pnlChart";
			// 
			// label1
			// 
			this.label1.Dock = System.Windows.Forms.DockStyle.Top;
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label1.Location = new System.Drawing.Point(0, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(232, 56);
			this.label1.TabIndex = 2;
			this.label1.Text = "In this sample we show how the ReloadData toolbar event works. Click \"Reload Data\""+
				" toolbar button (the most left one) to see how data will be reloaded.";
			// 
			// CodeSampleEventsReloadData
			// 
			this.Name = "CodeSampleEventsReloadData";
			this.pnlInformation.ResumeLayout(false);
			this.pnlChartAndParams.ResumeLayout(false);
			this.pnlParameters.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Personalized constructor.
		/// </summary>
		public CodeSampleEventsReloadData()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			Stream loStream = ResourceLoader.GetFileStream("ReloadData.png");
			if (loStream != null) m_ImageList.Add((Bitmap)Bitmap.FromStream(loStream));

			// setup toolbar
			loStream = ResourceLoader.GetFileStream("ReloadDataToolbar.xml");
			m_xmlToolbar = new XmlDocument();
			m_xmlToolbar.Load(loStream);
			this.chartToolbar.SetStructure(m_xmlToolbar.DocumentElement);
			this.chartToolbar.BackgroundColor = SystemColors.Control;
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

		#region Overridden methods and event handlers

		/// <summary>
		/// Subscribe sample to appropriate chart control events
		/// </summary>
		/// <param name="axElement"></param>
		/// <param name="abFromRefresh"></param>
		public override void ShowView(System.Xml.XmlElement axElement, bool abFromRefresh)
		{
			// Subscribe to toolbar's "ReloadData" event
			this.chartToolbar.Chart = DemoBaseView.chartControl;
			this.chartToolbar.ChartDocument = m_xmlChart;
			// The handler is added on every show and removed in DisposeView; the two must stay
			// paired.
			this.chartToolbar.ReloadData += new ReloadDataDelegate(chartToolbar_ReloadData);

			base.ShowView (axElement, abFromRefresh);
		}
		/// <summary>
		/// Cleanup delegates
		/// </summary>
		public override void DisposeView()
		{
			// Unsubscribe from toolbar's "ReloadData" event
			this.chartToolbar.ReloadData -= new ReloadDataDelegate(chartToolbar_ReloadData);
			base.DisposeView ();
		}
		#endregion

		#region Local event handlers
		/// <summary>
		/// Handler for ReloadData event of toolbar.
		/// Changes ChartDocument data with random ones to reload chart data.
		/// </summary>
		/// <param name="axChartDocumentElement"></param>
		/// <returns></returns>
		private bool chartToolbar_ReloadData(XmlElement axChartDocumentElement)
		{
			// The "//" path finds every Data/Value element anywhere in the document, not only
			// under the given element.
			XmlNodeList lxmlValuesList = axChartDocumentElement.SelectNodes("//Data/Value");
			foreach (XmlElement lxmlValue in lxmlValuesList)
			{
				// Random.Next with an exclusive upper bound gives whole values from 5 to 29.
				lxmlValue.SetAttribute("Value", m_Random.Next(5,30).ToString());
			}
			// Returning true lets the toolbar go on and reload the chart from the changed
			// document.
			return true;
		}
		#endregion
	}
}
