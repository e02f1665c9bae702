/*
 * Editor panel for a frame layout object that has up to three optional bands: top, middle and
 * bottom. Each band is edited by its own BandView, and only the one picked in cbShowBand is
 * visible at a time. InitiateView maps each existing band to its view in m_dctChildView and
 * disables views whose band is missing. The context menu and the load button create missing bands
 * through AddNewProperty. Loading fills the nine image names of the bands from files in a chosen
 * folder while chart layout is suspended, and dropping clears those names again.
 */
namespace Cylarel.Chart.LayoutViews
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	/// <summary>
	/// Summary description for FrameView.
	/// </summary>
	public class FrameView : Cylarel.Chart.LayoutViews.LayoutBaseView
	{
		/// <summary> 
		/// 設計工具所需的變數。
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ContextMenuStrip cmsMain;
		private System.Windows.Forms.ToolStripMenuItem tsmiAddTop;
		private System.Windows.Forms.ToolStripMenuItem tsmiAddMiddle;
		private System.Windows.Forms.ToolStripMenuItem tsmiAddBottom;
		/// <summary>
		/// Index into m_aBand of the band view now shown, or -1 when none is;
		/// cbShowBand_SelectedIndexChanged hides this one before showing the newly selected one.
		/// </summary>
		private int m_iCurrIndex = -1;
		/// <summary>
		/// Band views indexed 0 = Top, 1 = Middle, 2 = Bottom; cbShowBand's SelectedIndex is used
		/// directly as an index here, so combo position i shows m_aBand[i].
		/// </summary>
		private BandView[] m_aBand = new BandView[3];
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox cbExtension;
		private System.Windows.Forms.Button cmdLoadFrame;
		private System.Windows.Forms.Button cmdDropFrame;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ComboBox cbShowBand;
		private System.Windows.Forms.FolderBrowserDialog fbdFrameFolder;
		
		public FrameView()
		{
			InitializeComponent();
			m_ImageList.Add(Resources.Images.Border);
			// Default extension for files loaded by cmdLoadFrame_Click; it only becomes the
			// selection if ".png" is one of the resource-supplied items.
			cbExtension.SelectedItem = ".png";

			// All three views share one position below the top row of controls and start hidden,
			// because ShowView shows only the selected one; the Tag names the band each view
			// edits.
			this.m_aBand[0] = new BandView();
			this.m_aBand[0].Left = 0;
			this.m_aBand[0].Top = 28;
			this.m_aBand[0].Visible = false;
			this.m_aBand[0].Tag = "Top";
			this.Controls.Add(this.m_aBand[0]);

			this.m_aBand[1] = new BandView();
			this.m_aBand[1].Left = 0;
			this.m_aBand[1].Top = 28;
			this.m_aBand[1].Visible = false;
			this.m_aBand[1].Tag = "Middle";
			this.Controls.Add(this.m_aBand[1]);

			this.m_aBand[2] = new BandView();
			this.m_aBand[2].Left = 0;
			this.m_aBand[2].Top = 28;
			this.m_aBand[2].Visible = false;
			this.m_aBand[2].Tag = "Bottom";
			this.Controls.Add(this.m_aBand[2]);

			// SetEvents receives the whole Controls collection, so it must run after the three
			// band views have been added to it.
			this.SetEvents(this.Controls);
		}

		#region LayoutBaseView Members
		public override void InitiateView(object oData, System.Windows.Forms.TreeNode treeNode, bool bIsDefault)
		{
			base.InitiateView(oData, treeNode, bIsDefault);
			this.m_bInitMode = true;

			// For a default view no band is mapped and no band view is disabled here.
			if(!bIsDefault)
			{
				Cylarel.Chart.Layouts.Frame oItem = (Cylarel.Chart.Layouts.Frame)this.m_oViewData;
				if(oItem != null)
				{
					// A present band is registered as a child view backed by its BandView; a
					// missing band leaves that view disabled.
					if(oItem.Top != null)
						this.m_dctChildView[oItem.Top] = new Cylarel.TreeView.DataViewDef(this.m_aBand[0]);
					else this.m_aBand[0].Enabled = false;
					if(oItem.Middle != null)
						this.m_dctChildView[oItem.Middle] = new Cylarel.TreeView.DataViewDef(this.m_aBand[1]);
					else this.m_aBand[1].Enabled = false;
					if(oItem.Bottom != null)
						this.m_dctChildView[oItem.Bottom] = new Cylarel.TreeView.DataViewDef(this.m_aBand[2]);
					else this.m_aBand[2].Enabled = false;
				}
			}
			this.m_bInitMode = false;
		}

		public override void ShowView(object oData, System.Windows.Forms.TreeNode treeNode, bool bIsDefault)
		{
			base.ShowView(oData, treeNode, bIsDefault);
			this.m_aBand[0].Visible = false;
			this.m_aBand[1].Visible = false;
			this.m_aBand[2].Visible = false;

			// On first show nothing is selected. Setting index 1 (Middle) raises
			// SelectedIndexChanged, whose handler shows that band and calls ShowView again, so
			// this call just returns.
			if(cbShowBand.SelectedIndex < 0)
			{
				cbShowBand.SelectedIndex = 1;
				return;
			}

			// Re-reads the combo, so repeated calls leave exactly the selected band visible.
			this.m_iCurrIndex = cbShowBand.SelectedIndex;
			this.m_aBand[this.m_iCurrIndex].Visible = true;
		}
		
		public override string ViewName
		{
			get
			{
				return Resources.Messages.ResourceManager.GetString("FrameView");
			}
		}

		/// <summary>
		/// Each Add item is enabled only while its band is absent, so the menu cannot create a band
		/// twice; with no frame data all three items are disabled.
		/// </summary>
		public override void EnableContextMenu()
		{
			base.EnableContextMenu ();
			Cylarel.Chart.Layouts.Frame oSource = (Cylarel.Chart.Layouts.Frame)this.m_oViewData;
			if(oSource != null)
			{
				this.tsmiAddTop.Enabled = oSource.Top == null;
				this.tsmiAddMiddle.Enabled = oSource.Middle == null;
				this.tsmiAddBottom.Enabled = oSource.Bottom == null;
			}
			else
			{
				this.tsmiAddTop.Enabled = false;
				this.tsmiAddMiddle.Enabled = false;
				this.tsmiAddBottom.Enabled = false;
			}
		}
		
		#endregion
		#region Event Handler
		/// <summary>
		/// Assumes m_oViewData is a Frame. The band is created on the frame first, then registered
		/// under the tag "Top" with view m_aBand[0].
		/// </summary>
		private void tsmiAddTop_Click(object sender, System.EventArgs e)
		{
			Cylarel.Chart.Layouts.Frame oSource = (Cylarel.Chart.Layouts.Frame)this.m_oViewData;
			Cylarel.Chart.Layouts.Band oItem = oSource.CreateTop();
			this.AddNewProperty(oItem, "Top", this.m_aBand[0]);
		}

		private void tsmiAddMiddle_Click(object sender, System.EventArgs e)
		{
			Cylarel.Chart.Layouts.Frame oSource = (Cylarel.Chart.Layouts.Frame)this.m_oViewData;
			Cylarel.Chart.Layouts.Band oItem = oSource.CreateMiddle();
			this.AddNewProperty(oItem, "Middle", this.m_aBand[1]);
		}

		private void tsmiAddBottom_Click(object sender, System.EventArgs e)
		{
			Cylarel.Chart.Layouts.Frame oSource = (Cylarel.Chart.Layouts.Frame)this.m_oViewData;
			Cylarel.Chart.Layouts.Band oItem = oSource.CreateBottom();
			this.AddNewProperty(oItem, "Bottom", this.m_aBand[2]);
		}

		/// <summary>
		/// Hides the previous band view, shows the new one, then reruns ShowView, which hides all
		/// three again and reshows the same index.
		/// </summary>
		private void cbShowBand_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (this.m_iCurrIndex >= 0)
			{
				this.m_aBand[this.m_iCurrIndex].Visible = false;
				this.m_iCurrIndex = -1;
			}

			if (this.cbShowBand.SelectedIndex >= 0)
			{
				this.m_iCurrIndex = this.cbShowBand.SelectedIndex;
				this.m_aBand[this.m_iCurrIndex].Visible = true;
				this.ShowView(this.m_oViewData, this.moTreeNode, false);
			}
		}

		private void cmdLoadFrame_Click(object sender, System.EventArgs e)
		{
			Cylarel.Chart.Layouts.Frame oSource = (Cylarel.Chart.Layouts.Frame)this.m_oViewData;
			if (oSource != null)
			{
				// When no folder has been saved yet, the dialog starts in the executable's
				// directory.
				if (string.IsNullOrEmpty(Cylarel.Chart.Properties.Settings.Default.FrameFolder))
					Cylarel.Chart.Properties.Settings.Default.FrameFolder = System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);
				this.fbdFrameFolder.SelectedPath = Cylarel.Chart.Properties.Settings.Default.FrameFolder;
				if (this.fbdFrameFolder.ShowDialog() == DialogResult.OK)
				{
					// The chosen folder is saved so the next load starts there.
					Cylarel.Chart.Properties.Settings.Default.FrameFolder = this.fbdFrameFolder.SelectedPath;
					Cylarel.Chart.Properties.Settings.Default.Save();
					Cylarel.Chart.Layouts.Band oItem;
					// Missing bands are created first with the overload taking false, so the nine
					// assignments below can write to Top, Middle and Bottom without null checks.
					if (oSource.Top == null)
					{
						oItem = oSource.CreateTop();
						this.AddNewProperty(oItem, "Top", this.m_aBand[0], false);
					}
					if (oSource.Middle == null)
					{
						oItem = oSource.CreateMiddle();
						this.AddNewProperty(oItem, "Middle", this.m_aBand[1], false);
					}
					if (oSource.Bottom == null)
					{
						oItem = oSource.CreateBottom();
						this.AddNewProperty(oItem, "Bottom", this.m_aBand[2], false);
					}

					// Remembers the earlier state so layout is resumed at the end only if this
					// method did the suspending.
					bool bIsSuspended = oSource.ChartControl.LayoutSuspended;
					oSource.ChartControl.SuspendChartLayout();

					string sFolder = this.fbdFrameFolder.SelectedPath;
					string appRoot = System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);
					// A folder under the application directory is stored relative to it. For
					// example, with root C:\App and choice C:\App\Frames\Blue, the path becomes
					// "\Frames\Blue" and then "Frames\Blue". The current directory is set to the
					// root so File.Exists resolves that relative path.
					if (sFolder.StartsWith(appRoot))
					{
						sFolder = sFolder.Substring(appRoot.Length);
						if (sFolder.StartsWith(new string(System.IO.Path.DirectorySeparatorChar, 1)))
							sFolder = sFolder.Substring(1);
						System.Environment.CurrentDirectory = appRoot;
					}

					// The file name is band plus Left, Center or Right plus the selected
					// extension, for example "TopLeft.png". A slot is set only when its file
					// exists, so names with no matching file keep their old values.
					string sFilePath = System.IO.Path.Combine(sFolder, "TopLeft" + this.cbExtension.SelectedItem);
					if (System.IO.File.Exists(sFilePath))
						oSource.Top.LeftName = sFilePath;
					sFilePath = System.IO.Path.Combine(sFolder, "TopCenter" + this.cbExtension.SelectedItem);
					if (System.IO.File.Exists(sFilePath))
						oSource.Top.CenterName = sFilePath;
					sFilePath = System.IO.Path.Combine(sFolder, "TopRight" + this.cbExtension.SelectedItem);
					if (System.IO.File.Exists(sFilePath))
						oSource.Top.RightName = sFilePath;

					sFilePath = System.IO.Path.Combine(sFolder, "MiddleLeft" + this.cbExtension.SelectedItem);
					if (System.IO.File.Exists(sFilePath))
						oSource.Middle.LeftName = sFilePath;
					sFilePath = System.IO.Path.Combine(sFolder, "MiddleCenter" + this.cbExtension.SelectedItem);
					if (System.IO.File.Exists(sFilePath))
						oSource.Middle.CenterName = sFilePath;
					sFilePath = System.IO.Path.Combine(sFolder, "MiddleRight" + this.cbExtension.SelectedItem);
					if (System.IO.File.Exists(sFilePath))
						oSource.Middle.RightName = sFilePath;

					sFilePath = System.IO.Path.Combine(sFolder, "BottomLeft" + this.cbExtension.SelectedItem);
					if (System.IO.File.Exists(sFilePath))
						oSource.Bottom.LeftName = sFilePath;
					sFilePath = System.IO.Path.Combine(sFolder, "BottomCenter" + this.cbExtension.SelectedItem);
					if (System.IO.File.Exists(sFilePath))
						oSource.Bottom.CenterName = sFilePath;
					sFilePath = System.IO.Path.Combine(sFolder, "BottomRight" + this.cbExtension.SelectedItem);
					if (System.IO.File.Exists(sFilePath))
						oSource.Bottom.RightName = sFilePath;

					// Layout is resumed only if it was not suspended before this method began,
					// then the view is refreshed.
					if (!bIsSuspended)
						oSource.ChartControl.ResumeChartLayout(true);
					this.ShowView(this.m_oViewData, this.moTreeNode, false);
				}
			}
		}

		/// <summary>
		/// Clears all three image names of each present band to empty strings inside one suspend
		/// and resume. The bands themselves remain, and unlike cmdLoadFrame_Click, layout is
		/// resumed regardless of the earlier suspension state.
		/// </summary>
		private void cmdDropFrame_Click(object sender, System.EventArgs e)
		{
			Cylarel.Chart.Layouts.Frame oSource = (Cylarel.Chart.Layouts.Frame)this.m_oViewData;
			if (oSource != null)
			{
				oSource.ChartControl.SuspendChartLayout();
				if (oSource.Top != null)
				{
					oSource.Top.LeftName = "";
					oSource.Top.CenterName = "";
					oSource.Top.RightName = "";
				}

				if (oSource.Middle != null)
				{
					oSource.Middle.LeftName = "";
					oSource.Middle.CenterName = "";
					oSource.Middle.RightName = "";
				}

				if (oSource.Bottom != null)
				{
					oSource.Bottom.LeftName = "";
					oSource.Bottom.CenterName = "";
					oSource.Bottom.RightName = "";
				}

				oSource.ChartControl.ResumeChartLayout(true);
				this.ShowView(this.m_oViewData, this.moTreeNode, false);
			}
		}
		#endregion
		#region IDispose Members
		protected override void Dispose( bool disposing )
		{

			// The components container owns cmsMain, so disposing it releases the context menu.
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion
		#region Component Designer generated code
		/// <summary> 
		/// 此為設計工具支援所必須的方法 - 請勿使用程式碼
		/// 編輯器修改這個方法的內容。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrameView));
			this.cmsMain = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.tsmiAddTop = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiAddMiddle = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiAddBottom = new System.Windows.Forms.ToolStripMenuItem();
			this.label1 = new System.Windows.Forms.Label();
			this.cbExtension = new System.Windows.Forms.ComboBox();
			this.cmdLoadFrame = new System.Windows.Forms.Button();
			this.cmdDropFrame = new System.Windows.Forms.Button();
			this.label2 = new System.Windows.Forms.Label();
			this.cbShowBand = new System.Windows.Forms.ComboBox();
			this.fbdFrameFolder = new System.Windows.Forms.FolderBrowserDialog();
			this.cmsMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// cmsMain
			// 
			this.cmsMain.AccessibleDescription = null;
			this.cmsMain.AccessibleName = null;
			resources.ApplyResources(this.cmsMain, "cmsMain");
			this.cmsMain.BackgroundImage = null;
			this.cmsMain.Font = null;
			this.cmsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiAddTop,
            this.tsmiAddMiddle,
            this.tsmiAddBottom});
			this.cmsMain.Name = "contextMenuStrip1";
			// 
			// tsmiAddTop
			// 
			this.tsmiAddTop.AccessibleDescription = null;
			this.tsmiAddTop.AccessibleName = null;
			resources.ApplyResources(this.tsmiAddTop, "tsmiAddTop");
			this.tsmiAddTop.BackgroundImage = null;
			this.tsmiAddTop.Name = "tsmiAddTop";
			this.tsmiAddTop.ShortcutKeyDisplayString = null;
			this.tsmiAddTop.Click += new System.EventHandler(this.tsmiAddTop_Click);
			// 
			// tsmiAddMiddle
			// 
			this.tsmiAddMiddle.AccessibleDescription = null;
			this.tsmiAddMiddle.AccessibleName = null;
			resources.ApplyResources(this.tsmiAddMiddle, "tsmiAddMiddle");
			this.tsmiAddMiddle.BackgroundImage = null;
			this.tsmiAddMiddle.Name = "tsmiAddMiddle";
			this.tsmiAddMiddle.ShortcutKeyDisplayString = null;
			this.tsmiAddMiddle.Click += new System.EventHandler(this.tsmiAddMiddle_Click);
			// 
			// tsmiAddBottom
			// 
			this.tsmiAddBottom.AccessibleDescription = null;
			this.tsmiAddBottom.AccessibleName = null;
			resources.ApplyResources(this.tsmiAddBottom, "tsmiAddBottom");
			this.tsmiAddBottom.BackgroundImage = null;
			this.tsmiAddBottom.Name = "tsmiAddBottom";
			this.tsmiAddBottom.ShortcutKeyDisplayString = null;
			this.tsmiAddBottom.Click += new System.EventHandler(this.tsmiAddBottom_Click);
			// 
			// label1
			// 
			this.label1.AccessibleDescription = null;
			this.label1.AccessibleName = null;
			resources.ApplyResources(this.label1, "label1");
			this.label1.Font = null;
			this.label1.Name = "label1";
			// 
			// cbExtension
			// 
			this.cbExtension.AccessibleDescription = null;
			this.cbExtension.AccessibleName = null;
			resources.ApplyResources(this.cbExtension, "cbExtension");
			this.cbExtension.BackgroundImage = null;
			this.cbExtension.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbExtension.Font = null;
			this.cbExtension.FormattingEnabled = true;
			this.cbExtension.Items.AddRange(new object[] {
            resources.GetString("cbExtension.Items"),
            resources.GetString("cbExtension.Items1"),
            resources.GetString("cbExtension.Items2"),
            resources.GetString("cbExtension.Items3"),
            resources.GetString("cbExtension.Items4"),
            resources.GetString("cbExtension.Items5")});
			this.cbExtension.Name = "cbExtension";
			// 
			// cmdLoadFrame
			// 
			this.cmdLoadFrame.AccessibleDescription = null;
			this.cmdLoadFrame.AccessibleName = null;
			resources.ApplyResources(this.cmdLoadFrame, "cmdLoadFrame");
			this.cmdLoadFrame.BackgroundImage = null;
			this.cmdLoadFrame.Font = null;
			this.cmdLoadFrame.Name = "cmdLoadFrame";
			this.cmdLoadFrame.UseVisualStyleBackColor = true;
			this.cmdLoadFrame.Click += new System.EventHandler(this.cmdLoadFrame_Click);
			// 
			// cmdDropFrame
			// 
			this.cmdDropFrame.AccessibleDescription = null;
			this.cmdDropFrame.AccessibleName = null;
			resources.ApplyResources(this.cmdDropFrame, "cmdDropFrame");
			this.cmdDropFrame.BackgroundImage = null;
			this.cmdDropFrame.Font = null;
			this.cmdDropFrame.Name = "cmdDropFrame";
			this.cmdDropFrame.UseVisualStyleBackColor = true;
			this.cmdDropFrame.Click += new System.EventHandler(this.cmdDropFrame_Click);
			// 
			// label2
			// 
			this.label2.AccessibleDescription = null;
			this.label2.AccessibleName = null;
			resources.ApplyResources(this.label2, "label2");
			this.label2.Font = null;
			this.label2.Name = "label2";
			// 
			// cbShowBand
			// 
			this.cbShowBand.AccessibleDescription = null;
			this.cbShowBand.AccessibleName = null;
			resources.ApplyResources(this.cbShowBand, "cbShowBand");
			this.cbShowBand.BackgroundImage = null;
			this.cbShowBand.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbShowBand.Font = null;
			this.cbShowBand.FormattingEnabled = true;
			this.cbShowBand.Items.AddRange(new object[] {
            resources.GetString("cbShowBand.Items"),
            resources.GetString("cbShowBand.Items1"),
            resources.GetString("cbShowBand.Items2")});
			this.cbShowBand.Name = "cbShowBand";
			this.cbShowBand.SelectedIndexChanged += new System.EventHandler(this.cbShowBand_SelectedIndexChanged);
			// 
			// fbdFrameFolder
			// 
			resources.ApplyResources(this.fbdFrameFolder, "fbdFrameFolder");
			// 
			// FrameView
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.BackgroundImage = null;
			this.ContextMenuStrip = this.cmsMain;
			this.Controls.Add(this.label1);
			this.Controls.Add(this.cbExtension);
			this.Controls.Add(this.cmdLoadFrame);
			this.Controls.Add(this.cmdDropFrame);
			this.Controls.Add(this.cbShowBand);
			this.Controls.Add(this.label2);
			this.Font = null;
			this.Name = "FrameView";
			this.cmsMain.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
