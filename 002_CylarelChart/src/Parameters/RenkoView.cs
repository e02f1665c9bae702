/*
 * Edits the box size of a Renko layout and manages its optional white and black fill children in
 * the chart parameters tree. On first load, InitiateView fills the text box from the BoxSize
 * attribute. Text edits are parsed and pushed to the live Renko layout element, and ApplyChanges
 * stores the text in mxViewData. The context menu adds a WhiteFill or BlackFill node, each offered
 * only while it is absent, or deletes this node.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Resources;
using System.Windows.Forms;
using System.IO;
using System.Xml;

using Cylarel.Chart.Layouts;

namespace Cylarel.Chart.Parameters
{
	public class RenkoView : ParametersBaseView
	{
		public RenkoView()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			Stream loStream = ResourceLoader.GetFileStream("Renko.png");
			if (loStream != null)
			{
				m_Images.Add(Image.FromStream(loStream));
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
			this.cmMain = new System.Windows.Forms.ContextMenu();
			this.miAddWhiteFill = new System.Windows.Forms.MenuItem();
			this.miAddBlackFill = new System.Windows.Forms.MenuItem();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.miDelete = new System.Windows.Forms.MenuItem();
			this.txtBoxSize = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// cmMain
			// 
			this.cmMain.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																				   this.miAddWhiteFill,
																				   this.miAddBlackFill,
																				   this.menuItem1,
																				   this.miDelete});
			// 
			// miAddWhiteFill
			// 
			this.miAddWhiteFill.Index = 0;
			this.miAddWhiteFill.Text = "Add White Fill";
			this.miAddWhiteFill.Click += new System.EventHandler(this.miAddWhiteFill_Click);
			// 
			// miAddBlackFill
			// 
			this.miAddBlackFill.Index = 1;
			this.miAddBlackFill.Text = "Add Black Fill";
			this.miAddBlackFill.Click += new System.EventHandler(this.miAddBlackFill_Click);
			// 
			// menuItem1
			// 
			this.menuItem1.Index = 2;
			this.menuItem1.Text = "-";
			// 
			// miDelete
			// 
			this.miDelete.Index = 3;
			this.miDelete.Text = "Delete";
			this.miDelete.Click += new System.EventHandler(this.miDelete_Click);
			// 
			// txtBoxSize
			// 
			this.txtBoxSize.Location = new System.Drawing.Point(72, 8);
			this.txtBoxSize.Name = "txtBoxSize";
			this.txtBoxSize.Size = new System.Drawing.Size(64, 20);
			this.txtBoxSize.TabIndex = 60;
			this.txtBoxSize.Text = "";
			this.txtBoxSize.TextChanged += new System.EventHandler(this.txtBoxSize_TextChanged);
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label1.Location = new System.Drawing.Point(8, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(56, 20);
			this.label1.TabIndex = 59;
			this.label1.Text = "Box Size:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// RenkoView
			// 
			this.ContextMenu = this.cmMain;
			this.Controls.Add(this.txtBoxSize);
			this.Controls.Add(this.label1);
			this.Name = "RenkoView";
			this.Size = new System.Drawing.Size(144, 40);
			this.ResumeLayout(false);

		}
		#endregion

		#region TreeViewControl Overrides

		/// <summary>
		/// Initiate view data. It is called once at chart load.  
		/// </summary>
		public override void InitiateView(XmlElement axElement, TreeNode aoTreeNode, bool abFromRefresh)
		{
			base.InitiateView (axElement, aoTreeNode, abFromRefresh);

			m_bInitMode = true;
			if (!abFromRefresh)
			{
				// Unlike the radius views, the default here is 1.0, and the live edit handler uses
				// the same default.
				txtBoxSize.Text = ResourceLoader.GetDouble(axElement.GetAttribute("BoxSize"), 1.0).ToString();
			}
			m_bInitMode = false;
		}

		public override void EnableContextMenu()
		{
			base.EnableContextMenu ();

			// only one child is possible, so if there is one child, then disable the having children
			XmlElement loElement = null;

			// white fill
			loElement = (XmlElement) mxViewData.SelectSingleNode("WhiteFill");
			// Each Add item is enabled only while its child element is missing, so this menu can
			// add at most one of each fill to a Renko node.
			miAddWhiteFill.Enabled = loElement == null;

			// black fill
			loElement = (XmlElement) mxViewData.SelectSingleNode("BlackFill");
			miAddBlackFill.Enabled = loElement == null;
		}

		public override void ApplyChanges()
		{
			base.ApplyChanges();
			// The raw text goes to SetRemoveAttribute rather than a parsed number, so the stored
			// value is the text exactly as typed.
			SetRemoveAttribute(mxViewData, "BoxSize", txtBoxSize.Text);
		}

		#endregion

		#region Private Methods
		private void miDelete_Click(object sender, System.EventArgs e)
		{
			DeleteViewNode();
		}

		private void miAddWhiteFill_Click(object sender, System.EventArgs e)
		{
			// No child view control is passed for the fill nodes, unlike the plot area and
			// scale-and-grid views.
			AddTreeNode("WhiteFill", null);
		}

		private void miAddBlackFill_Click(object sender, System.EventArgs e)
		{
			AddTreeNode("BlackFill", null);
		}

		private void txtBoxSize_TextChanged(object sender, System.EventArgs e)
		{
			Renko loRender = (Renko)GetLayoutElement();
			if (loRender != null)
			{
				loRender.BoxSize = (float)ResourceLoader.GetDouble(txtBoxSize.Text, 1.0);
			}
		}
		#endregion

		#region Private Members
		private System.Windows.Forms.ContextMenu cmMain;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem miDelete;
		private System.Windows.Forms.MenuItem miAddWhiteFill;
		private System.Windows.Forms.MenuItem miAddBlackFill;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox txtBoxSize;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
#endregion
	}
}
