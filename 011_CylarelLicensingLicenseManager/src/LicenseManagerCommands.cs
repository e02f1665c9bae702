/*
 * Each command is created once, when the class is first used, with a name equal to its field name
 * and this class as owner type. None is given input gestures, so no shortcut key runs one unless
 * an input binding adds it.
 */
using System.Windows.Input;

namespace Cylarel.Licensing.LicenseManager.Src
{
	/// <summary>
	/// The commands of the Products tab that ProductTabView.xaml binds (its ribbon, menus and
	/// CommandBindings). As in MainCommands, each field keeps the one instance its bindings match.
	/// </summary>
	public static class LicenseManagerCommands
	{
		/// <summary>
		/// The name is only a label; routing uses the object, so two commands with the same name
		/// would still not match each other's bindings.
		/// </summary>
		public static readonly RoutedCommand AddCustomerKeyBundle = new RoutedCommand("AddCustomerKeyBundle", typeof(LicenseManagerCommands));
		public static readonly RoutedCommand AddLicenseType = new RoutedCommand("AddLicenseType", typeof(LicenseManagerCommands));
		public static readonly RoutedCommand AddVersion = new RoutedCommand("AddVersion", typeof(LicenseManagerCommands));
		public static readonly RoutedCommand ClearProtectedStorage = new RoutedCommand("ClearProtectedStorage", typeof(LicenseManagerCommands));
		/// <summary>
		/// CopyLicenseTypeXml and CopyLicenseTypesXml differ by one letter but are separate
		/// objects, each matched only by its own bindings.
		/// </summary>
		public static readonly RoutedCommand CopyLicenseTypeXml = new RoutedCommand("CopyLicenseTypeXml", typeof(LicenseManagerCommands));
		public static readonly RoutedCommand CopyLicenseTypesXml = new RoutedCommand("CopyLicenseTypesXml", typeof(LicenseManagerCommands));
		public static readonly RoutedCommand CopyVersionXml = new RoutedCommand("CopyVersionXml", typeof(LicenseManagerCommands));
		public static readonly RoutedCommand CreateCode = new RoutedCommand("CreateCode", typeof(LicenseManagerCommands));
		public static readonly RoutedCommand CreateSale = new RoutedCommand("CreateSale", typeof(LicenseManagerCommands));
		public static readonly RoutedCommand DecryptFile = new RoutedCommand("DecryptFile", typeof(LicenseManagerCommands));
		public static readonly RoutedCommand EncryptFile = new RoutedCommand("EncryptFile", typeof(LicenseManagerCommands));
		/// <summary>
		/// EncryptText and EncryptTextBase64 are distinct commands; a binding to one never runs for
		/// the other.
		/// </summary>
		public static readonly RoutedCommand EncryptText = new RoutedCommand("EncryptText", typeof(LicenseManagerCommands));
		public static readonly RoutedCommand EncryptTextBase64 = new RoutedCommand("EncryptTextBase64", typeof(LicenseManagerCommands));
		public static readonly RoutedCommand IlkpSettings = new RoutedCommand("IlkpSettings", typeof(LicenseManagerCommands));
		public static readonly RoutedCommand ImportProduct = new RoutedCommand("ImportProduct", typeof(LicenseManagerCommands));
		public static readonly RoutedCommand ImportSale = new RoutedCommand("ImportSale", typeof(LicenseManagerCommands));
		public static readonly RoutedCommand KeyBundle = new RoutedCommand("KeyBundle", typeof(LicenseManagerCommands));
		public static readonly RoutedCommand NewProduct = new RoutedCommand("NewProduct", typeof(LicenseManagerCommands));
		/// <summary>
		/// The paste commands pair with CopyLicenseTypeXml and CopyVersionXml by name only; nothing
		/// in this class links them.
		/// </summary>
		public static readonly RoutedCommand PasteLicenseTypeXml = new RoutedCommand("PasteLicenseTypeXml", typeof(LicenseManagerCommands));
		public static readonly RoutedCommand PasteVersionXml = new RoutedCommand("PasteVersionXml", typeof(LicenseManagerCommands));
		public static readonly RoutedCommand ProtectFile = new RoutedCommand("ProtectFile", typeof(LicenseManagerCommands));
		/// <summary>
		/// Which part of the window handles SaveAndClose depends on where its CommandBinding sits
		/// in the element tree, since the command routes through that tree.
		/// </summary>
		public static readonly RoutedCommand SaveAndClose = new RoutedCommand("SaveAndClose", typeof(LicenseManagerCommands));
		public static readonly RoutedCommand UnlockKeyParams = new RoutedCommand("UnlockKeyParams", typeof(LicenseManagerCommands));
		/// <summary>
		/// A new command needs one more field here, built the same way, before XAML or code can
		/// refer to it.
		/// </summary>
		public static readonly RoutedCommand UpdateVersion = new RoutedCommand("UpdateVersion", typeof(LicenseManagerCommands));
	}
}
