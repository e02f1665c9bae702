/*
 * Edits the title of the selected axis list. The constructor fills the alignment combo with
 * TextAlign values from Left through Right. ProcessAxisSelection finds or creates a Title element
 * under m_xAxisList and loads its Text and TextAlignment into the controls with m_bInitMode
 * raised. Edits in either control go to one handler that writes both attributes and reports
 * ValueChanged. The button hands the element to ShowParameters and then calls ShowChartDocument.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;

using Cylarel.Chart.Layouts;

namespace Cylarel.Chart.Demo.Views
{
	/// <summary>
	/// Summary description for CodeSampleCSTitle.
	/// </summary>
	public class CodeSampleCSTitle : CodeSampleCSBase
	{
		private XmlElement			m_xTitle = null;
		private System.Windows.Forms.ComboBox cbAlign;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button cmdParameters;
		private System.Windows.Forms.TextBox txtText;
		private System.Windows.Forms.Label label1;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		
		public CodeSampleCSTitle()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			Stream fs = ResourceLoader.GetFileStream("Title.png");
			if (fs != null)
				m_ImageList.Add((Bitmap)Image.FromStream(fs));

			cbAlign.Items.Clear();
			// Adds each integer value from Left to Right as a boxed TextAlign, which
			// ProcessAxisSelection selects by value and the handler casts back.
			for (TextAlign ta = TextAlign.Left; ta <= TextAlign.Right; ta++)
				cbAlign.Items.Add(ta);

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
		this.cbAlign = new System.Windows.Forms.ComboBox();
		this.label2 = new System.Windows.Forms.Label();
		this.cmdParameters = new System.Windows.Forms.Button();
		this.txtText = new System.Windows.Forms.TextBox();
		this.label1 = new System.Windows.Forms.Label();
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
		this.pnlParameters.Controls.Add(this.cbAlign);
		this.pnlParameters.Controls.Add(this.label2);
		this.pnlParameters.Controls.Add(this.cmdParameters);
		this.pnlParameters.Controls.Add(this.txtText);
		this.pnlParameters.Controls.Add(this.label1);
		this.pnlParameters.Name = "pnlParameters";
		this.pnlParameters.Controls.SetChildIndex(this.gbDimension, 0);
		this.pnlParameters.Controls.SetChildIndex(this.label1, 0);
		this.pnlParameters.Controls.SetChildIndex(this.txtText, 0);
		this.pnlParameters.Controls.SetChildIndex(this.cmdParameters, 0);
		this.pnlParameters.Controls.SetChildIndex(this.label2, 0);
		this.pnlParameters.Controls.SetChildIndex(this.cbAlign, 0);
		// 
		// pnlChart
		// 
		this.pnlChart.Name = "pnlChart";
		// 
		// tcCode
		// 
		this.tcCode.Name = "tcCode";
		// 
		// cbAlign
		// 
		this.cbAlign.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.cbAlign.Location = new System.Drawing.Point(48, 88);
		this.cbAlign.Name = "cbAlign";
		this.cbAlign.Size = new System.Drawing.Size(121, 21);
		this.cbAlign.TabIndex = 79;
		this.cbAlign.SelectedIndexChanged += new System.EventHandler(this.txtText_TextChanged);
		// 
		// label2
		// 
		this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
		this.label2.Location = new System.Drawing.Point(8, 88);
		this.label2.Name = "label2";
		this.label2.Size = new System.Drawing.Size(40, 20);
		this.label2.TabIndex = 78;
		this.label2.Text = "Align:";
		this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// cmdParameters
		// 
		this.cmdParameters.FlatStyle = System.Windows.Forms.FlatStyle.System;
		this.cmdParameters.Location = new System.Drawing.Point(8, 120);
		this.cmdParameters.Name = "cmdParameters";
		this.cmdParameters.Size = new System.Drawing.Size(216, 23);
		this.cmdParameters.TabIndex = 77;
		this.cmdParameters.Text = "Change All Title\'s Parameters";
		this.cmdParameters.Click += new System.EventHandler(this.cmdParameters_Click);
		// 
		// txtText
		// 
		this.txtText.Location = new System.Drawing.Point(48, 64);
		this.txtText.Name = "txtText";
		this.txtText.Size = new System.Drawing.Size(176, 20);
		this.txtText.TabIndex = 76;
		this.txtText.Text = "";
		this.txtText.TextChanged += new System.EventHandler(this.txtText_TextChanged);
		// 
		// label1
		// 
		this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
		this.label1.Location = new System.Drawing.Point(8, 64);
		this.label1.Name = "label1";
		this.label1.Size = new System.Drawing.Size(40, 20);
		this.label1.TabIndex = 75;
		this.label1.Text = "Text:";
		this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// CodeSampleCSTitle
		// 
		this.Name = "CodeSampleCSTitle";
		this.gbDimension.ResumeLayout(false);
		this.pnlInformation.ResumeLayout(false);
		this.pnlParameters.ResumeLayout(false);
		this.ResumeLayout(false);

		}
		#endregion

		protected override void ProcessAxisSelection()
		{
			m_bInitMode = true;
			m_xTitle = (XmlElement) m_xAxisList.SelectSingleNode("Title");
			if (m_xTitle == null)
				m_xTitle = (XmlElement) m_xAxisList.AppendChild(m_xmlChart.CreateElement("Title"));

			txtText.Text = m_xTitle.GetAttribute("Text");

			// Center is used when TextAlignment is absent or Enum.Parse rejects it, for example a
			// lowercase "center".
			TextAlign ta = TextAlign.Center;
			try
			{
				ta = m_xTitle.HasAttribute("TextAlignment") ? (TextAlign) Enum.Parse(typeof(TextAlign), m_xTitle.GetAttribute("TextAlignment")) : TextAlign.Center;
			}
			catch (Exception)
			{
			}
			// The combo box finds the entry by Equals, so the boxed enum value matches the one the
			// constructor added.
			cbAlign.SelectedItem = ta;
			m_bInitMode = false;
		}

		private void txtText_TextChanged(object sender, System.EventArgs e)
		{
			// Before any axis is selected there is no title to write to; while a selected axis's
			// title is read into the controls, their events write nothing back.
			if (m_xTitle == null || m_bInitMode)
				return;
			m_xTitle.SetAttribute("Text", txtText.Text);

			// While nothing is selected, the existing TextAlignment attribute is left as it is.
			if (cbAlign.SelectedItem != null)
			{
				TextAlign ta = (TextAlign) cbAlign.SelectedItem;
				// Stored by member name, for example "Right", the form that Enum.Parse reads back
				// in ProcessAxisSelection.
				m_xTitle.SetAttribute("TextAlignment", Enum.GetName(typeof(TextAlign), ta));
			}
			
			// txtText is passed as sender even when the combo box raised the event.
			ValueChanged(txtText, null);
		}

		private void cmdParameters_Click(object sender, System.EventArgs e)
		{
			if (m_xTitle != null)
			{
				ShowParameters(m_xTitle);
				ShowChartDocument();
			}
		}
	}
}
