using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using System.Xml;
using System.IO;
using Cylarel.Licensing;

namespace Cylarel.LicenseGenerator.Views
{
	/// <summary>
	/// Summary description for EMailConfigListView.
	/// </summary>
	public class EMailConfigListView : DbBaseView
	{
		// Defines
		private const int ADD_EMAIL_BUTTON = 0;

		#region Windows Form Designer generated members
		private System.Windows.Forms.ContextMenu cmMain;
		private System.Windows.Forms.MenuItem miAddEMailConfig;
		private System.ComponentModel.IContainer components = null;
		#endregion

		// Construction / Destruction
		//---------------------------
		public EMailConfigListView() : base()
		{
			InitializeComponent();

			// Register the images
			Stream loAppIconStream = ResourceLoader.GetFileStream("EMailList.png");
			// A missing icon resource is skipped rather than failing construction.
			if(loAppIconStream != null)
			{
				m_Images.Add(Image.FromStream(loAppIconStream));
			}
		
			//Clear the toolbar and add your own buttons
			maButtons.Clear();
			ToolBarButton loButton = new ToolBarButton();
			loButton.ToolTipText = "New e-Mail Configuration";
			// The button's image is at index ADD_EMAIL_BUTTON+1 because the constructor appends
			// the list icon to m_Images before it, so the image slot is shifted by one from the
			// button slot.
			loButton.ImageIndex = ADD_EMAIL_BUTTON+1;
			maButtons.Add(loButton);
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
			// The base view is disposed whether or not managed resources were released here.
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(EMailConfigListView));
			this.cmMain = new System.Windows.Forms.ContextMenu();
			this.miAddEMailConfig = new System.Windows.Forms.MenuItem();
			// 
			// ilMain
			// 
			this.ilMain.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilMain.ImageStream")));
			// 
			// cmMain
			// 
			this.cmMain.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
					this.miAddEMailConfig});
			// 
			// miAddEMailConfig
			// 
			this.miAddEMailConfig.Index = 0;
			this.miAddEMailConfig.Text = "Add e-Mail Configuration";
			this.miAddEMailConfig.Click += new System.EventHandler(this.miAddEMailConfig_Click);
			// 
			// EMailConfigListView
			// 
			this.ContextMenu = this.cmMain;
			this.Name = "EMailConfigListView";
			this.Size = new System.Drawing.Size(240, 150);

		}
		#endregion

		// DataView Overrides
		//-------------------
		public override void InitiateView(XmlElement axElement, TreeNode aoTreeNode, bool abFromRefresh)
		{
			// Init the class data
			base.InitiateView (axElement, aoTreeNode, abFromRefresh);

			// Init the Init Mode Flag so events don't occure to soon
			this.m_bInitMode = true;

			// Init the sql command
			if(!abFromRefresh)
				this.dbCommand.CommandText = "Select * From EMailConfig Order By Name";
		}

		/// <summary>
		/// The toolbar add button and the context menu item share one handler, so both create the
		/// record the same way.
		/// </summary>
		public override void Toolbar_ButtonClick(object sender, ToolBarButtonClickEventArgs e)
		{
			// maButtons was cleared in the constructor, so ADD_EMAIL_BUTTON (0) always points to
			// the add button added there; any other button goes to the base view.
			if(e.Button.Equals(maButtons[ADD_EMAIL_BUTTON]))
			{
				// Add new e-mail configuration
				miAddEMailConfig_Click(sender, e);
			}
			else
			{
				base.Toolbar_ButtonClick(sender, e);
			}
		}

		protected override void FillChildNode(OleDbDataReader aoReader)
		{
			XmlElement loXmlItemElement = this.mxViewData.OwnerDocument.CreateElement("EMailConfig");
			// An entry is appended to the view data and the tree only when the licence limits
			// allow it, so rows over the limit are read but never shown.
			if(CryptoHelper.CheckLimits(((Cylarel.TreeView.XmlTreeView)this.moTreeNode.TreeView).TreeData, loXmlItemElement, DbBaseView.License))
			{
				// If we made it here, add the element
				this.mxViewData.AppendChild(loXmlItemElement);
		
				// Fill all the attributes
				DbBaseView.FillAllAttributes(aoReader, loXmlItemElement);
				((Cylarel.TreeView.XmlTreeView)this.moTreeNode.TreeView).AddTreeNode(this.moTreeNode, loXmlItemElement);
			}
		}

		// EventHandling
		//--------------
		private void miAddEMailConfig_Click(object sender, System.EventArgs e)
		{
			// Add a new email config record
			base.AddTreeNode("EMailConfig", "Name", 
				"New e-Mail Configuration");
		}

		// Accessor
		//---------
		public override string ViewName
		{
			get
			{
				return "e-Mail Configurations";
			}
		}
	
	}
}
