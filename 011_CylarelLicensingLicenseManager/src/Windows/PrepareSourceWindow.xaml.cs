/*
 * Dialog that prepares a source file for encryption: it loads a C# or Visual Basic file and lets
 * the user pick the assemblies the code references. It then asks an AnalyzeDependencies operation
 * to split the source into a rewritten loader and a separate block of code to encrypt, and writes
 * both to disk. References live in one XML document under a primary root (chosen references) and a
 * secondary root (runtime assemblies not chosen); adding, removing and loading move element nodes
 * between the two roots, then refresh both grids' sorted views. All paths and options sit on the
 * EncryptionSettings object, which is also the window's data context and can be saved to or read
 * from a project file.
 */
#region Using

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Reflection;
using System.IO;
using System.Xml;
using Cylarel.Licensing.Common;
using System.Runtime.InteropServices;
using Cylarel.Licensing.Validation;
using System.ComponentModel;

#endregion

namespace Cylarel.Licensing.LicenseManager.Windows
{
	public partial class PrepareSourceWindow : Window
	{
		#region Fields

		/// <summary>
		/// Shared by every instance and filled once by the static constructor; each window's Loaded
		/// handler turns these names into secondary reference elements.
		/// </summary>
		private static List<AssemblyName> m_itemAssemblyNames = new List<AssemblyName>();

		private MainWindow m_itemMainWindow;

		/// <summary>
		/// Both roots below belong to this one document, so AppendChild between them moves a node
		/// instead of copying it; both must be set before the window loads.
		/// </summary>
		private XmlDocument m_itemAssemblyReferencesDocument;
		private XmlElement m_itemPrimaryReferencesRootElement;
		private XmlElement m_itemSecondaryReferencesRootElement;

		private EncryptTextWindow m_encryptTextWindow;
		private EncryptionSettings m_itemEncryptionSettings;

		#endregion

		#region Construction

		/// <summary>
		/// Scans the runtime directory for DLLs; files that GetAssemblyName rejects, such as native
		/// libraries, are skipped silently.
		/// </summary>
		static PrepareSourceWindow()
		{
			string[] files = Directory.GetFiles(RuntimeEnvironment.GetRuntimeDirectory(), "*.dll");
			AssemblyName assemblyName;

			foreach (string file in files)
			{
				try
				{
					assemblyName = AssemblyName.GetAssemblyName(file);
					m_itemAssemblyNames.Add(assemblyName);
				}
				catch (Exception)
				{ }
			}
		}

		#endregion

		#region Properties

		internal string CodeToEncrypt
		{
			get
			{
				return codeToEncryptTextBox.Text;
			}
		}

		/// <summary>
		/// Setting a non-null window also takes over its Settings object, which rebinds the whole
		/// dialog through the EncryptionSettings setter.
		/// </summary>
		internal EncryptTextWindow EncryptWindow
		{
			get
			{
				return m_encryptTextWindow;
			}

			set
			{
				m_encryptTextWindow = value;

				if (m_encryptTextWindow != null)
				{
					EncryptionSettings = m_encryptTextWindow.Settings;
				}
			}
		}

		private EncryptionSettings EncryptionSettings
		{
			get
			{
				return m_itemEncryptionSettings;
			}

			set
			{
				m_itemEncryptionSettings = value;
				// Every assignment forces SourceCode and rebinds the window, so all {Binding} paths point
				// at this object. Assigning null throws here.
				m_itemEncryptionSettings.EncryptionType = EncryptionType.SourceCode;

				this.DataContext = m_itemEncryptionSettings;
			}
		}

		/// <summary>
		/// Casts Owner lazily and caches it; stays null if the owner is not a MainWindow, in which
		/// case the error-reporting calls below would fail.
		/// </summary>
		private MainWindow MainWindow
		{
			get
			{
				if (m_itemMainWindow == null && Owner != null && Owner is MainWindow)
					m_itemMainWindow = (MainWindow)Owner;

				return m_itemMainWindow;
			}
		}

		#endregion

		#region UI Handlers

		#region Generic

		private void m_btnCancel_Click(object sender, RoutedEventArgs e)
		{
			this.DialogResult = false;
		}

