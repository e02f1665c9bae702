/*
 * Dialog window for KML export settings: OK and Cancel set DialogResult, which closes a window
 * shown with ShowDialog and returns true or false to the caller. Any DataContext given to the
 * window is passed on to the embedded KmlPropertiesView.
 */
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using System.Security;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Ink;
using System.Windows.Markup;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using Cylarel.ShapeFileEditor.Views;
using Telerik.Windows.Controls;
using Microsoft.CSharp;

namespace Cylarel.ShapeFileEditor.Windows
{
	public partial class KmlExportSettingsWindow : Window
	{
		public KmlExportSettingsWindow()
		{
			InitializeComponent();
		}

		private void OkButton_Click(object sender, System.Windows.RoutedEventArgs e)
		{
			this.DialogResult = true;
		}

		private void CancelButton_Click(object sender, System.Windows.RoutedEventArgs e)
		{
			this.DialogResult = false;
		}

		private void Window_DataContextChanged(object sender, System.Windows.DependencyPropertyChangedEventArgs e)
		{
			// The new context is copied over explicitly, so the view follows every replacement of
			// the window's DataContext, including a reset to null.
			this.KmlPropertiesView.DataContext = e.NewValue;
		}
	}
}
