/*
 * Opens a chart parameters window bound to the demo's shared chart control and to the root of this
 * sample's chart XML when the button is clicked.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace Cylarel.Chart.Demo.Views
{
	/// <summary>
	/// Summary description for CodeSampleChartParameters.
	/// </summary>
	public class CodeSampleUIChartParameters : CodeSampleBase
	{
		#region Private Variables

		private System.Windows.Forms.Button cmdParameters;

		private System.ComponentModel.IContainer components = null;

		#endregion

		public CodeSampleUIChartParameters()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			Stream oImageStream = ResourceLoader.GetFileStream("Properties.png");
			if (oImageStream != null)
			{
				// Initialize sample preview image
				//
				m_ImageList.Add((Bitmap)Image.FromStream(oImageStream));
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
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
			// cmdParameters
			// 
			this.cmdParameters.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.cmdParameters.Location = new System.Drawing.Point(8, 8);
			this.cmdParameters.Name = "cmdParameters";
			this.cmdParameters.Size = new System.Drawing.Size(120, 23);
			this.cmdParameters.TabIndex = 1;
			this.cmdParameters.Text = "Show Chart Parameters";
			this.cmdParameters.Click += new System.EventHandler(this.cmdParameters_Click);
			// 
			// CodeSampleChartParameters
			// 
			this.Name = "CodeSampleChartParameters";
			this.pnlInformation.ResumeLayout(false);
			this.pnlParameters.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private void cmdParameters_Click(object sender, System.EventArgs e)
		{
			// A new window is created on each click. Show returns without waiting, so several
			// windows can be open at the same time.
			ChartParametersForm oForm = new ChartParametersForm();
			oForm.Chart = DemoBaseView.chartControl;
			// The form gets the whole document root rather than one element, so every part of the
			// layout is exposed to it.
			oForm.ChartLayout = m_xmlChart.DocumentElement;
			oForm.Show();
		}
	}
}
