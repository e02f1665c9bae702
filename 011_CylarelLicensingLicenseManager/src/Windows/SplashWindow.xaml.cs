using System.Windows;
using System.Windows.Controls;

namespace Cylarel.Licensing.LicenseManager.Windows
{
	/// <summary>
	/// Interaction logic for SplashWindow.xaml
	/// </summary>
	public partial class SplashWindow : Window
	{
		/// <summary>
		/// Shows no text by itself; both text blocks start empty.
		/// </summary>
		public SplashWindow()
		{
			InitializeComponent();
		}
	}
}
