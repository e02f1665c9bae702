/*
 * Shows one purchase as a read-only form: each text box and the ID label bind to a column of the
 * PurchaseLicenseView table through the inherited binding source, and ViewName builds a title from
 * that source's current row.
 */
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;



using Cylarel.Licensing.LicenseManager.Properties;


namespace Cylarel.Licensing.LicenseManager.Views
{
	public class PurchaseDetailView : Cylarel.Licensing.LicenseManager.Views.ManagerBaseView
	{
		

		private System.Windows.Forms.TextBox txtProduct;

		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Design-time data source; InitializeComponent sets it as m_BindingSource's DataSource,
		/// with PurchaseLicenseView as the member.
		/// </summary>
		private Cylarel.Licensing.LicenseManager.Database.MSAccessLicenseManagerDataSet m_dsDesignTime;

		private System.Windows.Forms.TextBox txtVersion;

		private System.Windows.Forms.TextBox txtLicense;
		private System.Windows.Forms.TextBox txtUnlockKey;
		private System.Windows.Forms.TextBox txtActivationKey;
		private System.Windows.Forms.TextBox txtIncome;
		
		private System.Windows.Forms.TextBox txtPurchaseDate;
		private System.Windows.Forms.TextBox txtComments;

		private System.Windows.Forms.Label lblPurchaseID;
		

