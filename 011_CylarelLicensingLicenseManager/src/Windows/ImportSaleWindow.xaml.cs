/*
 * Turns pasted source text into an XElement with an importer type the user picks from a list kept
 * in the owner's application settings. The importer is created by reflection from its stored type
 * name and must implement IStringImporter; its result is exposed through ImportedData. After
 * import, the root element's ISO code and state short-name attributes are matched against the
 * owner's local Country and CountryRegion data, and the IDs found are written back as attributes.
 * The list is loaded in Window_Loaded, falls back to three built-in entries, and every add, remove
 * or import rewrites and saves the settings.
 */
using Cylarel.Licensing.DataExchange;
using Cylarel.Licensing.LicenseManager.Resources;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Cylarel.Licensing.Common;
using Cylarel.Licensing.DataServiceClient.DataEntities;
using System.Xml.Linq;
using Telerik.Windows.Controls;

namespace Cylarel.Licensing.LicenseManager.Windows
{
    /// <summary>
    /// Interaction logic for ImportSaleWindow.xaml
    /// </summary>
    public partial class ImportSaleWindow : Window
    {
        /// <summary>
        /// Result of the import; stays null when nothing was imported.
        /// </summary>
        private XElement _importedData;
        private ImporterDescriptionCollection _importers;
        private MainWindow _mainWindow;

        public ImportSaleWindow()
        {
            InitializeComponent();
        }

        private void importButton_Click(object sender, RoutedEventArgs e)
        {
            ImporterDescription selectedImporter = (ImporterDescription)importerComboBox.SelectedItem;
            // With no importer selected or empty source text nothing is imported, yet the dialog
            // still returns true, so callers must check ImportedData for null.
            if (selectedImporter != null && !string.IsNullOrEmpty(sourceTextBox.Text))
            {
                // Saved before importing so the choice is preselected next time even if the import
                // fails.
                MainWindow.AppSettings.DefaultImporter = selectedImporter.Name;
                MainWindow.AppSettings.Save();
                try
                {
                    // Expects an assembly-qualified name such as those in AddDefaultImporters; an
                    // unresolvable name yields null and skips the import, while a type not
                    // implementing IStringImporter throws on the cast and is caught below.
                    Type importerType = Type.GetType(selectedImporter.Type);
                    if (importerType!=null)
                    {
                        IStringImporter importer = (IStringImporter)Activator.CreateInstance(importerType);

                        this._importedData = importer.Import(sourceTextBox.Text);

                        #region Customer country & region check
                        // The root element itself is treated as the customer record.
                        XElement customerNode = this._importedData;

                        // -1 means not found; the matching ID attribute is written only when a
                        // match gives a real ID.
                        int countryId = -1;
                        int regionId = -1;

                        if (!customerNode.IsAttributeNullOrEmpty(Constants.IsoCodeAttributeTag))
                        {
                            Country country = this.MainWindow.LocalData.Country
                                .Where(c => c.ISOCode == XElementExtension.GetAttribute(customerNode, Constants.IsoCodeAttributeTag))
                                .FirstOrDefault();
                            if (country != null)
                            {
                                countryId = country.CountryID;

                                if (!customerNode.IsAttributeNullOrEmpty(Constants.StateShortNameAttributeTag))
                                {
                                    // A region matches when it belongs to the found country and
                                    // its ShortName starts with the attribute value; for example
                                    // "CA" matches a ShortName beginning with "CA", and the first
                                    // match wins.
                                    CountryRegion region = this.MainWindow.LocalData.CountryRegion
                                        .Where(cr => cr.CountryID == country.CountryID &&
                                            cr.ShortName.StartsWith(XElementExtension.GetAttribute(customerNode, Constants.StateShortNameAttributeTag))).FirstOrDefault();
                                    if (region != null)
                                    {
                                        regionId = region.StateID;
                                    }
                                }
                            }
                        }

                        if (countryId > -1)
                        {
                            customerNode.SetAttributeValue(Constants.IdCountryAttributeTag, countryId.ToString());
                        }

                        if (regionId > -1)
                        {
                            customerNode.SetAttributeValue(Constants.IdStateAttributeTag, regionId.ToString());
                        }
                        #endregion

                    }
                }
                catch (Exception ex)
                {
                    // If the failure happens after Import returned, _importedData still holds that
                    // result.
                    MainWindow.HandleException(Messages.EroareLaImport, ex);
                }
            }
            this.DialogResult = true;
        }

