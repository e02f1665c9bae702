/*
 * Dialog for entering a processor name and type. The type can be typed in, or picked by loading a
 * chosen .dll and listing its types in a child window, whose selected type name then fills the
 * type box. Callers read ProcessorName and ProcessorType after ShowDialog returns true.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Reflection;
using Microsoft.Win32;
using Cylarel.Licensing.LicenseManager.Resources;

namespace Cylarel.Licensing.LicenseManager.Windows
{
	/// <summary>
	/// Interaction logic for RegisterNewProcessorWindow.xaml
	/// </summary>
	public partial class RegisterNewProcessorWindow : Window
	{
		public RegisterNewProcessorWindow()
		{
			InitializeComponent();
		}

		private void OkButton_Click(object sender, RoutedEventArgs e)
		{
			DialogResult = true;
		}

		private void CancelButton_Click(object sender, RoutedEventArgs e)
		{
			DialogResult = false;
		}

		public string ProcessorName
		{
			get
			{
				return ProcessorNameTextBox.Text;
			}
		}

		public string ProcessorType
		{
			get
			{
				return ProcessorTypeTextBox.Text;
			}
			
		}

		private void browseButton_Click(object sender, RoutedEventArgs e)
		{
			OpenFileDialog fd = new OpenFileDialog();
			fd.Filter = ".NET Assemblies (*.dll)|*.dll";
			if (fd.ShowDialog() == true)
			{
				try
				{
					// Any load failure, such as a file that isn't a .NET assembly, and any error
					// from the type list window end in the catch, which shows the full exception
					// text.
					Assembly assembly = Assembly.LoadFile(fd.FileName);
					AssemblyTypesListWindow win = new AssemblyTypesListWindow();
					win.Owner = this.Owner;
					win.WindowStartupLocation = WindowStartupLocation.CenterOwner;
					win.Title = Messages.ResourceText48;
					win.SourceAssembly = assembly;
					
					if (win.ShowDialog() == true)
					{
						this.ProcessorTypeTextBox.Text = win.SelectedTypeName;
					}
				}
				catch (Exception exception)
				{
					MessageBox.Show(exception.ToString(), Messages.ResourceText48, MessageBoxButton.OK, MessageBoxImage.Error);	
				}
				
			}
		}
	}
}
