/*
 * Edits a chart's XML layout through a tree view on the left, with a preview chart at the bottom
 * and a row of buttons above the editing panel. A host assigns Chart, the chart being edited, and
 * ChartLayout, an element inside that chart's XML document. The layout setter starts a fresh undo
 * stack and copies the whole owning document into the preview. Apply, OK and Save push a deep
 * clone of the layout before the tree view writes its edits, then redraw the edited chart. Undo
 * and Cancel put a stored clone back into the document in place of the current layout element,
 * then refresh the tree and the preview from it.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Xml;
using System.Windows.Forms;
using System.Text;
using System.IO;
using Cylarel.Chart.Layouts;
using Cylarel.TreeView;
using System.Reflection;
using System.Collections.Generic;
using System.ComponentModel.Design;

namespace Cylarel.Chart
{
	/// <summary>
	/// Fills the panel (pnlView) that the tree view shows for the selected node, and hosts the
	/// preview chart and the action buttons.
	/// </summary>
	public class ChartParameters : System.Windows.Forms.UserControl
	{
		#region Members

		private System.Windows.Forms.Panel pnlTreeView;
		private System.Windows.Forms.Splitter splitter1;
		private System.Windows.Forms.Panel pnlParameters;
		private System.Windows.Forms.Panel pnlButtons;
		private Cylarel.Chart.TreeView.XmlTreeView xmlTreeView;
		private System.Windows.Forms.Button cmdApply;
		private System.Windows.Forms.Button cmdUndo;
		private System.Windows.Forms.Button cmdLoadTheme;
		private System.Windows.Forms.Button cmdSaveTheme;
		private System.Windows.Forms.Button cmdOk;
		private System.Windows.Forms.Button cmdCancel;
		private System.Windows.Forms.SaveFileDialog sfdSaveTheme;
		private System.Windows.Forms.OpenFileDialog ofdLoadTheme;
		private System.Windows.Forms.Panel pnlPreView;
		private System.Windows.Forms.Splitter splitter3;
		private Cylarel.Chart.WinForms.ChartControl previewChart;
		private System.Windows.Forms.Panel pnlView;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Chart being edited; DrawChart and the OK and Cancel handlers read its form, so those
		/// paths need it assigned first.
		/// </summary>
		private WinForms.ChartControl m_ChartControl = null;
		#endregion

		#region Constructor, Destructor

		public ChartParameters()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		
			// Read structure
			XmlDocument xStructure = new XmlDocument();
			// When the resource stream is null, the tree view still gets a structure, but it is an
			// empty document.
			Stream stX = ResourceLoader.GetFileStream("LayoutStructure.xml");
			if (stX != null)
				xStructure.Load( stX );
			xmlTreeView.Structure = xStructure;

			m_bDropOpenGL = false;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
                // InitializeComponent never assigns components, so the preview chart has to be
                // disposed directly here.
                if (previewChart != null)
					previewChart.Dispose();

                if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Control code

		#region InitializeComponent
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.pnlTreeView = new System.Windows.Forms.Panel();
            this.xmlTreeView = new Cylarel.Chart.TreeView.XmlTreeView();
            this.pnlView = new System.Windows.Forms.Panel();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.pnlParameters = new System.Windows.Forms.Panel();
            this.splitter3 = new System.Windows.Forms.Splitter();
            this.pnlPreView = new System.Windows.Forms.Panel();
            this.previewChart = new Cylarel.Chart.WinForms.ChartControl();
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.cmdOk = new System.Windows.Forms.Button();
            this.cmdSaveTheme = new System.Windows.Forms.Button();
            this.cmdLoadTheme = new System.Windows.Forms.Button();
            this.cmdUndo = new System.Windows.Forms.Button();
            this.cmdApply = new System.Windows.Forms.Button();
            this.sfdSaveTheme = new System.Windows.Forms.SaveFileDialog();
            this.ofdLoadTheme = new System.Windows.Forms.OpenFileDialog();
            this.pnlTreeView.SuspendLayout();
            this.pnlParameters.SuspendLayout();
            this.pnlPreView.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTreeView
            // 
            this.pnlTreeView.Controls.Add(this.xmlTreeView);
            this.pnlTreeView.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlTreeView.Location = new System.Drawing.Point(0, 0);
            this.pnlTreeView.Name = "pnlTreeView";
            this.pnlTreeView.Size = new System.Drawing.Size(216, 440);
            this.pnlTreeView.TabIndex = 0;
            // 
            // xmlTreeView
            // 
            this.xmlTreeView.BackColor = System.Drawing.Color.White;
            this.xmlTreeView.DefaultMenuItem = null;
            this.xmlTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xmlTreeView.HideSelection = false;
            this.xmlTreeView.ImageIndex = -1;
            this.xmlTreeView.Location = new System.Drawing.Point(0, 0);
            this.xmlTreeView.Name = "xmlTreeView";
            this.xmlTreeView.SelectedImageIndex = -1;
            this.xmlTreeView.Size = new System.Drawing.Size(216, 440);
            this.xmlTreeView.TabIndex = 0;
            this.xmlTreeView.ViewPanel = this.pnlView;
            // 
            // pnlView
            // 
            this.pnlView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlView.Location = new System.Drawing.Point(0, 40);
            this.pnlView.Name = "pnlView";
            this.pnlView.Size = new System.Drawing.Size(565, 197);
            this.pnlView.TabIndex = 3;
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(216, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 440);
            this.splitter1.TabIndex = 1;
            this.splitter1.TabStop = false;
            // 
            // pnlParameters
            // 
            this.pnlParameters.Controls.Add(this.pnlView);
            this.pnlParameters.Controls.Add(this.splitter3);
            this.pnlParameters.Controls.Add(this.pnlPreView);
            this.pnlParameters.Controls.Add(this.pnlButtons);
            this.pnlParameters.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlParameters.Location = new System.Drawing.Point(219, 0);
            this.pnlParameters.Name = "pnlParameters";
            this.pnlParameters.Size = new System.Drawing.Size(565, 440);
            this.pnlParameters.TabIndex = 2;
            // 
            // splitter3
            // 
            this.splitter3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitter3.Location = new System.Drawing.Point(0, 237);
            this.splitter3.Name = "splitter3";
            this.splitter3.Size = new System.Drawing.Size(565, 3);
            this.splitter3.TabIndex = 2;
            this.splitter3.TabStop = false;
            // 
            // pnlPreView
            // 
            this.pnlPreView.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlPreView.Controls.Add(this.previewChart);
            this.pnlPreView.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlPreView.Location = new System.Drawing.Point(0, 240);
            this.pnlPreView.Name = "pnlPreView";
            this.pnlPreView.Size = new System.Drawing.Size(565, 200);
            this.pnlPreView.TabIndex = 1;
            // 
            // previewChart
            // 
            this.previewChart.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.previewChart.ContextMenuEnabled = true;
            this.previewChart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.previewChart.Location = new System.Drawing.Point(0, 0);
            this.previewChart.Name = "previewChart";
            this.previewChart.Size = new System.Drawing.Size(563, 198);
            this.previewChart.TabIndex = 0;
            this.previewChart.ValidateXml = false;
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.cmdCancel);
            this.pnlButtons.Controls.Add(this.cmdOk);
            this.pnlButtons.Controls.Add(this.cmdSaveTheme);
            this.pnlButtons.Controls.Add(this.cmdLoadTheme);
            this.pnlButtons.Controls.Add(this.cmdUndo);
            this.pnlButtons.Controls.Add(this.cmdApply);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlButtons.Location = new System.Drawing.Point(0, 0);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(565, 40);
            this.pnlButtons.TabIndex = 0;
            // 
            // cmdCancel
            // 
            this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmdCancel.Location = new System.Drawing.Point(448, 8);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.TabIndex = 5;
            this.cmdCancel.Text = "Cancel";
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // cmdOk
            // 
            this.cmdOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.cmdOk.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmdOk.Location = new System.Drawing.Point(368, 8);
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.TabIndex = 4;
            this.cmdOk.Text = "OK";
            this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
            // 
            // cmdSaveTheme
            // 
            this.cmdSaveTheme.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmdSaveTheme.Location = new System.Drawing.Point(272, 8);
            this.cmdSaveTheme.Name = "cmdSaveTheme";
            this.cmdSaveTheme.TabIndex = 3;
            this.cmdSaveTheme.Text = "Save Theme";
            this.cmdSaveTheme.Click += new System.EventHandler(this.cmdSaveTheme_Click);
            // 
            // cmdLoadTheme
            // 
            this.cmdLoadTheme.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmdLoadTheme.Location = new System.Drawing.Point(192, 8);
            this.cmdLoadTheme.Name = "cmdLoadTheme";
            this.cmdLoadTheme.TabIndex = 2;
            this.cmdLoadTheme.Text = "Load Theme";
            this.cmdLoadTheme.Click += new System.EventHandler(this.cmdLoadTheme_Click);
            // 
            // cmdUndo
            // 
            this.cmdUndo.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmdUndo.Location = new System.Drawing.Point(96, 8);
            this.cmdUndo.Name = "cmdUndo";
            this.cmdUndo.TabIndex = 1;
            this.cmdUndo.Text = "Undo";
            this.cmdUndo.Click += new System.EventHandler(this.cmdUndo_Click);
            // 
            // cmdApply
            // 
            this.cmdApply.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmdApply.Location = new System.Drawing.Point(16, 8);
            this.cmdApply.Name = "cmdApply";
            this.cmdApply.TabIndex = 0;
            this.cmdApply.Text = "Apply";
            this.cmdApply.Click += new System.EventHandler(this.cmdApply_Click);
            // 
            // sfdSaveTheme
            // 
            this.sfdSaveTheme.DefaultExt = "xml";
            this.sfdSaveTheme.Filter = "Theme (*.xml)|*.xml|All Files (*.*)|*.*";
            // 
            // ofdLoadTheme
            // 
            this.ofdLoadTheme.DefaultExt = "xml";
            this.ofdLoadTheme.Filter = "Theme (*.xml)|*.xml|All Files (*.*)|*.*";
            // 
            // ChartParameters
            // 
            this.Controls.Add(this.pnlParameters);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.pnlTreeView);
            this.Name = "ChartParameters";
            this.Size = new System.Drawing.Size(784, 440);
            this.Load += new System.EventHandler(this.ChartParameters_Load);
            this.pnlTreeView.ResumeLayout(false);
            this.pnlParameters.ResumeLayout(false);
            this.pnlPreView.ResumeLayout(false);
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

		#region Other

		/// <summary>
		/// Regenerates and draws the edited chart, then points the preview at the edited chart's
		/// ChartRC; does nothing until Chart is assigned.
		/// </summary>
		private void DrawChart()
		{
			if (m_ChartControl != null)
			{
				// Regenerate layout
				m_ChartControl.RegenerateLayout(true);

				// Once DropOpenGL has been set, both charts drop OpenGL again on every redraw.
				if (m_bDropOpenGL)
				{
					previewChart.DropOpenGL();
					m_ChartControl.DropOpenGL();
				}

				// When the edited chart sits on another form, that form is TopMost only while it
				// draws, and focus then returns to this control's form.
				Form chartForm = m_ChartControl.FindForm();
				Form parent    = this.FindForm();
				if (!chartForm.Equals(parent))
					chartForm.TopMost = true;
				m_ChartControl.Draw();

                previewChart.RCToShare = m_ChartControl.ChartRC;

                if (!chartForm.Equals(parent))
                {
                    chartForm.TopMost = false;
                    parent.Focus();
                }
			}
		}
		#endregion

		#endregion

		#region Public Properties

		#region ChartLayout
		private XmlElement m_xLayout = null;
        
		/// <summary>
		/// With abDraw false the tree view's edits are written without an undo entry and without a
		/// redraw.
		/// </summary>
		internal void ApplyChanges(bool abDraw)
		{
			if (m_xLayout != null)
			{
				if (abDraw)
				{
					// The clone is taken before the tree view writes its edits, so the top of the
					// stack holds the state from before this apply.
					m_UndoList.Push(m_xLayout.CloneNode(true));
					cmdUndo.Enabled = true;
				}

				xmlTreeView.ApplyChanges(null, false);

				if (abDraw) //When previewing a theme, the parameter is false
					DrawChart();
			}
		}

		/// <summary>		
		/// Perform Undo action
		/// </summary>
		/// <param name="abDraw">True means update the preview chart</param>
		private void UndoChanges(bool abDraw)
		{
			// Pop last value from stack
			XmlElement xUndo = (XmlElement)m_UndoList.Pop();
			// The popped element is imported again, so the element placed in the document is never
			// itself a stack entry.
			xUndo = (XmlElement)m_xLayout.OwnerDocument.ImportNode(xUndo, true);
			m_xLayout.ParentNode.ReplaceChild(xUndo, m_xLayout);
			m_xLayout = xUndo;
			xmlTreeView.TreeData = m_xLayout;

			// Keeps a baseline on the stack. Example: the setter leaves [L0]; Apply pushes L0
			// again, giving [L0, L0], and the edits make L1; Undo pops L0 and restores it, leaving
			// [L0].
			if (m_UndoList.Count == 0)
			{
				m_UndoList.Push(m_xLayout.CloneNode(true));
				cmdUndo.Enabled = true;
			}
			
			// The preview gets a copy of the whole owning document, not only the layout element.
			XmlDocument xChartDoc = new XmlDocument();
			xChartDoc.AppendChild(xChartDoc.ImportNode(m_xLayout.OwnerDocument.DocumentElement, true));
            
			// Assign preview chart based on selected node
			PreviewChart.ChartDocument = xChartDoc;
			PreviewChart.Draw();

			if (abDraw)
				DrawChart();
		}
		
		/// <summary>
		/// Deep clones of m_xLayout; the ChartLayout setter replaces it on every assignment.
		/// </summary>
		private Stack m_UndoList = null;
		#endregion

		#region UI event handling

		#region Control buttons event handling

		/// <summary>
		/// The selected node is remembered and selected again after the apply, so the user's place
		/// in the tree is kept.
		/// </summary>
		private void cmdApply_Click(object sender, System.EventArgs e)
		{
			// Allow a case where 'Apply' is pressed,
			// tree view is enabled and no node is selected.
			TreeNode tn = xmlTreeView.SelectedNode;
			ApplyChanges(true);
			xmlTreeView.SelectNode(tn);
		}

		private void cmdUndo_Click(object sender, System.EventArgs e)
		{
			UndoChanges(true);
		}

		/// <summary>
		/// Pushes the current layout so the theme can be undone, applies the theme to one Layout
		/// element, then rebuilds the preview from that element's document.
		/// </summary>
		private void cmdLoadTheme_Click(object sender, System.EventArgs e)
		{
			if (ofdLoadTheme.ShowDialog() == DialogResult.OK)
			{
				// Push current chart onto the stack
				m_UndoList.Push(m_xLayout.CloneNode(true));
				cmdUndo.Enabled = true;

				XmlElement xLayout = null;
				TreeNode tn = xmlTreeView.SelectedNode;
				if (tn != null) // A node is selected
				{
					XmlTreeNodeProperties tnp = (XmlTreeNodeProperties)tn.Tag;
					xLayout = tnp.TreeNodeData;
					// Climbs from the selected node's element to the nearest Layout or
					// ComponentLayout ancestor.
					while (xLayout != null && xLayout.LocalName != "Layout" && xLayout.LocalName != "ComponentLayout")
						xLayout = (XmlElement)xLayout.ParentNode;
					// "//Layout" is an absolute path, so this takes the first Layout in the whole
					// document, not one under the ComponentLayout found.
					if (xLayout.LocalName == "ComponentLayout")
						xLayout = (XmlElement)xLayout.SelectSingleNode("//Layout");
				}
				else
					xLayout = (XmlElement)m_xLayout.SelectSingleNode("//Layout");

				// Receives the chosen file name and the target Layout element.
				Cylarel.Chart.Layouts.Layout.LoadTheme(ofdLoadTheme.FileName, xLayout);

				// Assigning TreeData again makes the tree show the layout after the theme is
				// loaded.
				xmlTreeView.TreeData = m_xLayout;

				//BYY-110 fix not to plot the Example1, tell where is the theme, preview the selected node
				if (PreviewChart != null)
				{
					XmlDocument xChartDoc = new XmlDocument();
					// Assign preview chart based on selected node
					// BYY-110 get the document of the node, not only the 1st one
					xChartDoc.AppendChild(xChartDoc.ImportNode(xLayout.OwnerDocument.DocumentElement, true));
					// A FileNotFoundException while drawing is ignored, so the preview may stay as
					// it was.
					try
					{
						PreviewChart.ChartDocument = xChartDoc;
						PreviewChart.Draw();
					}
					catch(FileNotFoundException)
					{
						// File location wasn't complete
					}
				}
			}
		}

		/// <summary>
		/// Applies pending edits first, then writes a copy of the layout with chart-specific
		/// content stripped, so the file can be loaded as a theme.
		/// </summary>
		private void cmdSaveTheme_Click(object sender, System.EventArgs e)
		{
			if (sfdSaveTheme.ShowDialog() == DialogResult.OK)
			{
                // Allow a case where 'Apply' is pressed,
                // tree view is enabled and no node is selected.
                TreeNode tn = xmlTreeView.SelectedNode;
				ApplyChanges(true);
                xmlTreeView.SelectNode(tn);


                // Remove all bindable data, but
				// keep the names as column will be set to their certain values
				XmlDocument xOutputDoc = new XmlDocument();
				// The stripping below works on this imported copy, so the live layout keeps its
				// data and IDs.
				xOutputDoc.AppendChild(xOutputDoc.ImportNode(m_xLayout, true));
				// Data elements are dropped so the theme carries formatting only.
				XmlNodeList xData = xOutputDoc.SelectNodes("//Data");
				foreach (XmlElement xDataObject in xData)
				{
					xDataObject.ParentNode.RemoveChild(xDataObject);
				}

				// BYY-58 课题项目修改后面不会自动出现属性栏, remove all Cylarel.Chart attributes to avoid this problem
				XmlNodeList xNodeListCylarel = xOutputDoc.SelectNodes("//@*[starts-with(local-name(), 'Cylarel.')]");
				foreach(XmlAttribute xAttr in xNodeListCylarel)
				{
					XmlElement xElem = xAttr.OwnerElement;
					xElem.RemoveAttribute(xAttr.LocalName);
				}

                // BYY-179 remove all Chart.System.ID attributes to avoid inconsistency of loading theme and example
                string strXPathExpr = String.Format("//@*[local-name()='{0}' or local-name()='{0}.Last']", "Chart.System.ID");
                xNodeListCylarel = xOutputDoc.SelectNodes(strXPathExpr);
                foreach (XmlAttribute xAttr in xNodeListCylarel)
                {
                    XmlElement xElem = xAttr.OwnerElement;
                    xElem.RemoveAttribute(xAttr.LocalName);
                }

				// BYY-105 mark all existing nodes as override mode
				XmlElement xComLayout = (XmlElement)xOutputDoc.SelectSingleNode("//ComponentLayout");
				// The ComponentLayout and each Chart/Layout, Series and Category element are
				// marked "Override" for loading.
				xComLayout.SetAttribute("Cylarel.Chart.LoadMode", "Override");

				XmlNodeList xNodeList = xOutputDoc.SelectNodes("//Chart/Layout");
				foreach (XmlElement xElem in xNodeList)
				{
					xElem.SetAttribute("Cylarel.Chart.LoadMode", "Override");
				}

				// BYY-58 课题项目修改后面不会自动出现属性栏, override the user formatting
				xNodeList = xOutputDoc.SelectNodes("//Chart/Layout/SeriesList/Series");
				foreach (XmlElement xElem in xNodeList)
					xElem.SetAttribute("Cylarel.Chart.LoadMode", "Override");

				xNodeList = xOutputDoc.SelectNodes("//Chart/Layout/Categories/Category");
				foreach (XmlElement xElem in xNodeList)
					xElem.SetAttribute("Cylarel.Chart.LoadMode", "Override");

				// Write to a file selected
				XmlTextWriter xtw = null;
				// UTF-8 with one tab per nesting level.
				xtw = new XmlTextWriter(sfdSaveTheme.FileName, System.Text.Encoding.UTF8);
				xtw.Formatting = Formatting.Indented;
				xtw.Indentation = 1;
				xtw.IndentChar = '\t';
				xOutputDoc.Save(xtw);
				xtw.Close();
			}
		}

		/// <summary>
		/// Accept changes, close the dialog by setting DialogResult
		/// </summary>
		private void cmdOk_Click(object sender, System.EventArgs e)
		{
            // If 'OK' button is pressed, apply all changes
            ApplyChanges(true);
            
			// Close the dialog if charts are different
            // BYY-123
            Form chartForm = m_ChartControl.FindForm();
            Form parent = this.FindForm();
            
            // The dialog form closes only when the edited chart is on a different form; otherwise
            // the control stays open after applying.
            if (!chartForm.Equals(parent))
			{
				this.Dispose();
				parent.Close();
			}
		}

		/// <summary>
		/// Pops down to the oldest entry, the layout given to the setter, and restores it. Example:
		/// [L0, A1, A2] becomes [L0], then UndoChanges restores L0 and pushes it back.
		/// </summary>
		private void cmdCancel_Click(object sender, System.EventArgs e)
		{
			// Go to the first chart, undo all the changes
			if (m_UndoList.Count > 0)
			{
				while (m_UndoList.Count > 1)
				{
					// Pop last item
					m_UndoList.Pop();
				}

				UndoChanges(true);
			}

            // Close the dialog if charts are different
            // BYY-123
            Form chartForm = m_ChartControl.FindForm();
            Form parent = this.FindForm();

            if (!chartForm.Equals(parent))
            {
                this.Dispose();
                parent.Close();
            }
		}
		
		/// <summary>
		/// Draws the preview only when it has charts; a missing file while drawing is ignored.
		/// </summary>
		private void ChartParameters_Load(object sender, System.EventArgs e)
		{
			try
			{
				if (previewChart != null && previewChart.Charts != null)
					previewChart.Draw();
			}
			catch(FileNotFoundException)
			{
			}
		}
		#endregion

		#endregion

		[BrowsableAttribute(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public XmlElement ChartLayout
		{
			// Assigning ChartLayout discards any earlier undo history.
			get { return m_xLayout;  }
			set 
			{
				m_xLayout = value;
				m_UndoList = new Stack();
				// Will be used to push/pop current layout to/from stack
				if (value != null)
				{
					// Each element gets its Chart.System.ID before the preview copies the document:
					// a view finds its element's copy in the preview's document by it.
					foreach (XmlElement xElement in m_xLayout.OwnerDocument.SelectNodes("//*[not(@Chart.System.ID)]"))
						BaseLayoutComponent.SetUniqueID(xElement);
					// This first clone is the baseline that Cancel returns to.
					m_UndoList.Push(m_xLayout.CloneNode(true));
					cmdUndo.Enabled = true;

					XmlDocument xChartDoc = new XmlDocument();
					xChartDoc.AppendChild(xChartDoc.ImportNode(m_xLayout.OwnerDocument.DocumentElement, true));
					previewChart.ChartDocument = xChartDoc;
				}
				else
					cmdUndo.Enabled = false;

				xmlTreeView.TreeData = m_xLayout;
			}
		}

		[BrowsableAttribute(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public WinForms.ChartControl Chart
		{
			get { return m_ChartControl; }
			set 
			{
				// Copies the data of each source chart into the preview chart at the same index;
				// any exception ends the copying silently, and m_ChartControl is still assigned.
				if (value != null)
				{
					previewChart.License.CallingAssembly = value.License.CallingAssembly;
					previewChart.RCToShare = value.ChartRC;
					// BYY-135 copy all the data over to the theme
					try
					{
						for(int i = 0; i < value.Charts.Count; i++)
						{
							Cylarel.Chart.Layouts.Chart source = value.Charts[i];
							if(source!=null)
							{
								Cylarel.Chart.Layouts.Chart target = previewChart.Charts[i];
								if(target!=null)
									target.LoadData(source.Data,true,false);
							}
						}
					}
					catch
					{;}
				}
				
				this.m_ChartControl = value; 
			}
		}
		
		[BrowsableAttribute(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public WinForms.ChartControl PreviewChart
		{
			get { return previewChart; }
		}


		[BrowsableAttribute(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Panel PreviewPanel
		{
			get { return pnlPreView;  }
		}

		[BrowsableAttribute(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Splitter PreviewSplitter
		{
			get { return splitter3; }
		}

		[BrowsableAttribute(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Panel ButtonsPanel
		{
			get { return pnlButtons;  }
		}

		[BrowsableAttribute(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Assembly CallingAssembly
		{
			// Forwards to the preview chart's license; the Chart setter also copies it from the
			// assigned chart.
			get { return previewChart.License.CallingAssembly; }
			set 
			{ 
				previewChart.License.CallingAssembly = value;
			}
		}

		/// <summary>
		/// When set to true, the preview drops OpenGL at once; the edited chart drops it on the
		/// next DrawChart.
		/// </summary>
		bool m_bDropOpenGL;
		[BrowsableAttribute(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		internal bool DropOpenGL
		{
			get { return m_bDropOpenGL;  }
			set 
			{ 
				m_bDropOpenGL = value;

				if (m_bDropOpenGL)
				{
					previewChart.DropOpenGL();
				}
			}
		}

		[BrowsableAttribute(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Button OKButton
		{
			// Exposed so a host form can use these buttons, for example as its accept and cancel
			// buttons.
			get { return this.cmdOk; }
		}

		[BrowsableAttribute(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Button CancelButton
		{
			get { return this.cmdCancel; }
		}
		#endregion
	}
}
