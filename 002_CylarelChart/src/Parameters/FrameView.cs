/*
 * Edits a chart frame made of three bands, Top, Middle and Bottom. Each band is a BandView held in
 * m_Bands, and all three are stacked at the same spot so that only the one picked in cbShowBand is
 * visible. InitiateView attaches each band to the child element of the view data with the same
 * name, or disables the band when that element is absent, and the context menu adds a missing band
 * or deletes the frame. "Load Frame" asks for a folder, creates any missing band element and tree
 * node, and fills each band's left, center and right image boxes from files named after the band
 * and side. "Drop Frame" clears those boxes, and both buttons end by refreshing the preview.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using System.IO;

using Cylarel.Chart;
using Cylarel.Chart.Layouts;
using Cylarel.TreeView;



namespace Cylarel.Chart.Parameters
{
	using XmlTreeView = Cylarel.Chart.TreeView.XmlTreeView;
	/// <summary>
	/// Summary description for Frames.
	/// </summary>
	public class FrameView : ParametersBaseView
	{
		private System.Windows.Forms.Button cmdLoadFrame;
		private System.Windows.Forms.FolderBrowserDialog fbdFrameFolder;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox cbExtension;
		private System.Windows.Forms.ContextMenu cmMain;
		private System.Windows.Forms.MenuItem miAddTop;
		private System.Windows.Forms.MenuItem miAddMiddle;
		private System.Windows.Forms.MenuItem miAddBottom;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem miDeleteFrame;
		private System.Windows.Forms.Button cmdDropFrame;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ComboBox cbShowBand;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Index into m_Bands of the band now shown, or -1 when none is shown;
		/// cbShowBand_SelectedIndexChanged uses it to hide the previous band before showing the
		/// next.
		/// </summary>
		private int m_iCurrentBand = -1;
		/// <summary>
		/// Slots 0, 1 and 2 pair with the element names Top, Middle and Bottom and with the item
		/// order in cbShowBand, so the same index works for all three.
		/// </summary>
		private Cylarel.Chart.Parameters.BandView[] m_Bands = new Cylarel.Chart.Parameters.BandView[3];

		public FrameView()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// When the resource stream is not found, no image is added.
			Stream oStream = ResourceLoader.GetFileStream("Themes.png");
			if (oStream != null)
				m_Images.Add(Image.FromStream(oStream));

			// Default extension; cmdLoadFrame_Click appends it to names such as TopLeft to build
			// the image file names.
			cbExtension.SelectedItem = ".png";
			
			// The three bands share Left 0 and Top 16, just below the toolbar row at Top 0, and
			// start hidden, so only their Visible flags decide which one shows.
			m_Bands[0] = new BandView();
			m_Bands[0].Left = 0;
			m_Bands[0].Top = 16;
			m_Bands[0].Visible = false;
			Controls.Add(m_Bands[0]);

			m_Bands[1] = new BandView();
			m_Bands[1].Left = 0;
			m_Bands[1].Top = 16;
			m_Bands[1].Visible = false;
			Controls.Add(m_Bands[1]);

			m_Bands[2] = new BandView();
			m_Bands[2].Left = 0;
			m_Bands[2].Top = 16;
			m_Bands[2].Visible = false;
			Controls.Add(m_Bands[2]);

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

		#region Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.cmdLoadFrame = new System.Windows.Forms.Button();
			this.fbdFrameFolder = new System.Windows.Forms.FolderBrowserDialog();
			this.label1 = new System.Windows.Forms.Label();
			this.cbExtension = new System.Windows.Forms.ComboBox();
			this.cmMain = new System.Windows.Forms.ContextMenu();
			this.miAddTop = new System.Windows.Forms.MenuItem();
			this.miAddMiddle = new System.Windows.Forms.MenuItem();
			this.miAddBottom = new System.Windows.Forms.MenuItem();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.miDeleteFrame = new System.Windows.Forms.MenuItem();
			this.cmdDropFrame = new System.Windows.Forms.Button();
			this.label2 = new System.Windows.Forms.Label();
			this.cbShowBand = new System.Windows.Forms.ComboBox();
			this.SuspendLayout();
			// 
			// cmdLoadFrame
			// 
			this.cmdLoadFrame.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cmdLoadFrame.Location = new System.Drawing.Point(304, 0);
			this.cmdLoadFrame.Name = "cmdLoadFrame";
			this.cmdLoadFrame.TabIndex = 1;
			this.cmdLoadFrame.Text = "Load Frame";
			this.cmdLoadFrame.Click += new System.EventHandler(this.cmdLoadFrame_Click);
			// 
			// fbdFrameFolder
			// 
			this.fbdFrameFolder.ShowNewFolderButton = false;
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label1.Location = new System.Drawing.Point(8, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(160, 20);
			this.label1.TabIndex = 2;
			this.label1.Text = "Default image file extension:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cbExtension
			// 
			this.cbExtension.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbExtension.Items.AddRange(new object[] {
                                                             ".bmp",
                                                             ".gif",
                                                             ".jpg",
                                                             ".png",
                                                             ".tiff",
                                                             ".wmf"});
			this.cbExtension.Location = new System.Drawing.Point(168, 0);
			this.cbExtension.Name = "cbExtension";
			this.cbExtension.Size = new System.Drawing.Size(121, 21);
			this.cbExtension.TabIndex = 3;
			// 
			// cmMain
			// 
			this.cmMain.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                  this.miAddTop,
                                                                                  this.miAddMiddle,
                                                                                  this.miAddBottom,
                                                                                  this.menuItem1,
                                                                                  this.miDeleteFrame});
			// 
			// miAddTop
			// 
			this.miAddTop.Index = 0;
			this.miAddTop.Text = "Add Top";
			this.miAddTop.Click += new System.EventHandler(this.miAddTop_Click);
			// 
			// miAddMiddle
			// 
			this.miAddMiddle.Index = 1;
			this.miAddMiddle.Text = "Add Middle";
			this.miAddMiddle.Click += new System.EventHandler(this.miAddMiddle_Click);
			// 
			// miAddBottom
			// 
			this.miAddBottom.Index = 2;
			this.miAddBottom.Text = "Add Bottom";
			this.miAddBottom.Click += new System.EventHandler(this.miAddBottom_Click);
			// 
			// menuItem1
			// 
			this.menuItem1.Index = 3;
			this.menuItem1.Text = "-";
			// 
			// miDeleteFrame
			// 
			this.miDeleteFrame.Index = 4;
			this.miDeleteFrame.Text = "Delete Frame";
			this.miDeleteFrame.Click += new System.EventHandler(this.miDeleteFrame_Click);
			// 
			// cmdDropFrame
			// 
			this.cmdDropFrame.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cmdDropFrame.Location = new System.Drawing.Point(384, 0);
			this.cmdDropFrame.Name = "cmdDropFrame";
			this.cmdDropFrame.TabIndex = 4;
			this.cmdDropFrame.Text = "Drop Frame";
			this.cmdDropFrame.Click += new System.EventHandler(this.cmdDropFrame_Click);
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label2.Location = new System.Drawing.Point(464, 0);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(80, 20);
			this.label2.TabIndex = 5;
			this.label2.Text = "Show Band:";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cbShowBand
			// 
			this.cbShowBand.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbShowBand.Items.AddRange(new object[] {
                                                            "Top",
                                                            "Middle",
                                                            "Bottom"});
			this.cbShowBand.Location = new System.Drawing.Point(544, 0);
			this.cbShowBand.Name = "cbShowBand";
			this.cbShowBand.Size = new System.Drawing.Size(121, 21);
			this.cbShowBand.TabIndex = 6;
			this.cbShowBand.SelectedIndexChanged += new System.EventHandler(this.cbShowBand_SelectedIndexChanged);
			// 
			// FrameView
			// 
			this.ContextMenu = this.cmMain;
			this.Controls.Add(this.cbShowBand);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.cmdDropFrame);
			this.Controls.Add(this.cbExtension);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.cmdLoadFrame);
			this.Name = "FrameView";
			this.Size = new System.Drawing.Size(680, 440);
			this.ResumeLayout(false);

		}
		#endregion

		#region Methods Required By Cylarel.Chart.VersionControl

		public override void InitiateView(XmlElement axElement, TreeNode aoTreeNode, bool abFromRefresh)
		{
			base.InitiateView (axElement, aoTreeNode, abFromRefresh);

			// The flag stays true only while this method loads and is reset at the end, on the
			// refresh path too.
			m_bInitMode = true;

			// On a refresh the bands keep their earlier binding; they are bound only on the first
			// initiation.
			if (!abFromRefresh)
			{
				// A missing element disables that band instead of binding it; for example, data
				// with only a Middle child leaves Top and Bottom disabled.
				XmlElement eItem = (XmlElement)mxViewData.SelectSingleNode("Top");
				if (eItem != null)
					AddChildView (m_Bands[0], eItem);
				else
					m_Bands[0].Enabled = false;

				eItem = (XmlElement)mxViewData.SelectSingleNode("Middle");
				if (eItem != null)
					AddChildView (m_Bands[1], eItem);
				else
					m_Bands[1].Enabled = false;

				eItem = (XmlElement)mxViewData.SelectSingleNode("Bottom");
				if (eItem != null)
					AddChildView (m_Bands[2], eItem);
				else
					m_Bands[2].Enabled = false;
			}

			m_bInitMode = false;
		}

		public override void EnableContextMenu ()
		{
			base.EnableContextMenu ();

			// Each Add item is enabled only while its band element is absent, so the menu can add
			// each band at most once.
			miAddTop.Enabled = (mxViewData.SelectSingleNode("Top") == null);
			miAddMiddle.Enabled = (mxViewData.SelectSingleNode("Middle") == null);
			miAddBottom.Enabled = (mxViewData.SelectSingleNode("Bottom") == null);
		}

		public override void ShowView (XmlElement axElement, bool abFromRefresh)
		{
			// On the first show nothing is selected yet. Setting the item raises
			// cbShowBand_SelectedIndexChanged, which makes band 1 visible and calls ShowView
			// again. That inner call sees index 1 and skips this branch, so the recursion stops
			// after one level.
			if (cbShowBand.SelectedIndex < 0)
				//default - show middle band only
				cbShowBand.SelectedItem = "Middle";

			base.ShowView (axElement, abFromRefresh);
		}

		#endregion


		private void cmdLoadFrame_Click(object sender, System.EventArgs e)
		{
			// The folder dialog opens at the executable's folder.
			fbdFrameFolder.SelectedPath = Path.GetDirectoryName(Application.ExecutablePath);
			if (fbdFrameFolder.ShowDialog() == DialogResult.OK)
			{
				// loTree stays null when this view has no tree node; then the view's own m_Bands
				// and AddTreeNode are used instead of the tree.
				XmlTreeView loTree = null;
				if (moTreeNode != null) 
					loTree = (XmlTreeView)moTreeNode.TreeView;

				XmlElement eItem = (XmlElement)mxViewData.SelectSingleNode("Top");
				BandView oTopBand;
				if (eItem == null)
				{
					if (loTree != null)
					{
						// A new band element gets its own tree node, and the BandView is read from
						// that node's Tag only after FireRefresh has run.
						eItem = (XmlElement)mxViewData.AppendChild (mxViewData.OwnerDocument.CreateElement ("Top"));
						TreeNode oTNode = loTree.AddTreeNode (moTreeNode, eItem);
						loTree.FireRefresh (moTreeNode, true, true, true);

						TreeNodeProperties oPropsNode = (TreeNodeProperties)oTNode.Tag;
						oTopBand = (BandView)oPropsNode.View;
					}
					else
					{
						oTopBand = m_Bands[0];
						AddTreeNode ("Top", m_Bands[0]);
					}
				}
				else
				{
					if (loTree != null)
					{
						// For an existing element, the band's view is found through its tree node
						// rather than through m_Bands.
						TreeNode oTNode = loTree.GetNode (moTreeNode, eItem);
						TreeNodeProperties oPropsNode = (TreeNodeProperties)oTNode.Tag;
						oTopBand = (BandView)oPropsNode.View;
					}
					else
						oTopBand = m_Bands[0];
				}


				// Middle band: same pattern as Top, using slot 1.
				eItem = (XmlElement)mxViewData.SelectSingleNode("Middle");
				BandView oMiddleBand;
				if (eItem == null)
				{
					if (loTree != null)
					{
						eItem = (XmlElement)mxViewData.AppendChild (mxViewData.OwnerDocument.CreateElement ("Middle"));
						TreeNode oTNode = loTree.AddTreeNode (moTreeNode, eItem);
						loTree.FireRefresh (moTreeNode, true, true, true);

						TreeNodeProperties oPropsNode = (TreeNodeProperties)oTNode.Tag;
						oMiddleBand = (BandView)oPropsNode.View;
					}
					else
					{
						oMiddleBand = m_Bands[1];
						AddTreeNode ("Middle", m_Bands[1]);
					}
				}
				else
				{
					if (loTree != null)
					{
						TreeNode oTNode = loTree.GetNode (moTreeNode, eItem);
						TreeNodeProperties oPropsNode = (TreeNodeProperties)oTNode.Tag;
						oMiddleBand = (BandView)oPropsNode.View;
					}
					else
						oMiddleBand = m_Bands[1];
				}

				// Bottom band: same pattern, using slot 2.
				eItem = (XmlElement)mxViewData.SelectSingleNode("Bottom");
				BandView oBottomBand;
				if (eItem == null)
				{
					if (loTree != null)
					{
						eItem = (XmlElement)mxViewData.AppendChild (mxViewData.OwnerDocument.CreateElement ("Bottom"));
						TreeNode oTNode = loTree.AddTreeNode (moTreeNode, eItem);
						loTree.FireRefresh (moTreeNode, true, true, true);

						TreeNodeProperties oPropsNode = (TreeNodeProperties)oTNode.Tag;
						oBottomBand = (BandView)oPropsNode.View;
					}
					else
					{
						oBottomBand = m_Bands[2];
						AddTreeNode ("Bottom", m_Bands[2]);
					}
				}
				else
				{
					if (loTree != null)
					{
						TreeNode oTNode = loTree.GetNode (moTreeNode, eItem);
						TreeNodeProperties oPropsNode = (TreeNodeProperties)oTNode.Tag;
						oBottomBand = (BandView)oPropsNode.View;
					}
					else
						oBottomBand = m_Bands[2];
				}

				string sPath = fbdFrameFolder.SelectedPath;
				string sExeDir = Path.GetDirectoryName(Application.ExecutablePath);
				// A folder under the executable's folder is made relative. For example, with
				// C:\App as the executable folder and C:\App\Frames\Blue picked, this gives
				// "\Frames\Blue", then "Frames\Blue". The current directory is reset to C:\App so
				// that the relative File.Exists checks below resolve against it.
				if (sPath.StartsWith (sExeDir))
				{
					sPath = sPath.Substring(sExeDir.Length);
					if (sPath.StartsWith (new String(Path.DirectorySeparatorChar,1)))
						sPath = sPath.Substring(1);
					//reseting current directory back to the original
					Environment.CurrentDirectory = sExeDir;
				}
				
				//setting images included into the folder
				String sPathName = Path.Combine (sPath, "TopLeft" + cbExtension.SelectedItem);
				// Each of the nine names, such as TopLeft.png, is set only if the file exists; a
				// missing file leaves that box's earlier text in place.
				if (File.Exists (sPathName))
					oTopBand.txtLeftImage.Text = sPathName;

				sPathName = Path.Combine (sPath, "TopCenter" + cbExtension.SelectedItem);
				if (File.Exists (sPathName))
					oTopBand.txtCenterImage.Text = sPathName;

				sPathName = Path.Combine (sPath, "TopRight" + cbExtension.SelectedItem);
				if (File.Exists (sPathName))
					oTopBand.txtRightImage.Text = sPathName;

				sPathName = Path.Combine (sPath, "MiddleLeft" + cbExtension.SelectedItem);
				if (File.Exists (sPathName))
					oMiddleBand.txtLeftImage.Text = sPathName;

				sPathName = Path.Combine (sPath, "MiddleCenter" + cbExtension.SelectedItem);
				if (File.Exists (sPathName))
					oMiddleBand.txtCenterImage.Text = sPathName;

				sPathName = Path.Combine (sPath, "MiddleRight" + cbExtension.SelectedItem);
				if (File.Exists (sPathName))
					oMiddleBand.txtRightImage.Text = sPathName;

				sPathName = Path.Combine (sPath, "BottomLeft" + cbExtension.SelectedItem);
				if (File.Exists (sPathName))
					oBottomBand.txtLeftImage.Text = sPathName;

				sPathName = Path.Combine (sPath, "BottomCenter" + cbExtension.SelectedItem);
				if (File.Exists (sPathName))
					oBottomBand.txtCenterImage.Text = sPathName;

				sPathName = Path.Combine (sPath, "BottomRight" + cbExtension.SelectedItem);
				if (File.Exists (sPathName))
					oBottomBand.txtRightImage.Text = sPathName;

				// The preview is refreshed once, after all nine boxes are set.
				UpdatePreview ();
			}
		}

		private void cmdDropFrame_Click(object sender, System.EventArgs e)
		{
			// Only bands whose element exists are cleared; no elements or nodes are created here.
			XmlTreeView loTree = null;
			if (moTreeNode != null) 
				loTree = (XmlTreeView)moTreeNode.TreeView;

			XmlElement eItem = (XmlElement)mxViewData.SelectSingleNode("Top");
			if (eItem != null)
			{
				BandView oTopBand;
				if (loTree != null)
				{
					TreeNode oTNode = loTree.GetNode (moTreeNode, eItem);
					TreeNodeProperties oPropsNode = (TreeNodeProperties)oTNode.Tag;
					oTopBand = (BandView)oPropsNode.View;
				}
				else
					oTopBand = m_Bands[0];

				// An empty path clears that image slot.
				oTopBand.txtLeftImage.Text = "";
				oTopBand.txtCenterImage.Text = "";
				oTopBand.txtRightImage.Text = "";
			}

			eItem = (XmlElement)mxViewData.SelectSingleNode("Middle");
			if (eItem != null)
			{
				BandView oMiddleBand;
				if (loTree != null)
				{
					TreeNode oTNode = loTree.GetNode (moTreeNode, eItem);
					TreeNodeProperties oPropsNode = (TreeNodeProperties)oTNode.Tag;
					oMiddleBand = (BandView)oPropsNode.View;
				}
				else
					oMiddleBand = m_Bands[1];

				oMiddleBand.txtLeftImage.Text = "";
				oMiddleBand.txtCenterImage.Text = "";
				oMiddleBand.txtRightImage.Text = "";
			}

			eItem = (XmlElement)mxViewData.SelectSingleNode("Bottom");
			if (eItem != null)
			{
				BandView oBottomBand;
				if (loTree != null)
				{
					TreeNode oTNode = loTree.GetNode (moTreeNode, eItem);
					TreeNodeProperties oPropsNode = (TreeNodeProperties)oTNode.Tag;
					oBottomBand = (BandView)oPropsNode.View;
				}
				else
					oBottomBand = m_Bands[2];

				oBottomBand.txtLeftImage.Text = "";
				oBottomBand.txtCenterImage.Text = "";
				oBottomBand.txtRightImage.Text = "";
			}

			UpdatePreview ();
		}

		/// <summary>
		/// The menu handlers pass the band view whose m_Bands slot matches the element name.
		/// </summary>
		private void miAddTop_Click(object sender, System.EventArgs e)
		{
			AddTreeNode ("Top", m_Bands[0]);
		}

		private void miAddMiddle_Click(object sender, System.EventArgs e)
		{
			AddTreeNode ("Middle", m_Bands[1]);
		}

		private void miAddBottom_Click(object sender, System.EventArgs e)
		{
			AddTreeNode ("Bottom", m_Bands[2]);
		}

		private void miDeleteFrame_Click(object sender, System.EventArgs e)
		{
			// Deletes the whole frame through the base DeleteViewNode, not a single band.
			DeleteViewNode ();
		}

		private void cbShowBand_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The previous band is hidden first, so at most one band is visible at a time.
			if (m_iCurrentBand >= 0)
			{
				m_Bands[m_iCurrentBand].Visible = false;
				m_iCurrentBand = -1;
			}

			// When the selection is cleared (index -1), all bands stay hidden.
			if (cbShowBand.SelectedIndex >= 0)
			{
				m_iCurrentBand = cbShowBand.SelectedIndex;
				m_Bands[m_iCurrentBand].Visible = true;
				// The view is shown again with the current data so that the newly visible band is
				// drawn with it.
				ShowView (mxViewData, false);
			}
		}
	}
}
