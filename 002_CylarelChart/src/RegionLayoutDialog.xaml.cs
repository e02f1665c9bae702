using System.Windows;
using System.Windows.Controls;

namespace Cylarel.Chart
{
	/// <summary>
	/// The window ChartUtilities.EditLayoutComponent shows one layout component's editor in: OK
	/// keeps the edits, Cancel (or closing) has them undone.
	/// </summary>
	public partial class RegionLayoutDialog : Window
	{
		public RegionLayoutDialog()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The panel the editor is put in.
		/// </summary>
		public Panel ViewPanel
		{
			get { return m_oViewPanel; }
		}

		private void cmdOK_Clicked(object sender, RoutedEventArgs e)
		{
			DialogResult = true;
		}
	}
}