		#region Dispose
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Windows.Forms.Label nameLabel;
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PurchaseDetailView));
			this.txtProduct = new System.Windows.Forms.TextBox();
			this.m_dsDesignTime = new Cylarel.Licensing.LicenseManager.Database.MSAccessLicenseManagerDataSet();
			this.txtVersion = new System.Windows.Forms.TextBox();
			this.txtLicense = new System.Windows.Forms.TextBox();
			this.txtUnlockKey = new System.Windows.Forms.TextBox();
			this.txtActivationKey = new System.Windows.Forms.TextBox();
			this.txtIncome = new System.Windows.Forms.TextBox();
			this.txtPurchaseDate = new System.Windows.Forms.TextBox();
			this.txtComments = new System.Windows.Forms.TextBox();
			this.lblPurchaseID = new System.Windows.Forms.Label();
			nameLabel = new System.Windows.Forms.Label();
			System.Windows.Forms.Label label1 = new System.Windows.Forms.Label();
			System.Windows.Forms.Label label2 = new System.Windows.Forms.Label();
			System.Windows.Forms.Label label3 = new System.Windows.Forms.Label();
			System.Windows.Forms.Label label4 = new System.Windows.Forms.Label();
			System.Windows.Forms.Label label5 = new System.Windows.Forms.Label();
			System.Windows.Forms.Label label6 = new System.Windows.Forms.Label();
			System.Windows.Forms.Label label8 = new System.Windows.Forms.Label();
			System.Windows.Forms.Label label11 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.m_BindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_dsDesignTime)).BeginInit();
			this.SuspendLayout();
			// 
			// m_BindingSource
			// 
			this.m_BindingSource.DataMember = "PurchaseLicenseView";
			this.m_BindingSource.DataSource = this.m_dsDesignTime;
			// 
			// nameLabel
			// 
			resources.ApplyResources(nameLabel, "nameLabel");
			nameLabel.Name = "nameLabel";
			// 
			// label1
			// 
			resources.ApplyResources(label1, "label1");
			label1.Name = "label1";
			// 
			// label2
			// 
			resources.ApplyResources(label2, "label2");
			label2.Name = "label2";
			// 
			// label3
			// 
			resources.ApplyResources(label3, "label3");
			label3.Name = "label3";
			// 
			// label4
			// 
			resources.ApplyResources(label4, "label4");
			label4.Name = "label4";
			// 
			// label5
			// 
			resources.ApplyResources(label5, "label5");
			label5.Name = "label5";
			// 
			// label6
			// 
			resources.ApplyResources(label6, "label6");
			label6.Name = "label6";
			// 
			// label8
			// 
			resources.ApplyResources(label8, "label8");
			label8.Name = "label8";
			// 
			// label11
			// 
			resources.ApplyResources(label11, "label11");
			label11.Name = "label11";
			// 
			// txtProduct
			// 
			resources.ApplyResources(this.txtProduct, "txtProduct");
			this.txtProduct.BackColor = System.Drawing.Color.White;
			this.txtProduct.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.m_BindingSource, "ProductName", true));
			this.txtProduct.Name = "txtProduct";
			this.txtProduct.ReadOnly = true;
			// 
			// m_dsDesignTime
			// 
			this.m_dsDesignTime.DataSetName = "MSAccessLicenseManagerDataSet";
			this.m_dsDesignTime.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// txtVersion
			// 
			resources.ApplyResources(this.txtVersion, "txtVersion");
			this.txtVersion.BackColor = System.Drawing.Color.White;
			this.txtVersion.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.m_BindingSource, "VersionView", true));
			this.txtVersion.Name = "txtVersion";
			this.txtVersion.ReadOnly = true;
			// 
			// txtLicense
			// 
			resources.ApplyResources(this.txtLicense, "txtLicense");
			this.txtLicense.BackColor = System.Drawing.Color.White;
			this.txtLicense.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.m_BindingSource, "Name", true));
			this.txtLicense.Name = "txtLicense";
			this.txtLicense.ReadOnly = true;
			// 
			// txtUnlockKey
			// 
			resources.ApplyResources(this.txtUnlockKey, "txtUnlockKey");
			this.txtUnlockKey.BackColor = System.Drawing.Color.White;
			this.txtUnlockKey.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.m_BindingSource, "UnlockKey", true));
			this.txtUnlockKey.Name = "txtUnlockKey";
			this.txtUnlockKey.ReadOnly = true;
			// 
			// txtActivationKey
			// 
			resources.ApplyResources(this.txtActivationKey, "txtActivationKey");
			this.txtActivationKey.BackColor = System.Drawing.Color.White;
			this.txtActivationKey.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.m_BindingSource, "ActivationKey", true));
			this.txtActivationKey.Name = "txtActivationKey";
			this.txtActivationKey.ReadOnly = true;
			// 
			// txtIncome
			// 
			resources.ApplyResources(this.txtIncome, "txtIncome");
			this.txtIncome.BackColor = System.Drawing.Color.White;
			this.txtIncome.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.m_BindingSource, "Income", true));
			this.txtIncome.Name = "txtIncome";
			this.txtIncome.ReadOnly = true;
			// 
			// txtPurchaseDate
			// 
			resources.ApplyResources(this.txtPurchaseDate, "txtPurchaseDate");
			this.txtPurchaseDate.BackColor = System.Drawing.Color.White;
			this.txtPurchaseDate.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.m_BindingSource, "PurchaseDate", true));
			this.txtPurchaseDate.Name = "txtPurchaseDate";
			this.txtPurchaseDate.ReadOnly = true;
			// 
			// txtComments
			// 
			resources.ApplyResources(this.txtComments, "txtComments");
			this.txtComments.BackColor = System.Drawing.Color.White;
			this.txtComments.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.m_BindingSource, "Comments", true));
			this.txtComments.Name = "txtComments";
			this.txtComments.ReadOnly = true;
			// 
			// lblPurchaseID
			// 
			resources.ApplyResources(this.lblPurchaseID, "lblPurchaseID");
			this.lblPurchaseID.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.m_BindingSource, "PurchaseID", true));
			this.lblPurchaseID.Name = "lblPurchaseID";
			// 
			// PurchaseDetailView
			// 
			this.Controls.Add(this.lblPurchaseID);
			this.Controls.Add(label11);
			this.Controls.Add(this.txtComments);
			this.Controls.Add(label8);
			this.Controls.Add(this.txtPurchaseDate);
			this.Controls.Add(this.txtIncome);
			this.Controls.Add(this.txtActivationKey);
			this.Controls.Add(this.txtUnlockKey);
			this.Controls.Add(this.txtLicense);
			this.Controls.Add(this.txtVersion);
			this.Controls.Add(this.txtProduct);
			this.Controls.Add(label6);
			this.Controls.Add(label5);
			this.Controls.Add(label4);
			this.Controls.Add(label3);
			this.Controls.Add(label2);
			this.Controls.Add(label1);
			this.Controls.Add(nameLabel);
			this.HelpUrl = "Cylarel.LicenseGenerator.Customers.PurchaseDetailsView.htm";
			this.Name = "PurchaseDetailView";
			resources.ApplyResources(this, "$this");
			((System.ComponentModel.ISupportInitialize)(this.m_BindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_dsDesignTime)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		public PurchaseDetailView( )
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			// Adds the purchase icon to the inherited image list after the designer setup.
			m_Images.Add( Properties.Resources.Purchase );
		}

		public override string ViewName
		{
			get
			{
				// Assumes the binding source has a current row; the cast is to the bound row view.
				DataRowView dr = (DataRowView)m_BindingSource.Current;
				return string.Format("{0} Ver. {1}.{2}.{3}.{4}, {5} - {6}", dr["ProductName"], dr["Major"], dr["Minor"], dr["Build"] , dr["Revision"], dr["Name"],dr["PurchaseDate"]);
			}
		}
	}
}