		private void PrepareSourceWindow_Loaded(object sender, RoutedEventArgs e)
		{
			XmlElement el;
			Uri uri;

			foreach (AssemblyName assemblyName in m_itemAssemblyNames)
			{
				uri = new Uri(assemblyName.CodeBase);
				el = (XmlElement)m_itemSecondaryReferencesRootElement.AppendChild(m_itemAssemblyReferencesDocument.CreateElement(ManagedCSharpWML.Lib));

				el.SetAttribute(ManagedCSharpWML.Name, assemblyName.Name);
				el.SetAttribute(ManagedCSharpWML.File, System.IO.Path.GetFileName(uri.AbsolutePath));
				el.SetAttribute(ManagedCSharpWML.External, Boolean.TrueString);
			}
			
			// Each grid gets a default view over its XPath node list, sorted ascending by the Name
			// attribute; RefreshDataGrids later reapplies this sort after nodes move.
			XmlDataProvider provider = new XmlDataProvider();
			
			provider.IsAsynchronous = false;
			provider.Document = this.m_itemAssemblyReferencesDocument;
			provider.XPath = "ManagedCSharpRefs/PrimaryReferences/Lib";

			System.ComponentModel.ICollectionView view = System.Windows.Data.CollectionViewSource.GetDefaultView(provider.Data);

			view.SortDescriptions.Clear();
			SortDescription description = new SortDescription("Name", ListSortDirection.Ascending);

			view.SortDescriptions.Add(description);

			assemblyGrid.ItemsSource = view;

			provider = new XmlDataProvider();

			provider.IsAsynchronous = false;
			provider.Document = this.m_itemAssemblyReferencesDocument;
			provider.XPath = "ManagedCSharpRefs/SecondaryReferences/Lib";

			view = System.Windows.Data.CollectionViewSource.GetDefaultView(provider.Data);

			view.SortDescriptions.Clear();
			description = new SortDescription("Name", ListSortDirection.Ascending);

			view.SortDescriptions.Add(description);

			referenceGrid.ItemsSource = view;

			RefreshDataGrids();
		}

		/// <summary>
		/// Roots the stored source path against the project file, reads the whole file into
		/// sourceTextBox, and reports read errors; a null stream leaves the box unchanged.
		/// </summary>
		private void LoadSourceFile()
		{
			Stream stream = ResourceLoader.GetFileStream(Utilities.GetRootedPath(EncryptionSettings.OriginalSourceFile, EncryptionSettings.ProjectFile), true);

			if (stream != null)
			{
				StreamReader reader = null;

				try
				{
					reader = new StreamReader(stream);
					sourceTextBox.Text = reader.ReadToEnd();
				}
				catch (Exception ex)
				{
					MainWindow.HandleException("There is a problem loading a source file: ", ex);
				}
				finally
				{
					if (reader != null)
					{
						reader.Close();
					}

					stream.Close();
				}
			}
		}

		#endregion

		#region Dependency Management

		/// <summary>
		/// Nothing happens until a language is selected; the language only decides the dialog's
		/// extension and filter.
		/// </summary>
		private void m_btnOpenSource_Click(object sender, RoutedEventArgs e)
		{
			if (languageBox.SelectedIndex > -1)
			{
				Microsoft.Win32.OpenFileDialog dlg = new Microsoft.Win32.OpenFileDialog();

				CodeLanguage language = (CodeLanguage)languageBox.SelectedValue;

				switch (language)
				{
					case CodeLanguage.CSharp:
						dlg.DefaultExt = ManagedCSharpWML.CSharp_Ext;
						dlg.Filter = ManagedCSharpWML.CSharp_Filter;
						break;

					case CodeLanguage.VisualBasic:
						dlg.DefaultExt = ManagedCSharpWML.Vb_Ext;
						dlg.Filter = ManagedCSharpWML.Vb_Filter;
						break;

					default:
						MainWindow.Message("Invalid programming language selection. Please use the radio buttons to select a language.");
						break;
				}

				// Show open file dialog box
				Nullable<bool> result = dlg.ShowDialog();

				// Process open file dialog box results
				if (result == true)
				{
					EncryptionSettings.OriginalSourceFile = dlg.FileName;

					string directory = Path.GetDirectoryName(EncryptionSettings.OriginalSourceFile);
					string fileName = Path.GetFileNameWithoutExtension(EncryptionSettings.OriginalSourceFile);

					// Sibling paths derive from the chosen file: picking C:\src\Foo.cs gives
					// C:\src\Foo plus the to-encrypt suffix, Foo plus the encrypted extension, and
					// Foo plus the loader suffix plus .cs.
					EncryptionSettings.FileToEncrypt = Path.Combine(directory, fileName + ManagedCSharpWML.ToEncryptionFile);
					EncryptionSettings.EncryptedFile = Path.Combine(directory, fileName + ManagedCSharpWML.EncryptedFile_Ext);
					EncryptionSettings.LoaderFile = Path.Combine(directory, fileName + ManagedCSharpWML.Loader_Suffix + Path.GetExtension(EncryptionSettings.OriginalSourceFile));

					LoadSourceFile();
				}
			}
		}

