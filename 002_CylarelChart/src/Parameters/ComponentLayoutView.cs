/*
 * Edits the component-layout node of a chart, which holds a border size and optional Frame, Titles
 * and Footers children. InitiateView loads BorderSize from the XML, and ApplyChanges writes it
 * back as text. While the user edits the value, the handler also pushes it directly onto the live
 * ComponentLayout object so the change shows at once. The context menu adds each child element at
 * most once.
 */
namespace Cylarel.Chart.Parameters
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Xml;
	using Cylarel.Chart.Layouts;

	public class ComponentLayoutView : ParametersBaseView
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.Windows.Forms.ContextMenu cmMain;
		private System.Windows.Forms.MenuItem miAddFrame;
		private System.Windows.Forms.MenuItem miAddTitles;
		private System.Windows.Forms.MenuItem miAddFooters;
		private System.Windows.Forms.NumericUpDown nudBorderSize;
		private System.Windows.Forms.Label label15;
		private System.ComponentModel.IContainer components = null;

		public ComponentLayoutView()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			System.IO.Stream istream = ResourceLoader.GetFileStream("Layout.png");
			if (istream != null)
			{
				m_Images.Add(System.Drawing.Image.FromStream(istream));
			}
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
			this.cmMain = new System.Windows.Forms.ContextMenu();
			this.miAddFrame = new System.Windows.Forms.MenuItem();
			this.miAddTitles = new System.Windows.Forms.MenuItem();
			this.miAddFooters = new System.Windows.Forms.MenuItem();
			this.nudBorderSize = new System.Windows.Forms.NumericUpDown();
			this.label15 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.nudBorderSize)).BeginInit();
			this.SuspendLayout();
			// 
			// cmMain
			// 
			this.cmMain.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                   this.miAddFrame,
                                                                                   this.miAddTitles,
                                                                                   this.miAddFooters});
			// 
			// miAddFrame
			// 
			this.miAddFrame.Index = 0;
			this.miAddFrame.Text = "Add Frame";
			this.miAddFrame.Click += new System.EventHandler(this.miAddFrame_Click);
			// 
			// miAddTitles
			// 
			this.miAddTitles.Index = 1;
			this.miAddTitles.Text = "Add Titles";
			this.miAddTitles.Click += new System.EventHandler(this.miAddTitles_Click);
			// 
			// miAddFooters
			// 
			this.miAddFooters.Index = 2;
			this.miAddFooters.Text = "Add Footers";
			this.miAddFooters.Click += new System.EventHandler(this.miAddFooters_Click);
			// 
			// nudBorderSize
			// 
			this.nudBorderSize.Location = new System.Drawing.Point(88, 8);
			this.nudBorderSize.Name = "nudBorderSize";
			this.nudBorderSize.Size = new System.Drawing.Size(72, 20);
			this.nudBorderSize.TabIndex = 67;
			this.nudBorderSize.ValueChanged += new System.EventHandler(this.nudBorderSize_ValueChanged);
			this.nudBorderSize.Leave += new System.EventHandler(this.nudBorderSize_ValueChanged);
			// 
			// label15
			// 
			this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label15.Location = new System.Drawing.Point(8, 8);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(72, 20);
			this.label15.TabIndex = 68;
			this.label15.Text = "Border Size:";
			this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// ComponentLayoutView
			// 
			this.ContextMenu = this.cmMain;
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.nudBorderSize,
																		  this.label15});
			this.Name = "ComponentLayoutView";
			this.Size = new System.Drawing.Size(336, 40);
			((System.ComponentModel.ISupportInitialize)(this.nudBorderSize)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		public override void InitiateView(XmlElement axElement, System.Windows.Forms.TreeNode aoTreeNode, bool abFromRefresh)
		{
			base.InitiateView (axElement, aoTreeNode, abFromRefresh);
			m_bInitMode = true;
			if (!abFromRefresh)
			{
				// A missing or unreadable BorderSize attribute becomes 0. The tree node is
				// expanded only on the first load, not when the view is refreshed.
				nudBorderSize.Value = ResourceLoader.GetInteger(axElement.GetAttribute("BorderSize"), 0);
				aoTreeNode.Expand();
			}
			m_bInitMode = false;
		}

		public override void EnableContextMenu()
		{
			base.EnableContextMenu();
			// Each Add item is disabled once a child element with that name exists, which allows
			// only one Frame, one Titles and one Footers.
			miAddFrame.Enabled = (mxViewData.SelectSingleNode("Frame") == null);
			miAddTitles.Enabled = (mxViewData.SelectSingleNode("Titles") == null);
			miAddFooters.Enabled = (mxViewData.SelectSingleNode("Footers") == null);
		}

		public override void ApplyChanges()
		{
			base.ApplyChanges();
			mxViewData.SetAttribute("BorderSize", nudBorderSize.Value.ToString());
		}

		public override string ViewName
		{
			get
			{
				return "Component Layout (Frame, Titles, Footers)";
			}
		}

		private void miAddFrame_Click(object sender, System.EventArgs e)
		{
			AddTreeNode("Frame", null);
		}

		private void miAddTitles_Click(object sender, System.EventArgs e)
		{
			AddTreeNode("Titles", null);
		}

		private void miAddFooters_Click(object sender, System.EventArgs e)
		{
			AddTreeNode("Footers", null);
		}

		/// <summary>
		/// This handler runs on both ValueChanged and Leave. It casts the inherited layout element
		/// to ComponentLayout and sets BorderSize only when an element is present, so with no
		/// element the value is kept in the control until ApplyChanges.
		/// </summary>
		private void nudBorderSize_ValueChanged(object sender, System.EventArgs e)
		{
			ComponentLayout aoLayoutElement = (ComponentLayout)this.GetLayoutElement();
			if (aoLayoutElement != null)
				aoLayoutElement.BorderSize = (int)nudBorderSize.Value;
		}
	}
}
