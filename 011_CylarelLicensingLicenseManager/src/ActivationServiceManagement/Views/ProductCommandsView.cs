/*
 * Shows a product row from the activation service data as a tree view page, with two buttons kept
 * centred by the resize handler. The row comes from m_BindingSource.Current, which InitiateView
 * positions from the tree. Synchronize copies the row's attributes into a Product XML element,
 * sends it through the parent ActivationServiceForm's activation service, then refreshes that
 * form's product list. Delete calls DeleteFromActivationService, and FillChildTables loads the
 * product's versions.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Xml;

using Cylarel.Licensing.LicenseManager.Views;

namespace Cylarel.Licensing.LicenseManager.ActivationServiceManagement.Views
{
	public class ProductCommandsView : ManagerBaseView
	{
		private IContainer components;
		private Button cmdSynchronize;
		private ToolTip ttMain;
		private Button cmdDelete;

		//==========================================================
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) components.Dispose();
			
			base.Dispose(disposing);
		}

		//==========================================================
		private void InitializeComponent()
		{
			components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(ProductCommandsView));
			cmdSynchronize = new Button();
			ttMain = new ToolTip(components);
			cmdDelete = new Button();
			((ISupportInitialize) m_BindingSource).BeginInit();
			SuspendLayout();
			//
			// cmdSynchronize
			//
			cmdSynchronize.AccessibleDescription = null;
			cmdSynchronize.AccessibleName = null;
			resources.ApplyResources(cmdSynchronize, "cmdSynchronize");
			cmdSynchronize.BackgroundImage = null;
			cmdSynchronize.Font = null;
			cmdSynchronize.Name = "cmdSynchronize";
			ttMain.SetToolTip(cmdSynchronize, resources.GetString("cmdSynchronize.ToolTip"));
			cmdSynchronize.UseVisualStyleBackColor = true;
			cmdSynchronize.Click += new EventHandler(cmdSynchronize_Click);
			//
			// cmdDelete
			//
			cmdDelete.AccessibleDescription = null;
			cmdDelete.AccessibleName = null;
			resources.ApplyResources(cmdDelete, "cmdDelete");
			cmdDelete.BackgroundImage = null;
			cmdDelete.Font = null;
			cmdDelete.Name = "cmdDelete";
			ttMain.SetToolTip(cmdDelete, resources.GetString("cmdDelete.ToolTip"));
			cmdDelete.UseVisualStyleBackColor = true;
			cmdDelete.Click += new EventHandler(cmdDelete_Click);
			//
			// ProductCommandsView
			//
			AccessibleDescription = null;
			AccessibleName = null;
			resources.ApplyResources(this, "$this");
			BackgroundImage = null;
			Controls.Add(cmdDelete);
			Controls.Add(cmdSynchronize);
			Font = null;
			Name = "ProductCommandsView";
			ttMain.SetToolTip(this, resources.GetString("$this.ToolTip"));
			Resize += new EventHandler(ProductCommandsView_Resize);
			((ISupportInitialize) m_BindingSource).EndInit();
			ResumeLayout(false);
		}

		//==========================================================
		public ProductCommandsView()
		{
			InitializeComponent();

			m_Images.Add(Properties.Resources.Product);
		}

		//==========================================================
		public override void InitiateView(int aiPosition, TreeNode aoTreeNode, bool abFromRefresh)
		{
			base.InitiateView(aiPosition, aoTreeNode, abFromRefresh);

			m_bInitMode = true;

			if (!abFromRefresh)
			{
				// The position is set only on a first initiation, so a refresh keeps whatever row
				// is already current.
				m_BindingSource.Position = aiPosition;

				// The placeholder child gives the node an expand marker before its versions are
				// loaded, and adding it only outside a refresh avoids a second placeholder.
				aoTreeNode.Nodes.Add(new TreeNode("..."));
			}

			m_bInitMode = false;
		}

		//==========================================================
		public override string ViewName
		{
			get
			{
				string lsValue;
				
				lsValue = (string) ((DataRowView) m_BindingSource.Current)["Name"];
				return lsValue;
			}
		}

		//==========================================================
		protected override void FillChildTables()
		{
			// Convert.ToInt32 accepts the ProductID value whatever numeric type the column boxes
			// it as.
			m_DatabaseManager.FillVersion(Convert.ToInt32(((DataRowView) m_BindingSource.Current)["ProductID"]));
		}

		//==========================================================
		private void ProductCommandsView_Resize(object sender, EventArgs e)
		{
			// Each button is centred on its own width, for example a view 300 wide and a button
			// 100 wide gives Left 100.
			cmdSynchronize.Left = (Width - cmdSynchronize.Width) / 2;
			cmdDelete.Left = (Width - cmdDelete.Width) / 2;
		}

		//==========================================================
		private void cmdSynchronize_Click(object sender, EventArgs e)
		{
			XmlDocument xdoc = new XmlDocument();
			XmlElement xProduct;
			DataRowView drvProduct;

			xProduct = xdoc.CreateElement("Product");

			drvProduct = (DataRowView) m_BindingSource.Current;
			m_DatabaseManager.FillAllAttributes(drvProduct, xProduct);

			// The cast gives null only when the view has no parent form, and then nothing is sent.
			ActivationServiceForm form = ((ActivationServiceForm) ParentForm);

			if (form != null)
			{
				// The cursor is saved here so the finally block restores it on success or failure.
				Cursor formCursor = form.Cursor;

				form.Cursor = Cursors.WaitCursor;

				try
				{
					form.ActivationService.UpdateProduct(xProduct);

					if (form != null)
						form.RefreshProductList();

				}
				catch (Exception err)
				{
					// On failure the full exception text is shown and the product list is not
					// refreshed.
					MessageBox.Show(err.ToString(), MainForm.m_sApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				finally
				{
					form.Cursor = formCursor;
				}
			}
		}

		//==========================================================
		private void cmdDelete_Click(object sender, EventArgs e)
		{
			DeleteFromActivationService(); 
		}
	}
}