		/// <summary>
		/// Moves the selected elements under the primary root and re-sorts both grids.
		/// </summary>
		private void m_btnAdd_Click(object sender, RoutedEventArgs e)
		{
			List<XmlElement> items = new List<XmlElement>();

			foreach (XmlElement el in assemblyGrid.SelectedItems)
			{
				items.Add(el);
			}

			// The selection is copied first so the loop does not walk the grid's selection while
			// nodes move out of the list it shows.
			foreach (XmlElement el in items)
			{
				m_itemPrimaryReferencesRootElement.AppendChild(el);
			}

			RefreshDataGrids();
		}

		/// <summary>
		/// Adds assemblies from disk as non-external references that keep their full path.
		/// </summary>
		private void m_btnAdd2_Click(object sender, RoutedEventArgs e)
		{
			Microsoft.Win32.OpenFileDialog dlg = new Microsoft.Win32.OpenFileDialog();

			dlg.Filter = ManagedCSharpWML.Lib_Filter;
			dlg.Multiselect = true;

			Nullable<bool> result = dlg.ShowDialog();

			if (result == true)
			{
				AssemblyName name;
				XmlElement el;

				foreach (string s in dlg.FileNames)
				{
					try
					{
						// GetAssemblyName runs before any element is appended, so a file that
						// fails leaves no node behind; the error is reported and the loop goes on
						// to the next file.
						name = AssemblyName.GetAssemblyName(s);
						el = (XmlElement)m_itemPrimaryReferencesRootElement.AppendChild(m_itemAssemblyReferencesDocument.CreateElement(ManagedCSharpWML.Lib));

						el.SetAttribute(ManagedCSharpWML.Name, name.Name);
						el.SetAttribute(ManagedCSharpWML.File, s);
						el.SetAttribute(ManagedCSharpWML.External, Boolean.FalseString);
					}
					catch (Exception ex)
					{
						MainWindow.HandleException("Failed to load assembly file: ", ex);
					}
				}

				RefreshDataGrids();
			}
		}

		private void m_btnRemove_Click(object sender, RoutedEventArgs e)
		{
			RemoveAssemblyReferencesFromGrid(referenceGrid.SelectedItems);

			RefreshDataGrids();
		}

		/// <summary>
		/// Views over XML node lists are refreshed by hand here so both grids re-read and re-sort
		/// after nodes were moved or removed.
		/// </summary>
		private void RefreshDataGrids()
		{
			ICollectionView view = System.Windows.Data.CollectionViewSource.GetDefaultView(assemblyGrid.ItemsSource);

			view.Refresh();

			view = System.Windows.Data.CollectionViewSource.GetDefaultView(referenceGrid.ItemsSource);

			view.Refresh();
		}

		#endregion

		#region Modification/Code analysis

