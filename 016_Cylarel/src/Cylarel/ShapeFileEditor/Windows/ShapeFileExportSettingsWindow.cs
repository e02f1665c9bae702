/*
 * Dialog window for shapefile export settings that works like the KML window: OK and Cancel set
 * DialogResult, and the window's DataContext is forwarded to ShapePropertiesView. It also exposes
 * a static list of code-page choices. The static constructor builds that list once from the
 * CodePages enum through GuiHelper.ConvertEnumForBinding, as EnumerationValue items.
 */
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using System.Security;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Markup;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using Cylarel.CommonUI;
using Cylarel.MapShapeData.Save;
using Cylarel.ShapeFileEditor.Views;
using Microsoft.CSharp;
using Telerik.Windows.Controls;

namespace Cylarel.ShapeFileEditor.Windows
{
	public partial class ShapeFileExportSettingsWindow : Window
	{
		public ShapeFileExportSettingsWindow()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The static constructor fills this before any instance or static member is used. Every
		/// window shares it, and being readonly, the list reference is never replaced afterwards.
		/// </summary>
		private static readonly List<EnumerationValue> codePages;

		public static List<EnumerationValue> CodePages
		{
			get
			{
				return ShapeFileExportSettingsWindow.codePages;
			}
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
			this.ShapePropertiesView.DataContext = e.NewValue;
		}

		static ShapeFileExportSettingsWindow()
		{
			codePages = Cylarel.CommonUI.GuiHelper.ConvertEnumForBinding(typeof(CodePages));
		}
	}
}
