/*
 * Edits the rotation of value labels in a chart's XML layout. InitiateView finds or creates the
 * Layout/Values/Label element in m_xmlChart and keeps it in m_xLabel. It then loads that element's
 * Rotation attribute into the escapement box while m_bInitMode is raised. The box's change handler
 * writes the number back to that attribute and reports it through ValueChanged. The button passes
 * the same element to ShowParameters and then ShowChartDocument, and does nothing until
 * InitiateView has set m_xLabel.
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
	/// Summary description for CodeSampleValuesLabel.
	/// </summary>
	public class CodeSampleValuesLabel : Cylarel.Chart.Demo.Views.CodeSampleBase
	{
		private System.Windows.Forms.Button cmdParameters;
		private System.Windows.Forms.NumericUpDown nudEscapement;
		private System.Windows.Forms.Label label20;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// The Label element under edit; null until InitiateView finds or creates it, and replaced
		/// on each later call.
		/// </summary>
		private XmlElement m_xLabel = null;
		
		public CodeSampleValuesLabel()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			// The icon is added only when the resource stream exists; otherwise this view adds
			// nothing to m_ImageList.
			Stream stream = ResourceLoader.GetFileStream("Label.png");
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
			this.cmdParameters = new System.Windows.Forms.Button();
			this.nudEscapement = new System.Windows.Forms.NumericUpDown();
			this.label20 = new System.Windows.Forms.Label();
			this.pnlInformation.SuspendLayout();
			this.pnlParameters.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudEscapement)).BeginInit();
			this.SuspendLayout();
			// 
			// pnlInformation
			// 
			this.pnlInformation.Name = "pnlInformation";
			// 
			// pnlParameters
			// 
			this.pnlParameters.Controls.Add(this.cmdParameters);
			this.pnlParameters.Controls.Add(this.nudEscapement);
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
			// cmdParameters
			// 
			this.cmdParameters.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cmdParameters.Location = new System.Drawing.Point(8, 40);
			this.cmdParameters.Name = "cmdParameters";
			this.cmdParameters.Size = new System.Drawing.Size(216, 23);
			this.cmdParameters.TabIndex = 109;
			this.cmdParameters.Text = "Change All Label\'s Parameters";
			this.cmdParameters.Click += new System.EventHandler(this.cmdParameters_Click);
			// 
			// nudEscapement
			// 
			this.nudEscapement.Location = new System.Drawing.Point(96, 8);
			this.nudEscapement.Maximum = new System.Decimal(new int[] {
																		  360,
																		  0,
																		  0,
																		  0});
			this.nudEscapement.Minimum = new System.Decimal(new int[] {
																		  360,
																		  0,
																		  0,
																		  -2147483648});
			this.nudEscapement.Name = "nudEscapement";
			this.nudEscapement.Size = new System.Drawing.Size(48, 20);
			this.nudEscapement.TabIndex = 108;
			this.nudEscapement.ValueChanged += new System.EventHandler(this.nudEscapement_ValueChanged);
			this.nudEscapement.Leave += new System.EventHandler(this.nudEscapement_ValueChanged);
			// 
			// label20
			// 
			this.label20.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label20.Location = new System.Drawing.Point(8, 8);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(80, 20);
			this.label20.TabIndex = 107;
			this.label20.Text = "Escapement:";
			this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// CodeSampleValuesLabel
			// 
			this.Name = "CodeSampleValuesLabel";
			this.pnlInformation.ResumeLayout(false);
			this.pnlParameters.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.nudEscapement)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		public override void InitiateView(XmlElement axElement, TreeNode aoTreeNode, bool abFromRefresh)
		{
			// The base call comes first, and m_xmlChart is read only after it.
			base.InitiateView(axElement, aoTreeNode, abFromRefresh);
			this.m_bInitMode = true;

			// The XPath matches the first Layout anywhere in the document and the result is used
			// without a check, so the document must contain one.
			XmlElement xLayout = (XmlElement)this.m_xmlChart.SelectSingleNode("//Layout");
			XmlElement xValues = (XmlElement)xLayout.SelectSingleNode("Values");
			// Missing Values and Label elements are appended, so opening this view adds them to
			// the document even if nothing is edited.
			if ( xValues == null ) 
				xValues = (XmlElement)xLayout.AppendChild(m_xmlChart.CreateElement("Values"));

            this.m_xLabel = (XmlElement)xValues.SelectSingleNode("Label");
			if ( this.m_xLabel == null ) 
                this.m_xLabel = (XmlElement)xValues.AppendChild(this.m_xmlChart.CreateElement("Label"));

			// The box accepts -360 to 360, and NumericUpDown throws on a value outside that range, so
			// the angle is taken within one turn (720 shows as 0); 0 is the fallback passed to GetInteger.
			this.nudEscapement.Value = ResourceLoader.GetInteger(this.m_xLabel.GetAttribute("Rotation"), 0) % 360;

			this.m_bInitMode = false;
		}

		#region Control events
		/// <summary>
		/// Also wired to the box's Leave event, so Rotation is rewritten from Value when focus
		/// leaves. It also runs when InitiateView sets a different value: a stored 450 is shown as
		/// 90 and written back as "90".
		/// </summary>
		private void nudEscapement_ValueChanged(object sender, System.EventArgs e)
		{
			this.m_xLabel.SetAttribute("Rotation", this.nudEscapement.Value.ToString());
			this.ValueChanged(this.nudEscapement, null);
		}

		private void cmdParameters_Click(object sender, System.EventArgs e)
		{
			if ( this.m_xLabel != null )
			{
				this.ShowParameters( this.m_xLabel );
				this.ShowChartDocument();
			}
		}
		#endregion
	}
}