		/// <summary>
		/// Needs a language selected, since SelectedValue is dereferenced without a check.
		/// </summary>
		private void m_btnModify_Click(object sender, RoutedEventArgs e)
		{
			EncryptionSettings.CodeLanguage = languageBox.SelectedValue.ToString();
			
			string operation = ManagedCSharpOP.AnalyzeDependencies;
			// The operation gets the settings, the text currently shown in sourceTextBox and the
			// primary references serialized as XML.
			OperationProcessingResult result = DomainProcessor.ExecuteOperation(operation, new object[] { EncryptionSettings, sourceTextBox.Text, m_itemPrimaryReferencesRootElement.OuterXml});

			if (result.Code == OperationProcessingCode.Success)
			{
				PreparedCode preparedCode = result.Data as PreparedCode;

				// An analysis error is only shown to the user; the output boxes and the encrypt
				// button stay as they were.
				if (preparedCode.HasErrors)
				{
					MainWindow.Message(preparedCode.ErrorMessage);
					return;
				}

				newSourceTextBox.Text = preparedCode.NewSource;
				codeToEncryptTextBox.Text = preparedCode.CodeToEncrypt;

				encryptButton.IsEnabled = true;
			}
			else
			{
				MainWindow.HandleException("There was a problem generating the rewritten source: ", result.Exception);
			}
		}
		#endregion

		#region Save, Load, Save As
		
		/// <summary>
		/// Overwrites the loader file with the rewritten source and the to-encrypt file with the
		/// extracted code, each path rooted against the project file; nothing is written without an
		/// original source file.
		/// </summary>
		private void SaveFiles(object sender, EventArgs e)
		{
			if (!String.IsNullOrEmpty(EncryptionSettings.OriginalSourceFile))
			{
				if (!String.IsNullOrEmpty(EncryptionSettings.LoaderFile))
				{
					using (StreamWriter writer = new StreamWriter(Utilities.GetRootedPath(EncryptionSettings.LoaderFile, EncryptionSettings.ProjectFile), false))
					{
						writer.Write(newSourceTextBox.Text);
					}
				}

				if (!String.IsNullOrEmpty(EncryptionSettings.FileToEncrypt))
				{
					using (StreamWriter writer = new StreamWriter(Utilities.GetRootedPath(EncryptionSettings.FileToEncrypt, EncryptionSettings.ProjectFile), false))
					{
						writer.Write(codeToEncryptTextBox.Text);
					}
				}
			}

			// Closes the dialog as accepted whether or not any file was written.
			DialogResult = true;
		}

		/// <summary>
		/// Stores every path, the language, the references and a key element for the selected
		/// license version in a project file.
		/// </summary>
		private void m_btnSaveAs_Click(object sender, RoutedEventArgs e)
		{
			Microsoft.Win32.SaveFileDialog dlg = new Microsoft.Win32.SaveFileDialog();

			dlg.DefaultExt = ManagedCSharpWML.Wizard_File_Ext;
			dlg.Filter = ManagedCSharpWML.Wizard_File_Filter;

			dlg.FileName = Path.GetFileNameWithoutExtension(EncryptionSettings.OriginalSourceFile) + ManagedCSharpWML.ProjectSaveFileName;
			dlg.Title = String.Format("{0} Project Save As", ApplicationBrand.Abbreviation);

			// Show save file dialog box
			Nullable<bool> result = dlg.ShowDialog();

			// Process save file dialog box results
			if (result == true)
			{
				if (languageBox.SelectedValue != null)
				{
					EncryptionSettings.CodeLanguage = languageBox.SelectedValue.ToString();
				}

				string selectedFilePath = dlg.FileName;

				// Each path is rooted against the old project file and then passed with the new
				// project path to GetFilePath; ProjectFile is only replaced afterwards, so these
				// lines must run first.
				EncryptionSettings.OriginalSourceFile = Utilities.GetFilePath(Utilities.GetRootedPath(EncryptionSettings.OriginalSourceFile, EncryptionSettings.ProjectFile), selectedFilePath);
				EncryptionSettings.EncryptedFile = Utilities.GetFilePath(Utilities.GetRootedPath(EncryptionSettings.EncryptedFile, EncryptionSettings.ProjectFile), selectedFilePath);
				EncryptionSettings.FileToEncrypt = Utilities.GetFilePath(Utilities.GetRootedPath(EncryptionSettings.FileToEncrypt, EncryptionSettings.ProjectFile), selectedFilePath);
				EncryptionSettings.LoaderFile = Utilities.GetFilePath(Utilities.GetRootedPath(EncryptionSettings.LoaderFile, EncryptionSettings.ProjectFile), selectedFilePath);
				
				// A negative provider counts as unset and is taken from the selected license
				// version, which requires EncryptWindow to be set.
				if (EncryptionSettings.CryptoProvider < 0)
				{
					EncryptionSettings.CryptoProvider = EncryptWindow.SelectedLicense.Version.CryptoProvider;
				}

				EncryptionSettings.References = m_itemPrimaryReferencesRootElement.OuterXml;
				EncryptionSettings.ProjectFile = selectedFilePath;
				EncryptionSettings.RsaXmlKey = MainWindow.Processor2.CreateVersionElement(EncryptWindow.SelectedLicense.Version, ManagedCSharpOwner.dummyPassword).ToString();
				
				try
				{
					EncryptionSettings.Write();
				}
				catch (Exception ex)
				{
					MainWindow.HandleException("Could not persist the project configuration information: ", ex);
				}
			}
		}

