/*
 * Builds a chart demo view that overwrites every //Data/Value element of the chart document with
 * random numbers. A single reload goes through the toolbar's ReloadData event, which ShowView
 * subscribes and DisposeView removes. Repeated reloads come from a timer: while the button has it
 * switched on, it passes the toolbar a Button element with Command="cmdReloadData", which
 * InitiateView builds. The constructor loads the toolbar structure and the view's icon from
 * embedded resources.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Timers;
using System.Windows.Forms;
using System.Xml;
using Cylarel.Chart;
using System.IO;

namespace Cylarel.Chart.Demo.Views
{
	/// <summary>
	/// Summary description for CodeSampleUIExecuteCommandView.
	/// </summary>
	public class CodeSampleUIExecuteCommand : CodeSampleBase
	{
		private System.Windows.Forms.NumericUpDown nudInterval;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button cmdStartReload;
		private System.Timers.Timer tmrReloadData;

		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// One generator serves every reload; Next(5,30) excludes the upper bound, so the values
		/// run from 5 to 29.
		/// </summary>
		private System.Random m_Random = new System.Random();
		private bool m_bReloadEnabled = false;
		/// <summary>
		/// Built by InitiateView and never appended to the document, so it is only the command
		/// descriptor that the timer passes to ExecuteCommand.
		/// </summary>
		private XmlElement m_xReloadCommand;


		public CodeSampleUIExecuteCommand()
		{
			InitializeComponent();
	        Stream sm = ResourceLoader.GetFileStream("ReloadData.png");
	        if(sm != null)
	        {
		        m_ImageList.Add((Bitmap)Image.FromStream(sm));
	        }
			
	        sm = ResourceLoader.GetFileStream("ChartToolbar.xml");
            m_xmlToolbar = new XmlDocument();
			m_xmlToolbar.Load(sm);
			sm.Close();
		
			// The toolbar layout is read once here; ShowView later binds this same toolbar to the
			// chart control and its document.
			chartToolbar.SetStructure(m_xmlToolbar.DocumentElement);
			chartToolbar.BackgroundColor = SystemColors.Control;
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
            this.nudInterval = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.cmdStartReload = new System.Windows.Forms.Button();
            this.tmrReloadData = new System.Timers.Timer();
            this.pnlInformation.SuspendLayout();
            this.pnlChartAndParams.SuspendLayout();
            this.pnlParameters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudInterval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tmrReloadData)).BeginInit();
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
            this.pnlParameters.Controls.Add(this.nudInterval);
            this.pnlParameters.Controls.Add(this.label1);
            this.pnlParameters.Controls.Add(this.cmdStartReload);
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
            // nudInterval
            // 
            this.nudInterval.Increment = new decimal(new int[] {
                                                                    100,
                                                                    0,
                                                                    0,
                                                                    0});
            this.nudInterval.Location = new System.Drawing.Point(64, 8);
            this.nudInterval.Maximum = new decimal(new int[] {
                                                                 10000,
                                                                 0,
                                                                 0,
                                                                 0});
            this.nudInterval.Minimum = new decimal(new int[] {
                                                                 100,
                                                                 0,
                                                                 0,
                                                                 0});
            this.nudInterval.Name = "nudInterval";
            this.nudInterval.Size = new System.Drawing.Size(72, 20);
            this.nudInterval.TabIndex = 5;
            this.nudInterval.Value = new decimal(new int[] {
                                                               500,
                                                               0,
                                                               0,
                                                               0});
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.label1.Location = new System.Drawing.Point(8, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 20);
            this.label1.TabIndex = 4;
            this.label1.Text = "Interval:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmdStartReload
            // 
            this.cmdStartReload.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmdStartReload.Location = new System.Drawing.Point(144, 8);
            this.cmdStartReload.Name = "cmdStartReload";
            this.cmdStartReload.Size = new System.Drawing.Size(75, 20);
            this.cmdStartReload.TabIndex = 3;
            this.cmdStartReload.Text = "Start Reload";
            this.cmdStartReload.Click += new System.EventHandler(this.cmdStartReload_Click);
            // 
            // tmrReloadData
            // 
            this.tmrReloadData.Interval = 500;
            this.tmrReloadData.SynchronizingObject = this;
            this.tmrReloadData.Elapsed += new System.Timers.ElapsedEventHandler(this.tmrReloadData_Elapsed);
            // 
            // CodeSampleUIExecuteCommand
            // 
            this.Name = "CodeSampleUIExecuteCommand";
            this.pnlInformation.ResumeLayout(false);
            this.pnlChartAndParams.ResumeLayout(false);
            this.pnlParameters.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudInterval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tmrReloadData)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

		public override void InitiateView (System.Xml.XmlElement axElement, System.Windows.Forms.TreeNode aoTreeNode, bool abFromRefresh)
		{
			base.InitiateView (axElement, aoTreeNode, abFromRefresh);
			// CreateElement does not insert the node, so this Button stays outside the chart
			// document's tree.
			m_xReloadCommand = m_xmlChart.CreateElement("Button");
			m_xReloadCommand.SetAttribute("Command","cmdReloadData");
		}

		public override void ShowView (System.Xml.XmlElement axElement, bool abFromRefresh)
		{
			chartToolbar.Chart = DemoBaseView.chartControl;
			chartToolbar.ChartDocument = m_xmlChart;
			chartToolbar.ReloadData += new ReloadDataDelegate(chartToolbar_ReloadData);
			base.ShowView (axElement, abFromRefresh);
		}

		public override void DisposeView ()
		{
			// A new delegate for the same instance and method compares equal, so this removes the
			// handler that ShowView added. Each ShowView needs a matching DisposeView, or an extra
			// copy stays subscribed.
			chartToolbar.ReloadData -= new ReloadDataDelegate(chartToolbar_ReloadData);
			base.DisposeView ();
		}

		#region ChartToolbar events for Single Reload

		private bool chartToolbar_ReloadData(XmlElement axChartDocumentElement)
		{
			// XPath - Select all Value elements
			XmlNodeList valueList = axChartDocumentElement.SelectNodes("//Data/Value");
		
			// Iterate with foreach through the selected Value nodes
			foreach(XmlElement valueElement in valueList)
				// Change random the Value attributes
				valueElement.SetAttribute("Value",m_Random.Next(5,30).ToString());

			return true;
		}
		#endregion

		#region Timer events for Series Reload

		private void tmrReloadData_Elapsed(object sender, System.Timers.ElapsedEventArgs e) 
		{
			// Disabling first stops further Elapsed events from queuing while the command runs.
			// SynchronizingObject is this view, so the handler runs on the UI thread.
			tmrReloadData.Enabled = false;
			chartToolbar.ExecuteCommand(m_xReloadCommand);
			tmrReloadData.Enabled = true;
		}

		private void cmdStartReload_Click(object sender, System.EventArgs e) 
		{
			m_bReloadEnabled = !m_bReloadEnabled;
			if(m_bReloadEnabled)
				cmdStartReload.Text = "Stop Reload";
			else
				cmdStartReload.Text = "Start Reload";
			// The interval is read only here, so a new NumericUpDown value (100 to 10000 ms,
			// default 500) takes effect on the next Start click.
			tmrReloadData.Interval = (double)nudInterval.Value;
			tmrReloadData.Enabled = m_bReloadEnabled;
		}
		#endregion

	}
}
