/*
 * Edits the max radius of a 3D pyramid in the chart parameters tree, in the same way as the pie
 * view. On first load the MaxRadius attribute fills the text box. Every text change is parsed and
 * set on the live Pyramid3D layout element, and ApplyChanges stores the parsed value in
 * mxViewData. The constructor adds the node icon only when its resource stream is found.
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
	public class Pyramid3DView : ParametersBaseView
	{
		public Pyramid3DView()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			Stream loStream = ResourceLoader.GetFileStream("Pyramid3D.png");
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
			this.txtMaxRadius = new System.Windows.Forms.TextBox();
			this.label12 = new System.Windows.Forms.Label();
			this.cmMain = new System.Windows.Forms.ContextMenu();
			this.miDelete = new System.Windows.Forms.MenuItem();
			this.SuspendLayout();
			// 
			// txtMaxRadius
			// 
			this.txtMaxRadius.Location = new System.Drawing.Point(88, 8);
			this.txtMaxRadius.Name = "txtMaxRadius";
			this.txtMaxRadius.TabIndex = 60;
			this.txtMaxRadius.Text = "";
			this.txtMaxRadius.TextChanged += new System.EventHandler(this.txtMaxRadius_TextChanged);
			// 
			// label12
			// 
			this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label12.Location = new System.Drawing.Point(8, 8);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(72, 20);
			this.label12.TabIndex = 59;
			this.label12.Text = "Max Radius:";
			this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cmMain
			// 
			this.cmMain.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																				   this.miDelete});
			// 
			// miDelete
			// 
			this.miDelete.Index = 0;
			this.miDelete.Text = "Delete";
			this.miDelete.Click += new System.EventHandler(this.miDelete_Click);
			// 
			// Pyramid3DView
			// 
			this.ContextMenu = this.cmMain;
			this.Controls.Add(this.txtMaxRadius);
			this.Controls.Add(this.label12);
			this.Name = "Pyramid3DView";
			this.Size = new System.Drawing.Size(200, 40);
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

			// m_bInitMode brackets the code that fills the text box; setting Text still raises
			// TextChanged, so the layout element also receives the loaded radius.
			m_bInitMode = true;
			if (!abFromRefresh)
			{
				txtMaxRadius.Text = ResourceLoader.GetDouble(axElement.GetAttribute("MaxRadius"), 1.5).ToString();
			}
			m_bInitMode = false;
		}

		public override void ApplyChanges()
		{
			base.ApplyChanges();
			mxViewData.SetAttribute("MaxRadius", ResourceLoader.GetDouble(txtMaxRadius.Text, 1.5).ToString());
		}

		#endregion

		#region Private Methods

		private void miDelete_Click(object sender, System.EventArgs e)
		{
			DeleteViewNode();
		}

		private void txtMaxRadius_TextChanged(object sender, System.EventArgs e)
		{
			// A null layout element passes the cast and is caught by the check below, so edits are
			// pushed only while a Pyramid3D is attached. The float conversion narrows the parsed
			// double.
			Pyramid3D loRender = (Pyramid3D)GetLayoutElement();
			if (loRender != null)
			{
				loRender.MaxRadius = (float)ResourceLoader.GetDouble(txtMaxRadius.Text, 1.5);
			}
		}
		#endregion

		#region Private Members
		private System.Windows.Forms.TextBox txtMaxRadius;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.ContextMenu cmMain;
		private System.Windows.Forms.MenuItem miDelete;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
#endregion
	}
}
