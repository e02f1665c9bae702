/*
 * Edits the tooltip format of the selected axis list. ProcessAxisSelection finds or creates a
 * Tooltip element under m_xAxisList and shows its Format attribute in a text box. Each edit writes
 * the text back unchanged and reports ValueChanged.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace Cylarel.Chart.Demo.Views
{
	/// <summary>
	/// Summary description for CodeSampleCSTooltip.
	/// </summary>
	public class CodeSampleCSTooltip : CodeSampleCSBase
	{
		private XmlElement			m_xTooltip = null;
		private System.Windows.Forms.TextBox txtFormatString;
		private System.Windows.Forms.Label label20;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		
		public CodeSampleCSTooltip()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			Stream fs = ResourceLoader.GetFileStream("Tooltip.png");
			if (fs != null)
				m_ImageList.Add((Bitmap)Image.FromStream(fs));
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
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

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.txtFormatString = new System.Windows.Forms.TextBox();
			this.label20 = new System.Windows.Forms.Label();
			this.gbDimension.SuspendLayout();
			this.pnlInformation.SuspendLayout();
			this.pnlParameters.SuspendLayout();
			this.SuspendLayout();
			// 
			// gbDimension
			// 
			this.gbDimension.Name = "gbDimension";
			// 
			// rbSeries
			// 
			this.rbSeries.Name = "rbSeries";
			// 
			// rbCategories
			// 
			this.rbCategories.Name = "rbCategories";
			// 
			// pnlInformation
			// 
			this.pnlInformation.Name = "pnlInformation";
			// 
			// pnlParameters
			// 
			this.pnlParameters.Controls.Add(this.txtFormatString);
			this.pnlParameters.Controls.Add(this.label20);
			this.pnlParameters.Name = "pnlParameters";
			this.pnlParameters.Controls.SetChildIndex(this.gbDimension, 0);
			this.pnlParameters.Controls.SetChildIndex(this.label20, 0);
			this.pnlParameters.Controls.SetChildIndex(this.txtFormatString, 0);
			// 
			// pnlChart
			// 
			this.pnlChart.Name = "pnlChart";
			// 
			// tcCode
			// 
			this.tcCode.Name = "tcCode";
			// 
			// txtFormatString
			// 
			this.txtFormatString.Location = new System.Drawing.Point(56, 64);
			this.txtFormatString.Name = "txtFormatString";
			this.txtFormatString.Size = new System.Drawing.Size(168, 20);
			this.txtFormatString.TabIndex = 76;
			this.txtFormatString.Text = "";
			this.txtFormatString.TextChanged += new System.EventHandler(this.txtFormatString_TextChanged);
			// 
			// label20
			// 
			this.label20.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label20.Location = new System.Drawing.Point(8, 64);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(48, 20);
			this.label20.TabIndex = 75;
			this.label20.Text = "Format:";
			this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// CodeSampleCSTooltip
			// 
			this.Name = "CodeSampleCSTooltip";
			this.gbDimension.ResumeLayout(false);
			this.pnlInformation.ResumeLayout(false);
			this.pnlParameters.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		protected override void ProcessAxisSelection()
		{
			m_xTooltip = (XmlElement) m_xAxisList.SelectSingleNode("Tooltip");
			if (m_xTooltip == null)
				m_xTooltip = (XmlElement) m_xAxisList.AppendChild(m_xmlChart.CreateElement("Tooltip"));

			// No init flag is raised here, so when the loaded text differs from what the box held,
			// TextChanged fires. The handler then writes the same Format back and calls
			// ValueChanged.
			txtFormatString.Text = m_xTooltip.GetAttribute("Format");
		}

		private void txtFormatString_TextChanged(object sender, System.EventArgs e)
		{
			// Before any axis is selected there is no tooltip to write to.
			if (m_xTooltip == null)
				return;
			// The text is stored as typed; an empty box stores an empty Format attribute.
			m_xTooltip.SetAttribute("Format", txtFormatString.Text);			
			ValueChanged(txtFormatString, null);
		}
	}
}
