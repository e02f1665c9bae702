/*
 * Displays evaluation details in a fixed dialog. The caller sets License before showing it, which
 * fills in the days left and the system information. The Load handler then adds the product
 * version of the entry program. The system info box is read-only, so its text can be selected and
 * copied but not changed.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Cylarel.Licensing;

namespace Cylarel.LicenseGenerator.Forms
{
	/// <summary>
	/// Shown at start under an evaluation license: the program's version, the evaluation time
	/// left and the system information that an unlock key is made for. The License Manager's
	/// dialog of the same name can't serve here: it activates through that program's activation
	/// service, and the License Manager builds on this program.
	/// </summary>
	public class EvaluationInfoForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblVersion;
		private System.Windows.Forms.Label lblEvaluation;
		private System.Windows.Forms.Label lblExpirationInfo;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox txtSystemInfo;
		private System.Windows.Forms.Button cmdOK;

		public EvaluationInfoForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Write-only: the evaluation license whose time left and system information are shown.
		/// </summary>
		public License License
		{
			set
			{
				// The {0:0} format rounds the fractional day count to a whole number, so 2.6 days
				// shows as 3. The value must not be null, since both lines dereference it.
				this.lblExpirationInfo.Text = string.Format("{0:0} days of the evaluation period are left.", value.DaysLeft.TotalDays);
				this.txtSystemInfo.Text = value.SystemInfo;
			}
		}

		private void InitializeComponent()
		{
			this.lblVersion = new System.Windows.Forms.Label();
			this.lblEvaluation = new System.Windows.Forms.Label();
			this.lblExpirationInfo = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.txtSystemInfo = new System.Windows.Forms.TextBox();
			this.cmdOK = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblVersion
			// 
			this.lblVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.lblVersion.Location = new System.Drawing.Point(12, 12);
			this.lblVersion.Name = "lblVersion";
			this.lblVersion.Size = new System.Drawing.Size(376, 20);
			// 
			// lblEvaluation
			// 
			this.lblEvaluation.Location = new System.Drawing.Point(12, 36);
			this.lblEvaluation.Name = "lblEvaluation";
			this.lblEvaluation.Size = new System.Drawing.Size(376, 32);
			this.lblEvaluation.Text = "This is an evaluation license of the Cylarel.Licensing System.";
			// 
			// lblExpirationInfo
			// 
			this.lblExpirationInfo.Location = new System.Drawing.Point(12, 72);
			this.lblExpirationInfo.Name = "lblExpirationInfo";
			this.lblExpirationInfo.Size = new System.Drawing.Size(376, 20);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(12, 100);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(376, 20);
			this.label1.Text = "System Info:";
			// 
			// txtSystemInfo
			// 
			this.txtSystemInfo.Location = new System.Drawing.Point(12, 120);
			this.txtSystemInfo.Name = "txtSystemInfo";
			this.txtSystemInfo.ReadOnly = true;
			this.txtSystemInfo.Size = new System.Drawing.Size(376, 20);
			// 
			// cmdOK
			// 
			this.cmdOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.cmdOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cmdOK.Location = new System.Drawing.Point(313, 152);
			this.cmdOK.Name = "cmdOK";
			this.cmdOK.Size = new System.Drawing.Size(75, 23);
			this.cmdOK.Text = "OK";
			// 
			// EvaluationInfoForm
			// 
			this.AcceptButton = this.cmdOK;
			this.ClientSize = new System.Drawing.Size(400, 187);
			this.Controls.Add(this.lblVersion);
			this.Controls.Add(this.lblEvaluation);
			this.Controls.Add(this.lblExpirationInfo);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.txtSystemInfo);
			this.Controls.Add(this.cmdOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "EvaluationInfoForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Cylarel License Generator - Evaluation";
			this.Load += new System.EventHandler(this.EvaluationInfoForm_Load);
			this.ResumeLayout(false);
		}

		private void EvaluationInfoForm_Load(object sender, EventArgs e)
		{
			// This uses the entry assembly, so the version shown is the running program's even if
			// this form is loaded from another assembly.
			FileVersionInfo loVersionInfo = FileVersionInfo.GetVersionInfo(Assembly.GetEntryAssembly().Location);
			lblVersion.Text = String.Format("Version {0}", loVersionInfo.ProductVersion);
		}
	}
}
