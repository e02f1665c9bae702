/*
 * Edits the ElementLabel element under the chart document's Layout/Element node through a spinner
 * and three format text boxes. InitiateView creates missing nodes and copies their attributes into
 * the controls, using defaults where needed. It sets m_bInitMode while doing so, which keeps those
 * assignments from writing back. One handler, shared by every control, writes all four attributes
 * together and reports the change through ValueChanged. The button passes the same element to
 * ShowParameters.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

using Cylarel.TreeView;

namespace Cylarel.Chart.Demo.Views
{
	public class CodeSampleValuesElementLabel : CodeSampleBase
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.NumericUpDown nudEscapement;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.TextBox txtValueFormat;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox txtPercentagesFormat;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox txtValuePercentagesFormat;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Button cmdParameters;
		/// <summary>
		/// Set by InitiateView. The handlers write to this element, so InitiateView must run before
		/// any control is edited.
		/// </summary>
		private XmlElement m_xLabel = null;

		public CodeSampleValuesElementLabel()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// Add resource image
			System.IO.Stream loStream = ResourceLoader.GetFileStream("Label.png");
			if (loStream != null)
				m_ImageList.Add((Bitmap)System.Drawing.Image.FromStream(loStream));
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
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
			this.nudEscapement = new System.Windows.Forms.NumericUpDown();
			this.label20 = new System.Windows.Forms.Label();
			this.txtValueFormat = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.txtPercentagesFormat = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.txtValuePercentagesFormat = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.cmdParameters = new System.Windows.Forms.Button();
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
			this.pnlParameters.Controls.Add(this.txtValuePercentagesFormat);
			this.pnlParameters.Controls.Add(this.label3);
			this.pnlParameters.Controls.Add(this.txtPercentagesFormat);
			this.pnlParameters.Controls.Add(this.label2);
			this.pnlParameters.Controls.Add(this.txtValueFormat);
			this.pnlParameters.Controls.Add(this.label1);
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
			// nudEscapement
			// 
			this.nudEscapement.Location = new System.Drawing.Point(176, 8);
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
			this.nudEscapement.TabIndex = 110;
			this.nudEscapement.ValueChanged += new System.EventHandler(this.nudEscapement_ValueChanged);
			this.nudEscapement.Leave += new System.EventHandler(this.nudEscapement_ValueChanged);
			// 
			// label20
			// 
			this.label20.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label20.Location = new System.Drawing.Point(8, 8);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(80, 20);
			this.label20.TabIndex = 109;
			this.label20.Text = "Escapement:";
			this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtValueFormat
			// 
			this.txtValueFormat.Location = new System.Drawing.Point(176, 32);
			this.txtValueFormat.Name = "txtValueFormat";
			this.txtValueFormat.Size = new System.Drawing.Size(48, 20);
			this.txtValueFormat.TabIndex = 112;
			this.txtValueFormat.Text = "";
			this.txtValueFormat.TextChanged += new System.EventHandler(this.nudEscapement_ValueChanged);
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label1.Location = new System.Drawing.Point(8, 32);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(80, 20);
			this.label1.TabIndex = 111;
			this.label1.Text = "Value Format:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtPercentagesFormat
			// 
			this.txtPercentagesFormat.Location = new System.Drawing.Point(176, 56);
			this.txtPercentagesFormat.Name = "txtPercentagesFormat";
			this.txtPercentagesFormat.Size = new System.Drawing.Size(48, 20);
			this.txtPercentagesFormat.TabIndex = 114;
			this.txtPercentagesFormat.Text = "";
			this.txtPercentagesFormat.TextChanged += new System.EventHandler(this.nudEscapement_ValueChanged);
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label2.Location = new System.Drawing.Point(8, 56);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(120, 20);
			this.label2.TabIndex = 113;
			this.label2.Text = "Percentages Format:";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtValuePercentagesFormat
			// 
			this.txtValuePercentagesFormat.Location = new System.Drawing.Point(176, 80);
			this.txtValuePercentagesFormat.Name = "txtValuePercentagesFormat";
			this.txtValuePercentagesFormat.Size = new System.Drawing.Size(48, 20);
			this.txtValuePercentagesFormat.TabIndex = 116;
			this.txtValuePercentagesFormat.Text = "";
			this.txtValuePercentagesFormat.TextChanged += new System.EventHandler(this.nudEscapement_ValueChanged);
			// 
			// label3
			// 
			this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label3.Location = new System.Drawing.Point(8, 80);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(160, 20);
			this.label3.TabIndex = 115;
			this.label3.Text = "Value && Percentages Format:";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cmdParameters
			// 
			this.cmdParameters.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cmdParameters.Location = new System.Drawing.Point(8, 112);
			this.cmdParameters.Name = "cmdParameters";
			this.cmdParameters.Size = new System.Drawing.Size(216, 23);
			this.cmdParameters.TabIndex = 117;
			this.cmdParameters.Text = "Change All Label\'s Parameters";
			this.cmdParameters.Click += new System.EventHandler(this.cmdParameters_Click);
			// 
			// CodeSampleValuesElementLabel
			// 
			this.Name = "CodeSampleValuesElementLabel";
			this.pnlInformation.ResumeLayout(false);
			this.pnlParameters.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.nudEscapement)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		#region Protected Method and Overriden

		public override void InitiateView(XmlElement axElement, TreeNode aoTreeNode, bool abFromRefresh)
		{
			base.InitiateView (axElement, aoTreeNode, abFromRefresh);

			this.m_bInitMode = true;

			XmlElement xLayout = (XmlElement) m_xmlChart.SelectSingleNode("//Layout");

			// The Element and ElementLabel elements are created when absent, so m_xLabel is never
			// null after this and the handlers can write to it.
			XmlElement xValues = (XmlElement) xLayout.SelectSingleNode("Element");
			if (xValues == null)
				xValues = (XmlElement) xLayout.AppendChild(m_xmlChart.CreateElement("Element"));

			m_xLabel = (XmlElement) xValues.SelectSingleNode("ElementLabel");

			if (m_xLabel == null)
				m_xLabel = (XmlElement) xValues.AppendChild(m_xmlChart.CreateElement("ElementLabel"));

			// A missing or unreadable Rotation attribute gives 0; the designer limits the
			// spinner to -360..360, so the angle is taken within one turn (720 shows as 0).
			this.nudEscapement.Value = ResourceLoader.GetInteger(m_xLabel.GetAttribute("Rotation"), 0) % 360;
			// A default is used only when the attribute is absent. If a text box was cleared, the
			// handler stores an empty attribute, and that later shows as an empty box, not "{0}".
			this.txtValueFormat.Text = m_xLabel.HasAttribute("Format") ? m_xLabel.GetAttribute("Format") : "{0}";
			this.txtPercentagesFormat.Text = m_xLabel.HasAttribute("PercentagesFormat") ? m_xLabel.GetAttribute("PercentagesFormat") : "{0}%";
			this.txtValuePercentagesFormat.Text = m_xLabel.HasAttribute("CombinationFormat") ? m_xLabel.GetAttribute("CombinationFormat") : "{0}, {1}%";

			this.m_bInitMode = false;
		
		}

		#endregion

		#region Event Handlers

		private void nudEscapement_ValueChanged(object sender, System.EventArgs e)
		{	
			// InitiateView sets the spinner and the text boxes one at a time, and each assignment
			// raises this handler. Without the flag, the first assignment would write the other
			// boxes' not-yet-loaded text into the element.
			if (!this.m_bInitMode)
			{
				// All four attributes are rewritten whichever control fired, so one edit stores
				// the full set of current control values.
				this.m_xLabel.SetAttribute("Rotation", this.nudEscapement.Value.ToString());
				this.m_xLabel.SetAttribute("Format", this.txtValueFormat.Text);
				this.m_xLabel.SetAttribute("PercentagesFormat", this.txtPercentagesFormat.Text);
				this.m_xLabel.SetAttribute("CombinationFormat", this.txtValuePercentagesFormat.Text);
				// The spinner is passed as the sender even when a text box or focus loss triggered
				// the change.
				ValueChanged (nudEscapement, null);
			}
		}
		#endregion

		private void cmdParameters_Click(object sender, System.EventArgs e)
		{
			// Before InitiateView has run, the field is null and the button does nothing.
			if (this.m_xLabel != null)
			{
				ShowParameters(m_xLabel);
				ShowChartDocument();
			}
		}
	}
}
