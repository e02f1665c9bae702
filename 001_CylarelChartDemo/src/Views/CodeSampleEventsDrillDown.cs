/*
 * A chart demo view that switches the chart document between a top-level data set and drill-down
 * data sets. ShowView attaches a handler to the shared chart control's DrillDown event and
 * DisposeView detaches it, so the two calls are meant to come in pairs. When a drill-down event
 * has both a category and a series, the handler builds an XML resource name from them, loads that
 * resource into m_xmlChart and calls ValueChanged. The Level Up button loads DrillDownData.xml the
 * same way to return to the top level.
 */
#region Using directives

using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

using Cylarel.Chart;
using Cylarel.TreeView;
using Cylarel.Chart.Layouts;
#endregion

namespace Cylarel.Chart.Demo.Views
{
	using ChartControl = Cylarel.Chart.WinForms.ChartControl;

	/// <summary>
	/// Summary description for CodeSampleEventsDrillDown.
	/// </summary>
	public class CodeSampleEventsDrillDown : CodeSampleBase
	{
		#region Variables Declaration
		private System.Windows.Forms.Button cmdLevelUp;
		private System.Windows.Forms.Label label1;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		#endregion
		#region Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.cmdLevelUp = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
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
			this.pnlParameters.Controls.Add(this.label1);
			this.pnlParameters.Controls.Add(this.cmdLevelUp);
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
			// cmdLevelUp
			// 
			this.cmdLevelUp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cmdLevelUp.Location = new System.Drawing.Point(8, 64);
			this.cmdLevelUp.Name = "cmdLevelUp";
			this.cmdLevelUp.TabIndex = 0;
			this.cmdLevelUp.Text = "Level Up";
			this.cmdLevelUp.Click += new System.EventHandler(this.cmdLevelUp_Click);
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label1.Location = new System.Drawing.Point(8, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(216, 48);
			this.label1.TabIndex = 1;
			this.label1.Text = "Double click on any chart element to see how the Drill Down works. To get from d" +
				"own level up click \"Level Up\" button.";
			// 
			// CodeSampleEventsDrillDown
			// 
			this.Name = "CodeSampleEventsDrillDown";
			this.pnlInformation.ResumeLayout(false);
			this.pnlParameters.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		public CodeSampleEventsDrillDown()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// If the image resource is missing, the stream is null and no image is added.
			Stream loStream = ResourceLoader.GetFileStream("ReloadData.png");
			if (loStream != null) m_ImageList.Add((Bitmap)Bitmap.FromStream(loStream));
		}


		#region IDisposable member 
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Overridden methods and event handlers

		public override void ShowView(System.Xml.XmlElement axElement, bool abFromRefresh)
		{
			// The handler is attached before base.ShowView runs, so it is already in place when
			// the view is shown.
			DemoBaseView.chartControl.DrillDown += new Cylarel.Chart.DrillDownDelegate(chartControl_DrillDown);
			base.ShowView (axElement, abFromRefresh);
		}


		public override void DisposeView()
		{
			// A new delegate for the same instance and method compares equal, so this removes the
			// subscription added in ShowView.
			DemoBaseView.chartControl.DrillDown -= new Cylarel.Chart.DrillDownDelegate(chartControl_DrillDown);
			base.DisposeView ();
		}


		#endregion

		#region Local event handlers
		/// <summary>
		/// Changes manchart to specific category and series (drillDown).
		/// </summary>
		/// <param name="chart"></param>
		/// <param name="asCategoryName"></param>
		/// <param name="asSeriesName"></param>
		private void chartControl_DrillDown(ChartControl chart, Dimension aoCategory, Dimension aoSeries)
		{
			// A null dimension gives a null name, and the check below then skips the load.
			string asCategoryName = (aoCategory == null) ? null : aoCategory.Name;
			string asSeriesName = (aoSeries == null) ? null : aoSeries.Name;
			if ((asCategoryName != null) && (asSeriesName != null))
			{
				// Any category other than "Cat1" gives "2004".
				string lsYear = asCategoryName == "Cat1" ? "2003" : "2004";
				string lsCategory = null; 
				// A series name not listed here leaves lsCategory null, and nothing is loaded.
				switch ( asSeriesName )
				{
					case "Ser1": lsCategory = "Food"; break;
					case "Ser2": lsCategory = "Dress"; break;
					case "Ser3": lsCategory = "Furniture"; break;
					case "Ser4": lsCategory = "Electronics"; break;
				}
				if (lsCategory != null)
				{
					// For example, category "Cat1" and series "Ser2" give
					// "DrillDown2003Dress.xml".
					Stream loStream = ResourceLoader.GetFileStream("DrillDown"+lsYear+lsCategory+".xml");
					if (loStream != null) 
					{
						// XmlDocument.Load replaces the whole content of m_xmlChart with the
						// loaded data.
						m_xmlChart.Load(loStream);
						loStream.Close();
						ValueChanged(chart, null);
					}
				}
			}
		}

		/// <summary>
		/// Goes to the data up level.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cmdLevelUp_Click(object sender, System.EventArgs e)
		{
			// If the resource is missing, the chart keeps the drill-down data it already has.
			Stream loStream = ResourceLoader.GetFileStream("DrillDownData.xml");
			if (loStream != null) 
			{
				m_xmlChart.Load(loStream);
				loStream.Close();
				ValueChanged(cmdLevelUp, null);
			}
		}
		#endregion
	}
}
