/*
 * A product wizard page where the user picks license types from a predefined set read from the
 * embedded PredefinedTypes.xml resource. Two checkbox list views hold the available and in-use
 * types, and the include and exclude buttons move checked items between them. Each item's Tag
 * carries its LicenseType element from the predefined document. ApplyChanges replaces every child
 * of the page's view data with copies of the in-use elements. InitiateView rebuilds both lists
 * only outside a refresh.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Collections.Generic;

using Cylarel.TreeView;

namespace Cylarel.Licensing.LicenseManager.Wizard.ProductWizard.Views
{
	public class LicenseTypesView : WizardDataViewBase
	{
		private IContainer components;
		private SplitContainer splitContainer1;
		private Panel pnlPredefined;
		private Panel pnlButtons;
		private Button cmdExclude;
		private Button cmdInclude;
		private ListView lvPredefined;
		private ColumnHeader chPredefinedTypes;
		private ListView lvInUse;
		private ColumnHeader chTypesInUse;

		private XmlDocument m_xmlPredefinedTypes;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) components.Dispose();

			base.Dispose(disposing);
		}

		//==========================================================
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(LicenseTypesView));
			splitContainer1 = new SplitContainer();
			pnlPredefined = new Panel();
			lvPredefined = new ListView();
			chPredefinedTypes = new ColumnHeader();
			pnlButtons = new Panel();
			cmdExclude = new Button();
			cmdInclude = new Button();
			lvInUse = new ListView();
			chTypesInUse = new ColumnHeader();
			splitContainer1.Panel1.SuspendLayout();
			splitContainer1.Panel2.SuspendLayout();
			splitContainer1.SuspendLayout();
			pnlPredefined.SuspendLayout();
			pnlButtons.SuspendLayout();
			SuspendLayout();
			//
			// splitContainer1
			//
			resources.ApplyResources(splitContainer1, "splitContainer1");
			splitContainer1.FixedPanel = FixedPanel.Panel2;
			splitContainer1.Name = "splitContainer1";
			splitContainer1.Panel1.Controls.Add(pnlPredefined);
			splitContainer1.Panel1.Controls.Add(pnlButtons);
			splitContainer1.Panel2.Controls.Add(lvInUse);
			//
			// pnlPredefined
			//
			pnlPredefined.Controls.Add(lvPredefined);
			resources.ApplyResources(pnlPredefined, "pnlPredefined");
			pnlPredefined.Name = "pnlPredefined";
			//
			// lvPredefined
			//
			lvPredefined.CheckBoxes = true;
			lvPredefined.Columns.AddRange(new ColumnHeader[] { chPredefinedTypes });
			resources.ApplyResources(lvPredefined, "lvPredefined");
			lvPredefined.Name = "lvPredefined";
			lvPredefined.Sorting = SortOrder.Ascending;
			lvPredefined.UseCompatibleStateImageBehavior = false;
			lvPredefined.View = View.Details;
			//
			// chPredefinedTypes
			//
			resources.ApplyResources(chPredefinedTypes, "chPredefinedTypes");
			//
			// pnlButtons
			//
			pnlButtons.Controls.Add(cmdExclude);
			pnlButtons.Controls.Add(cmdInclude);
			resources.ApplyResources(pnlButtons, "pnlButtons");
			pnlButtons.Name = "pnlButtons";
			pnlButtons.Resize += new EventHandler(pnlButtons_Resize);
			//
			// cmdExclude
			//
			resources.ApplyResources(cmdExclude, "cmdExclude");
			cmdExclude.Name = "cmdExclude";
			cmdExclude.UseVisualStyleBackColor = true;
			cmdExclude.Click += new EventHandler(cmdExclude_Click);
			//
			// cmdInclude
			//
			resources.ApplyResources(cmdInclude, "cmdInclude");
			cmdInclude.Name = "cmdInclude";
			cmdInclude.UseVisualStyleBackColor = true;
			cmdInclude.Click += new EventHandler(cmdInclude_Click);
			//
			// lvInUse
			//
			lvInUse.CheckBoxes = true;
			lvInUse.Columns.AddRange(new ColumnHeader[] { chTypesInUse });
			resources.ApplyResources(lvInUse, "lvInUse");
			lvInUse.Name = "lvInUse";
			lvInUse.Sorting = SortOrder.Ascending;
			lvInUse.UseCompatibleStateImageBehavior = false;
			lvInUse.View = View.Details;
			//
			// chTypesInUse
			//
			resources.ApplyResources(chTypesInUse, "chTypesInUse");
			//
			// LicenseTypesView
			//
			Controls.Add(splitContainer1);
			HelpUrl = "Cylarel.LicenseGenerator.NewProductWizard.htm";
			Name = "LicenseTypesView";
			resources.ApplyResources(this, "$this");
			splitContainer1.Panel1.ResumeLayout(false);
			splitContainer1.Panel2.ResumeLayout(false);
			splitContainer1.ResumeLayout(false);
			pnlPredefined.ResumeLayout(false);
			pnlButtons.ResumeLayout(false);
			ResumeLayout(false);
		}

		//==========================================================
		public LicenseTypesView()
		{
			InitializeComponent();
			
			m_xmlPredefinedTypes = new XmlDocument();
			Stream stream = ResourceLoader.GetFileStream("PredefinedTypes.xml", true);
			// With no stream the document stays empty, so InitiateView finds no types and the
			// predefined list is left empty.
			if (stream != null) m_xmlPredefinedTypes.Load(stream);
		}

		//==========================================================
		public override void InitiateView(XmlElement axElement, XmlWizard aoWizard, bool abFromRefresh)
		{
			base.InitiateView(axElement, aoWizard, abFromRefresh);

			if (!abFromRefresh)
			{
				m_bInitializeData = true;

				lvPredefined.Items.Clear();
				lvInUse.Items.Clear();

				// The leading // matches LicenseType elements at any depth of the resource
				// document.
				XmlNodeList xTypes = m_xmlPredefinedTypes.SelectNodes("//LicenseType");
				ListViewItem lvItem;

				foreach (XmlElement xType in xTypes)
				{
					lvItem = lvPredefined.Items.Add(new ListViewItem(xType.GetAttribute("Description")));

					lvItem.Tag = xType; // store whole type in tag
				}

				m_bInitializeData = false;
			}	
		}

		//==========================================================
		public override void ShowView(XmlElement axElement, bool abFromRefresh, ViewDirection aeDirection)
		{
			base.ShowView(axElement, abFromRefresh);

			if (!abFromRefresh)
			{
				moXmlWizard.NextButton.Visible = true;

				ProductWizardForm form = (ProductWizardForm) FindForm();

				// The cancel button's text is read from the form's message resources, and its Tag
				// is set to "Cancel".
				moXmlWizard.CancelButton.Text = form.m_rmMessages.GetString("CancelButton");
				moXmlWizard.CancelButton.Tag = "Cancel";
				moXmlWizard.CancelButton.Focus();
			}	
		}

		public override void ApplyChanges()
		{
			base.ApplyChanges();

			//delete old data 
			XmlNodeList oldTypes = mxViewData.SelectNodes("*");
			// Children are removed from last to first, so removing an entry never shifts the
			// position of one not yet removed.
			for (int i = oldTypes.Count - 1; i >= 0; i--)
				mxViewData.RemoveChild(oldTypes[i]);

			//fill new data
			XmlElement xType;
			foreach (ListViewItem lvItem in lvInUse.Items)
			{
				xType = (XmlElement) lvItem.Tag;
				// The element belongs to m_xmlPredefinedTypes, so it is deep-copied into the view
				// data's document, since appending a node from another document throws.
				mxViewData.AppendChild(mxViewData.OwnerDocument.ImportNode(xType, true));
			}

			m_bDataChanged = false;
		}

		//==========================================================
		private void pnlButtons_Resize(object sender, EventArgs e)
		{
			// Both buttons are centred as a group with an 8 pixel gap, for example a panel 200
			// wide and buttons 75 wide give Include at 21 and Exclude at 104.
			cmdInclude.Left = (pnlButtons.Width - (cmdInclude.Width + cmdExclude.Width + 8))/2;
			cmdExclude.Left = cmdInclude.Left + cmdInclude.Width + 8;
		}

		//==========================================================
		private void cmdInclude_Click(object sender, EventArgs e)
		{
			if (lvPredefined.CheckedItems.Count > 0)
			{
				foreach (ListViewItem lvItem in lvPredefined.CheckedItems)
				{
					lvItem.Remove();

					lvInUse.Items.Add(lvItem);
					// The moved item is unchecked so it is not carried back by the next click on
					// the other button.
					lvItem.Checked = false;
				}

				// The change flag is set only when at least one item was moved.
				m_bDataChanged = true;	
			}
		}

		//==========================================================
		private void cmdExclude_Click(object sender, EventArgs e)
		{
			if (lvInUse.CheckedItems.Count > 0)
			{
				foreach (ListViewItem lvItem in lvInUse.CheckedItems)
				{
					lvItem.Remove();

					lvPredefined.Items.Add(lvItem);
					lvItem.Checked = false;
				}

				m_bDataChanged = true;	
			}
		}

		//==========================================================
		private void LicenseTypesView_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
		}

		public override string BannerText
		{
			get
			{
				ProductWizardForm form = (ProductWizardForm) FindForm();
				return form.m_rmMessages.GetString("LicenseTypesTitle");
			}
		}

		public override string HelpFile
		{
			get
			{
				return MainForm.m_sHelpFile;
			}
		}
	}
}
