/*
 * Shows the program version, the days left on an evaluation License and its system info, and lets
 * the user activate by entering an unlock key. The caller must assign the License property before
 * an activation click. The setter fills the labels, and cmdActivate_Click writes the cleaned
 * unlock key into that license before calling the activation web service with its ProductID.
 * UnlockKey and ActivationKey both return their text box contents with line breaks and spaces
 * removed.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using Cylarel.Licensing;
using Cylarel.Licensing.DataExchange;
using Cylarel.TreeView;
using Cylarel.Licensing.LicenseManager.com.weltatix.www;

namespace Cylarel.Licensing.LicenseManager.Forms
{
	/// <summary>
	/// Summary description for EvaluationInfoForm.
	/// </summary>
	public class EvaluationInfoForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Set only through the write-only License property; the activation handler reads it and
		/// updates its UnlockKey.
		/// </summary>
		private License m_License;		
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label lblVersion;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.PictureBox pbLogo;
		private System.Windows.Forms.Label lblEvaluation;
		private System.Windows.Forms.LinkLabel lnkBuyNow;
		private System.Windows.Forms.Button cmdOK;
		private System.Windows.Forms.Button cmdActivate;
		private System.Windows.Forms.TextBox txtActivationKey;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox txtUnlockKey;
		private Label lblExpirationInfo;
        private TextBox txtSystemInfo;
        private Label label5;

		public EvaluationInfoForm()
		{
			//
			// Required for Windows Forms Designer support
			//
			InitializeComponent();
		}
				

        private void EvaluationInfoForm_Load(object sender, EventArgs e)
        {
            // Reads ProductVersion of the running program's entry assembly. The Version
            // constructor throws if that text is not dotted numbers such as 1.2.0.0.
            FileVersionInfo fi = System.Diagnostics.FileVersionInfo.GetVersionInfo(Assembly.GetEntryAssembly().Location);
            Version version = new System.Version(fi.ProductVersion);
            lblVersion.Text = String.Format("Version {0}", version);
        }

		private void lnkBuyNow_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// Opens the pricing page through the system's default handler for web addresses.
			Process.Start("http://www.vendor.example/licensing/pricing.htm");
		}
		
		public License License
		{
			set
			{
				m_License = value;
                // TotalDays is a double, so partial days reach the format string as fractions such
                // as 12.5 unless the resource format rounds them.
                this.lblExpirationInfo.Text = string.Format(Resources.Messages.ExpirationInfo, m_License.DaysLeft.TotalDays);
				this.txtSystemInfo.Text = m_License.SystemInfo;
			}
		}

        private void cmdActivate_Click(object sender, EventArgs e)
        {
            // The key is checked after spaces and line breaks are removed, so a box holding only
            // whitespace counts as empty.
            if (this.UnlockKey.Trim() != String.Empty)
            {
                // The previous cursor is kept so the finally block can restore it whatever the
                // service call does.
                System.Windows.Forms.Cursor saveCursor = this.Cursor;
                this.Cursor = Cursors.WaitCursor;
                m_License.UnlockKey = this.UnlockKey.Trim();
                Cylarel.Licensing.LicenseManager.com.weltatix.www.ActivationService m_ActivateService = new ActivationService();
                
                try
                {
                    try
                    {
                        // Success is reported only on a true result, and false shows no message.
                        // Any exception is caught below and shown with its text.
                        if (m_ActivateService.ActivateProduct(m_License.ProductID))
                            MessageBox.Show(Resources.Messages.ActivationSuccess, MainForm.m_sApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    catch (Exception ex)
                    {
                        this.Cursor = saveCursor;
                        string sMessage = String.Format(Resources.Messages.ActivationError, ex.Message);
                        MessageBox.Show(sMessage, MainForm.m_sApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                finally
                {
                    this.Cursor = saveCursor;
                }
            }
            else
                MessageBox.Show(Resources.Messages.ActivationUnlockKeyMissed, MainForm.m_sApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public string UnlockKey
        {
            // Lets keys pasted across lines or in spaced groups become one string: "AB12
            // CD34\r\nEF56" becomes "AB12CD34EF56".
            get { return txtUnlockKey.Text.Replace("\n", "").Replace("\r", "").Replace(" ", ""); }
        }

        public string ActivationKey
        {
            // Cleaned the same way as UnlockKey.
            get { return txtActivationKey.Text.Replace("\n", "").Replace("\r", "").Replace(" ", ""); }
        }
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

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EvaluationInfoForm));
            this.label2 = new System.Windows.Forms.Label();
            this.lblVersion = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.pbLogo = new System.Windows.Forms.PictureBox();
            this.lblEvaluation = new System.Windows.Forms.Label();
            this.lnkBuyNow = new System.Windows.Forms.LinkLabel();
            this.cmdOK = new System.Windows.Forms.Button();
            this.cmdActivate = new System.Windows.Forms.Button();
            this.txtActivationKey = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtUnlockKey = new System.Windows.Forms.TextBox();
            this.lblExpirationInfo = new System.Windows.Forms.Label();
            this.txtSystemInfo = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // lblVersion
            // 
            resources.ApplyResources(this.lblVersion, "lblVersion");
            this.lblVersion.Name = "lblVersion";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // pbLogo
            // 
            resources.ApplyResources(this.pbLogo, "pbLogo");
            this.pbLogo.Image = global::Cylarel.Licensing.LicenseManager.Properties.Resources.CylarelLicensingLogo_600;
            this.pbLogo.Name = "pbLogo";
            this.pbLogo.TabStop = false;
            // 
            // lblEvaluation
            // 
            resources.ApplyResources(this.lblEvaluation, "lblEvaluation");
            this.lblEvaluation.Name = "lblEvaluation";
            // 
            // lnkBuyNow
            // 
            resources.ApplyResources(this.lnkBuyNow, "lnkBuyNow");
            this.lnkBuyNow.Name = "lnkBuyNow";
            this.lnkBuyNow.TabStop = true;
            this.lnkBuyNow.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkBuyNow_LinkClicked);
            // 
            // cmdOK
            // 
            this.cmdOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.cmdOK, "cmdOK");
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.UseVisualStyleBackColor = true;
            // 
            // cmdActivate
            // 
            resources.ApplyResources(this.cmdActivate, "cmdActivate");
            this.cmdActivate.Name = "cmdActivate";
            this.cmdActivate.Click += new System.EventHandler(this.cmdActivate_Click);
            // 
            // txtActivationKey
            // 
            resources.ApplyResources(this.txtActivationKey, "txtActivationKey");
            this.txtActivationKey.Name = "txtActivationKey";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // txtUnlockKey
            // 
            resources.ApplyResources(this.txtUnlockKey, "txtUnlockKey");
            this.txtUnlockKey.Name = "txtUnlockKey";
            // 
            // lblExpirationInfo
            // 
            resources.ApplyResources(this.lblExpirationInfo, "lblExpirationInfo");
            this.lblExpirationInfo.Name = "lblExpirationInfo";
            // 
            // txtSystemInfo
            // 
            resources.ApplyResources(this.txtSystemInfo, "txtSystemInfo");
            this.txtSystemInfo.Name = "txtSystemInfo";
            this.txtSystemInfo.ReadOnly = true;
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // EvaluationInfoForm
            // 
            this.AcceptButton = this.cmdOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtSystemInfo);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.lblExpirationInfo);
            this.Controls.Add(this.cmdActivate);
            this.Controls.Add(this.txtActivationKey);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtUnlockKey);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.lnkBuyNow);
            this.Controls.Add(this.lblEvaluation);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pbLogo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EvaluationInfoForm";
            this.Load += new System.EventHandler(this.EvaluationInfoForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

        
	}
}
