/*
 * Demo view that keeps the chart toolbar's look in step with the chart's own frame. After each
 * chart layout regeneration, the Frame/Middle element of the chart document and its Fill and
 * Border are checked against the toolbar's Band. On a mismatch, the Middle element is copied into
 * the Band, the toolbar height is recomputed and the toolbar is rebuilt. After a
 * cmdChangeAppearance command, the height is recomputed from the toolbar's current Band. Both
 * paths print the toolbar XML into the fourth code tab, and ShowView attaches both handlers that
 * DisposeView detaches.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Xml;
using System.Windows.Forms;
using Cylarel.Chart;
using Cylarel.Chart.Layouts;

namespace Cylarel.Chart.Demo.Views
{
	using ChartControl = Cylarel.Chart.WinForms.ChartControl;
	using ChartEventHandler = Cylarel.Chart.WinForms.ChartEventHandler;
	using Band = Cylarel.Chart.Toolbar.Band;

	/// <summary>
	/// Summary description for CodeSampleUIToolbarView.
	/// </summary>
	public class CodeSampleUIToolbar : CodeSampleBase
	{
		private System.ComponentModel.IContainer components = null;

		public CodeSampleUIToolbar()
		{
			InitializeComponent();

	        Stream sm = ResourceLoader.GetFileStream("BandParameters.png");
	        if(sm != null)
	        {
		        m_ImageList.Add((Bitmap)Image.FromStream(sm));
	        }

	        // The layout handler later edits this same m_xmlToolbar document, and both handlers
	        // serialize it into the code tab.
	        sm = ResourceLoader.GetFileStream("ChartToolbar.xml");
            m_xmlToolbar = new XmlDocument();
			m_xmlToolbar.Load(sm);
			sm.Close();

			chartToolbar.SetStructure(m_xmlToolbar.DocumentElement);
			chartToolbar.BackgroundColor = System.Drawing.SystemColors.Control;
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


		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.pnlInformation.SuspendLayout();
            this.pnlChartAndParams.SuspendLayout();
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
            this.pnlParameters.Name = "pnlParameters";
            this.pnlParameters.TabIndex = 1;
            this.pnlParameters.Visible = false;
            // 
            // splitter2
            // 
            this.splitter2.Name = "splitter2";
            // 
            // pnlChart
            // 
            this.pnlChart.Name = "pnlChart";
            // 
            // CodeSampleUIToolbar
            // 
            this.Name = "CodeSampleUIToolbar";
            this.pnlInformation.ResumeLayout(false);
            this.pnlChartAndParams.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		public override void ShowView (System.Xml.XmlElement axElement, bool abFromRefresh)
		{
			// Every ShowView adds both handlers, so DisposeView must remove them before the next
			// ShowView.
			DemoBaseView.chartControl.AfterLayoutRegenerate += new ChartEventHandler(chartControl_AfterLayoutRegenerate);
			chartToolbar.AfterCommand += new CommandEventHandler(chartToolbar_AfterCommand);
			chartToolbar.Chart = DemoBaseView.chartControl;
			chartToolbar.ChartDocument = m_xmlChart;
			base.ShowView (axElement, abFromRefresh);
		}

		public override void DisposeView ()
		{
			DemoBaseView.chartControl.AfterLayoutRegenerate -= new ChartEventHandler(chartControl_AfterLayoutRegenerate);
			chartToolbar.AfterCommand -= new CommandEventHandler(chartToolbar_AfterCommand);
			base.DisposeView ();
		}

		private bool chartControl_AfterLayoutRegenerate(ChartControl chart)
		{
			int height;

			bool bResize = false;

			// FIRST CHECK CHART DOCUMENT LAYOUT
			XmlElement frameMiddleElement = (XmlElement)m_xmlChart.SelectSingleNode("//ComponentLayout/Frame/Middle");

			// Without a Frame/Middle element, nothing is compared or copied and the handler just
			// returns true.
			if(frameMiddleElement != null)
			{
				XmlElement frameFillElement = (XmlElement)frameMiddleElement.SelectSingleNode("Fill");
				XmlElement frameBorderElement = null;
				if(frameFillElement != null)
					frameBorderElement = (XmlElement)frameFillElement.SelectSingleNode("Border");

				// CHECK TOOLBAR LAYOUT
				XmlElement toolbarBandElement = (XmlElement)m_xmlToolbar.DocumentElement.SelectSingleNode("//Band");

				// A toolbar document without a Band gets an empty one appended to its root, so the
				// comparison and the copy below always have a target.
				if(toolbarBandElement == null)
				{
					toolbarBandElement = (XmlElement)m_xmlToolbar.DocumentElement.AppendChild(m_xmlToolbar.CreateElement("Band"));
				}

				XmlElement toolbarFillElement = (XmlElement)toolbarBandElement.SelectSingleNode("Fill");
				XmlElement toolbarBorderElement = null;

				if(toolbarFillElement != null)
					toolbarBorderElement = (XmlElement)toolbarFillElement.SelectSingleNode("Border");

				// Wraps the chart's Middle element, so the height below comes from the chart
				// document's settings, not the toolbar's.
				Band documentBand = new Band(frameMiddleElement);

				// A refresh is needed unless CompareElements accepts the Middle/Band pair and, at
				// both the Fill and the Fill/Border level, the elements are either missing on both
				// sides or present on both and accepted by CompareElements. If only one side has
				// the element, a refresh is forced.
				if(!(CompareElements(frameMiddleElement,toolbarBandElement) &&
					(((frameFillElement == null) && (toolbarFillElement == null)) || 
					((frameFillElement != null) && (toolbarFillElement != null) && CompareElements(frameFillElement,toolbarFillElement))) &&
					(((frameBorderElement == null) && (toolbarBorderElement == null)) || 
					((frameBorderElement != null) && (toolbarBorderElement != null) && CompareElements(frameBorderElement,toolbarBorderElement))))) 
				{
					// Toolbar need refresh
					bResize = true;
				}

				if(bResize)
				{
					// Height is 32 when a Fill exists with ShowShadow false, and 38 otherwise,
					// including when there is no Fill. A Border adds twice its width, so a
					// shadowless band with Border width 3 gives 32 + 6 = 38.
					if((documentBand.Fill != null) && (documentBand.Fill.ShowShadow == false))
						height = 32;
					else
						height = 38;

					// Height changing
					if((documentBand.Fill != null) && (documentBand.Fill.Border != null))
						height += 2 * documentBand.Fill.Border.Width;

					// START Copy Frame/Middle to Band

					XmlElement middleCloneElement = (XmlElement)frameMiddleElement.CloneNode(true);

					// The image attributes are dropped from the deep copy, so only the remaining
					// attributes and children reach the Band.
					middleCloneElement.RemoveAttribute("LeftImage");
					middleCloneElement.RemoveAttribute("CenterImage");
					middleCloneElement.RemoveAttribute("RightImage");

					// If not copied as "Override" it will inherit other attributes as Font and Color!
					middleCloneElement.SetAttribute("Cylarel.Chart.LoadMode","Override");

					if(toolbarBandElement != null)
					{
						Cylarel.Chart.Layouts.Layout.CopyTheme(middleCloneElement,toolbarBandElement);
					}

					// END COPY

					// Updating code after changing
					TabPage pageCode = this.tcCode.TabPages[3];
					RichTextBox taCode = (RichTextBox)pageCode.Tag;

					StringBuilder sbCode = new StringBuilder();
					System.IO.StringWriter swCode = new System.IO.StringWriter(sbCode);

					XmlTextWriter xtwWriter = new XmlTextWriter(swCode);
					xtwWriter.Formatting = System.Xml.Formatting.Indented;
					xtwWriter.Indentation = 1;
					xtwWriter.IndentChar = '\t';

					m_xmlToolbar.WriteTo(xtwWriter);

					taCode.Text = sbCode.ToString();

					// Changing toolbar controls to refresh width
					this.chartToolbar.Height = height;
					this.chartToolbar.SetStructure(m_xmlToolbar.DocumentElement);
					this.chartToolbar.Refresh();
				}
			}
			// Returns true whether or not a refresh happened.
			return true;
		}

		private bool chartToolbar_AfterCommand(Object sender, CommandEventArgs e)
		{
			// Any other command is ignored, and so is this one while the toolbar has no Band.
			if(e.Command.GetAttribute("Command") == "cmdChangeAppearance")
			{
				if(chartToolbar.Band != null)
				{
					int height;
					// Uses the same height rule as the layout handler, but reads the toolbar's own
					// Band after the command has changed it.
					if((chartToolbar.Band.Fill != null) && (chartToolbar.Band.Fill.ShowShadow == false))
						height = 32;
					else
						height = 38;

					// Height changing
					if((chartToolbar.Band.Fill != null) && (chartToolbar.Band.Fill.Border != null))
						height += 2 * chartToolbar.Band.Fill.Border.Width;

					// Changing toolbar controls to refresh after changing other controls position
					this.chartToolbar.Height = height;

					// Updating code after changing
					TabPage pageCode = this.tcCode.TabPages[3];
					RichTextBox taCode = (RichTextBox)pageCode.Tag;

					StringBuilder sbCode = new StringBuilder();
					System.IO.StringWriter swCode = new System.IO.StringWriter(sbCode);

					XmlTextWriter xtwWriter = new XmlTextWriter(swCode);
					xtwWriter.Formatting = System.Xml.Formatting.Indented;
					xtwWriter.Indentation = 1;
					xtwWriter.IndentChar = '\t';

					m_xmlToolbar.WriteTo(xtwWriter);

					taCode.Text = sbCode.ToString();

					// Rebuilds the toolbar from m_xmlToolbar; unlike the layout handler, no
					// explicit Refresh follows.
					this.chartToolbar.SetStructure(m_xmlToolbar.DocumentElement);
				}
			}

			return false;
		}

	}
}
