/*
 * Dialog with a read-only, scrollable text box that grows with the window, and an OK button that
 * closes it; SystemInfo reads and writes the box's text.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Cylarel.Chart.Demo
{
	/// <summary>
	/// Shows the system information the chart gives (ChartControl.SystemInfo).
	/// </summary>
	public class SystemInfoForm : Form
	{
		private TextBox txtSystemInfo;
		private Button cmdOK;

		public SystemInfoForm()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.txtSystemInfo = new TextBox();
			this.cmdOK = new Button();
			this.SuspendLayout();
			// 
			// txtSystemInfo
			// 
			this.txtSystemInfo.Location = new Point(12, 12);
			this.txtSystemInfo.Multiline = true;
			this.txtSystemInfo.Name = "txtSystemInfo";
			this.txtSystemInfo.ReadOnly = true;
			this.txtSystemInfo.ScrollBars = ScrollBars.Both;
			this.txtSystemInfo.Size = new Size(400, 200);
			this.txtSystemInfo.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			// 
			// cmdOK
			// 
			this.cmdOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.cmdOK.DialogResult = DialogResult.OK;
			this.cmdOK.Location = new Point(337, 222);
			this.cmdOK.Name = "cmdOK";
			this.cmdOK.Size = new Size(75, 23);
			this.cmdOK.Text = "OK";
			// 
			// SystemInfoForm
			// 
			this.AcceptButton = this.cmdOK;
			this.ClientSize = new Size(424, 257);
			this.Controls.Add(this.txtSystemInfo);
			this.Controls.Add(this.cmdOK);
			this.MinimizeBox = false;
			this.MaximizeBox = false;
			this.Name = "SystemInfoForm";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "System Information";
			this.ResumeLayout(false);
		}

		public string SystemInfo
		{
			get { return txtSystemInfo.Text; }
			set { txtSystemInfo.Text = value; }
		}
	}
}
