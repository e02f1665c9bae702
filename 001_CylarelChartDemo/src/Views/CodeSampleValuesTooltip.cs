/*
 * Edits the format string of chart tooltips stored in the XML layout. InitiateView finds or
 * creates the Layout/Values/Tooltip element of m_xmlChart and keeps it in m_xTooltip. It shows
 * that element's Format attribute in the text box while m_bInitMode is raised. Each change to the
 * box copies the whole text back into Format and reports it through ValueChanged, so the handler
 * needs InitiateView to have set m_xTooltip first.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using System.IO;

namespace Cylarel.Chart.Demo.Views
{
	/// <summary>
	/// Summary description for CodeSampleValuesTooltip.
	/// </summary>
	public class CodeSampleValuesTooltip : Cylarel.Chart.Demo.Views.CodeSampleBase
	{
		private System.Windows.Forms.TextBox txtFormatString;
		private System.Windows.Forms.Label label20;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// The Tooltip element under edit; set by InitiateView and reused by the text handler until
		/// the next call replaces it.
		/// </summary>
		private XmlElement m_xTooltip = null;
		
		public CodeSampleValuesTooltip()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			Stream stream = ResourceLoader.GetFileStream("Tooltip.png");
			if ( stream != null )
                m_ImageList.Add((Bitmap)Image.FromStream ( stream ) );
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
		private void InitializeComponent()
		{
			this.txtFormatString = new System.Windows.Forms.TextBox();
			this.label20 = new System.Windows.Forms.Label();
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
			this.pnlParameters.Controls.Add(this.txtFormatString);
			this.pnlParameters.Controls.Add(this.label20);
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
			// txtFormatString
			// 
			this.txtFormatString.Location = new System.Drawing.Point(56, 8);
			this.txtFormatString.Name = "txtFormatString";
			this.txtFormatString.Size = new System.Drawing.Size(168, 20);
			this.txtFormatString.TabIndex = 78;
			this.txtFormatString.Text = "";
			this.txtFormatString.TextChanged += new System.EventHandler(this.txtFormatString_TextChanged);
			// 
			// label20
			// 
			this.label20.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label20.Location = new System.Drawing.Point(8, 8);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(48, 20);
			this.label20.TabIndex = 77;
			this.label20.Text = "Format:";
			this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// CodeSampleValuesTooltip
			// 
			this.Name = "CodeSampleValuesTooltip";
			this.pnlInformation.ResumeLayout(false);
			this.pnlParameters.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		public override void InitiateView(XmlElement axElement, TreeNode aoTreeNode, bool abFromRefresh)
		{
			base.InitiateView(axElement, aoTreeNode, abFromRefresh);
			this.m_bInitMode = true;

			// Uses the first Layout in the document without a check, so one must exist; missing
			// Values and Tooltip elements are appended to it.
			XmlElement xLayout = (XmlElement)this.m_xmlChart.SelectSingleNode("//Layout");
			XmlElement xValues = (XmlElement)xLayout.SelectSingleNode("Values");
			if ( xValues == null ) 
				xValues = (XmlElement)xLayout.AppendChild(m_xmlChart.CreateElement("Values"));

            this.m_xTooltip = (XmlElement)xValues.SelectSingleNode("Tooltip");
			if ( this.m_xTooltip == null ) 
                this.m_xTooltip = (XmlElement)xValues.AppendChild(this.m_xmlChart.CreateElement("Tooltip"));

			// Filling the box can raise TextChanged, which writes the same Format text straight
			// back and calls ValueChanged.
			this.txtFormatString.Text = this.m_xTooltip.GetAttribute("Format");

			this.m_bInitMode = false;
		}

		#region Control events
		private void txtFormatString_TextChanged(object sender, System.EventArgs e)
		{
			this.m_xTooltip.SetAttribute("Format", this.txtFormatString.Text);
			this.ValueChanged(this.txtFormatString, null);
		}
		#endregion
	}
}
