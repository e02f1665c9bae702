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
	/// Summary description for CodeSampleEventsToolbarCommand.
	/// </summary>
	public class CodeSampleEventsToolbarCommand : CodeSampleBase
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
			this.label1.Size = new System.Drawing.Size(232, 56);
			this.label1.TabIndex = 3;
			this.label1.Text = "This sample demonstrates how the Before and After Toolbar Command Processing even" +
				"ts work. Click any toolbar button to see how corresponding tiles will be changed" +
				".";
			// 
			// CodeSampleEventsToolbarCommand
			// 
			this.Name = "CodeSampleEventsToolbarCommand";
			this.pnlInformation.ResumeLayout(false);
			this.pnlChartAndParams.ResumeLayout(false);
			this.pnlParameters.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Personalized constructor.
		/// </summary>
		public CodeSampleEventsToolbarCommand()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			Stream loStream = ResourceLoader.GetFileStream("ReloadData.png");
			if (loStream != null) m_ImageList.Add((Bitmap)Bitmap.FromStream(loStream));

			// setup toolbar
			loStream = ResourceLoader.GetFileStream("BGLoadThemesToolbar.xml");
			m_xmlToolbar = new XmlDocument();
			m_xmlToolbar.Load(loStream);
			loStream.Close();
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
			// Subscribe to toolbar's "BeforeCommand" and "AfterCommand" events
			this.chartToolbar.Chart = DemoBaseView.chartControl;
			this.chartToolbar.ChartDocument = m_xmlChart;
			// Both handlers are attached per show and detached in DisposeView; unbalanced calls
			// would update the titles twice.
			this.chartToolbar.BeforeCommand += new CommandEventHandler(chartToolbar_BeforeCommand);
			this.chartToolbar.AfterCommand += new CommandEventHandler(chartToolbar_AfterCommand);
			base.ShowView (axElement, abFromRefresh);
		}
		/// <summary>
		/// Cleanup delegates
		/// </summary>
		public override void DisposeView()
		{
			// Unsubscribe from toolbar's "BeforeCommand" and "AfterCommand" events
			this.chartToolbar.BeforeCommand -= new CommandEventHandler(chartToolbar_BeforeCommand);
			this.chartToolbar.AfterCommand -= new CommandEventHandler(chartToolbar_AfterCommand);
			base.DisposeView ();
		}
		#endregion

		#region Local event handlers
		/// <summary>
		/// Executed before the chartToolbar command
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		/// <returns></returns>
		private bool chartToolbar_BeforeCommand(object sender, CommandEventArgs e)
		{
			XmlElement lxmlTitlesList = (XmlElement)this.m_xmlChart.SelectSingleNode("//ComponentLayout/Titles");
			// The first title is kept as is; the second shows the command before it runs and the
			// third shows it after.
			XmlElement lxmlTitles2 = (XmlElement)lxmlTitlesList.SelectSingleNode("TextBlock[2]");
			// A missing second title is created once and reused on later commands.
			if (lxmlTitles2 == null)
			{
				// create new title element by cloning existing one title.
				lxmlTitles2 = (XmlElement)lxmlTitlesList.AppendChild(m_xmlChart.CreateElement("TextBlock"));
				// The new title copies the first title's Style so it looks the same; this needs at
				// least one Title with a Style.
				XmlElement lxmlTitlesFrame = (XmlElement)lxmlTitlesList.SelectSingleNode("TextBlock/Style");
				lxmlTitles2.AppendChild(lxmlTitlesFrame.CloneNode(true));
			}
			// The text uses the Command attribute of the toolbar button element that raised the
			// event.
			lxmlTitles2.SetAttribute("Text", "Before the " + e.Command.GetAttribute("Command"));
			// Returning true lets the command go ahead.
			return true;
		}

		/// <summary>
		/// Executed after the chartToolbar command
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		/// <returns></returns>
		private bool chartToolbar_AfterCommand(object sender, CommandEventArgs e)
		{
			XmlElement lxmlTitlesList = (XmlElement)this.m_xmlChart.SelectSingleNode("//ComponentLayout/Titles");
			// XPath positions start at 1, so Title[3] is the third title; if only one exists, the
			// new one becomes the second.
			XmlElement lxmlTitles3 = (XmlElement)lxmlTitlesList.SelectSingleNode("TextBlock[3]");
			if (lxmlTitles3 == null)
			{
				// create new title element by cloning existing one title.
				lxmlTitles3 = (XmlElement)lxmlTitlesList.AppendChild(m_xmlChart.CreateElement("TextBlock"));
				XmlElement lxmlTitlesFrame = (XmlElement)lxmlTitlesList.SelectSingleNode("TextBlock/Style");
				lxmlTitles3.AppendChild(lxmlTitlesFrame.CloneNode(true));
			}
			lxmlTitles3.SetAttribute("Text", "After the " + e.Command.GetAttribute("Command"));
			return true;
		}
		#endregion
	}
}
