using System.Windows.Forms;

namespace Cylarel.Chart.WinForms
{
	/// <summary>
	/// The layout editor as a Windows Forms control, for ChartLayoutForm: it hosts the WPF
	/// ChartLayout. The editor's OK and Cancel give way to Windows Forms buttons that a form takes
	/// as its Accept and Cancel buttons; they run the editor's OK and Cancel and close the form.
	/// </summary>
	public class ChartLayout : UserControl
	{
		internal Button cmdOK;
		internal Button cmdCancel;
		private Cylarel.Chart.ChartLayout m_Layout;

		public ChartLayout()
		{
			m_Layout = new Cylarel.Chart.ChartLayout();
			System.Windows.Forms.Integration.ElementHost loHost = new System.Windows.Forms.Integration.ElementHost();
			loHost.Dock = DockStyle.Fill;
			loHost.Child = m_Layout;
			cmdOK = CreateButton(m_Layout.cmdOK, DialogResult.OK);
			cmdCancel = CreateButton(m_Layout.cmdCancel, DialogResult.Cancel);
			FlowLayoutPanel loButtons = new FlowLayoutPanel();
			loButtons.Dock = DockStyle.Bottom;
			loButtons.AutoSize = true;
			loButtons.FlowDirection = FlowDirection.RightToLeft;
			loButtons.Controls.Add(cmdCancel);
			loButtons.Controls.Add(cmdOK);
			Controls.Add(loHost);
			Controls.Add(loButtons);
		}

		private Button CreateButton(System.Windows.Controls.Button aoEditorButton, DialogResult aeResult)
		{
			Button loButton = new Button();
			loButton.Text = (string)aoEditorButton.Content;
			loButton.DialogResult = aeResult;
			loButton.Click += delegate { aoEditorButton.RaiseEvent(new System.Windows.RoutedEventArgs(System.Windows.Controls.Primitives.ButtonBase.ClickEvent)); };
			aoEditorButton.Visibility = System.Windows.Visibility.Collapsed;
			return loButton;
		}

		/// <summary>
		/// The chart whose layout is edited; OK loads the edited layout into it.
		/// </summary>
		public ChartControl Chart
		{
			set { m_Layout.Charts = (value != null) ? value.Charts : null; }
		}
	}
}
