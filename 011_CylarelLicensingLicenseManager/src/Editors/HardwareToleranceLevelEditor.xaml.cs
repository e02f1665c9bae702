/*
 * A feature-list editor whose behaviour all comes from FeatureListEditor and its XAML; the
 * constructor only loads the markup.
 */
using System.Windows;
using System.Windows.Controls;
using Cylarel.Licensing.UserDataEditor;

namespace Cylarel.Licensing.LicenseManager.Editors
{
	/// <summary>
	/// Interaction logic for HardwareToleranceLevelEditor.xaml
	/// </summary>
	public partial class HardwareToleranceLevelEditor : FeatureListEditor
	{
		public HardwareToleranceLevelEditor()
		{
			this.InitializeComponent();
		}
	}
}
