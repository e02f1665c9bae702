/*
 * A parameters editor page for a list-of-axes element: an element named Categories is shown as a
 * category list, and any other element as a series list. InitiateView reads the element's child
 * axis elements into a two-column list. The context menu adds Title, Label, Tooltip or axis
 * children through the base AddTreeNode, or deletes the whole element. Double-clicking a row
 * selects that axis's node in the owning XmlTreeView.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

using Cylarel.Chart.Parameters;
using System.Xml;

namespace Cylarel.Chart.Parameters
{
	using XmlTreeView = Cylarel.Chart.TreeView.XmlTreeView;
	public class AxisListView : ParametersBaseView
	{
		private System.Windows.Forms.ListView lvwAxisList;
		private System.Windows.Forms.ColumnHeader chName;
		private System.Windows.Forms.ColumnHeader chTitle;
		private System.Windows.Forms.ContextMenu cmMain;
		private System.Windows.Forms.MenuItem miAddAxis;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem miDeleteAxisList;
		private System.Windows.Forms.MenuItem miAddTitle;
		private System.Windows.Forms.MenuItem miAddLabel;
		private System.Windows.Forms.MenuItem miAddTooltip;
		private System.Windows.Forms.ImageList ilMain;
		private string m_sAxisName;
		/// <summary>
		/// Tree icon index into m_Images: 0 for Categories and 1 otherwise, matching the order in
		/// which the constructor adds the two images.
		/// </summary>
		private int m_iImageIndex;
	
		private System.ComponentModel.IContainer components = null;

		public AxisListView()
		{
			InitializeComponent();
			
			System.IO.Stream loStream = Cylarel.Chart.ResourceLoader.GetFileStream("Categories.png");
			if(loStream != null)
			{
				m_Images.Add(Image.FromStream(loStream));
			}
			
			loStream = Cylarel.Chart.ResourceLoader.GetFileStream("SeriesList.png");
			if(loStream != null)
			{
				m_Images.Add(Image.FromStream(loStream));
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && null != components )
			{
				components.Dispose();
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
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(AxisListView));
			this.lvwAxisList = new System.Windows.Forms.ListView();
			this.chName = new System.Windows.Forms.ColumnHeader();
			this.chTitle = new System.Windows.Forms.ColumnHeader();
			this.ilMain = new System.Windows.Forms.ImageList(this.components);
			this.cmMain = new System.Windows.Forms.ContextMenu();
			this.miAddTitle = new System.Windows.Forms.MenuItem();
			this.miAddLabel = new System.Windows.Forms.MenuItem();
			this.miAddTooltip = new System.Windows.Forms.MenuItem();
			this.miAddAxis = new System.Windows.Forms.MenuItem();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.miDeleteAxisList = new System.Windows.Forms.MenuItem();
			this.SuspendLayout();
			// 
			// lvwAxisList
			// 
			this.lvwAxisList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[]	{this.chName,this.chTitle});
			this.lvwAxisList.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lvwAxisList.FullRowSelect = true;
			this.lvwAxisList.Location = new System.Drawing.Point(0, 0);
			this.lvwAxisList.Name = "lvwAxisList";
			this.lvwAxisList.Size = new System.Drawing.Size(504, 232);
			this.lvwAxisList.SmallImageList = this.ilMain;
			this.lvwAxisList.TabIndex = 1;
			this.lvwAxisList.View = System.Windows.Forms.View.Details;
			this.lvwAxisList.DoubleClick += new System.EventHandler(this.lvwAxisList_DoubleClick);
			// 
			// chName
			// 
			this.chName.Text = "Name";
			this.chName.Width = 200;
			// 
			// chTitle
			// 
			this.chTitle.Text = "Title";
			this.chTitle.Width = 300;
			// 
			// ilMain
			// 
			this.ilMain.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
			this.ilMain.ImageSize = new System.Drawing.Size(16, 16);
			this.ilMain.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilMain.ImageStream")));
			this.ilMain.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// cmMain
			// 
			this.cmMain.MenuItems.AddRange(new System.Windows.Forms.MenuItem[]	{this.miAddTitle, this.miAddLabel, this.miAddTooltip, this.miAddAxis, this.menuItem1, this.miDeleteAxisList});
			// 
			// miAddTitle
			// 
			this.miAddTitle.Index = 0;
			this.miAddTitle.Text = "Add Title";
			this.miAddTitle.Click += new System.EventHandler(this.miAddTitle_Click);
			// 
			// miAddLabel
			// 
			this.miAddLabel.Index = 1;
			this.miAddLabel.Text = "Add Label";
			this.miAddLabel.Click += new System.EventHandler(this.miAddLabel_Click);
			// 
			// miAddTooltip
			// 
			this.miAddTooltip.Index = 2;
			this.miAddTooltip.Text = "Add Tooltip";
			this.miAddTooltip.Click += new System.EventHandler(this.miAddTooltip_Click);
			// 
			// miAddAxis
			// 
			this.miAddAxis.Index = 3;
			this.miAddAxis.Text = "Add Axis";
			this.miAddAxis.Click += new System.EventHandler(this.miAddAxis_Click);
			// 
			// menuItem1
			// 
			this.menuItem1.Index = 4;
			this.menuItem1.Text = "-";
			// 
			// miDeleteAxisList
			// 
			this.miDeleteAxisList.Index = 5;
			this.miDeleteAxisList.Text = "Delete Axis List";
			this.miDeleteAxisList.Click += new System.EventHandler(this.miDeleteAxisList_Click);
			// 
			// AxisListView
			// 
			this.ContextMenu = this.cmMain;
			this.Controls.Add(this.lvwAxisList);
			this.Name = "AxisListView";
			this.Size = new System.Drawing.Size(504, 232);
			this.ResumeLayout(false);
		}
		#endregion

		#region View EventHandlers
		public override void InitiateView(System.Xml.XmlElement axElement,	System.Windows.Forms.TreeNode aoTreeNode, bool abFromRefresh)
		{
			base.InitiateView (axElement, aoTreeNode, abFromRefresh);

			m_sAxisName = (axElement.LocalName == "Categories") ? "Category" : "Series";
			m_iImageIndex = (axElement.LocalName == "Categories") ? 0 : 1;

			// The captions depend only on the element kind, so a refresh leaves them as they were
			// set on first display.
			if(!abFromRefresh)
			{
				chName.Text = m_sAxisName + " Name";
				chTitle.Text = m_sAxisName + " Title";
				miAddAxis.Text = "Add " + m_sAxisName;
				miDeleteAxisList.Text = "Delete " + ((axElement.LocalName == "Categories") ? "Categories" : "Series List");
			}

			XmlNodeList loAxes = axElement.SelectNodes(m_sAxisName);
			// The list is cleared before it is refilled, so a refresh rebuilds the rows instead of
			// appending duplicates.
			lvwAxisList.Items.Clear();
			
			foreach(XmlElement loAxis in loAxes)
			{
				ListViewItem loItem = new ListViewItem(loAxis.GetAttribute("Name"));
				XmlAttribute loTitle = loAxis.GetAttributeNode("Title");
				loItem.ImageIndex = (axElement.LocalName == "Categories") ? 0 : 1;
				// The Title column is filled only when the axis has a Title attribute. For
				// example, Name="Sales" with no Title gives a row reading "Sales" with a blank
				// second column.
				if(loTitle != null)
				{
					loItem.SubItems.Add(loTitle.Value);
				}
				lvwAxisList.Items.Add(loItem);
			}
		}

		

		public override void EnableContextMenu()
		{
			// Each Add item is enabled only while no child of that name exists, so the menu adds
			// at most one Title, Label and Tooltip. The base InitiateView calls this before
			// m_sAxisName is set, so only mxViewData may be used here.
			miAddTitle.Enabled = mxViewData.SelectSingleNode("Title") == null;
			miAddLabel.Enabled = mxViewData.SelectSingleNode("Label") == null;
			miAddTooltip.Enabled = mxViewData.SelectSingleNode("Tooltip") == null;
		}
		#endregion

		public override string ViewName
		{
			get
			{
			return (mxViewData.LocalName == "Categories") ? "Categories" : "Series List";
			}
		}


		#region Menu EventHandlers
		private void miAddTitle_Click(object sender, System.EventArgs e)
		{
			AddTreeNode("Title", null);
		}

		private void miAddLabel_Click(object sender, System.EventArgs e)
		{
			AddTreeNode("Label", null);
		}

		private void miAddTooltip_Click(object sender, System.EventArgs e)
		{
			AddTreeNode("Tooltip", null);
		}

		private void miAddAxis_Click(object sender, System.EventArgs e)
		{
			AddTreeNode(m_sAxisName, null);
		}

		private void miDeleteAxisList_Click(object sender, System.EventArgs e)
		{
			DeleteViewNode();
		}


		#endregion

		
		private void lvwAxisList_DoubleClick(object sender, System.EventArgs e)
		{
			ListView.SelectedListViewItemCollection loSelected = lvwAxisList.SelectedItems;
			string axisName = loSelected[0].Text;
			// Finds the first axis child whose Name attribute equals the row text. It then finds
			// the tree node bound to that child under this page's node and selects it, so the
			// editor switches to the axis's own page.
			XmlElement loXmlElement = (XmlElement)mxViewData.SelectSingleNode(m_sAxisName + "[@Name=\"" + axisName + "\"]");
			if(loXmlElement != null)
			{
				XmlTreeView loTree = (XmlTreeView)moTreeNode.TreeView;
				TreeNode loTreeNode = loTree.GetNode(moTreeNode, loXmlElement);
				if(loTreeNode != null)
				{
					loTree.SelectNode(loTreeNode);
				}
			}
		}

		/// <summary>
		/// All four icon states return the same index, so the node's icon does not change when it
		/// is selected or expanded.
		/// </summary>
		public override int UnselectedImageIndex
		{
			get { return m_iImageIndex; }
		}
		public override int SelectedImageIndex
		{
			get { return m_iImageIndex; }
		}
		public override int ExpandedUnselectedImageIndex
		{
			get { return m_iImageIndex; }
		}
		public override int ExpandedSelectedImageIndex
		{
			get { return m_iImageIndex; }
		}
	

	}
}
