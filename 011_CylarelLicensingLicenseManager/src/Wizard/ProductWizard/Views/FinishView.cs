/*
 * Last page of the product wizard. On a first show, as opposed to a refresh, it hides Next,
 * relabels Cancel as the Finish button and calls the wizard's ApplyChanges. It then renders an RTF
 * summary by running an embedded XSLT over the whole wizard document. Going back flags the view
 * that owns this page's data as changed.
 */
namespace Cylarel.Licensing.LicenseManager.Wizard.ProductWizard.Views
{
	using System.Data;
	using System.Windows.Forms;
	using System.Drawing;
	using System.Xml;
	using Cylarel.TreeView;

	/// <summary>
	/// Last page of the product wizard, showing a summary of the entered data.
	/// </summary>
	public class FinishView : WizardDataViewBase
	{
		#region Form Controls

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.RichTextBox rtbSummary;

		#endregion		

		#region Initialization and Disposal

		public FinishView()
		{
			InitializeComponent();			
		}
		#endregion

		#region Overriden Methods

		public override void ShowView(XmlElement axElement, bool abFromRefresh, ViewDirection aeDirection)
		{
			base.ShowView(axElement, abFromRefresh);

			// A refresh leaves the buttons and the existing summary untouched.
			if (!abFromRefresh)
			{
				moXmlWizard.NextButton.Visible = false;
				ProductWizardForm oForm = (ProductWizardForm)this.FindForm();
				moXmlWizard.CancelButton.Text = oForm.m_rmMessages.GetString("FinishButton");
				// The Tag is set to Finish alongside the changed caption, so the button carries a
				// marker besides its text.
				moXmlWizard.CancelButton.Tag = "Finish";
				moXmlWizard.CancelButton.Focus();
				
				moXmlWizard.ApplyChanges(moXmlWizard.WizardData.OwnerDocument.DocumentElement, 1);

				// generate the summary
				System.Xml.Xsl.XslCompiledTransform loTransform = new System.Xml.Xsl.XslCompiledTransform();
				System.IO.Stream loStream = ResourceLoader.GetFileStream("ProductWizard\\Summary.xslt", false);
				System.Xml.XmlTextReader loXmlReader = new System.Xml.XmlTextReader(loStream);
				// Keeps the reader from resolving external entities or DTDs referenced by the
				// stylesheet.
				loXmlReader.XmlResolver = null;
				// Null settings load the stylesheet with default XsltSettings, which leave the
				// document() function and embedded script disabled.
				loTransform.Load(loXmlReader,null,null);
				System.Text.StringBuilder loResultBuilder = new System.Text.StringBuilder();
				System.IO.StringWriter loWriter = new System.IO.StringWriter(loResultBuilder);
				// Transforms the entire owner document, not only this page's element. The output
				// is assigned as Rtf, so the stylesheet must emit valid RTF or the setter throws.
				loTransform.Transform(mxViewData.OwnerDocument,null,loWriter);
				this.rtbSummary.Rtf = loResultBuilder.ToString();
				loStream.Close();

			}
		}

		public override bool OnBackClick()
		{
			// check if we have to set data changed flag
			IXmlWizardDataView loView = moXmlWizard[mxViewData];
			// The wizard may hold no view for this data; then only the base handling runs.
			if (loView != null)
				loView.DataChanged = true;
			return (base.OnBackClick());
		}

		#endregion

		#region Event handlers

		private void FinishView_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
		{
		}

		#endregion

		#region Public Properties

		/// <summary>
		/// Only valid once the page is hosted in a ProductWizardForm; before that FindForm returns
		/// null.
		/// </summary>
		public override string BannerText
		{
			get
			{
				ProductWizardForm oForm = (ProductWizardForm)this.FindForm();
				return (oForm.m_rmMessages.GetString("SummaryTitle"));
			}
		}

		public override string HelpFile
		{
			get
			{
				return MainForm.m_sHelpFile;
			}
		}

		#endregion	

		#region Windows Form Designer generated code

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
			this.rtbSummary = new System.Windows.Forms.RichTextBox();
			this.SuspendLayout();
			// 
			// rtbSummary
			// 
			this.rtbSummary.Dock = System.Windows.Forms.DockStyle.Fill;
			this.rtbSummary.Location = new System.Drawing.Point(0, 0);
			this.rtbSummary.Name = "rtbSummary";
			this.rtbSummary.Size = new System.Drawing.Size(355, 294);
			this.rtbSummary.TabIndex = 0;
			this.rtbSummary.Text = "";
			this.Controls.Add(this.rtbSummary);
			this.HelpUrl = "Cylarel.LicenseGenerator.NewProductWizard.htm";
			this.Name = "FinishView";
			this.Size = new System.Drawing.Size(355, 294);
			this.ResumeLayout(false);

		}

		#endregion
		#endregion
	}
}
