using System.Windows.Forms;
using System.Xml;
using Cylarel.TreeView;

namespace Cylarel.LicenseGenerator.Views
{
	/// <summary>
	/// View of a purchase under a license type: the purchase's customer and key fields as the
	/// license type view loads them, and the fields of the license type's formats. The license
	/// type view sets DoFormatInitiate when its formats change, and the fields are rebuilt the
	/// next time the purchase is shown.
	/// </summary>
	public class PurchaseView : DbBaseView
	{
		private bool m_bDoFormatInitiate = true;
		private System.Windows.Forms.ListView lvFields;
		private System.Windows.Forms.ColumnHeader chField;
		private System.Windows.Forms.ColumnHeader chValue;
		private System.Windows.Forms.ContextMenu cmMain;
		private System.Windows.Forms.MenuItem miDeletePurchase;

		public PurchaseView()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.lvFields = new System.Windows.Forms.ListView();
			this.chField = new System.Windows.Forms.ColumnHeader();
			this.chValue = new System.Windows.Forms.ColumnHeader();
			this.cmMain = new System.Windows.Forms.ContextMenu();
			this.miDeletePurchase = new System.Windows.Forms.MenuItem();
			this.SuspendLayout();
			// 
			// lvFields
			// 
			this.lvFields.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																						this.chField,
																						this.chValue});
			this.lvFields.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lvFields.FullRowSelect = true;
			this.lvFields.Name = "lvFields";
			this.lvFields.View = System.Windows.Forms.View.Details;
			// 
			// chField
			// 
			this.chField.Text = "Field";
			this.chField.Width = 160;
			// 
			// chValue
			// 
			this.chValue.Text = "Value";
			this.chValue.Width = 320;
			// 
			// cmMain
			// 
			this.cmMain.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																				   this.miDeletePurchase});
			// 
			// miDeletePurchase
			// 
			this.miDeletePurchase.Index = 0;
			this.miDeletePurchase.Text = "Delete Purchase";
			this.miDeletePurchase.Click += new System.EventHandler(this.miDeletePurchase_Click);
			// 
			// PurchaseView
			// 
			this.ContextMenu = this.cmMain;
			this.Controls.Add(this.lvFields);
			this.Name = "PurchaseView";
			this.Size = new System.Drawing.Size(504, 360);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Set when the formats of the license type change: the fields are built again on the
		/// next show.
		/// </summary>
		public bool DoFormatInitiate
		{
			get
			{
				return m_bDoFormatInitiate;
			}
			set
			{
				m_bDoFormatInitiate = value;
			}
		}

		public override void ShowView(XmlElement axElement, bool abFromRefresh)
		{
			base.ShowView(axElement, abFromRefresh);
			if (!abFromRefresh || m_bDoFormatInitiate)
			{
				lvFields.Items.Clear();
				// The purchase's own fields; the tree's marks (Cylarel.*) are left out.
				foreach (XmlAttribute loAttribute in mxViewData.Attributes)
				{
					if (!loAttribute.Name.StartsWith("Cylarel."))
					{
						lvFields.Items.Add(new ListViewItem(new string[] { loAttribute.Name, loAttribute.Value }));
					}
				}
				// One field a format of the license type, under its label.
				TreeNodeProperties loProperties = moTreeNode.Parent == null ? null : (TreeNodeProperties)moTreeNode.Parent.Tag;
				LicenseTypeView loLicenseTypeView = loProperties == null ? null : loProperties.View as LicenseTypeView;
				if (loLicenseTypeView != null)
				{
					foreach (LicenseFormatDataset.LicenseFormatRow loRow in loLicenseTypeView.LicenseFormats)
					{
						if (loRow.RowState != System.Data.DataRowState.Deleted)
						{
							lvFields.Items.Add(new ListViewItem(new string[] { loRow.Label, mxViewData.GetAttribute(loRow.Attribute) }));
						}
					}
				}
				m_bDoFormatInitiate = false;
			}
		}

		public override string ViewName
		{
			get
			{
				return mxViewData.GetAttribute("Name");
			}
		}

		public override void Toolbar_ButtonClick(object sender, ToolBarButtonClickEventArgs e)
		{
			if (e.Button.Equals(maButtons[DELETE_BUTTON]))
			{
				miDeletePurchase_Click(sender, e);
			}
			else
			{
				base.Toolbar_ButtonClick(sender, e);
			}
		}

		private void miDeletePurchase_Click(object sender, System.EventArgs e)
		{
			DeleteViewNode("Purchase: " + mxViewData.GetAttribute("Name"));
		}
	}
}
