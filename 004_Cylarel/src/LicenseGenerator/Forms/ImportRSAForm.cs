/*
 * Parses typed RSA parameters into an RSAKeyValue element and passes it, with the target version
 * element, to CryptoHelper.LoadRSAFromXml. The OK button has no DialogResult of its own. The
 * dialog therefore stays open on bad input and closes only when cmdOK_Click sets OK after loading.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace Cylarel.LicenseGenerator.Forms
{
	/// <summary>
	/// Imports an RSA key pair into a version element. Format 1 (comma delimited) takes the eight
	/// Base64 parameters in the order of an RSAKeyValue: Modulus, Exponent, P, Q, DP, DQ,
	/// InverseQ, D. On OK they are loaded into the version's RSA attributes as Generate RSA and
	/// Paste RSA load theirs.
	/// </summary>
	public class ImportRSAForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// These are the element names in input order; their count, eight, is the number of values
		/// required.
		/// </summary>
		private static readonly string[] m_saParameters = { "Modulus", "Exponent", "P", "Q", "DP", "DQ", "InverseQ", "D" };
		private XmlElement m_xVersion;
		private int m_iFormat;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox txtRSA;
		private System.Windows.Forms.Button cmdOK;
		private System.Windows.Forms.Button cmdCancel;

		public ImportRSAForm(XmlElement axVersion, int aiFormat)
		{
			InitializeComponent();
			m_xVersion = axVersion;
			m_iFormat = aiFormat;
		}

		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.txtRSA = new System.Windows.Forms.TextBox();
			this.cmdOK = new System.Windows.Forms.Button();
			this.cmdCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(480, 32);
			this.label1.Text = "RSA parameters in Base64, separated by commas:\nModulus, Exponent, P, Q, DP, DQ, InverseQ, D";
			// 
			// txtRSA
			// 
			this.txtRSA.Location = new System.Drawing.Point(8, 44);
			this.txtRSA.Multiline = true;
			this.txtRSA.Name = "txtRSA";
			this.txtRSA.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtRSA.Size = new System.Drawing.Size(480, 160);
			this.txtRSA.TabIndex = 0;
			// 
			// cmdOK
			// 
			this.cmdOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cmdOK.Location = new System.Drawing.Point(332, 212);
			this.cmdOK.Name = "cmdOK";
			this.cmdOK.Size = new System.Drawing.Size(75, 23);
			this.cmdOK.TabIndex = 1;
			this.cmdOK.Text = "OK";
			this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
			// 
			// cmdCancel
			// 
			this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cmdCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cmdCancel.Location = new System.Drawing.Point(413, 212);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.Size = new System.Drawing.Size(75, 23);
			this.cmdCancel.TabIndex = 2;
			this.cmdCancel.Text = "Cancel";
			// 
			// ImportRSAForm
			// 
			this.AcceptButton = this.cmdOK;
			this.CancelButton = this.cmdCancel;
			this.ClientSize = new System.Drawing.Size(496, 244);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.txtRSA);
			this.Controls.Add(this.cmdOK);
			this.Controls.Add(this.cmdCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ImportRSAForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Import RSA";
			this.ResumeLayout(false);
		}

		private void cmdOK_Click(object sender, System.EventArgs e)
		{
			string[] lsaValues = txtRSA.Text.Split(',');
			// Any format other than 1 gets the same message. A trailing comma also fails: eight
			// values followed by ',' split into nine parts.
			if (m_iFormat != 1 || lsaValues.Length != m_saParameters.Length)
			{
				MessageBox.Show("Eight comma separated values are expected.", LicenseGeneratorForm.m_sApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			XmlDocument loDoc = m_xVersion.OwnerDocument;
			XmlElement lxKeyValue = loDoc.CreateElement("RSAKeyValue");
			for (int li = 0; li < lsaValues.Length; li++)
			{
				// Trim removes spaces and line breaks around each value, so values may be typed
				// one per line after their commas.
				lxKeyValue.AppendChild(loDoc.CreateElement(m_saParameters[li])).InnerText = lsaValues[li].Trim();
			}
			CryptoHelper.LoadRSAFromXml(m_xVersion, lxKeyValue, "");
			// This is set only after loading returns, so an exception from LoadRSAFromXml leaves
			// the dialog open.
			this.DialogResult = DialogResult.OK;
		}
	}
}
