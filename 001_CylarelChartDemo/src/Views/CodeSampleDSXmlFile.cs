using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace Cylarel.Chart.Demo.Views
{
	/// <summary>
	/// Summary description for XMLFile.
	/// </summary>
	public class CodeSampleDSXmlFile : Cylarel.Chart.Demo.Views.CodeSampleBase
	{
		private System.Windows.Forms.Button cmdReload;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public CodeSampleDSXmlFile()
		{
			//
			// Required for Windows Form Designer support
			//
			this.InitializeComponent();
			
			//add image
			System.IO.Stream oImage = ResourceLoader.GetFileStream("DataSource.png");
			// If the resource is missing, the view simply has no image.
			if (oImage != null)
				m_ImageList.Add((Bitmap)System.Drawing.Image.FromStream(oImage));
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.cmdReload = new System.Windows.Forms.Button();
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
			this.pnlParameters.Controls.Add(this.cmdReload);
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
			// cmdReload
			// 
			this.cmdReload.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cmdReload.Location = new System.Drawing.Point(8, 16);
			this.cmdReload.Name = "cmdReload";
			this.cmdReload.Size = new System.Drawing.Size(72, 23);
			this.cmdReload.TabIndex = 0;
			this.cmdReload.Text = "Reload";
			this.cmdReload.Click += new System.EventHandler(this.cmdReload_Click);
			// 
			// CodeSampleDSXmlFile
			// 
			this.Name = "CodeSampleDSXmlFile";
			this.pnlInformation.ResumeLayout(false);
			this.pnlParameters.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		public override void InitiateView(System.Xml.XmlElement axElement, System.Windows.Forms.TreeNode aoTreeNode, bool abFromRefresh)
		{
			base.InitiateView(axElement, aoTreeNode, abFromRefresh);
			this.m_bInitMode = true;

			// 88 pixels fits the only control, the Reload button: an 8 pixel left margin plus its
			// 72 pixel width leaves 8 pixels on the right.
			this.pnlParameters.Width = 88;

			this.m_bInitMode = false;
		}

		private void cmdReload_Click(object sender, System.EventArgs e)
		{
			// LoadData runs first, so the redraw that follows uses the newly loaded data.
			this.LoadData();
			this.ShowView(this.mxViewData, false);
		}
	}
}