        private void cancelButton_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
        }

        public XElement ImportedData
        {
            get
            {
                return this._importedData;
            }
        }

        private MainWindow MainWindow
        {
            get
            {
                // Caches the owner only when it is a MainWindow; the methods here use this
                // property without null checks, so the window must be owned by a MainWindow before
                // it loads.
                if (this._mainWindow == null && this.Owner != null && this.Owner is MainWindow)
                {
                    this._mainWindow = (MainWindow)this.Owner;
                }
                return this._mainWindow;
            }
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // A null result or any exception from parsing replaces the stored list with the
                // defaults and saves it.
                this._importers = ImporterDescriptionCollection.Parse(this.MainWindow.AppSettings.ImporterList);
                if (this._importers == null)
                {
                    AddDefaultImporters();
                }
            }
            catch
            {
                AddDefaultImporters();
            }

            this.importerComboBox.ItemsSource = this._importers;

            // Leaves nothing selected when the saved default name is not in the list.
            SelectDefaultImporter();
        }


        private void registerNewButton_Click(object sender, RoutedEventArgs e)
        {
            // The registration dialog is owned by the main window rather than by this one.
            RegisterNewProcessorWindow frm = new RegisterNewProcessorWindow();
            frm.Owner = this.MainWindow;
            frm.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            frm.Title = Messages.ResourceText60;

            bool? result = frm.ShowDialog();

            // A name already in the list is added again, and SelectDefaultImporter then picks the
            // first entry with that name.
            if (result.GetValueOrDefault() && result.HasValue && frm.ProcessorName != string.Empty && frm.ProcessorType != string.Empty)
            {
                this._importers.Add(new ImporterDescription() { Name = frm.ProcessorName, Type = frm.ProcessorType });
                this.MainWindow.AppSettings.ImporterList = this._importers.ToString();
                this.MainWindow.AppSettings.DefaultImporter = frm.ProcessorName;
                this.MainWindow.AppSettings.Save();
                SelectDefaultImporter();
            }
        }
        #region Default importer
        private void SelectDefaultImporter()
        {
            ImporterDescription defaultImporter = this._importers.Where(p => p.Name == this.MainWindow.AppSettings.DefaultImporter).FirstOrDefault();
            if (defaultImporter != null)
            {
                this.importerComboBox.SelectedItem = defaultImporter;
            }
        }
        private void AddDefaultImporters()
        {
            this._importers = new ImporterDescriptionCollection();
            // Type strings use the "namespace.type, assembly" form that Type.GetType resolves in
            // importButton_Click.
            this._importers.Add(new ImporterDescription() { Name = Constants.XmlImporter, Type = "Cylarel.Licensing.DataExchange.XmlImporter, Cylarel.Licensing.DataExchange" });
            this._importers.Add(new ImporterDescription() { Name = Constants.JsonImporter, Type = "Cylarel.Licensing.DataExchange.JsonImporter, Cylarel.Licensing.DataExchange" });
            this._importers.Add(new ImporterDescription() { Name = Constants.Base64JsonImporter, Type = "Cylarel.Licensing.DataExchange.Base64JsonImporter, Cylarel.Licensing.DataExchange" });
            this.MainWindow.AppSettings.ImporterList = this._importers.ToString();
            this.MainWindow.AppSettings.Save();
        }
        #endregion

        private void removeProcessorButton_Click(object sender, RoutedEventArgs e)
        {
            if (this.importerComboBox.SelectedItem != null)
            {
                ImporterDescription selectedImporter = (ImporterDescription)this.importerComboBox.SelectedItem;
                // The DefaultImporter setting is not changed here, so removing the default leaves
                // a name SelectDefaultImporter no longer finds.
                this._importers.Remove(selectedImporter);

                this.MainWindow.AppSettings.ImporterList = this._importers.ToString();
                this.MainWindow.AppSettings.Save();

            }
        }


    }
}
