/*
 * Shows a read-only summary page that ends the product wizard. When the page is first shown, it
 * hides Next, relabels Cancel as Finish and makes the wizard apply all pending view data to the
 * XML document. It then runs the embedded Summary.xslt stylesheet over that document and places
 * the output, as RTF, in the docked rich text box. Going Back marks the view that owns the same
 * data element as changed. F1 opens the help collection.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using System.IO;
using System.Diagnostics;
using System.Text;
using System.Xml;
using System.Xml.Xsl;
using System.Xml.XPath;

using Cylarel.Licensing;
using Cylarel.TreeView;


namespace Cylarel.LicenseGenerator.Wizards.ProductWizard.Views
{
	public class FinishView : Cylarel.TreeView.WizardDataViewBase
	{
		private System.Windows.Forms.RichTextBox rtbSummary;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public FinishView()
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
			this.rtbSummary = new System.Windows.Forms.RichTextBox();
			this.SuspendLayout();
			// 
			// rtbSummary
			// 
			this.rtbSummary.Dock = System.Windows.Forms.DockStyle.Fill;
			this.rtbSummary.Location = new System.Drawing.Point(0, 0);
			this.rtbSummary.Name = "rtbSummary";
			this.rtbSummary.Size = new System.Drawing.Size(488, 296);
			this.rtbSummary.TabIndex = 0;
			this.rtbSummary.Text = "";
			// 
			// FinishView
			// 
			this.Controls.Add(this.rtbSummary);
			this.Name = "FinishView";
			this.Size = new System.Drawing.Size(488, 296);
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.FinishView_HelpRequested);
			this.ResumeLayout(false);

		}
		#endregion

		public override void ShowView( XmlElement axElement, bool abFromRefresh )
		{
			base.ShowView(axElement, abFromRefresh);
			// A refresh only re-shows the page; rebuilding the summary and reconfiguring the
			// buttons happen once per real visit.
			if(!abFromRefresh)
			{
				// Modify behaviors of footer buttons
				moXmlWizard.NextButton.Visible = false;
				moXmlWizard.CancelButton.Text = "Finish";
				moXmlWizard.CancelButton.Focus();


				// Apply all data changes...
				// Force Save and load to document...
				moXmlWizard.ApplyChanges( mxViewData.OwnerDocument.DocumentElement, new int[] {1} );

				// Transform the data using Summary.xslt...
				XslTransform oXslt = new XslTransform();
				System.IO.Stream oStrm = ResourceLoader.GetFileStream("ProductWizard\\Summary.xslt");
				System.Xml.XmlTextReader oReader = new System.Xml.XmlTextReader(oStrm);

				// The null resolver and evidence arguments give the stylesheet no way to resolve
				// external includes or documents.
				oXslt.Load(oReader, null, null);

				System.Text.StringBuilder sb = new StringBuilder();
				StringWriter soRetVal = new StringWriter(sb);
				// The whole owner document is transformed, not just this view's element, so the
				// stylesheet sees every wizard step.
				oXslt.Transform(mxViewData.OwnerDocument, null, soRetVal, null);

				// The stylesheet output is used directly as RTF, so it must be well-formed RTF
				// markup; the Rtf setter rejects anything else.
				this.rtbSummary.Rtf = sb.ToString();

				oStrm.Close();
			}
		}


		public override bool OnBackClick()
		{
			// The wizard is looked up by this page's data element, and it may return no view,
			// which is why the result is null-checked.
			IXmlWizardDataView oProductView = moXmlWizard[mxViewData];
			if(oProductView != null)
			{
				oProductView.DataChanged = true;
			}
			return base.OnBackClick ();
		}

		private void FinishView_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
		{
			// Help is opened the same way on all three wizard pages.
			Process.Start("Dexplore", @"/helpcol ms-help://Cylarel.Licensing.Help");
		}


		public override string BannerText
		{
			get { return "Summary"; }
		}
	}
}
