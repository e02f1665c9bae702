/*
 * Builds one styled chart title into the shared chart XML and binds a text box and an alignment
 * combo box to its attributes. InitiateView finds the ComponentLayout element and reuses or
 * creates its Titles container. It then appends a TextBlock with its Style, Typeface and Fill
 * children, loads a frame theme into the document, and fills the controls from the new element.
 * Edits in either control go through one handler that writes Text and TextAlignment back to that
 * element and calls ValueChanged so the preview refreshes. The button passes the element to
 * ShowParameters and then calls ShowChartDocument.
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
	/// Summary description for CodeSampleTFTitle.
	/// </summary>
	public class CodeSampleTFTitle : CodeSampleBase
	{
		#region Private Variables

		private System.Windows.Forms.TextBox txtText;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox cbAlign;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button cmdParameters;

		private System.ComponentModel.IContainer components = null;

		#endregion

		#region Private Members

		/// <summary>
		/// The Titles element under ComponentLayout, reused when present and appended otherwise.
		/// </summary>
		private XmlElement m_xTitles = null;
		/// <summary>
		/// The TextBlock appended by the latest InitiateView, which both handlers write to; it
		/// stays null until InitiateView first runs, which the button handler checks.
		/// </summary>
		private XmlElement m_xTitle = null;

		#endregion

		#region Constructor & Destructor

		public CodeSampleTFTitle()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// The preview image is added only when the resource stream is found.
			Stream oImageStream = ResourceLoader.GetFileStream("Title.png");
			if (oImageStream != null)
			{
				// Initialize sample preview image
				//
				m_ImageList.Add((Bitmap)Image.FromStream(oImageStream));
			}

			// Initialize Controls
			//

			this.cbAlign.Items.Clear();
			// Adds every integer from Left to Right, each cast to TextAlign, so the items are enum
			// values and the change handler can cast SelectedItem straight back.
			for(TextAlign i = TextAlign.Left; (int) i <= (int) TextAlign.Right; i++)
			{
				this.cbAlign.Items.Add(i);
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
			this.txtText = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.cbAlign = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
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
			this.pnlParameters.Controls.Add(this.cbAlign);
			this.pnlParameters.Controls.Add(this.label2);
			this.pnlParameters.Controls.Add(this.txtText);
			this.pnlParameters.Controls.Add(this.label1);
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
			// txtText
			// 
			this.txtText.Location = new System.Drawing.Point(48, 8);
			this.txtText.Name = "txtText";
			this.txtText.Size = new System.Drawing.Size(176, 20);
			this.txtText.TabIndex = 5;
			this.txtText.Text = "";
			this.txtText.TextChanged += new System.EventHandler(this.txtText_TextChanged);
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label1.Location = new System.Drawing.Point(8, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(40, 20);
			this.label1.TabIndex = 4;
			this.label1.Text = "Text:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cbAlign
			// 
			this.cbAlign.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbAlign.Location = new System.Drawing.Point(48, 32);
			this.cbAlign.Name = "cbAlign";
			this.cbAlign.Size = new System.Drawing.Size(121, 21);
			this.cbAlign.TabIndex = 7;
			this.cbAlign.SelectedIndexChanged += new System.EventHandler(this.txtText_TextChanged);
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label2.Location = new System.Drawing.Point(8, 32);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(40, 20);
			this.label2.TabIndex = 6;
			this.label2.Text = "Align:";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cmdParameters
			// 
			this.cmdParameters.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.cmdParameters.Location = new System.Drawing.Point(8, 64);
			this.cmdParameters.Name = "cmdParameters";
			this.cmdParameters.Size = new System.Drawing.Size(216, 23);
			this.cmdParameters.TabIndex = 70;
			this.cmdParameters.Text = "Change All Title's Parameters";
			this.cmdParameters.Click += new System.EventHandler(this.cmdParameters_Click);
			// 
			// CodeSampleTFTitle
			// 
			this.Name = "CodeSampleTFTitle";
			this.pnlInformation.ResumeLayout(false);
			this.pnlParameters.ResumeLayout(false);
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
			m_xTitles = (XmlElement) oMLayout.SelectSingleNode("Titles");
			if (m_xTitles == null)
			{
				m_xTitles = (XmlElement) oMLayout.AppendChild(m_xmlChart.CreateElement("Titles"));
			}

			//
			// Recreate Titles
			//
			m_xTitle = (XmlElement) m_xTitles.AppendChild(m_xmlChart.CreateElement("TextBlock"));
			// A new TextBlock is appended on every call, and m_xTitle refers to the one appended
			// here.
			m_xTitle.SetAttribute("Text", "Title Text");
			m_xTitle.SetAttribute("TextAlignment", "Center");

			XmlElement oStyle = (XmlElement) m_xTitle.AppendChild(m_xmlChart.CreateElement("Style"));
			oStyle.SetAttribute("Color", "Red");

			XmlElement oFont = (XmlElement) oStyle.AppendChild(m_xmlChart.CreateElement("Typeface"));
			oFont.SetAttribute("FontFamily", "Arial");
			// FontSize goes on the Style element, while FontFamily and FontWeight go on Typeface.
			oStyle.SetAttribute("FontSize", "14");
			oFont.SetAttribute("FontWeight", "Bold");

			XmlElement oFill = (XmlElement) oStyle.AppendChild(m_xmlChart.CreateElement("Fill"));
			oFill.SetAttribute("Color", "7F0000A0");
			oFill.SetAttribute("GradientColor", "7FFFFFFF");
			oFill.SetAttribute("GradientType", "Horizontal");

			// Create Frame To Add Titles To
			//
			Layouts.Layout.LoadTheme("Frames\\ImageFrameBlue.xml", m_xmlChart.DocumentElement);

			// Initialize Controls etc.

			this.txtText.Text = m_xTitle.GetAttribute("Text");

			TextAlign enAlign = TextAlign.Center;
			// A missing or unparsable TextAlignment attribute falls back to Center, so the combo box
			// always gets a valid item.
			try {
				enAlign = m_xTitle.HasAttribute("TextAlignment")?
					(TextAlign) Enum.Parse(typeof(TextAlign), m_xTitle.GetAttribute("TextAlignment")):
					TextAlign.Center;
			}
			catch (Exception) {};
			// Setting txtText.Text and SelectedItem can raise TextChanged and
			// SelectedIndexChanged, both wired to txtText_TextChanged, so the handler may run
			// while m_bInitMode is still true.
			this.cbAlign.SelectedItem = enAlign;

			// Cleared only after both controls are filled, so the assignments above happen with
			// the flag set.
			m_bInitMode = false;
		}

		/// <summary>
		/// Called when value controls value changed.
		/// </summary>
		private void txtText_TextChanged(object sender, System.EventArgs e)
		{
			// Sync properties with show chart
			//
			m_xTitle.SetAttribute("Text", this.txtText.Text);

			// With nothing selected, the stored TextAlignment is left as it was.
			if (this.cbAlign.SelectedItem != null)
			{
				TextAlign enAlign = (TextAlign) this.cbAlign.SelectedItem;
				// Stores the member name, for example "Center", which is the form Enum.Parse reads
				// back in InitiateView.
				m_xTitle.SetAttribute("TextAlignment", Enum.GetName(typeof(TextAlign), enAlign));
			}

			// Call to refresh binded preview chart
			//
			ValueChanged(this.txtText, null);
		}

		private void cmdParameters_Click(object sender, System.EventArgs e)
		{
			if (m_xTitle != null)
			{
				// The parameters view is shown first and the chart document after it.
				ShowParameters(m_xTitle);
				ShowChartDocument();
			}
		}

		#endregion
	}
}
