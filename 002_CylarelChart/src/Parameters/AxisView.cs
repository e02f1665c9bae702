/*
 * Edits one Category or Series element through two parts: a name text box bound to its Name
 * attribute, and an embedded TitleView bound to its Title child, which stays disabled until a
 * Title exists. InitiateView loads both while m_bInitMode is set. Text edits push a preview
 * update, and ApplyChanges writes the name back. The context menu adds a Title or deletes the
 * element through the base class.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

using Cylarel.Chart.Parameters;
using System.Xml;

namespace Cylarel.Chart.Parameters
{
	public class AxisView : ParametersBaseView
	{
		private System.Windows.Forms.TextBox txtName;
		private System.Windows.Forms.Label label15;
	
		private System.Windows.Forms.ContextMenu cmMain;
		private System.Windows.Forms.MenuItem miAddTitle;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem miDeleteAxis;
		private TitleView titleView;

		/// <summary>
		/// 0 for a Category element and 1 otherwise, matching the order of the constructor's
		/// images.
		/// </summary>
		private int m_iImageIndex;

		private System.ComponentModel.IContainer components = null;

		public AxisView()
		{
			InitializeComponent();

			System.IO.Stream loStream = Cylarel.Chart.ResourceLoader.GetFileStream("Category.png");

			if(loStream != null)
			{
				m_Images.Add(Image.FromStream(loStream));
			}
			
			loStream = Cylarel.Chart.ResourceLoader.GetFileStream("Series.png");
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
			this.txtName = new System.Windows.Forms.TextBox();
			this.label15 = new System.Windows.Forms.Label();
			this.cmMain = new System.Windows.Forms.ContextMenu();
			this.miAddTitle = new System.Windows.Forms.MenuItem();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.miDeleteAxis = new System.Windows.Forms.MenuItem();
			this.titleView = new Cylarel.Chart.Parameters.TitleView();
			this.SuspendLayout();
			// 
			// txtName
			// 
			this.txtName.Location = new System.Drawing.Point(48, 0);
			this.txtName.Name = "txtName";
			this.txtName.Size = new System.Drawing.Size(72, 20);
			this.txtName.TabIndex = 32;
			this.txtName.Text = "";
			this.txtName.TextChanged += new System.EventHandler(this.txtName_TextChanged);
			// 
			// label15
			// 
			this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label15.Location = new System.Drawing.Point(8, 0);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(40, 20);
			this.label15.TabIndex = 31;
			this.label15.Text = "Name:";
			this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cmMain
			// 
			this.cmMain.MenuItems.AddRange(new System.Windows.Forms.MenuItem[]	{this.miAddTitle,
				this.menuItem1,
				this.miDeleteAxis});
			// 
			// miAddTitle
			// 
			this.miAddTitle.Index = 0;
			this.miAddTitle.Text = "Add Title";
			this.miAddTitle.Click += new System.EventHandler(this.miAddTitle_Click);
			// 
			// menuItem1
			// 
			this.menuItem1.Index = 1;
			this.menuItem1.Text = "-";
			// 
			// miDeleteAxis
			// 
			this.miDeleteAxis.Index = 2;
			this.miDeleteAxis.Text = "Delete ";
			this.miDeleteAxis.Click += new System.EventHandler(this.miDeleteAxis_Click);
			// 
			// titleView
			// 
			this.titleView.AutoScroll = true;
			this.titleView.Location = new System.Drawing.Point(0, 24);
			this.titleView.Name = "titleView";
			this.titleView.Size = new System.Drawing.Size(712, 376);
			this.titleView.TabIndex = 33;
			// 
			// AxisView
			// 
			this.ContextMenu = this.cmMain;
			this.Controls.Add(this.titleView);
			this.Controls.Add(this.txtName);
			this.Controls.Add(this.label15);
			this.Name = "AxisView";
			this.Size = new System.Drawing.Size(712, 400);
			this.ResumeLayout(false);
		}
		#endregion

		#region View EventHandlers
		public override void InitiateView(System.Xml.XmlElement axElement,	System.Windows.Forms.TreeNode aoTreeNode, bool abFromRefresh)
		{
			base.InitiateView (axElement, aoTreeNode, abFromRefresh);

			m_iImageIndex = (axElement.LocalName == "Category") ? 0 : 1;

			miDeleteAxis.Text = "Delete " + axElement.LocalName;

			// m_bInitMode suppresses UpdatePreview while txtName.Text is set below, because
			// setting it raises TextChanged.
			m_bInitMode = true;
			// On a refresh, the name box and the title view keep their current contents.
			if(!abFromRefresh)
			{

				txtName.Text = mxViewData.GetAttribute("Name");
			
				XmlElement loNode = (XmlElement)axElement.SelectSingleNode("Title");
				if(loNode == null)
				{
					titleView.Enabled = false;
				}
				else
				{
					titleView.Enabled = true;
					AddChildView(titleView, loNode);
				}
			}
			m_bInitMode = false;
		}


		public override void EnableContextMenu()
		{
			miAddTitle.Enabled = mxViewData.SelectSingleNode("Title") == null;
		}

		public override void ApplyChanges()
		{
			base.ApplyChanges ();
			// An empty name removes the Name attribute instead of storing an empty value.
			SetRemoveAttribute(mxViewData, "Name", txtName.Text);
		}

		#endregion

		public override string ViewName
		{
			get
			{
				// For example, a Series element with Name="Sales" gives "Series: Sales", and one
				// with no Name gives "Series: ".
				return base.ViewName  + ": " + mxViewData.GetAttribute("Name");
			}
		}

		#region Menu EventHandlers
		private void miAddTitle_Click(object sender, System.EventArgs e)
		{
			// Passing titleView binds the new Title element to the embedded editor and enables it.
			AddTreeNode("Title", titleView);
		}
		private void miDeleteAxis_Click(object sender, System.EventArgs e)
		{
			DeleteViewNode();
		}
		#endregion

		private void txtName_TextChanged(object sender, System.EventArgs e)
		{
			UpdatePreview();
		}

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
