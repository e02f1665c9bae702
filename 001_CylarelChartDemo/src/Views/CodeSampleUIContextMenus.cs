/*
 * Lets the user turn the shared chart control's context menus on and off. ShowView copies the
 * control's current ContextMenuEnabled value into the checkbox, and changing the checkbox writes
 * it back, so the checkbox mirrors a setting held on the chart control.
 */
using System;
using System.IO;
using System.Xml;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace Cylarel.Chart.Demo.Views
{
	/// <summary>
	/// Summary description for CodeSampleContextMenus.
	/// </summary>
	public class CodeSampleUIContextMenus : CodeSampleBase
	{
		#region Private Variables

		private System.Windows.Forms.CheckBox chkContextMenusEnabled;
		private System.Windows.Forms.Label label1;

		private System.ComponentModel.IContainer components = null;

		#endregion

		public CodeSampleUIContextMenus()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			Stream oImageStream = ResourceLoader.GetFileStream("ContextMenu.png");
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
			this.chkContextMenusEnabled = new System.Windows.Forms.CheckBox();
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
			this.pnlParameters.Controls.Add(this.label1);
			this.pnlParameters.Controls.Add(this.chkContextMenusEnabled);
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
			// chkContextMenusEnabled
			// 
			this.chkContextMenusEnabled.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.chkContextMenusEnabled.Location = new System.Drawing.Point(8, 48);
			this.chkContextMenusEnabled.Name = "chkContextMenusEnabled";
			this.chkContextMenusEnabled.Size = new System.Drawing.Size(144, 24);
			this.chkContextMenusEnabled.TabIndex = 0;
			this.chkContextMenusEnabled.Text = "Enable Context Menus";
			this.chkContextMenusEnabled.CheckedChanged += new System.EventHandler(this.chkContextMenusEnabled_CheckedChanged);
			// 
			// label1
			// 
			this.label1.Dock = System.Windows.Forms.DockStyle.Top;
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label1.Location = new System.Drawing.Point(0, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(232, 40);
			this.label1.TabIndex = 1;
			this.label1.Text = "Enable context menus and try right-click different chart areas to see how context" +
				" menus work.";
			// 
			// CodeSampleUIContextMenus
			// 
			this.Name = "CodeSampleUIContextMenus";
			this.pnlInformation.ResumeLayout(false);
			this.pnlParameters.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		public override void ShowView(XmlElement axElement, bool abFromRefresh)
		{
			base.ShowView (axElement, abFromRefresh);
			// Setting Checked raises CheckedChanged only when the value actually changes, and the
			// handler then writes back the same value it just read.
			this.chkContextMenusEnabled.Checked = DemoBaseView.chartControl.ContextMenuEnabled;
		}

		private void chkContextMenusEnabled_CheckedChanged(object sender, System.EventArgs e)
		{
			// The change applies straight to the chart control rather than to the chart XML, so no
			// ValueChanged call is needed.
			DemoBaseView.chartControl.ContextMenuEnabled = this.chkContextMenusEnabled.Checked;
		}
	}
}
