/*
 * Shared base for code-sample views that edit one axis list under the chart's Layout element.
 * InitiateView caches Layout. Toggling either radio button reads the checked button's Tag as a
 * relative XPath and selects that child of Layout. If the child exists, it calls the virtual
 * ProcessAxisSelection so subclasses can fill their own controls. InitiateView must run before a
 * button is checked, because AxisSelected uses the cached Layout.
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
	public class CodeSampleCSBase : CodeSampleBase
	{
		protected System.Windows.Forms.GroupBox gbDimension;
		protected System.Windows.Forms.RadioButton rbSeries;
		protected System.Windows.Forms.RadioButton rbCategories;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		protected XmlElement m_xLayout = null;
		protected string m_sAxisListXPath = null;
		protected XmlElement m_xAxisList = null;

		public CodeSampleCSBase():base()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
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
			this.gbDimension = new System.Windows.Forms.GroupBox();
			this.rbSeries = new System.Windows.Forms.RadioButton();
			this.rbCategories = new System.Windows.Forms.RadioButton();
			this.pnlInformation.SuspendLayout();
			this.pnlParameters.SuspendLayout();
			this.gbDimension.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlInformation
			// 
			this.pnlInformation.Name = "pnlInformation";
			// 
			// pnlParameters
			// 
			this.pnlParameters.Controls.Add(this.gbDimension);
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
			// gbDimension
			// 
			this.gbDimension.Controls.Add(this.rbSeries);
			this.gbDimension.Controls.Add(this.rbCategories);
			this.gbDimension.Location = new System.Drawing.Point(0, 8);
			this.gbDimension.Name = "gbDimension";
			this.gbDimension.Size = new System.Drawing.Size(224, 48);
			this.gbDimension.TabIndex = 74;
			this.gbDimension.TabStop = false;
			this.gbDimension.Text = "Dimension";
			// 
			// rbSeries
			// 
			this.rbSeries.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.rbSeries.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.rbSeries.Location = new System.Drawing.Point(120, 16);
			this.rbSeries.Name = "rbSeries";
			this.rbSeries.Size = new System.Drawing.Size(88, 24);
			this.rbSeries.TabIndex = 1;
			this.rbSeries.Tag = "SeriesList";
			this.rbSeries.Text = "Series List";
			this.rbSeries.CheckedChanged += new System.EventHandler(this.AxisSelected);
			// 
			// rbCategories
			// 
			this.rbCategories.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.rbCategories.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.rbCategories.Location = new System.Drawing.Point(8, 16);
			this.rbCategories.Name = "rbCategories";
			this.rbCategories.Size = new System.Drawing.Size(80, 24);
			this.rbCategories.TabIndex = 0;
			this.rbCategories.Tag = "Categories";
			this.rbCategories.Text = "Categories";
			this.rbCategories.CheckedChanged += new System.EventHandler(this.AxisSelected);
			// 
			// CodeSampleCSBase
			// 
			this.Name = "CodeSampleCSBase";
			this.pnlInformation.ResumeLayout(false);
			this.pnlParameters.ResumeLayout(false);
			this.gbDimension.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		public override void InitiateView (XmlElement axElement, TreeNode aoTreeNode, bool abFromRefresh)
		{
			base.InitiateView (axElement, aoTreeNode, abFromRefresh);
			
			// Raised during loading so handlers that test m_bInitMode skip writing to the document
			// meanwhile.
			m_bInitMode = true;
			
			// The first Layout element anywhere in the document, in document order, is used.
			m_xLayout = (XmlElement) m_xmlChart.SelectSingleNode("//Layout");

			m_bInitMode = false;
		}

		private void AxisSelected(object sender, System.EventArgs e)
		{
			// CheckedChanged fires for the button being cleared as well as the one being set, so
			// the checked button is searched for instead of using sender; if none is checked, the
			// previous XPath stays.
			for (int i=0; i < this.gbDimension.Controls.Count ; i++)
			{
				RadioButton rb = (RadioButton)gbDimension.Controls[i];
				if (rb.Checked)
				{
					m_sAxisListXPath = (string)rb.Tag;
					break;
				}
			}
			
			if (m_sAxisListXPath != null)
			{
				m_xAxisList = (XmlElement) m_xLayout.SelectSingleNode(m_sAxisListXPath);

				// A Layout with no child of that name never reaches the subclass.
				if (m_xAxisList != null)
					this.ProcessAxisSelection();
			}
		}
		/// <summary>
		/// Does nothing by default; overrides run only after m_xAxisList has been set to an
		/// existing element.
		/// </summary>
		protected virtual void ProcessAxisSelection()
		{
		}
	}
}
