/*
 * A chart demo view that keeps a toolbar's band appearance in step with the chart frame each time
 * the chart layout is regenerated. The constructor loads the toolbar structure into m_xmlToolbar.
 * ShowView attaches before and after regeneration handlers and binds the toolbar to the shared
 * chart control and to m_xmlChart, and DisposeView detaches the handlers. After each regeneration,
 * the handler compares the chart's Frame/Middle element, its Fill and its Border with the
 * toolbar's Band element. If they differ, it copies the frame into the band, resizes the toolbar
 * and applies the edited structure again.
 */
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
	using ChartControl = Cylarel.Chart.WinForms.ChartControl;
	using ChartEventHandler = Cylarel.Chart.WinForms.ChartEventHandler;
	using Band = Cylarel.Chart.Toolbar.Band;

	/// <summary>
	/// Summary description for CodeSampleEventsLayoutRegeneration.
	/// </summary>
	public class CodeSampleEventsLayoutRegeneration : CodeSampleBase
	{
		#region Variables Declaration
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
			this.label1.Size = new System.Drawing.Size(232, 80);
			this.label1.TabIndex = 1;
			this.label1.Text = "In this sample we are using AfterLayoutRegenerate event to change toolbar appearance" +
				" when chart frame is changed. Change frame background color using toolbar, or lo" +
				"ad theme, that has frame definition to see how it works.";
			// 
			// CodeSampleEventsLayoutRegeneration
			// 
			this.Name = "CodeSampleEventsLayoutRegeneration";
			this.pnlInformation.ResumeLayout(false);
			this.pnlChartAndParams.ResumeLayout(false);
			this.pnlParameters.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Code constructor.
		/// </summary>
		public CodeSampleEventsLayoutRegeneration()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			Stream loStream = ResourceLoader.GetFileStream("ReloadData.png");
			if (loStream != null) m_ImageList.Add((Bitmap)Bitmap.FromStream(loStream));

			// m_xmlToolbar is kept as a field because the after-regeneration handler edits it and
			// applies it again later.
			loStream = ResourceLoader.GetFileStream("BGLoadThemesToolbar.xml");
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
		/// Subscribe the sample to the appropriate chart control events
		/// </summary>
		/// <param name="axElement"></param>
		/// <param name="abFromRefresh"></param>
		public override void ShowView(System.Xml.XmlElement axElement, bool abFromRefresh)
		{
			DemoBaseView.chartControl.BeforeLayoutRegenerate += new ChartEventHandler(chartControl_BeforeLayoutRegenerate);
			DemoBaseView.chartControl.AfterLayoutRegenerate += new ChartEventHandler(chartControl_AfterLayoutRegenerate);

			// The toolbar acts on the same chart control and the same document that the handlers
			// read.
			this.chartToolbar.Chart = DemoBaseView.chartControl;
			this.chartToolbar.ChartDocument = m_xmlChart;

			base.ShowView (axElement, abFromRefresh);
		}

		/// <summary>
		/// Clean up subscribers
		/// </summary>
		public override void DisposeView()
		{
			DemoBaseView.chartControl.BeforeLayoutRegenerate -= new ChartEventHandler(chartControl_BeforeLayoutRegenerate);
			DemoBaseView.chartControl.AfterLayoutRegenerate -= new ChartEventHandler(chartControl_AfterLayoutRegenerate);

			base.DisposeView ();
		}
		#endregion

		#region Local event handlers

		/// <summary>
		/// Handler for BeforeLayoutRegenerate event of chart control
		/// </summary>
		/// <param name="chart"></param>
		/// <returns>false will cancel operation</returns>
		private bool chartControl_BeforeLayoutRegenerate(ChartControl chart)
		{
			// Returning true lets the regeneration go ahead; the doc comment says false cancels
			// it.
			return true;
		}

		/// <summary>
		/// Handler for AfterLayoutRegenerate event of chart control.
		/// </summary>
		/// <param name="chart"></param>
		/// <returns>false will cancel operation</returns>
		private bool chartControl_AfterLayoutRegenerate(ChartControl chart)
		{
			// Height 32 is used only if the band turns out to have a fill without a shadow.
			int liHeight = 32;
			bool lbRefresh = false;
			// Only the first match is used; if the chart has no frame middle, the toolbar is left
			// unchanged.
			XmlElement lxmlMid = (XmlElement)m_xmlChart.SelectSingleNode("//ComponentLayout/Frame/Middle");
			if (lxmlMid != null)
			{
				XmlElement lxmlMidFillName = (XmlElement)lxmlMid.SelectSingleNode("Fill");
				XmlElement lxmlMidFillBorder = null;
				if (lxmlMidFillName != null) lxmlMidFillBorder = (XmlElement)lxmlMidFillName.SelectSingleNode("Border");
				// The first Band anywhere in the toolbar document is the target; if there is none,
				// an empty one is added so that the comparison and copy have a destination.
				XmlElement lxmlBandFrame = (XmlElement)m_xmlToolbar.DocumentElement.SelectSingleNode("//Band");
				if (lxmlBandFrame == null) lxmlBandFrame = (XmlElement)m_xmlToolbar.DocumentElement.AppendChild(m_xmlToolbar.CreateElement("Band"));
				XmlElement lxmlBandFillName = (XmlElement)lxmlBandFrame.SelectSingleNode("Fill");;
				XmlElement lxmlBandFillBorder = null;
				if (lxmlBandFillName != null) lxmlBandFillBorder = (XmlElement)lxmlBandFillName.SelectSingleNode("Border");
				// copy paths from data structure to frame
				XmlElement lxmlFrame = (XmlElement)lxmlMid.CloneNode(true);
				// The image attributes are taken off the clone before the comparison, so they
				// count as no difference and are never copied to the toolbar.
				lxmlFrame.RemoveAttribute("LeftImage");
				lxmlFrame.RemoveAttribute("CenterImage");
				lxmlFrame.RemoveAttribute("RightImage");
				// --
				Band loBand = new Band(lxmlFrame);
				// The toolbar is updated if CompareElements reports a mismatch for the frame, the
				// Fill or the Border, or if a Fill or a Border is present on only one side.
				if (!CompareElements(lxmlFrame, lxmlBandFrame) 
					|| ((lxmlMidFillName == null || lxmlBandFillName == null) && lxmlMidFillName != lxmlBandFillName)
					|| (lxmlMidFillName != null && lxmlBandFillName != null && !CompareElements(lxmlMidFillName, lxmlBandFillName))
					|| ((lxmlMidFillBorder == null || lxmlBandFillBorder == null) && lxmlMidFillBorder != lxmlBandFillBorder)
					|| (lxmlMidFillBorder != null && lxmlBandFillBorder != null && !CompareElements(lxmlMidFillBorder, lxmlBandFillBorder)))
				    
				{
					lbRefresh = true;
					// With no fill, or with a shadow, the height is 38. Each side then adds the
					// border width: for example, a shadow with a border width of 2 gives 38 + 2*2
					// = 42.
					if ((loBand.Fill != null) && (!loBand.Fill.ShowShadow)) liHeight = 32;
					else liHeight = 38;
					if ((loBand.Fill != null) && (loBand.Fill.Border != null)) liHeight += (2 * loBand.Fill.Border.Width);
					// The Override mode attribute is set on the clone, so CopyTheme carries it
					// into the band.
					lxmlFrame.SetAttribute("Cylarel.Chart.LoadMode", "Override");
					// Copy frame properties from data structure.
					if (lxmlBandFrame != null) Cylarel.Chart.Layouts.Layout.CopyTheme(lxmlFrame, lxmlBandFrame);
					// --
					this.chartToolbar.Height = liHeight;
					// The structure must be applied again for the edited band to take effect;
					// Refresh then repaints the toolbar.
					this.chartToolbar.SetStructure(m_xmlToolbar.DocumentElement);
					this.chartToolbar.Refresh();
				}
			}
			// Returning true does not depend on whether the toolbar changed.
			return true;
		}
		#endregion
	}
}
