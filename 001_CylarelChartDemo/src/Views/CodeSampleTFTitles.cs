/*
 * Edits how a group of chart titles is docked by writing Docking and Location attributes on a
 * title container in the shared chart XML. InitiateView looks under ComponentLayout for a child
 * named by axElement's Name attribute, creating a Titles element if none matches. It appends a
 * styled TextBlock, loads a frame theme, and sets the radio buttons and numeric box from the
 * container. Both radio buttons and the numeric box reach one handler, which rewrites the
 * attributes and calls ValueChanged to refresh the preview.
 */
using System;
using System.IO;
using System.Xml;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

using Cylarel.Chart;
using Cylarel.Chart.Data;
using Cylarel.Chart.Layouts;

namespace Cylarel.Chart.Demo.Views
{
	/// <summary>
	/// Summary description for CodeSampleTFTitles.
	/// </summary>
	public class CodeSampleTFTitles : CodeSampleBase
	{
		#region Private Variables

		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.NumericUpDown nudLocation;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.RadioButton rbRelative;
		/// <summary>
		/// Only rbDocked's CheckedChanged is wired, but the two radio buttons share a group box, so
		/// checking either one flips rbDocked and reaches the handler.
		/// </summary>
		private System.Windows.Forms.RadioButton rbDocked;

		private System.ComponentModel.IContainer components = null;

		#endregion

		#region Private Members

		/// <summary>
		/// The title container whose Docking and Location attributes the handler rewrites.
		/// </summary>
		private XmlElement m_xTitles = null;

		#endregion

		#region Constructor & Destructor

		public CodeSampleTFTitles()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// The preview image is added only when the resource stream is found.
			Stream oImageStream = ResourceLoader.GetFileStream("Titles.png");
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

