/*
 * Presents text in a read-only, non-wrapping monospace box with both scroll bars, so long code
 * lines stay whole for reading and copying. Close or Esc dismisses it, and txtText is internal so
 * the caller can fill it.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Cylarel.LicenseGenerator.Forms
{
	/// <summary>
	/// Shows a text that the version view composed (key provider code, a decoded license) for
	/// reading and copying; the caller sets the title and txtText.
	/// </summary>
	public class ShowTextForm : System.Windows.Forms.Form
	{
		internal System.Windows.Forms.TextBox txtText;
		private System.Windows.Forms.Panel pnlButtons;
		private System.Windows.Forms.Button cmdClose;

		public ShowTextForm()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.txtText = new System.Windows.Forms.TextBox();
			this.pnlButtons = new System.Windows.Forms.Panel();
			this.cmdClose = new System.Windows.Forms.Button();
			this.pnlButtons.SuspendLayout();
			this.SuspendLayout();
			// 
			// txtText
			// 
			this.txtText.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtText.Font = new System.Drawing.Font("Courier New", 8.25F);
			this.txtText.Multiline = true;
			this.txtText.Name = "txtText";
			this.txtText.ReadOnly = true;
			this.txtText.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.txtText.WordWrap = false;
			// 
			// pnlButtons
			// 
			this.pnlButtons.Controls.Add(this.cmdClose);
			this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlButtons.Name = "pnlButtons";
			this.pnlButtons.Size = new System.Drawing.Size(592, 40);
			// 
			// cmdClose
			// 
			this.cmdClose.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.cmdClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cmdClose.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cmdClose.Location = new System.Drawing.Point(505, 8);
			this.cmdClose.Name = "cmdClose";
			this.cmdClose.Size = new System.Drawing.Size(75, 23);
			this.cmdClose.Text = "Close";
			// 
			// ShowTextForm
			// 
			this.CancelButton = this.cmdClose;
			this.ClientSize = new System.Drawing.Size(592, 400);
			this.Controls.Add(this.txtText);
			this.Controls.Add(this.pnlButtons);
			this.Name = "ShowTextForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.pnlButtons.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
