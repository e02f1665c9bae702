/*
 * Lets the user choose which predefined license types a product uses. The constructor loads a
 * catalog of LicenseType elements from the embedded PredefinedTypes.xml. A non-refresh
 * InitiateView refills the left list with every catalog entry, each item tagged with its source
 * element, and clears the right list. The arrow buttons move checked items between the two
 * checkbox lists and flag the data as changed. ApplyChanges replaces every child element of the
 * view's data element with deep copies of the in-use items' catalog elements.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using System.Resources;
using System.IO;
using System.Diagnostics;

using Cylarel.Licensing;
using Cylarel.TreeView;


namespace Cylarel.LicenseGenerator.Wizards.ProductWizard.Views
{
	public class LicenseTypesView : Cylarel.TreeView.WizardDataViewBase
	{
		private System.Windows.Forms.Panel pnlPredefined;
		private System.Windows.Forms.Panel pnlInUse;
		private System.Windows.Forms.Button cmdExclude;
		private System.Windows.Forms.Button cmdInclude;
		private System.Windows.Forms.ListView lvPredefined;
		private System.Windows.Forms.ListView lvInUse;
		private System.Windows.Forms.ColumnHeader chPredefinedTypes;
		private System.Windows.Forms.ColumnHeader chTypesInUse;
		/// <summary>
		/// List items keep references into this separate document, so their elements must be
		/// imported before they can be attached to the wizard's document.
		/// </summary>
		private System.Xml.XmlDocument m_xmlPredefinedTypes;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public LicenseTypesView()
		{
			InitializeComponent();

			m_xmlPredefinedTypes = new XmlDocument();
			System.IO.Stream oStream = ResourceLoader.GetFileStream("PredefinedTypes.xml");
			// If the resource is missing, the document stays empty and the predefined list shows
			// no entries.
			if(oStream != null)
			{
				m_xmlPredefinedTypes.Load(oStream);
			}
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
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(LicenseTypesView));
			this.pnlPredefined = new System.Windows.Forms.Panel();
			this.lvPredefined = new System.Windows.Forms.ListView();
			this.chPredefinedTypes = new System.Windows.Forms.ColumnHeader();
			this.pnlInUse = new System.Windows.Forms.Panel();
			this.lvInUse = new System.Windows.Forms.ListView();
			this.chTypesInUse = new System.Windows.Forms.ColumnHeader();
			this.cmdExclude = new System.Windows.Forms.Button();
			this.cmdInclude = new System.Windows.Forms.Button();
			this.pnlPredefined.SuspendLayout();
			this.pnlInUse.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlPredefined
			// 
			this.pnlPredefined.Controls.Add(this.lvPredefined);
			this.pnlPredefined.Dock = System.Windows.Forms.DockStyle.Left;
			this.pnlPredefined.Location = new System.Drawing.Point(0, 0);
			this.pnlPredefined.Name = "pnlPredefined";
			this.pnlPredefined.Size = new System.Drawing.Size(200, 296);
			this.pnlPredefined.TabIndex = 0;
			// 
			// lvPredefined
			// 
			this.lvPredefined.CheckBoxes = true;
			this.lvPredefined.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																																										this.chPredefinedTypes});
			this.lvPredefined.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lvPredefined.FullRowSelect = true;
			this.lvPredefined.Location = new System.Drawing.Point(0, 0);
			this.lvPredefined.Name = "lvPredefined";
			this.lvPredefined.Size = new System.Drawing.Size(200, 296);
			this.lvPredefined.Sorting = System.Windows.Forms.SortOrder.Ascending;
			this.lvPredefined.TabIndex = 3;
			this.lvPredefined.View = System.Windows.Forms.View.Details;
			// 
			// chPredefinedTypes
			// 
			this.chPredefinedTypes.Text = "Predefined Types";
			this.chPredefinedTypes.Width = 600;
			// 
			// pnlInUse
			// 
			this.pnlInUse.Controls.Add(this.lvInUse);
			this.pnlInUse.Dock = System.Windows.Forms.DockStyle.Right;
			this.pnlInUse.Location = new System.Drawing.Point(288, 0);
			this.pnlInUse.Name = "pnlInUse";
			this.pnlInUse.Size = new System.Drawing.Size(200, 296);
			this.pnlInUse.TabIndex = 1;
			// 
			// lvInUse
			// 
			this.lvInUse.CheckBoxes = true;
			this.lvInUse.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																																							this.chTypesInUse});
			this.lvInUse.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lvInUse.Location = new System.Drawing.Point(0, 0);
			this.lvInUse.Name = "lvInUse";
			this.lvInUse.Size = new System.Drawing.Size(200, 296);
			this.lvInUse.Sorting = System.Windows.Forms.SortOrder.Ascending;
			this.lvInUse.TabIndex = 4;
			this.lvInUse.View = System.Windows.Forms.View.Details;
			// 
			// chTypesInUse
			// 
			this.chTypesInUse.Text = "In Use Types";
			this.chTypesInUse.Width = 600;
			// 
			// cmdExclude
			// 
			this.cmdExclude.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.cmdExclude.Image = ((System.Drawing.Image)(resources.GetObject("cmdExclude.Image")));
			this.cmdExclude.Location = new System.Drawing.Point(207, 153);
			this.cmdExclude.Name = "cmdExclude";
			this.cmdExclude.TabIndex = 7;
			this.cmdExclude.Text = "<--";
			this.cmdExclude.Click += new System.EventHandler(this.cmdExclude_Click);
			// 
			// cmdInclude
			// 
			this.cmdInclude.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.cmdInclude.Image = ((System.Drawing.Image)(resources.GetObject("cmdInclude.Image")));
			this.cmdInclude.Location = new System.Drawing.Point(207, 121);
			this.cmdInclude.Name = "cmdInclude";
			this.cmdInclude.TabIndex = 6;
			this.cmdInclude.Text = "-->";
			this.cmdInclude.Click += new System.EventHandler(this.cmdInclude_Click);
			// 
			// LicenseTypesView
			// 
			this.Controls.Add(this.cmdExclude);
			this.Controls.Add(this.cmdInclude);
			this.Controls.Add(this.pnlInUse);
			this.Controls.Add(this.pnlPredefined);
			this.Name = "LicenseTypesView";
			this.Size = new System.Drawing.Size(488, 296);
			this.Resize += new System.EventHandler(this.LicenseTypesView_Resize);
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.LicenseTypesView_HelpRequested);
			this.pnlPredefined.ResumeLayout(false);
			this.pnlInUse.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		public override void InitiateView( XmlElement axElement, XmlWizard aoWizard, bool abFromRefresh )
		{
			base.InitiateView(axElement, aoWizard, abFromRefresh);
			if(!abFromRefresh)
			{
				m_bInitializeData = true;

				this.lvPredefined.Items.Clear();
				this.lvInUse.Items.Clear();

				// Load predefined tytpes...
				XmlNodeList oNodeList = m_xmlPredefinedTypes.SelectNodes("//LicenseType");
				// The "//LicenseType" expression selects only elements, at any depth, so the cast
				// in the loop holds.
				foreach(XmlElement oXELicType in oNodeList)
				{
					ListViewItem oLVIType = this.lvPredefined.Items.Add(
						new ListViewItem(
						oXELicType.GetAttribute("Description")));
					// The Tag carries the catalog element through any later moves, so ApplyChanges
					// can copy it without looking it up again.
					oLVIType.Tag = oXELicType;
				}

				m_bInitializeData = false;
			}
		}


		public override void ShowView( XmlElement axElement, bool abFromRefresh )
		{
			base.ShowView(axElement, abFromRefresh);
			if(!abFromRefresh)
			{
				// Modify behaviors of footer buttons
				moXmlWizard.NextButton.Visible = true;
				moXmlWizard.CancelButton.Text = "Cancel";
				moXmlWizard.CancelButton.Focus();
			}
		}


		public override void ApplyChanges( )
		{
			base.ApplyChanges ();

			// Delete existing license types from ViewData
			XmlNodeList oExLicTypes = mxViewData.SelectNodes("*");
			// Removing from the last index down keeps the indexes of the remaining entries valid;
			// "*" matches only element children, so text or comment nodes are left in place.
			for(int i = oExLicTypes.Count - 1; i >= 0; i--)
			{
				mxViewData.RemoveChild(oExLicTypes[i]);
			}

			// Load Selected License Types...
			foreach(ListViewItem oLVIType in lvInUse.Items)
			{
				XmlElement oXELicType = (XmlElement)oLVIType.Tag;
				// Deep import is required because AppendChild rejects a node owned by another
				// document; it also leaves the catalog itself untouched.
				mxViewData.AppendChild(
					mxViewData.OwnerDocument.ImportNode(oXELicType,	true));
			}


			m_bDataChanged = false;
		}


		private void LicenseTypesView_Resize(object sender, System.EventArgs e)
		{
			// Example: with the designer width of 488 and the default button width of 75, each
			// button's Left is (488-75)/2 = 206 and each panel is 206-4 = 202 wide, which leaves a
			// gap for the buttons.
			this.cmdInclude.Left = (this.Width - this.cmdInclude.Width) / 2;
			this.cmdExclude.Left = (this.Width - this.cmdExclude.Width) / 2;
			this.pnlPredefined.Width = (this.Width - this.cmdExclude.Width) / 2 -4;
			this.pnlInUse.Width = (this.Width - this.cmdExclude.Width) / 2 - 4;		
		}

		private void cmdInclude_Click(object sender, System.EventArgs e)
		{
			// With nothing checked, the data-changed flag stays as it was.
			if(lvPredefined.CheckedItems.Count > 0)
			{
				foreach(ListViewItem oLVItem in this.lvPredefined.CheckedItems)
				{
					// An item may belong to only one ListView, so it is detached first; ascending
					// Sorting then places it in order in the other list.
					oLVItem.Remove();
					this.lvInUse.Items.Add(oLVItem);
					// Unchecking prevents the moved item from being sent back by the opposite
					// button's next click.
					oLVItem.Checked = false;
				}
				m_bDataChanged = true;
			}
		}

		private void cmdExclude_Click(object sender, System.EventArgs e)
		{
			if(lvInUse.CheckedItems.Count > 0)
			{
				foreach(ListViewItem oLVItem in this.lvInUse.CheckedItems)
				{
					oLVItem.Remove();
					this.lvPredefined.Items.Add(oLVItem);
					oLVItem.Checked = false;
				}
				m_bDataChanged = true;
			}
		}

		private void LicenseTypesView_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
		{
			Process.Start("Dexplore", @"/helpcol ms-help://Cylarel.Licensing.Help");
		}


		public override string BannerText
		{
			get { return "Predefined License Types"; }
		}
	}
}