		#endregion

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.nudLocation = new System.Windows.Forms.NumericUpDown();
			this.label1 = new System.Windows.Forms.Label();
			this.rbRelative = new System.Windows.Forms.RadioButton();
			this.rbDocked = new System.Windows.Forms.RadioButton();
			this.pnlInformation.SuspendLayout();
			this.pnlParameters.SuspendLayout();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudLocation)).BeginInit();
			this.SuspendLayout();
			// 
			// pnlInformation
			// 
			this.pnlInformation.Name = "pnlInformation";
			// 
			// pnlParameters
			// 
			this.pnlParameters.Controls.Add(this.groupBox1);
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
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.nudLocation);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.rbRelative);
			this.groupBox1.Controls.Add(this.rbDocked);
			this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.groupBox1.Location = new System.Drawing.Point(8, 8);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(184, 100);
			this.groupBox1.TabIndex = 1;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Docking";
			// 
			// nudLocation
			// 
			this.nudLocation.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.nudLocation.Location = new System.Drawing.Point(72, 64);
			this.nudLocation.Maximum = new System.Decimal(new int[] {
																		1000,
																		0,
																		0,
																		0});
			this.nudLocation.Name = "nudLocation";
			this.nudLocation.Size = new System.Drawing.Size(88, 20);
			this.nudLocation.TabIndex = 3;
			this.nudLocation.ValueChanged += new System.EventHandler(this.rbDocked_CheckedChanged);
			this.nudLocation.Leave += new System.EventHandler(this.rbDocked_CheckedChanged);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 64);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(64, 20);
			this.label1.TabIndex = 2;
			this.label1.Text = "Location:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// rbRelative
			// 
			this.rbRelative.Location = new System.Drawing.Point(8, 40);
			this.rbRelative.Name = "rbRelative";
			this.rbRelative.Size = new System.Drawing.Size(144, 24);
			this.rbRelative.TabIndex = 1;
			this.rbRelative.Text = "Relative to Border";
			// 
			// rbDocked
			// 
			this.rbDocked.Location = new System.Drawing.Point(8, 16);
			this.rbDocked.Name = "rbDocked";
			this.rbDocked.Size = new System.Drawing.Size(152, 24);
			this.rbDocked.TabIndex = 0;
			this.rbDocked.Text = "Docked To Frame Band";
			this.rbDocked.CheckedChanged += new System.EventHandler(this.rbDocked_CheckedChanged);
			// 
			// CodeSampleTFTitles
			// 
			this.Name = "CodeSampleTFTitles";
			this.pnlInformation.ResumeLayout(false);
			this.pnlParameters.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.nudLocation)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		#region CodeSampleBase implementation

		//
		// Override CodeSampleBase functions to do the main logic.
		//

		public override void InitiateView(XmlElement axElement, TreeNode aoTreeNode, bool abFromRefresh)
		{
			base.InitiateView(axElement, aoTreeNode, abFromRefresh);

			// Prevent Listener from reacting to events
			//
			m_bInitMode = true;

			XmlElement oMLayout = (XmlElement) m_xmlChart.SelectSingleNode("//ComponentLayout");

			//
			// Retrieve/Create Title Container
			//
			m_xTitles = (XmlElement) oMLayout.SelectSingleNode( axElement.GetAttribute("Name") );
			// The lookup uses the name from axElement, but the fallback is always named Titles.
			if (m_xTitles == null)
			{
				m_xTitles = (XmlElement) oMLayout.AppendChild(m_xmlChart.CreateElement("Titles"));
			}

			//
			// Recreate Titles
			//
			XmlElement oTitle = (XmlElement) m_xTitles.AppendChild(m_xmlChart.CreateElement("TextBlock"));
			oTitle.SetAttribute("Text", "Title Text");
			oTitle.SetAttribute("TextAlignment", "Center");

			XmlElement oStyle = (XmlElement) oTitle.AppendChild(m_xmlChart.CreateElement("Style"));
			oStyle.SetAttribute("Color", "Red");

			XmlElement oFont = (XmlElement) oStyle.AppendChild(m_xmlChart.CreateElement("Typeface"));
			oFont.SetAttribute("FontFamily", "Arial");
			oStyle.SetAttribute("FontSize", "14");
			oFont.SetAttribute("FontWeight", "Bold");

			XmlElement oFill = (XmlElement) oStyle.AppendChild(m_xmlChart.CreateElement("Fill"));
			oFill.SetAttribute("Color", "7F0000A0");
			oFill.SetAttribute("GradientColor", "7FFFFFFF");
			oFill.SetAttribute("GradientType", "Horizontal");

			// Create Frame To Add Titles To
			//
			Layouts.Layout.LoadTheme("Frames\\ImageFrameIce.xml", m_xmlChart.DocumentElement);


			// Initialize Controls etc.

			this.rbRelative.Checked = m_xTitles.GetAttribute("Docking") == "Relative";
			// Only the value "Relative" checks rbRelative; a missing attribute or any other value
			// checks rbDocked.
			this.rbDocked.Checked = !this.rbRelative.Checked;

			// 0 is passed as the fallback for Location. nudLocation accepts 0 to 1000 (Maximum is
			// set in InitializeComponent and Minimum keeps its default of 0), and assigning a
			// value outside that range throws.
			this.nudLocation.Value = ResourceLoader.GetInteger(m_xTitles.GetAttribute("Location"), 0);

			m_bInitMode = false;
		}

		/// <summary>
		/// Called when value controls value changed.
		/// </summary>
		private void rbDocked_CheckedChanged(object sender, System.EventArgs e)
		{
			// Sync properties with show chart
			//
			m_xTitles.SetAttribute("Docking", this.rbRelative.Checked? "Relative": "Docked");
			// Location is kept only for relative docking: Relative with 25 in the box writes
			// Location="25", and switching to Docked removes the attribute, so the box value is
			// then ignored.
			if (this.rbRelative.Checked)
			{
				m_xTitles.SetAttribute("Location", this.nudLocation.Value.ToString());
			}
			else
			{
				m_xTitles.RemoveAttribute("Location");
			}

			// Call to refresh binded preview chart
			//
			ValueChanged(this.rbDocked, null);
		}

		#endregion
	}
}
