/*
 * A settings panel for one band that mirrors its XML element's Name, LeftImage, CenterImage and
 * RightImage attributes in text boxes, and hosts a child fill editor. InitiateView loads the
 * attributes and binds the fill editor when a Fill child exists. Each text edit is pushed at once
 * to the live Band layout object. ApplyChanges later writes the four values back into the XML. The
 * context menu adds a Fill child or deletes the band node.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using Cylarel.Chart.Layouts;
using Cylarel.Chart.Regions;

namespace Cylarel.Chart.Parameters
{
	public class BandView : ParametersBaseView
	{
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox txtName;
		private System.Windows.Forms.Button cmdLeftImage;
		protected internal System.Windows.Forms.TextBox txtLeftImage;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button cmdCenterImage;
		protected internal System.Windows.Forms.TextBox txtCenterImage;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button cmdRightImage;
		protected internal System.Windows.Forms.TextBox txtRightImage;
		private System.Windows.Forms.Label label3;
		protected OpenFileDialog ofdImage;
		private Cylarel.Chart.Parameters.FillView fillView;
		private System.Windows.Forms.ContextMenu cmMain;
		private System.Windows.Forms.MenuItem miAddFill;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem miDeleteBand;
		private System.ComponentModel.IContainer components = null;
		
		public BandView()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// The panel's icon is added to m_Images only when the resource stream is found;
			// otherwise the list is left as it was.
			Stream bandImage = ResourceLoader.GetFileStream("Band.png");
			if (bandImage != null)
				m_Images.Add(Image.FromStream(bandImage));
		}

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

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.label5 = new System.Windows.Forms.Label();
			this.txtName = new System.Windows.Forms.TextBox();
			this.cmdLeftImage = new System.Windows.Forms.Button();
			this.txtLeftImage = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.cmdCenterImage = new System.Windows.Forms.Button();
			this.txtCenterImage = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.cmdRightImage = new System.Windows.Forms.Button();
			this.txtRightImage = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.ofdImage = new System.Windows.Forms.OpenFileDialog();
			this.fillView = new Cylarel.Chart.Parameters.FillView();
			this.cmMain = new System.Windows.Forms.ContextMenu();
			this.miAddFill = new System.Windows.Forms.MenuItem();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.miDeleteBand = new System.Windows.Forms.MenuItem();
			this.SuspendLayout();
			// 
			// label5
			// 
			this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label5.Location = new System.Drawing.Point(8, 16);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(104, 20);
			this.label5.TabIndex = 9;
			this.label5.Text = "Name (Optional):";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtName
			// 
			this.txtName.Location = new System.Drawing.Point(112, 16);
			this.txtName.Name = "txtName";
			this.txtName.Size = new System.Drawing.Size(208, 20);
			this.txtName.TabIndex = 10;
			this.txtName.Text = "";
			this.txtName.TextChanged += new System.EventHandler(this.txtName_TextChanged);
			// 
			// cmdLeftImage
			// 
			this.cmdLeftImage.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.cmdLeftImage.Location = new System.Drawing.Point(472, 40);
			this.cmdLeftImage.Name = "cmdLeftImage";
			this.cmdLeftImage.Size = new System.Drawing.Size(24, 20);
			this.cmdLeftImage.TabIndex = 13;
			this.cmdLeftImage.Text = "...";
			this.cmdLeftImage.Click += new System.EventHandler(this.cmdLeftImage_Click);
			// 
			// txtLeftImage
			// 
			this.txtLeftImage.Location = new System.Drawing.Point(112, 40);
			this.txtLeftImage.Name = "txtLeftImage";
			this.txtLeftImage.Size = new System.Drawing.Size(352, 20);
			this.txtLeftImage.TabIndex = 12;
			this.txtLeftImage.Text = "";
			this.txtLeftImage.TextChanged += new System.EventHandler(this.txtLeftImage_TextChanged);
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label1.Location = new System.Drawing.Point(8, 40);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(72, 20);
			this.label1.TabIndex = 11;
			this.label1.Text = "Left Image:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cmdCenterImage
			// 
			this.cmdCenterImage.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.cmdCenterImage.Location = new System.Drawing.Point(472, 64);
			this.cmdCenterImage.Name = "cmdCenterImage";
			this.cmdCenterImage.Size = new System.Drawing.Size(24, 20);
			this.cmdCenterImage.TabIndex = 16;
			this.cmdCenterImage.Text = "...";
			this.cmdCenterImage.Click += new System.EventHandler(this.cmdCenterImage_Click);
			// 
			// txtCenterImage
			// 
			this.txtCenterImage.Location = new System.Drawing.Point(112, 64);
			this.txtCenterImage.Name = "txtCenterImage";
			this.txtCenterImage.Size = new System.Drawing.Size(352, 20);
			this.txtCenterImage.TabIndex = 15;
			this.txtCenterImage.Text = "";
			this.txtCenterImage.TextChanged += new System.EventHandler(this.txtCenterImage_TextChanged);
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label2.Location = new System.Drawing.Point(8, 64);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(80, 20);
			this.label2.TabIndex = 14;
			this.label2.Text = "Center Image:";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cmdRightImage
			// 
			this.cmdRightImage.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.cmdRightImage.Location = new System.Drawing.Point(472, 88);
			this.cmdRightImage.Name = "cmdRightImage";
			this.cmdRightImage.Size = new System.Drawing.Size(24, 20);
			this.cmdRightImage.TabIndex = 19;
			this.cmdRightImage.Text = "...";
			this.cmdRightImage.Click += new System.EventHandler(this.cmdRightImage_Click);
			// 
			// txtRightImage
			// 
			this.txtRightImage.Location = new System.Drawing.Point(112, 88);
			this.txtRightImage.Name = "txtRightImage";
			this.txtRightImage.Size = new System.Drawing.Size(352, 20);
			this.txtRightImage.TabIndex = 18;
			this.txtRightImage.Text = "";
			this.txtRightImage.TextChanged += new System.EventHandler(this.txtRightImage_TextChanged);
			// 
			// label3
			// 
			this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label3.Location = new System.Drawing.Point(8, 88);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(80, 20);
			this.label3.TabIndex = 17;
			this.label3.Text = "Right Image:";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// ofdImage
			// 
			this.ofdImage.Filter = "BMP (*.bmp)|*.bmp|GIF (*.gif)|*.gif|JPEG (*.jpg)|*.jpg|PNG (*.png)|*.png|TIFF (*." +
				"tiff)|*.tiff|WMF (*.wmf)|*.wmf";
			// 
			// fillView
			// 
			this.fillView.AutoScroll = true;
			this.fillView.DataChanged = false;
			this.fillView.Location = new System.Drawing.Point(0, 112);
			this.fillView.Name = "fillView";
			this.fillView.Size = new System.Drawing.Size(672, 288);
			this.fillView.TabIndex = 20;
			// 
			// cmMain
			// 
			this.cmMain.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																				   this.miAddFill,
																				   this.menuItem1,
																				   this.miDeleteBand});
			// 
			// miAddFill
			// 
			this.miAddFill.Index = 0;
			this.miAddFill.Text = "Add Fill";
			this.miAddFill.Click += new System.EventHandler(this.miAddFill_Click);
			// 
			// menuItem1
			// 
			this.menuItem1.Index = 1;
			this.menuItem1.Text = "-";
			// 
			// miDeleteBand
			// 
			this.miDeleteBand.Index = 2;
			this.miDeleteBand.Text = "Delete Band";
			this.miDeleteBand.Click += new System.EventHandler(this.miDeleteBand_Click);
			// 
			// BandView
			// 
			this.ContextMenu = this.cmMain;
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.fillView,
																		  this.cmdRightImage,
																		  this.txtRightImage,
																		  this.label3,
																		  this.cmdCenterImage,
																		  this.txtCenterImage,
																		  this.label2,
																		  this.cmdLeftImage,
																		  this.txtLeftImage,
																		  this.label1,
																		  this.txtName,
																		  this.label5});
			this.Name = "BandView";
			this.Size = new System.Drawing.Size(680, 400);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// The base call runs first, so mxViewData and the tree node are set before anything below
		/// reads them. Fields are reloaded only on a first load, not on a refresh.
		/// </summary>
		public override void InitiateView(XmlElement axElement, TreeNode aoTreeNode, bool abFromRefresh)
		{
			base.InitiateView(axElement, aoTreeNode, abFromRefresh);
			m_bInitMode = true;

			if (!abFromRefresh)
			{
				// GetAttribute returns an empty string for a missing attribute, so absent values
				// clear the boxes. Each assignment also fires its TextChanged handler, which
				// copies the value into the Band.
				this.txtName.Text = axElement.GetAttribute("Name");
				this.txtLeftImage.Text = axElement.GetAttribute("LeftImage");
				this.txtCenterImage.Text = axElement.GetAttribute("CenterImage");
				this.txtRightImage.Text = axElement.GetAttribute("RightImage");
			
				// Only the first direct child named Fill is used. Without one, the fill editor
				// stays disabled and unbound.
				XmlElement xFill = (XmlElement)axElement.SelectSingleNode("Fill");
				if (xFill == null)
					fillView.Enabled = false;
				else
				{
                    fillView.Enabled = true;
					if (!abFromRefresh)
						AddChildView(this.fillView, xFill);
				}
			}

			m_bInitMode = false;
		}

		public override void EnableContextMenu()
		{
			base.EnableContextMenu();
			// Add Fill is offered only while the band has no Fill child, so this menu never
			// creates a second one.
			miAddFill.Enabled = mxViewData.SelectSingleNode("Fill") == null;
		}

		public override void ShowView(XmlElement axElement, bool abFromRefresh)
		{
			base.ShowView (axElement, abFromRefresh);
			Visible = true;
			// Enabled state is rechecked on every show, because a Fill may have been added or
			// deleted since InitiateView.
			fillView.Enabled = !(mxViewData.SelectSingleNode("Fill") == null);
		
		}

		public override void ApplyChanges()
		{
			base.ApplyChanges ();
			
			// Each of the four attributes is written from its text box through SetRemoveAttribute.
			SetRemoveAttribute(mxViewData, "Name", this.txtName.Text);
			SetRemoveAttribute(mxViewData, "LeftImage", this.txtLeftImage.Text);
			SetRemoveAttribute(mxViewData, "CenterImage", this.txtCenterImage.Text);
			SetRemoveAttribute(mxViewData, "RightImage", this.txtRightImage.Text);
		}

		/// <summary>
		/// One file dialog serves all three image buttons. Cancelling leaves the text box
		/// unchanged, while a chosen path flows on to the Band through TextChanged.
		/// </summary>
		private void cmdLeftImage_Click(object sender, System.EventArgs e)
		{
			if (ofdImage.ShowDialog() == DialogResult.OK)
				txtLeftImage.Text = ofdImage.FileName;
		}

		private void cmdCenterImage_Click(object sender, System.EventArgs e)
		{
			if (ofdImage.ShowDialog() == DialogResult.OK)
				txtCenterImage.Text = ofdImage.FileName;
		}

		private void cmdRightImage_Click(object sender, System.EventArgs e)
		{
			if (ofdImage.ShowDialog() == DialogResult.OK)
				txtRightImage.Text = ofdImage.FileName;
		}

		private void miAddFill_Click(object sender, System.EventArgs e)
		{
			AddTreeNode("Fill", fillView);
		}

		private void miDeleteBand_Click(object sender, System.EventArgs e)
		{
			DeleteViewNode();
		}

		private void txtName_TextChanged(object sender, System.EventArgs e)
		{
			// The handler casts the layout element to Band and updates it directly. When no layout
			// element is returned, the edit stays only in the text box until ApplyChanges.
			Band band = (Band)this.GetLayoutElement();
			if (band != null)
			{
				band.Name = this.txtName.Text;
			}
		}

		private void txtLeftImage_TextChanged(object sender, System.EventArgs e)
		{
			Band band = (Band)this.GetLayoutElement();
			if (band != null)
			{
				band.LeftName = this.txtLeftImage.Text;
			}
		}

		private void txtCenterImage_TextChanged(object sender, System.EventArgs e)
		{
			Band band = (Band)this.GetLayoutElement();
			if (band != null)
			{
				band.CenterName = this.txtCenterImage.Text;
			}
		}

		private void txtRightImage_TextChanged(object sender, System.EventArgs e)
		{
			Band band = (Band)this.GetLayoutElement();
			if (band != null)
			{
				band.RightName = this.txtRightImage.Text;
			}
		}
	}
}
