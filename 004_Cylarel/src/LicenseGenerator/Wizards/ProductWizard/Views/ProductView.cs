/*
 * Edits a product's Name, Description and Company, which are stored as attributes on the wizard's
 * data element. A non-refresh InitiateView copies the attributes into the text boxes while
 * m_bInitializeData is raised, so the TextChanged handler does not count that load as a user edit.
 * Any later typing sets m_bDataChanged. ApplyChanges writes all three boxes back and clears the
 * flag. The next wizard step is taken from the data element's first child.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;
using System.Xml;

using Cylarel.Licensing;
using Cylarel.TreeView;


namespace Cylarel.LicenseGenerator.Wizards.ProductWizard.Views
{
	public class ProductView : Cylarel.TreeView.WizardDataViewBase
	{
		private System.Windows.Forms.TextBox txtProductCompany;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox txtProductDescription;
		private System.Windows.Forms.TextBox txtProductName;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public ProductView()
		{
			InitializeComponent();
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
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.txtProductCompany = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.txtProductDescription = new System.Windows.Forms.TextBox();
			this.txtProductName = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// txtProductCompany
			// 
			this.txtProductCompany.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.txtProductCompany.Location = new System.Drawing.Point(88, 56);
			this.txtProductCompany.Name = "txtProductCompany";
			this.txtProductCompany.Size = new System.Drawing.Size(408, 20);
			this.txtProductCompany.TabIndex = 3;
			this.txtProductCompany.Text = "";
			this.txtProductCompany.TextChanged += new System.EventHandler(this.SettingChanged);
			// 
			// label3
			// 
			this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label3.Location = new System.Drawing.Point(8, 56);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(64, 20);
			this.label3.TabIndex = 16;
			this.label3.Text = "Company:";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtProductDescription
			// 
			this.txtProductDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.txtProductDescription.Location = new System.Drawing.Point(88, 32);
			this.txtProductDescription.Name = "txtProductDescription";
			this.txtProductDescription.Size = new System.Drawing.Size(408, 20);
			this.txtProductDescription.TabIndex = 2;
			this.txtProductDescription.Text = "";
			this.txtProductDescription.TextChanged += new System.EventHandler(this.SettingChanged);
			// 
			// txtProductName
			// 
			this.txtProductName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.txtProductName.Location = new System.Drawing.Point(88, 8);
			this.txtProductName.Name = "txtProductName";
			this.txtProductName.Size = new System.Drawing.Size(408, 20);
			this.txtProductName.TabIndex = 1;
			this.txtProductName.Text = "";
			this.txtProductName.TextChanged += new System.EventHandler(this.SettingChanged);
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label1.Location = new System.Drawing.Point(8, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(64, 20);
			this.label1.TabIndex = 20;
			this.label1.Text = "Product:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label2.Location = new System.Drawing.Point(8, 32);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(80, 20);
			this.label2.TabIndex = 0;
			this.label2.Text = "Description:";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// ProductView
			// 
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.txtProductCompany);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.txtProductDescription);
			this.Controls.Add(this.txtProductName);
			this.Name = "ProductView";
			this.Size = new System.Drawing.Size(504, 88);
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.ProductView_HelpRequested);
			this.ResumeLayout(false);

		}
		#endregion

		public override void InitiateView( System.Xml.XmlElement axElement, Cylarel.TreeView.XmlWizard aoWizard, bool abFromRefresh)
		{
			base.InitiateView(axElement, aoWizard, abFromRefresh);
			if(!abFromRefresh)
			{
				m_bInitializeData = true;

				// Initialize the properties..
				this.txtProductName.Text = this.mxViewData.GetAttribute("Name");
				this.txtProductDescription.Text = this.mxViewData.GetAttribute("Description");
				this.txtProductCompany.Text = this.mxViewData.GetAttribute("Company");

				m_bInitializeData = false;
			}
		}

		public override void ShowView( XmlElement axElement, bool abFromRefresh )
		{
			base.ShowView(axElement, abFromRefresh);
			// Focus goes to the name box on every show, refreshes included.
			this.txtProductName.Focus();		
		}

		public override void ApplyChanges()
		{
			base.ApplyChanges();

			// All three attributes are written whether or not they changed.
			mxViewData.SetAttribute("Name", this.txtProductName.Text );
			mxViewData.SetAttribute("Description", this.txtProductDescription.Text);
			mxViewData.SetAttribute("Company", this.txtProductCompany.Text);

			m_bDataChanged = false;
		}


		public override string BannerText
		{
			get { return "Product"; }
		}

		public override System.Xml.XmlElement NextNode
		{
			// Document order of the children decides which step follows; the result is null when
			// the element has no children.
			get { return (XmlElement)this.mxViewData.FirstChild; }
		}


		private void SettingChanged(object sender, System.EventArgs e)
		{
			// Without this guard, filling the boxes in InitiateView would mark untouched data as
			// changed.
			if(!m_bInitializeData)
			{
				this.m_bDataChanged = true;
			}
		}

		private void ProductView_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
		{
			Process.Start("Dexplore", @"/helpcol ms-help://Cylarel.Licensing.Help");
		}
	}
}
