/*
 * Holds one shared set of WPF RoutedCommand objects that name the license manager's user actions,
 * such as sales, products, license types, crypto keys, e-mail, searches and the remote service. A
 * RoutedCommand contains no logic of its own: invoking it raises routed events that travel through
 * the element tree until a CommandBinding for the same instance handles them. Matching is by
 * object identity, so every invoker and every binding must read these exact static fields. The
 * static constructor creates all 51 instances, each one once, before any field of the class is
 * first read.
 */
using System.Windows.Input;

namespace Cylarel.Licensing.LicenseManager
{
	/// <summary>
	/// The class is static, so the commands are shared across the whole application rather than
	/// created per window.
	/// </summary>
	public static class MainCommands
	{
		/// <summary>
		/// The fields are public and not readonly. Assigning a new instance to one after
		/// CommandBindings exist would break the link between those bindings and any invoker that
		/// reads the new value.
		/// </summary>
		public static RoutedCommand AddEMailConfigCommand;
		public static RoutedCommand AddLicenseTypeCommand;
		public static RoutedCommand AddNewSaleCommand;
		public static RoutedCommand AddProductCommand;
		public static RoutedCommand AddSaleToCustomerCommand;
		public static RoutedCommand AddSearchToFavoritesCommand;
		public static RoutedCommand AddVersionCommand;
		public static RoutedCommand AddVersionLetterCommand;
		public static RoutedCommand AddUserCommand;
		public static RoutedCommand ChangeUserPasswordCommand;
		public static RoutedCommand ClearCustomerSearchCriteriaCommand;
		public static RoutedCommand ClearProtectedStorageCommand;
		public static RoutedCommand ConnectToRemoteServiceCommand;
		public static RoutedCommand CopyAllLicenseTypesCommand;
		public static RoutedCommand CopyCryptoKeysCommand;
		public static RoutedCommand CopyEMailCommand;
		public static RoutedCommand CopyLicenseTypeCommand;
		public static RoutedCommand DecryptFileCommand;
		public static RoutedCommand DecryptLicenseFileCommand;
		public static RoutedCommand DecryptTextCommand;
		/// <summary>
		/// One general delete command with no target of its own. A handler can tell what to delete
		/// from the command parameter or the event's source element.
		/// </summary>
		public static RoutedCommand DeleteCommand;
		public static RoutedCommand DisableActivationOnRemoteCommand;
		public static RoutedCommand EditILKPSettingsCommand;
		public static RoutedCommand EncryptFileCommand;
		public static RoutedCommand EncryptTextCommand;
		public static RoutedCommand GenerateCryptoKeysCommand;
		public static RoutedCommand GenerateCustomerKeyBundleCommand;
		public static RoutedCommand GenerateILKPCodeCommand;
		public static RoutedCommand GenerateUnlockKeyCommand;
		public static RoutedCommand GenerateKeyBundleCommand;
		public static RoutedCommand GetProductTreeFromRemoteCommand;
		public static RoutedCommand GetUnlockKeyParamsCommand;
		public static RoutedCommand ImportProductCommand;
		public static RoutedCommand ImportSaleCommand;
		public static RoutedCommand LoadSearchSettingsCommand;
		public static RoutedCommand PasteCryptoKeysCommand;
		public static RoutedCommand PasteEMailCommand;
		public static RoutedCommand PasteLicenseTypeCommand;
		public static RoutedCommand RefreshDataCommand;
		public static RoutedCommand RemoveVersionLetterCommand;
		public static RoutedCommand SaveDataCommand;
		public static RoutedCommand SaveLicenseToFileCommand;
		public static RoutedCommand SaveSearchSettingsCommand;
		public static RoutedCommand SaveSettingsCommand;
		public static RoutedCommand SearchCustomerCommand;
		public static RoutedCommand SendEMailCommand;
		public static RoutedCommand SendEMailToListCommand;
		public static RoutedCommand SendProductTreeToRemoteCommand;
		public static RoutedCommand SynchronizePurchaseCommand;
		public static RoutedCommand TransferLicenseCommand;
		public static RoutedCommand UpgradeLicenseCommand;

		/// <summary>
		/// The runtime runs this once, before the first read of any field. Created here rather than
		/// in field initialisers, each command is still distinct, so two fields never share a
		/// binding. The parameterless constructor gives a command no name and no input gestures, so
		/// a key press only triggers one if an InputBinding maps it.
		/// </summary>
		static MainCommands()
		{
			AddEMailConfigCommand = new RoutedCommand();
			AddLicenseTypeCommand = new RoutedCommand();
			AddNewSaleCommand = new RoutedCommand();
			AddProductCommand = new RoutedCommand();
			AddSaleToCustomerCommand = new RoutedCommand();
			AddSearchToFavoritesCommand = new RoutedCommand();
			AddVersionCommand = new RoutedCommand();
			AddVersionLetterCommand = new RoutedCommand();
			AddUserCommand = new RoutedCommand();
			ChangeUserPasswordCommand = new RoutedCommand();
			ClearCustomerSearchCriteriaCommand = new RoutedCommand();
			ClearProtectedStorageCommand = new RoutedCommand();
			ConnectToRemoteServiceCommand = new RoutedCommand();
			CopyAllLicenseTypesCommand = new RoutedCommand();
			CopyCryptoKeysCommand = new RoutedCommand();
			CopyEMailCommand = new RoutedCommand();
			CopyLicenseTypeCommand = new RoutedCommand();
			DecryptFileCommand = new RoutedCommand();
			DecryptLicenseFileCommand = new RoutedCommand();
			DecryptTextCommand = new RoutedCommand();
			DeleteCommand = new RoutedCommand();
			DisableActivationOnRemoteCommand = new RoutedCommand();
			EditILKPSettingsCommand = new RoutedCommand();
			EncryptFileCommand = new RoutedCommand();
			EncryptTextCommand = new RoutedCommand();
			GenerateCryptoKeysCommand = new RoutedCommand();
			GenerateCustomerKeyBundleCommand = new RoutedCommand();
			GenerateILKPCodeCommand = new RoutedCommand();
			GenerateUnlockKeyCommand = new RoutedCommand();
			GenerateKeyBundleCommand = new RoutedCommand();
			GetProductTreeFromRemoteCommand = new RoutedCommand();
			GetUnlockKeyParamsCommand = new RoutedCommand();
			ImportProductCommand = new RoutedCommand();
			ImportSaleCommand = new RoutedCommand();
			LoadSearchSettingsCommand = new RoutedCommand();
			PasteCryptoKeysCommand = new RoutedCommand();
			PasteEMailCommand = new RoutedCommand();
			PasteLicenseTypeCommand = new RoutedCommand();
			RefreshDataCommand = new RoutedCommand();
			RemoveVersionLetterCommand = new RoutedCommand();
			SaveDataCommand = new RoutedCommand();
			SaveLicenseToFileCommand = new RoutedCommand();
			SaveSearchSettingsCommand = new RoutedCommand();
			SaveSettingsCommand = new RoutedCommand();
			SearchCustomerCommand = new RoutedCommand();
			SendEMailCommand = new RoutedCommand();
			SendEMailToListCommand = new RoutedCommand();
			SendProductTreeToRemoteCommand = new RoutedCommand();
			SynchronizePurchaseCommand = new RoutedCommand();
			TransferLicenseCommand = new RoutedCommand();
			// Last of the 51 assignments. A field added to the class stays null unless it is also
			// created here, and binding or invoking a null command has no effect.
			UpgradeLicenseCommand = new RoutedCommand();
		}
	}
}