		/// <summary>
		/// Opens a project file and restores language, compiler version, source text and reference
		/// lists from it.
		/// </summary>
		private void m_btnLoad_Click(object sender, RoutedEventArgs e)
		{
			Microsoft.Win32.OpenFileDialog dlg = new Microsoft.Win32.OpenFileDialog();

			dlg.DefaultExt = ManagedCSharpWML.Wizard_File_Ext;
			dlg.Filter = ManagedCSharpWML.Wizard_File_Filter;
			dlg.Title = String.Format("{0} Project Open", ApplicationBrand.Abbreviation);

			// Show open file dialog box
			Nullable<bool> result = dlg.ShowDialog();

			// Process open file dialog box results
			if (result == true)
			{
				// ProjectFile is assigned first because Read is called right after and the later
				// path rooting depends on it.
				EncryptionSettings.ProjectFile = dlg.FileName;

				try
				{
					EncryptionSettings.Read();

					if (!String.IsNullOrEmpty(EncryptionSettings.CodeLanguage))
					{
						languageBox.SelectedValue = (CodeLanguage)Enum.Parse(typeof(CodeLanguage), EncryptionSettings.CodeLanguage);
					}

					compilerVersionBox.SelectedIndex = EncryptionSettings.CompilerVersion;

					if (!String.IsNullOrEmpty(EncryptionSettings.OriginalSourceFile))
					{
						LoadSourceFile();
					}

					// Lazy query over the live child list; RemoveAssemblyReferencesFromGrid
					// collects every node before moving any, so the list is not changed while
					// enumerated.
					var els = from XmlNode el in m_itemPrimaryReferencesRootElement.ChildNodes
							  select el;

					RemoveAssemblyReferencesFromGrid(els);

					if (!String.IsNullOrEmpty(EncryptionSettings.References))
					{
						// Update the reference nodes
						XmlDocument refDoc = new XmlDocument();
						// Loads the saved references with no resolver, so no external resources
						// are fetched while parsing.
						refDoc.XmlResolver = null;
						refDoc.LoadXml(EncryptionSettings.References);

						List<XmlElement> lst = new List<XmlElement>();
						XmlNodeList nodes = refDoc.SelectNodes(ManagedCSharpWML.SqlLibSelect);
						// External entries are matched by name against the secondary root and
						// moved back, collected first so the queried root is not changed mid-loop;
						// an external name with no match is dropped. Other entries come from
						// another document and must be imported as deep copies.
						foreach (XmlElement el in nodes)
						{
							if (el.GetAttribute(ManagedCSharpWML.External) == Boolean.TrueString)
							{
								string str = String.Format(ManagedCSharpWML.SqlLibSelectName, el.GetAttribute(ManagedCSharpWML.Name));
								XmlElement newEl = m_itemSecondaryReferencesRootElement.SelectSingleNode(str) as XmlElement;

								if (newEl != null)
								{
									lst.Add(newEl);
								}
							}
							else 
							{
								m_itemPrimaryReferencesRootElement.AppendChild(m_itemAssemblyReferencesDocument.ImportNode(el, true));
							}
						}

						foreach (XmlElement el in lst)
						{
							m_itemPrimaryReferencesRootElement.AppendChild(el);
						}

						RefreshDataGrids();
					}
				}
				catch (Exception ex)
				{
					MainWindow.HandleException("Could not load the project configuration information: ", ex);
				}
			}
		}

