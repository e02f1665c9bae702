/*
 * Generates a batch of license keys for one license type and can store them as issued keys.
 * Setting SelectedLicenseType builds a placeholder customer and purchase and adds one license rule
 * per chosen format attribute to that purchase. It also places an input control for each rule in
 * formGrid, so the user's input lands in the rules that generation reads through BundlePurchase.
 * Generate asks the owning MainWindow's Processor2 for the requested number of keys and lists them
 * one per line. KeyLines reads them back so the issued-keys button can add each one to LocalData
 * and save. Main is null unless Owner is a MainWindow, and generate, save and Init all go through
 * it.
 */
using System;
using Cylarel.Licensing.LicenseManager.Resources;
using System.Windows;
using Cylarel.Licensing.Common;
using Cylarel.Licensing.UserDataEditor;
using Cylarel.Licensing.DataServiceClient.DataEntities;
using System.Text;
using System.Windows.Controls;
using System.Linq;
using System.Collections.Specialized;
using Telerik.Windows.Controls;
using Cylarel.Logger;

namespace Cylarel.Licensing.LicenseManager.Windows
{
    /// <summary>
    /// Interaction logic for KeyBundleWindow.xaml
    /// </summary>
    public partial class KeyBundleWindow : Window
    {
        private LicenseType type;
        private Customer customer;
        /// <summary>
        /// Created only in the SelectedLicenseType setter, so that setter must run before
        /// BundleCustomer is assigned, because BundleCustomer writes into this purchase.
        /// </summary>
        private Purchase purchase;
        /// <summary>
        /// Cached owner, filled lazily by Main the first time Owner is a MainWindow.
        /// </summary>
        private MainWindow main;

        public KeyBundleWindow ()
        {
            InitializeComponent();
        }
        private void okButton_Click ( object sender, RoutedEventArgs e )
        {
            DialogResult = true;
        }

        private void copyButton_Click ( object sender, RoutedEventArgs e )
        {
            Clipboard.SetDataObject ( keysTextBox.Text );
        }

        private void generateButton_Click ( object sender, RoutedEventArgs e )
        {
            // An empty copies box generates nothing and leaves the existing key text as it is.
            if ( ! copiesNumericUpDown.Value.HasValue )
                return;
            // The cast drops any fraction, so 3.7 copies becomes 3.
            var count = (int)copiesNumericUpDown.Value.Value;
            var keys = Main.Processor2.ListLicenseMessages ( count, SelectedLicenseType, BundleCustomer, BundlePurchase );

            var sb = new StringBuilder ();
            foreach ( var item in keys )
            {
                sb.Append ( item );
                // Every key, including the last, is followed by CRLF, so the text ends with an
                // empty line that KeyLines skips.
                sb.Append ( StringConstant.CRLF );
            }
            keysTextBox.Text = sb.ToString ();
        }

        private MainWindow Main
        {
            get
            {
                if ( main == null && Owner != null && Owner is MainWindow )
                    main = (MainWindow)Owner;
                return main;
            }
        }

        internal LicenseType SelectedLicenseType
        {
            get { return type; }
            set
            {
                type = value;

                //prepare customer and purchase data for generation
                customer = Customer.CreateCustomer ( -1 );
                // Both are rebuilt with id -1 on every type change, which replaces any customer
                // assigned earlier through BundleCustomer.
                purchase = Purchase.CreatePurchase ( -1 );
                purchase.LicenseType = type;
                purchase.Customer = customer;

                // Init reads type and purchase, so it has to run after both are set.
                Init ( formGrid );
            }
        }

        private void Init ( Grid grd )
        {
            //loop through license option types and prepare the inputs
            var attributes = from lf in type.LicenseFormat
                             where lf.Attribute == "title" || lf.Attribute == "name" || lf.Attribute == "userdata_required" || lf.Attribute == "userdata_optional" || lf.Attribute == "userdata_optional_multiline"
                             select lf;
            if ( attributes != null )
            {
                // The first generated input goes into grid row 4 of formGrid.
                int i = 4;
                foreach ( var item in attributes )
                {
                    // A rule is added to the purchase for every matched attribute, even when the
                    // factory returns no control for it.
                    var rule = LicenseRule.CreateLicenseRule ( item.FormatID, purchase.PurchaseID );
                    purchase.LicenseRule.Add ( rule );
                    var control = LicenseControlFactory.CreateRuleControl ( item, rule, Main, LicenseControlFactory.EditUserData );
                    if ( control != null )
                    {
                        grd.Children.Add ( control );

                        control.Margin = new Thickness ( 0, 2, 0, 2 );
                        control.HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch;
                        control.VerticalAlignment = System.Windows.VerticalAlignment.Center;
                        // A UserDataControl spans both columns and gets no label; any other
                        // control sits in column 1, with its label in column 0 of the same row.
                        if ( control is UserDataControl )
                        {
                            System.Windows.Controls.Grid.SetColumn ( control, 0 );
                            System.Windows.Controls.Grid.SetColumnSpan ( control, 2 );
                        }
                        else
                            System.Windows.Controls.Grid.SetColumn ( control, 1 );
                        System.Windows.Controls.Grid.SetRow ( control, i );

                        //add un-editable label
                        if ( ! ( control is UserDataControl ) )
                        {
                            Label label = new Label ();
                            label.Content = item.Label;
                            label.VerticalAlignment = System.Windows.VerticalAlignment.Center;
                            grd.Children.Add ( label );
                            System.Windows.Controls.Grid.SetColumn ( label, 0 );
                            System.Windows.Controls.Grid.SetRow ( label, i );
                        }
                        // The row advances only when a control was placed, so skipped attributes
                        // leave no empty rows.
                        i++;
                    }
                }
            }
        }

        internal Customer BundleCustomer
        {
            get
            {
                return customer;
            }
            set
            {
                customer = value;
                // Throws if purchase is still null, that is, if SelectedLicenseType was never set.
                purchase.Customer = customer;

                customerIdTextBox.Text = customer.CustomerID.ToString ();
                customerNameTextBox.Text = customer.Name;

                saveButton.IsEnabled = false;
            }
        }

        internal Purchase BundlePurchase
        {
            get
            {
                return purchase;
            }
        }

        internal StringCollection KeyLines
        {
            get
            {
                StringCollection result = new StringCollection ();
                int count = keysTextBox.LineCount;
                for ( int i = 0; i < count; i++ )
                {
                    var text = keysTextBox.GetLineText ( i );
                    // GetLineText keeps the line break, so for a line such as "ABC\r\n" the text
                    // is cut at the first CR to give "ABC".
                    if ( text.EndsWith ( StringConstant.CRLF ) )
                        text = text.Substring ( 0, text.IndexOf ( StringConstant.CR ) );

                    // Whitespace-only lines are skipped, but kept lines are added untrimmed.
                    if ( ! string.IsNullOrEmpty ( text.Trim () ) )
                        result.Add ( text );
                }

                return result;
            }
        }

        private void getIssuedKeysButton_Click ( object sender, RoutedEventArgs e )
        {
            // Each key gets its own negative id: the first gets -1, the second -2, and so on.
            int i = -1;
            foreach ( var key in KeyLines )
            {
                Main.LocalData.AddIssuedKeyToLicenseType ( SelectedLicenseType, key, i-- );
            }

            try
            {
                Main.LocalData.SaveChanges ();
            }
            catch ( Exception ex )
            {
                // A failed save is reported through the main window with the save_error message,
                // and the dialog stays open.
                Main.HandleException ( Messages.save_error, ex );
            }
        }
    }
}
