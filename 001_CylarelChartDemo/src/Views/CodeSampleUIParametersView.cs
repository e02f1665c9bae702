/*
 * Demo view that opens a parameters dialog for a chosen chart layout element. Picking a combo
 * entry selects the first matching element in the chart document and asks ParametersBaseView for a
 * view that fits it. That view and the views of the element's child elements are initialized, then
 * shown inside a RegionParametersForm. Edits are written back only when the dialog returns OK,
 * after which the chart is shown again from mxViewData.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Xml;
using System.Timers;
using System.Windows.Forms;
using Cylarel.Chart;
using Cylarel.Chart.Regions;
using Cylarel.TreeView;
using Cylarel.Chart.Parameters;

namespace Cylarel.Chart.Demo.Views
{
	/// <summary>
	/// Summary description for CodeSampleUIParametersView.
	/// </summary>
	public class CodeSampleUIParametersView : CodeSampleBase
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox cbLayoutElement;
		private System.Windows.Forms.Label label2;
		private System.ComponentModel.IContainer components = null;

		public CodeSampleUIParametersView()
		{
			InitializeComponent();
		
	        // Adds the view's icon only when the resource stream is found.
	        System.IO.Stream sm = ResourceLoader.GetFileStream("Properties.png");
	        if(sm != null)
	        {
		        m_ImageList.Add((Bitmap)Image.FromStream(sm));
	        }
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
				if( disposing )
				{
					if (components != null) 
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
            this.label1 = new System.Windows.Forms.Label();
            this.cbLayoutElement = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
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
            this.pnlParameters.Controls.Add(this.label2);
            this.pnlParameters.Controls.Add(this.cbLayoutElement);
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
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.label1.Location = new System.Drawing.Point(8, 32);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(96, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "Layout Element:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbLayoutElement
            // 
            this.cbLayoutElement.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLayoutElement.Items.AddRange(new object[] {
                                                                 "Frame",
                                                                 "Layout",
                                                                 "Titles/TextBlock[1]",
                                                                 "Legend",
                                                                 "PlotArea",
                                                                 "Element",
                                                                 "ScaleAndGrid",
                                                                 "Element/ElementLabel",
                                                                 "Values/Tooltip"});
            this.cbLayoutElement.Location = new System.Drawing.Point(104, 32);
            this.cbLayoutElement.Name = "cbLayoutElement";
            this.cbLayoutElement.Size = new System.Drawing.Size(120, 21);
            this.cbLayoutElement.TabIndex = 1;
            this.cbLayoutElement.SelectedIndexChanged += new System.EventHandler(this.cbLayoutElement_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.Dock = System.Windows.Forms.DockStyle.Top;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.label2.Location = new System.Drawing.Point(0, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(232, 32);
            this.label2.TabIndex = 2;
            this.label2.Text = "Select layout element to see its parameters view.";
            // 
            // CodeSampleUIParametersView
            // 
            this.Name = "CodeSampleUIParametersView";
            this.pnlInformation.ResumeLayout(false);
            this.pnlParameters.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		private void cbLayoutElement_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// SelectedIndexChanged fires only when the index changes, so picking the same entry
			// again does not reopen the dialog.
			if(this.cbLayoutElement.SelectedItem != null)
			{
				// The combo items are relative XPaths, so "Titles/TextBlock[1]" becomes
				// "//Titles/TextBlock[1]". It picks the first match anywhere in the chart document.
				string elementPath = "//" + (string)this.cbLayoutElement.SelectedItem;
				XmlElement layoutElement = (XmlElement)m_xmlChart.SelectSingleNode(elementPath);

				// An entry with no match in the current chart document does nothing.
				if(layoutElement != null)
				{
					IXmlTreeDataView parametersView = ParametersBaseView.GetViewByElement(layoutElement);

					// When GetViewByElement returns null, no dialog is shown.
					if(parametersView != null)
					{
						// Initialize parameters view
						parametersView.InitiateView(layoutElement,null,false);
						
						// Initialize parameters views of "embedded" elements (e.g. Font)
						foreach(XmlNode childNode in layoutElement.ChildNodes)
						{
							// Only element children get child views; text, comment and whitespace
							// nodes are skipped, here and in the apply loop below.
							if(childNode.NodeType == XmlNodeType.Element)
							{
								parametersView.InitializeChildView((XmlElement)childNode,null,false);
							}
						}
						
						// Creation of new parameters form
						RegionParametersForm parametersForm = new RegionParametersForm();

						// Properties of parameters form
						parametersForm.FormBorderStyle = FormBorderStyle.FixedDialog;
						parametersForm.ShowInTaskbar = false;
						parametersForm.StartPosition = FormStartPosition.CenterParent;
						// The dialog is sized from the view: a 300x200 view gives a 308x270 form.
						parametersForm.Size = new Size(((Control)parametersView).Width + 8,((Control)parametersView).Height + 70);
						parametersForm.Text = "Parameters: " + parametersView.ViewName;
						
						// Properties of parameters view
						((Control)parametersView).Dock = DockStyle.Fill;
						((Control)parametersView).Location = new Point(0,0);
						((Control)parametersView).Name = "chartParameters";
						((Control)parametersView).TabIndex = 0;
				
						// Add parameters view inside parameters form
						parametersForm.ViewPanel.Controls.Add((Control)parametersView);
						
						// ShowView must run before ShowDialog, because ShowDialog blocks until the
						// dialog closes.
						parametersView.ShowView(layoutElement,false);
			
						// Changes are applied only on OK; any other result skips both apply steps
						// and the chart refresh.
						if(parametersForm.ShowDialog() == DialogResult.OK)
						{
							// Apply changes in parameters form to element
							parametersView.ApplyChanges();

							// Apply changes in embedded elements (e.g. Font)
							foreach(XmlNode childNode in layoutElement.ChildNodes)
							{
								if(childNode.NodeType == XmlNodeType.Element)
								{
									parametersView.ApplyChangesInChildView((XmlElement)childNode,null);
								}
							}
							
							// Refresh chart view with updated element
							ShowView(mxViewData,false);
						}

					}
				}
			}
		}

	}
}