		/// <summary>
		/// Splits items into external and non-external before changing the tree: external elements
		/// return to the secondary root, the rest are deleted outright. Every item must be an
		/// XmlElement that still has a parent.
		/// </summary>
		private void RemoveAssemblyReferencesFromGrid(IEnumerable<object> items)
		{
			List<XmlElement> lst = new List<XmlElement>();
			List<XmlElement> lst2 = new List<XmlElement>();

			foreach (XmlElement el in items)
			{
				if (el.GetAttribute(ManagedCSharpWML.External) == Boolean.TrueString)
				{
					lst.Add(el);
				}
				else
				{
					lst2.Add(el);
				}
			}

			foreach (XmlElement el in lst)
			{
				m_itemSecondaryReferencesRootElement.AppendChild(el);
			}

			foreach (XmlElement el in lst2)
			{
				el.ParentNode.RemoveChild(el);
			}
		}

		#endregion

		#region Encrypted Output Handlers

		private void m_btnLocationCode_Click(object sender, RoutedEventArgs e)
		{
			Microsoft.Win32.SaveFileDialog dlg = new Microsoft.Win32.SaveFileDialog();

			dlg.Title = "Select the address where new code will go...";
			dlg.Filter = "BIN (*.bin)|*.bin";

			// Show save file dialog box
			Nullable<bool> result = dlg.ShowDialog();

			// Process save file dialog box results
			if (result == true)
			{
				EncryptionSettings.EncryptedFile = dlg.FileName;
			}
		}

		// Browse for code to encrypt
		private void m_btnLocationHashedCode_Click(object sender, RoutedEventArgs e)
		{
			Microsoft.Win32.OpenFileDialog dlg = new Microsoft.Win32.OpenFileDialog();

			dlg.Title = "Select File to Encrypt...";
			dlg.Filter = "TXT (*.txt)|*.txt";

			// Show open file dialog box
			Nullable<bool> result = dlg.ShowDialog();

			// Process open file dialog box results
			if (result == true)
			{
				EncryptionSettings.FileToEncrypt = dlg.FileName;

				// A default is set only when no encrypted file is chosen yet: picking
				// C:\a\code.txt gives C:\a\code.txt.bin.
				if (String.IsNullOrEmpty(EncryptionSettings.EncryptedFile))
				{
					EncryptionSettings.EncryptedFile = dlg.FileName + ".bin";
				}
			}
		}

		// Browse for the loader location
		private void m_btnLocationLoader_Click(object sender, RoutedEventArgs e)
		{
			Microsoft.Win32.SaveFileDialog dlg = new Microsoft.Win32.SaveFileDialog();

			dlg.Title = "Select the address where new loader will go...";

			// Without a language selection the dialog falls back to listing all files.
			if (languageBox.SelectedValue != null)
			{
				CodeLanguage language = (CodeLanguage)languageBox.SelectedValue;

				switch (language)
				{
					case CodeLanguage.CSharp:
						dlg.Filter = ManagedCSharpWML.CSharp_Filter;
						break;

					case CodeLanguage.VisualBasic:
						dlg.Filter = ManagedCSharpWML.Vb_Filter;
						break;

					// Any other language lists all files.
					default:
						dlg.Filter = "All Files (*.*)|*.*";
						break;
				}
			}
			else
			{
				dlg.Filter = "All Files (*.*)|*.*";
			}

			// Show save file dialog box
			Nullable<bool> result = dlg.ShowDialog();

			// Process save file dialog box results
			if (result == true)
			{
				EncryptionSettings.LoaderFile = dlg.FileName;
			}
		}

		#endregion

		#endregion
	}
}
