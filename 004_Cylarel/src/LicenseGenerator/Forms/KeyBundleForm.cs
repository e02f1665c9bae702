/*
 * Builds a list of unlock keys on demand. Generate asks the version view for one RC2 service and
 * calls its GenerateUnlockKey once per requested key. To Clipboard copies the result. The count
 * box limits a request to between 1 and 10000 keys, 10 by default.
 */
using System.Drawing;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using Cylarel.LicenseGenerator.Views;

namespace Cylarel.LicenseGenerator.Forms
{
	/// <summary>
	/// Generates a bundle of unlock keys for the version of a license type, one a line, with the
	/// version's key, as the version view generates a single one.
	/// </summary>
	public class KeyBundleForm : System.Windows.Forms.Form
	{
		private VersionView m_oVersionView;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.NumericUpDown nudCount;
		private System.Windows.Forms.Button cmdGenerate;
		private System.Windows.Forms.TextBox txtKeys;
		private System.Windows.Forms.Panel pnlTop;
		private System.Windows.Forms.Panel pnlButtons;
		private System.Windows.Forms.Button cmdToClipboard;
		private System.Windows.Forms.Button cmdClose;

		public KeyBundleForm(VersionView aoVersionView)
		{
			InitializeComponent();
			m_oVersionView = aoVersionView;
		}

		private void InitializeComponent()
		{
			this.pnlTop = new System.Windows.Forms.Panel();
			this.label1 = new System.Windows.Forms.Label();
			this.nudCount = new System.Windows.Forms.NumericUpDown();
			this.cmdGenerate = new System.Windows.Forms.Button();
			this.txtKeys = new System.Windows.Forms.TextBox();
			this.pnlButtons = new System.Windows.Forms.Panel();
			this.cmdToClipboard = new System.Windows.Forms.Button();
			this.cmdClose = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.nudCount)).BeginInit();
			this.pnlTop.SuspendLayout();
			this.pnlButtons.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlTop
			// 
			this.pnlTop.Controls.Add(this.label1);
			this.pnlTop.Controls.Add(this.nudCount);
			this.pnlTop.Controls.Add(this.cmdGenerate);
			this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlTop.Name = "pnlTop";
			this.pnlTop.Size = new System.Drawing.Size(432, 40);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 10);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(112, 20);
			this.label1.Text = "Number of keys:";
			// 
			// nudCount
			// 
			this.nudCount.Location = new System.Drawing.Point(120, 8);
			this.nudCount.Maximum = new decimal(10000);
			this.nudCount.Minimum = new decimal(1);
			this.nudCount.Name = "nudCount";
			this.nudCount.Size = new System.Drawing.Size(80, 20);
			this.nudCount.Value = new decimal(10);
			// 
			// cmdGenerate
			// 
			this.cmdGenerate.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cmdGenerate.Location = new System.Drawing.Point(216, 8);
			this.cmdGenerate.Name = "cmdGenerate";
			this.cmdGenerate.Size = new System.Drawing.Size(96, 23);
			this.cmdGenerate.Text = "Generate";
			this.cmdGenerate.Click += new System.EventHandler(this.cmdGenerate_Click);
			// 
			// txtKeys
			// 
			this.txtKeys.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtKeys.Multiline = true;
			this.txtKeys.Name = "txtKeys";
			this.txtKeys.ReadOnly = true;
			this.txtKeys.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.txtKeys.WordWrap = false;
			// 
			// pnlButtons
			// 
			this.pnlButtons.Controls.Add(this.cmdToClipboard);
			this.pnlButtons.Controls.Add(this.cmdClose);
			this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlButtons.Name = "pnlButtons";
			this.pnlButtons.Size = new System.Drawing.Size(432, 40);
			// 
			// cmdToClipboard
			// 
			this.cmdToClipboard.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cmdToClipboard.Location = new System.Drawing.Point(8, 8);
			this.cmdToClipboard.Name = "cmdToClipboard";
			this.cmdToClipboard.Size = new System.Drawing.Size(96, 23);
			this.cmdToClipboard.Text = "To Clipboard";
			this.cmdToClipboard.Click += new System.EventHandler(this.cmdToClipboard_Click);
			// 
			// cmdClose
			// 
			this.cmdClose.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.cmdClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cmdClose.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cmdClose.Location = new System.Drawing.Point(345, 8);
			this.cmdClose.Name = "cmdClose";
			this.cmdClose.Size = new System.Drawing.Size(75, 23);
			this.cmdClose.Text = "Close";
			// 
			// KeyBundleForm
			// 
			this.CancelButton = this.cmdClose;
			this.ClientSize = new System.Drawing.Size(432, 320);
			this.Controls.Add(this.txtKeys);
			this.Controls.Add(this.pnlTop);
			this.Controls.Add(this.pnlButtons);
			this.Name = "KeyBundleForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Unlock Keys Bundle";
			((System.ComponentModel.ISupportInitialize)(this.nudCount)).EndInit();
			this.pnlTop.ResumeLayout(false);
			this.pnlButtons.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		private void cmdGenerate_Click(object sender, System.EventArgs e)
		{
			// One service is fetched and reused for every key in the batch.
			RC2CryptoServiceProvider loService = m_oVersionView.GetRC2Service();
			StringBuilder lsbKeys = new StringBuilder();
			// The int counter is compared with the decimal Value, so the loop runs exactly Value
			// times, e.g. 10 keys for the default. Every key, including the last, ends with CRLF.
			for (int li = 0; li < nudCount.Value; li++)
			{
				lsbKeys.Append(m_oVersionView.GenerateUnlockKey(loService)).Append("\r\n");
			}
			txtKeys.Text = lsbKeys.ToString();
		}

		private void cmdToClipboard_Click(object sender, System.EventArgs e)
		{
			// Copies the whole list exactly as shown, including the final line break.
			Clipboard.SetDataObject(txtKeys.Text);
		}
	}
}
