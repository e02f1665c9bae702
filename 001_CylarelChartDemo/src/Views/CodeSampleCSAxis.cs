/*
 * Lets the user pick one category or series element from the axis list chosen in the base view,
 * then open the parameter editor on it. After the base class resolves the axis list,
 * ProcessAxisSelection fills the combo box with each child's Name attribute. Choosing an entry
 * keeps the first child with that Name, and the button shows that element's parameters and
 * redisplays the chart document.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Xml;
using System.Web;
using System.Web.SessionState;
using System.Windows.Forms;

using Cylarel.Chart;

namespace Cylarel.Chart.Demo.Views
{
	public class CodeSampleCSAxis : CodeSampleCSBase
	{
		private System.Windows.Forms.ComboBox cbDimension;
		private System.Windows.Forms.Label lblDimension;
		private System.Windows.Forms.Button cmdParameters;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		private string		m_sAxisXPath = null;
		private XmlElement	m_xAxis = null;

		public CodeSampleCSAxis():base ()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			
			// The icon is added only when the resource stream is found; otherwise the image list
			// is left unchanged.
			System.IO.Stream stremIconFile = ResourceLoader.GetFileStream("Category.png");
			if (stremIconFile != null)
				m_ImageList.Add((Bitmap)System.Drawing.Image.FromStream(stremIconFile));
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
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
			this.cbDimension = new System.Windows.Forms.ComboBox();
			this.lblDimension = new System.Windows.Forms.Label();
			this.cmdParameters = new System.Windows.Forms.Button();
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
			this.pnlParameters.Controls.Add(this.cmdParameters);
			this.pnlParameters.Controls.Add(this.cbDimension);
			this.pnlParameters.Controls.Add(this.lblDimension);
			this.pnlParameters.Name = "pnlParameters";
			this.pnlParameters.Controls.SetChildIndex(this.gbDimension, 0);
			this.pnlParameters.Controls.SetChildIndex(this.lblDimension, 0);
			this.pnlParameters.Controls.SetChildIndex(this.cbDimension, 0);
			this.pnlParameters.Controls.SetChildIndex(this.cmdParameters, 0);
			// 
			// pnlChart
			// 
			this.pnlChart.Name = "pnlChart";
			// 
			// tcCode
			// 
			this.tcCode.Name = "tcCode";
			// 
			// cbDimension
			// 
			this.cbDimension.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbDimension.Location = new System.Drawing.Point(80, 64);
			this.cbDimension.Name = "cbDimension";
			this.cbDimension.Size = new System.Drawing.Size(144, 21);
			this.cbDimension.TabIndex = 76;
			this.cbDimension.SelectedIndexChanged += new System.EventHandler(this.cbDimension_SelectedIndexChanged);
			// 
			// lblDimension
			// 
			this.lblDimension.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.lblDimension.Location = new System.Drawing.Point(8, 64);
			this.lblDimension.Name = "lblDimension";
			this.lblDimension.Size = new System.Drawing.Size(72, 20);
			this.lblDimension.TabIndex = 75;
			this.lblDimension.Text = "Dimension:";
			this.lblDimension.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cmdParameters
			// 
			this.cmdParameters.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cmdParameters.Location = new System.Drawing.Point(8, 96);
			this.cmdParameters.Name = "cmdParameters";
			this.cmdParameters.Size = new System.Drawing.Size(216, 23);
			this.cmdParameters.TabIndex = 107;
			this.cmdParameters.Text = "Change All Dimension\'s Parameters";
			this.cmdParameters.Click += new System.EventHandler(this.cmdParameters_Click);
			// 
			// CodeSampleCSAxis
			// 
			this.Name = "CodeSampleCSAxis";
			this.gbDimension.ResumeLayout(false);
			this.pnlInformation.ResumeLayout(false);
			this.pnlParameters.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		protected override void ProcessAxisSelection()
		{
			// The base sets m_sAxisListXPath from a radio button Tag, so "Categories" selects
			// Category children and any other value, such as "SeriesList", selects Series
			// children.
			m_sAxisXPath = (m_sAxisListXPath == "Categories" ? "Category" : "Series");
			
			cbDimension.Items.Clear();
			XmlNodeList xnlAxises = m_xAxisList.SelectNodes(m_sAxisXPath);
			
			foreach (XmlElement xAxis in xnlAxises)
			{
				cbDimension.Items.Add(xAxis.GetAttribute("Name"));
			}
		}

		private void cbDimension_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Until an axis list has been processed the XPath is null, so a selection is ignored.
			if (m_sAxisXPath != null)
			{
				string	sAxisName = (string) cbDimension.SelectedItem;
				// Cleared first so a name with no match leaves no stale element behind; with
				// duplicate names the first match wins.
				m_xAxis = null;
				foreach (XmlElement xAxis in m_xAxisList.SelectNodes(m_sAxisXPath))
				{
					if (xAxis.GetAttribute("Name") == sAxisName)
					{
						m_xAxis = xAxis;
						break;
					}
				}
			}
		}

		private void cmdParameters_Click(object sender, System.EventArgs e)
		{
			// Nothing happens until a dimension has been picked.
			if (m_xAxis != null)
			{
				ShowParameters(m_xAxis);
				ShowChartDocument();
			}
		}
	}
}
