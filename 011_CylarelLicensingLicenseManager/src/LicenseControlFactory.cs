/*
 * Builds the WPF editors, form rows and dialogs a license manager's main window uses, and writes
 * their outcomes into the window's local data context. CreateRuleControl reads a format's control
 * definition and picks an editor, delegating to CreateNumericUpDown and CreateCustomEditor, then
 * binds the editor two-way to a license rule or a rule definition. AddFormRow places such editors
 * in a label/value grid. Editors shown in a window get a button whose Tag carries the editor type
 * and the target text box, which EditUserData can read back. The wait window and saved cursor are
 * shared static state, so ShowWaitCursor must come before StartProgress, SetProgressValue and
 * HideWaitCursor.
 */
using System;
using System.Linq;
using Cylarel.Licensing;
using Cylarel.Licensing.DataServiceClient.DataEntities;
using Microsoft.Win32;
using Telerik.Windows.Controls;
using System.Windows.Data;
using System.Windows.Controls;
using System.Windows;
using Cylarel.Licensing.LicenseManager;
using Cylarel.Licensing.LicenseManager.Windows;
using Cylarel.Licensing.UserDataEditor;
using System.Windows.Media;
using Cylarel.Licensing.Common;
using Cylarel.Licensing.CommonUI;
using System.Windows.Input;

/// <summary>
/// Stateless helpers apart from the two wait-window fields; every member is static and expects to
/// run on the UI thread, since each one creates or touches WPF elements.
/// </summary>
internal static class LicenseControlFactory
{
    /// <summary>
    /// Assigned only by ShowWaitCursor and stays null until then, so StartProgress,
    /// SetProgressValue and HideWaitCursor throw if called first; only one wait window is tracked
    /// at a time.
    /// </summary>
    private static WaitWindow waitWindow;

    /// <summary>
    /// Holds the owner's cursor from ShowWaitCursor so HideWaitCursor can restore it; Show and Hide
    /// calls have to pair one to one, because a second Show before Hide would store the wait cursor
    /// here.
    /// </summary>
    private static Cursor savedCursor;

    /// <summary>
    /// Adds a custom value with a name not yet used on the license type, fills it with the name
    /// derived from the version's crypto provider, and selects it in the combo box.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void AddCustomValue(LicenseType licenseType, RadComboBox comboBox, MainWindow mainWindow)
    {
        Cylarel.Licensing.DataServiceClient.DataEntities.Version version = licenseType.Version;
        // The value comes from Processor2 and depends on the crypto provider of the license type's
        // version, not on the license type itself.
        string newValue = mainWindow.Processor2.GetLicenseTypeName(version.CryptoProvider);
        string nameFormat = ObfuscatedStringTable.cxd;
        string lsNewName = ObfuscatedStringTable.cxe;
        // The counter starts at 1, so the first retry formats 2. If the starting name and the name
        // formatted with 2 are both taken, the loop stops on the name formatted with 3. Names are
        // compared exactly, so case differences count as different names.
        int li = 1;
        while (licenseType.CustomValues.Where(cv => cv.Name == lsNewName).Count() > 0)
        {
            lsNewName = string.Format(nameFormat, ++li);
        }

        // The new value's LicenseID is the license type's ID, and the three flags are all false.
        CustomValues newCustomValue = CustomValues.CreateCustomValues(licenseType.LicenseID, lsNewName, false, false, false);
        newCustomValue.CustomValue = newValue;
        // The value is added to local data before it is selected, so the combo box receives an
        // item that is already tracked.
        mainWindow.LocalData.AddCustomValueToLicenseType(licenseType, newCustomValue);
        comboBox.SelectedItem = newCustomValue;
    }

    /// <summary>
    /// Returns true only when both arguments are non-null and the user confirms the bundle dialog.
    /// A null customer or license type returns false without showing anything.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static bool AddKeyBundleSales(Customer customer, LicenseType licenseType, MainWindow mainWindow)
    {
        bool result = false;
        if (customer != null && licenseType != null)
        {
            KeyBundleWindow bundleWindow = new KeyBundleWindow();
            bundleWindow.Owner = mainWindow;
            bundleWindow.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            bundleWindow.Title = Cylarel.Licensing.LicenseManager.Resources.Messages.ResourceText42;
            bundleWindow.SelectedLicenseType = licenseType;
            bundleWindow.BundleCustomer = customer;
            // ShowDialog returns a nullable bool, and null counts as cancel.
            if (bundleWindow.ShowDialog() ?? false)
            {
                // One purchase is created per key line. An empty collection creates no purchases,
                // but the method still returns true.
                System.Collections.Specialized.StringCollection keys = bundleWindow.KeyLines;
                foreach (string key in keys)
                {
                    // Order matters: the sale is created, its status is updated, and it is
                    // registered in the data context before any rule is written onto it.
                    Purchase purchase = mainWindow.LocalData.AddSaleToCustomer(customer, licenseType, mainWindow.ServiceUser);
                    mainWindow.Processor2.UpdatePurchaseStatus(mainWindow.LocalData, purchase, false);
                    mainWindow.LocalData.AddSaleToDataContext(customer, licenseType, purchase);
                    // The key line goes into one rule. The next five rules are copied from the
                    // bundle window's purchase, so every purchase in the bundle shares those
                    // settings.
                    purchase.SetRule(ObfuscatedStringTable.cxf, key, mainWindow.LocalData);
                    purchase.SetRule(ObfuscatedStringTable.cxg, bundleWindow.BundlePurchase.GetRule(ObfuscatedStringTable.cxh), mainWindow.LocalData);
                    purchase.SetRule(ObfuscatedStringTable.cxi, bundleWindow.BundlePurchase.GetRule(ObfuscatedStringTable.cxj), mainWindow.LocalData);
                    purchase.SetRule(ObfuscatedStringTable.cxk, bundleWindow.BundlePurchase.GetRule(ObfuscatedStringTable.cxl), mainWindow.LocalData);
                    purchase.SetRule(ObfuscatedStringTable.cxm, bundleWindow.BundlePurchase.GetRule(ObfuscatedStringTable.cxn), mainWindow.LocalData);
                    purchase.SetRule(ObfuscatedStringTable.cxo, bundleWindow.BundlePurchase.GetRule(ObfuscatedStringTable.cxp), mainWindow.LocalData);
                }

                result = true;
            }
        }

        return result;
    }

    /// <summary>
    /// Creates the editor for one rule format and binds it to ruleSource, a LicenseRule or
    /// LicenseRuleDefinition. Failures are reported through messenger, and the method returns null
    /// when no editor could be made.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static Control CreateRuleControl(LicenseFormat format, object ruleSource, IMessenger messenger, RoutedEventHandler editHandler)
    {
        // The control definition is a ';'-separated list: the first part names the editor, and the
        // rest are parameters. For example, "T;a;b" gives control type "T" and parameters at
        // indexes 1 and 2.
        string[] controlParams = format.Control.Split(';');
        string controlType = controlParams[0];
        // A null Readonly flag means editable.
        bool isReadOnly = format.Readonly ?? false;
        if (IsRuleFormat(format))
        {
            string
              defaultText =
                format.DefaultValue;
            // The prefix test uses the trimmed, lowercased default value. The cut below uses the
            // trimmed text in its original case.
            if (!
              string.IsNullOrEmpty(
                defaultText) && defaultText.Trim().ToLower().StartsWith(ObfuscatedStringTable.cxq))
            {
                // This drops the first 12 characters, and the remainder replaces the control
                // definition, split on ':' rather than ';'. For example, a remainder of "T:a|b"
                // gives type "T" with parameters ["T", "a|b"].
                defaultText =
                    defaultText.Trim()
                    .Substring
                      (12);
                controlParams =
                    defaultText.Trim().Split(':');
                controlType =
                    controlParams[0];
            }
        }

        // Both casts give null for any other source type. When both are null, the binding path
        // below falls to the definition-side path and the stored default stays empty.
        LicenseRule licenseRule =
                    ruleSource as
                      LicenseRule;

        Cylarel.Licensing.Common.LicenseRuleDefinition row =
            ruleSource as Cylarel.Licensing.Common.LicenseRuleDefinition;

        Binding binding =
            new
              Binding()
            {
                Source = ruleSource
            };

        if (licenseRule != null)
        {
            // A LicenseRule and a rule definition expose their value under different property
            // paths.
            binding.Path = new PropertyPath(ObfuscatedStringTable.cxr);
        }
        else
        {
            binding.Path = new PropertyPath(ObfuscatedStringTable.cxs);
        }

        // TwoWay with PropertyChanged writes each edit back to the source at once, not on focus
        // loss.
        binding.Mode =
          BindingMode.TwoWay;
        binding.UpdateSourceTrigger =
          UpdateSourceTrigger
            .PropertyChanged;
        // These three stay null unless a branch sets them. infoControl is set only for custom
        // editors shown in a window, where the value lives in a text box inside a container.
        DependencyProperty
          valueProperty =
            null;
        Control
          control =
            null;

        Control
          infoControl =
            null;

        // For names starting with this prefix, only the part after the last dot is kept. With no
        // dot, LastIndexOf gives -1 and Substring(0) keeps the whole name.
        if (controlType.StartsWith(ObfuscatedStringTable.cxt))
        {
            int
              lastDot =
                controlType
                  .LastIndexOf(
                    '.');
            controlType =
              controlType
                .Substring(
                  lastDot +
                    1);
        }

        if (controlType ==
              ObfuscatedStringTable.cxu)
        {
            TextBox
              c =
                new
                  TextBox
                  ();
            // A text box stays enabled and is only made read-only. The other built-in editors
            // below are disabled instead.
            c.IsReadOnly =
              isReadOnly;
            valueProperty =
              TextBox
                .TextProperty;
            control =
              c;
        }
        else if (controlType ==
              ObfuscatedStringTable.cxv)
        {
            RadNumericUpDown
              r =
                CreateNumericUpDown(controlParams, isReadOnly);
            valueProperty =
              RadNumericUpDown
                .ValueProperty;
            control =
              r;
        }
        else if (controlType ==
              ObfuscatedStringTable.cxw)
        {
            DatePicker
              dt =
                new
                  DatePicker
                    ();
            dt.IsEnabled =
              !isReadOnly;
            valueProperty =
              DatePicker
                .SelectedDateProperty;
            // The converter turns the stored text value into the picker's date and back.
            binding.Converter =
              new
                DateTimeStringConverter
                  ();
            control =
              dt;
        }
        else if (controlType ==
              ObfuscatedStringTable.cxx)
        {
            CheckBox
              cb =
                new
                  CheckBox
                    ();
            cb.IsEnabled =
              !isReadOnly;
            valueProperty =
              CheckBox
                .IsCheckedProperty;
            control =
              cb;
        }
        else if (controlType ==
              ObfuscatedStringTable.cxy)
        {
            RadComboBox
              cbb =
                new
                  RadComboBox
                    ();
            // The second parameter lists the combo items separated by '|'. For example, "a|b|c"
            // gives three items, and with no second parameter the combo has no items.
            if (controlParams.Length >
                 1)
            {
                string[]
                  p =
                    controlParams[1].Split('|');
                cbb.ItemsSource =
                  p;
            }

            cbb.IsEnabled =
              !isReadOnly;
            valueProperty =
              RadComboBox
                .SelectedItemProperty;
            control =
              cbb;
        }
        else
        {
            try
            {
                // Any other control type is treated as a type name. Type.GetType returns null for
                // an unknown name, which is reported as a message with the name. Exceptions while
                // creating the editor are passed to HandleException, and control stays null.
                Type customEditorType = Type.GetType(controlType);

                if (customEditorType != null)
                {
                    control =
                           CreateCustomEditor(editHandler, customEditorType, ref valueProperty, ref infoControl);
                }
                else
                {
                    messenger.Message(ObfuscatedStringTable.cxz, new object[] { controlType });
                }
            }
            catch (Exception ex)
            {
                messenger.HandleException(ObfuscatedStringTable.cya, ex);
            }
        }

        // A null control is returned as is, with no binding and no theme.
        if (
          control !=
            null)
        {
            // This default is used only to decide whether the numeric editor below gets cleared.
            string
              defaultValue =
                string
                  .Empty;
            if (
              licenseRule !=
                null)
            {
                defaultValue =
                  licenseRule.RuleValue;
            }
            else if (
              row !=
                null)
            {
                defaultValue =
                  row.DefaultValue;
            }

            if (valueProperty !=
                  null)
            {
                // For a windowed custom editor, the binding goes to the inner text box, so the
                // rule value shows there while the container is what gets returned.
                if (infoControl == null)
                {
                    control.
                      SetBinding(
                        valueProperty,
                        binding);
                }
                else
                {
                    infoControl.
                      SetBinding(
                        valueProperty,
                        binding);
                }
            }

            #region RadNumericUpDown

            // With an empty stored value, the numeric editor's Value is set to null. Beforehand,
            // the rule's tracking entry is located by PurchaseID and FormatID and its state saved,
            // and the rule is removed from tracking: deleted if new, detached otherwise. After the
            // reset it is re-added when it was Added, and attached otherwise. If messenger is not
            // a MainWindow, or no entry is found, the value is cleared with the rule still
            // tracked.
            if (controlType ==
                  ObfuscatedStringTable.cyb &&
                string
                  .IsNullOrEmpty(
                    defaultValue
                  ))
            {
                RadNumericUpDown
                  rnu =
                    control as
                      RadNumericUpDown;
                MainWindow
                  mw =
                    messenger as
                      MainWindow;
                System.Data.Services.Client.EntityDescriptor
                  ed =
                    null;
                System.Data.Services.Client.EntityStates
                  state =
                    System.Data.Services.Client.EntityStates
                      .Added;
                if (
                  licenseRule !=
                    null &&
                  mw !=
                    null)
                {
                    ed =
                      mw
                        .LocalData
                        .Entities
                        .Where(e => e.Entity is LicenseRule && (e.Entity as LicenseRule).PurchaseID == licenseRule.PurchaseID && (e.Entity as LicenseRule).FormatID == licenseRule.FormatID)
                        .FirstOrDefault();
                    if (
                      ed !=
                        null)
                    {
                        state =
                          ed
                            .State;
                        if (
                          mw
                            .LocalData
                            .IsNew(
                              licenseRule))
                        {
                            mw
                              .LocalData
                              .
                              DeleteObject(
                                licenseRule);
                        }
                        else
                        {
                            mw
                              .LocalData
                              .
                              Detach(
                                licenseRule);
                        }
                    }
                }

                // SetCurrentValue changes the value without removing the binding set above.
                rnu.
                  SetCurrentValue(
                    RadNumericUpDown
                      .ValueProperty,
                    null);
                if (
                  licenseRule !=
                    null &&
                  mw !=
                    null &&
                  ed !=
                    null)
                {
                    if (
                      state ==
                        System.Data.Services.Client.
                        EntityStates
                          .Added)
                    {
                        mw.
                          LocalData
                          .
                          AddToLicenseRule(licenseRule);
                    }
                    else
                    {
                        // Attaching puts the rule back into the named entity set as unchanged,
                        // whatever non-Added state it had before.
                        mw
                          .LocalData
                          .
                          AttachTo(
                            ObfuscatedStringTable.cyc,
                            licenseRule);
                    }
                }
            }

            #endregion RadNumericUpDown

            if (controlType ==
                  ObfuscatedStringTable.cyd ||
                controlType ==
                  ObfuscatedStringTable.cye)
            {
                // Only these two control types get the named theme applied.
                StyleManager.SetTheme(control, ThemeManager.FromName(ObfuscatedStringTable.cyf));
            }
        }

        return
          control;
    }

    /// <summary>
    /// True when the format's Attribute equals either of two fixed table strings. Only such formats
    /// may have their control definition replaced by their default value in CreateRuleControl.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static bool IsRuleFormat(LicenseFormat format)
    {
        return format.Attribute == ObfuscatedStringTable.cyg || format.Attribute == ObfuscatedStringTable.cyh;
    }

    /// <summary>
    /// Reads parameters by index: 1 is the minimum, default 0; 2 is the maximum, default
    /// int.MaxValue; 3 is the step, default 1. When a parameter is present, GetInteger receives
    /// that same default as its second argument. With parameters ["T"] only, the range is 0 to
    /// int.MaxValue in steps of 1. Whole numbers only, with a fixed height of 20.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static RadNumericUpDown CreateNumericUpDown(string[] controlParams, bool isReadOnly)
    {
        RadNumericUpDown numericUpDown =
                          new
                            RadNumericUpDown
                              ();
        numericUpDown.
          Height =
            20
          ;
        numericUpDown.
          Maximum =
            (double)
              10000;
        numericUpDown.
          IsInteger =
            true;
        if (
          controlParams.Length >
            1)
        {
            numericUpDown.
              Minimum =
                (
                double
                )
                  Cylarel.Licensing.ResourceLoader
                    .GetInteger(
                      controlParams[
                      1],
                      0);
        }
        else
        {
            numericUpDown.
              Minimum =
                (double)
                  0;
        }

        if (
          controlParams.Length >
            2)
        {
            numericUpDown.
              Maximum =
                (
                double
                )
                  Cylarel.Licensing.ResourceLoader
                    .GetInteger(
                      controlParams[
                      2],
                      int
                        .
                          MaxValue);
        }
        else
        {
            numericUpDown.
              Maximum =
                (double
                )
                  int
                    .
                      MaxValue;
        }

        if (
          controlParams.Length >
            3)
        {
            numericUpDown.
              SmallChange =
                (
                double
                )
                  Cylarel.Licensing.ResourceLoader
                    .GetInteger(
                      controlParams[
                      3],
                      1);
        }
        else
        {
            numericUpDown.
              SmallChange =
                (double)
                  1;
        }

        numericUpDown.
          IsEnabled =
            !isReadOnly;
        // Empty text is set as the null value, which is what the editor is given when
        // CreateRuleControl clears it.
        numericUpDown.
          NullValue =
            "";
        return
          numericUpDown;
    }

    internal delegate void
          DependencyValueHandler
      (
        DependencyProperty
          p,
        object
          o);

    /// <summary>
    /// Instantiates editorType through its parameterless constructor; a type that is not a Control
    /// makes the cast throw, which CreateRuleControl catches. A plain control returns with
    /// valueProperty left as passed, so it gets no binding. A UserDataControl binds through
    /// UserDataProperty, unless it wants a window. Then it is replaced by a container holding a
    /// read-only text box and an edit button, and the text box becomes the bound infoControl.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static Control CreateCustomEditor(RoutedEventHandler editHandler, Type editorType, ref DependencyProperty valueProperty, ref Control infoControl)
    {
        Control control =
          (Control)
          Activator
            .CreateInstance(
              editorType);
        Cylarel.Licensing.UserDataEditor.UserDataControl
          uc =
            control as
              Cylarel.Licensing.UserDataEditor.UserDataControl;
        if (
          uc !=
            null)
        {
            if (
              uc
                .ShowInWindow)
            {
                UserControl
                  container =
                    new
                      UserControl
                    ();

                Grid
                  grid =
                    new
                      Grid
                    ();
                container.
                  Content =
                    grid;
                ColumnDefinition
                  column =
                    new
                      ColumnDefinition
                    ();
                // The star widths split the row 80:20 between the text box and the button.
                column.
                  Width =
                    new
                      GridLength
                        (
                        80,
                        GridUnitType
                          .Star);
                grid.
                  ColumnDefinitions
                  .Add(
                    column);
                column =
                  new
                    ColumnDefinition
                  ();
                column.
                  Width =
                    new
                      GridLength
                        (
                        20,
                        GridUnitType
                          .Star);
                grid.
                  ColumnDefinitions
                  .Add(
                    column);
                TextBox
                  textBox =
                    new
                      TextBox
                    ();
                textBox.
                  HorizontalAlignment =
                    HorizontalAlignment
                      .Stretch;
                textBox.
                  IsReadOnly =
                    true;
                grid.
                  Children
                  .Add(
                    textBox);
                Grid
                  .
                  SetColumn(
                    textBox,
                    0);
                Button
                  button =
                    new
                      Button
                    ();
                button.
                  HorizontalContentAlignment =
                    HorizontalAlignment
                      .Center;
                button.
                  Margin =
                    new
                      Thickness
                        (
                        5,
                        0,
                        0,
                        0);
                TextBlock
                  buttonText =
                    new
                      TextBlock
                    ();
                buttonText.
                  Text =
                    uc
                      .ButtonText;
                buttonText.
                  TextAlignment =
                    TextAlignment
                      .Center;
                button.
                  Content =
                    buttonText;
                // The Tag carries the editor type and the text box, so a click handler such as
                // EditUserData can build the editor and write its result back into the text box.
                button.
                  Tag =
                    new
                      object
                      []
                        {
                            editorType,textBox
                        };
                // The click handler is supplied by the caller. This method only attaches it.
                button.
                  Click +=
                    editHandler;
                grid.
                  Children
                  .Add(
                    button);
                Grid
                  .
                  SetColumn(
                    button,
                    1);
                // Replacing the ref arguments tells the caller to return the container but bind
                // the inner text box's Text.
                infoControl =
                  textBox;
                control =
                  container;
                valueProperty =
                  TextBox
                  .TextProperty;
            }
            else
            {
                valueProperty =
                  UserDataControl
                    .UserDataProperty;
            }
        }

        return
          control;
    }

    /// <summary>
    /// Lets the user pick a folder through a file dialog. A file need not exist, and a preset file
    /// name allows navigating and confirming. The folder part of the chosen path goes into the text
    /// box.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void BrowseDirectory(TextBox textBox, string initialDirectory)
    {
        OpenFileDialog
          dialog =
            new
              OpenFileDialog
                ();
        dialog.
          InitialDirectory =
            initialDirectory;
        dialog.
          Title =
            ObfuscatedStringTable
              .cyi;
        dialog.
          CheckFileExists =
            false;
        dialog.
          FileName =
            ObfuscatedStringTable
              .eft;
        dialog.
          Filter =
            ObfuscatedStringTable
              .cyj;
        // Value is false on cancel, so the text box is left alone.
        if (
          dialog.ShowDialog()
            .
            Value)
        {
            string
              directory =
                System.IO.Path
                  .GetDirectoryName(
                    dialog.FileName);
            // GetDirectoryName gives null for a root path, so picking at a drive root leaves the
            // text unchanged.
            if (
              !
              string
                .IsNullOrEmpty(
                  directory))
            {
                textBox
                  .
                  Text =
                    directory;
            }
        }
    }

    /// <summary>
    /// Runs only when the strict entitlement check passes; otherwise it returns false with no
    /// dialog and no save. When it passes, changes are saved on both confirm and cancel. The ref
    /// customer is replaced by whichever customer the dialog ends on.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static bool ShowSaleDialog(ref Customer customer, LicenseType licenseType, Purchase purchase, MainWindow mainWindow, bool customerFixed, bool transfer, Customer fromCustomer)
    {
        bool
          result =
            false;
        if (
          mainWindow
            .DataOperations
            .ValidateEntitlementStrict(
              mainWindow
                .LocalData,
              ObfuscatedStringTable
                .cyk,
              false))
        {
            SaleWindow
              saleWindow =
                new
                  SaleWindow
                    ();
            saleWindow.
              Title =
                transfer
                  ? Cylarel.Licensing.LicenseManager.Resources.Messages.ResourceText69
                  : Cylarel.Licensing.LicenseManager.Resources.Messages.ResourceText05;
            saleWindow.
              Owner =
                mainWindow;
            saleWindow.
              WindowStartupLocation =
                WindowStartupLocation
                  .CenterOwner;
            saleWindow.
              Customer =
                customer;
            saleWindow.
              Purchase =
                purchase;
            // A fixed customer disables searching, so the dialog keeps the customer it was given.
            saleWindow.
              CustomerSearchEnabled =
                !customerFixed;
            result =
              saleWindow.ShowDialog()
                ??
                false;
            if (
              result)
            {
                // Three cases on confirm. If search was allowed and the same customer was kept,
                // that customer is added to the data context. If a different customer was picked,
                // a new sale is moved onto them, while a transfer leaves the purchase as is. A
                // fixed customer with an unchanged ID skips both and goes straight to recording
                // the sale.
                if (
                  !
                  customerFixed &&
                  customer
                    .CustomerID ==
                  saleWindow
                    .Customer
                    .
                    CustomerID)
                {
                    mainWindow
                      .LocalData
                      .
                      AddCustomerToDataContext(
                        customer);
                }
                else if (
                  customer
                    .CustomerID !=
                  saleWindow
                    .Customer
                    .
                    CustomerID)
                {
                    if (
                      !
                      transfer)
                    {
                        purchase
                          .
                          Customer =
                            saleWindow
                              .
                              Customer;
                        purchase
                          .
                          CustomerID =
                            saleWindow
                              .
                              Customer
                              .
                              CustomerID;
                        // The purchase gets its customer reference and ID set first, then joins
                        // the new customer's purchase list, so both sides agree.
                        saleWindow
                          .
                          Customer
                          .
                          Purchase
                          .
                          Add(
                            purchase);
                    }

                    customer =
                      saleWindow
                        .Customer;
                }

                // The dialog lets go of the entities before they are recorded in local data.
                saleWindow.
                  Purchase =
                    null;
                saleWindow.
                  Customer =
                    null;
                // A transfer moves the purchase from fromCustomer to the final customer. Otherwise
                // the sale is recorded under the final customer and license type.
                if (
                  transfer)
                {
                    mainWindow
                      .
                      LocalData
                      .
                      TransferSaleToCustomer(
                        fromCustomer,
                        customer,
                        purchase);
                }
                else
                {
                    mainWindow
                      .
                      LocalData
                      .
                      AddSaleToDataContext(
                        customer,
                        licenseType,
                        purchase);
                }
            }
            else if (
              !
              transfer)
            {
                // On cancel of a new sale, the sale is undone. If the customer was itself created
                // for this sale and is still in the Added state, it is deleted too. A cancelled
                // transfer changes nothing here.
                mainWindow.
                  LocalData
                  .
                  UndoAddSale(
                    customer,
                    licenseType,
                    purchase);
                System.Data.Services.Client.EntityDescriptor
                  eT =
                    mainWindow
                      .LocalData
                      .
                      GetEntityDescriptor
                        (
                          customer);
                if (
                  eT !=
                    null &&
                  eT
                    .State ==
                  System.Data.Services.Client.EntityStates
                    .Added)
                {
                    mainWindow
                      .LocalData
                      .
                      DeleteObject(
                        customer);
                }
            }

            // Any local customer with CustomerID -1 is deleted before saving, whatever the dialog
            // result.
            Customer
              oC =
                mainWindow
                  .LocalData
                  .
                  Customer
                  .
                  Where(
                    o =>
                      o
                        .
                        CustomerID ==
                      -1 &&
                      true
                        ==
                      true)
                  .
                  FirstOrDefault();
            if (
              oC !=
                null)
            {
                mainWindow
                  .LocalData
                  .
                  DeleteObject(
                    oC);
            }

            mainWindow.LocalData.SaveChanges();
        }

        return
          result;
    }

    /// <summary>
    /// Swaps the owner's cursor for the wait cursor and opens the wait window centred on the owner.
    /// Show does not block, so the caller continues its work while the window is up.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void ShowWaitCursor(Window owner)
    {
        savedCursor =
          owner.Cursor;
        owner.Cursor =
          Cursors
            .Wait;
        waitWindow =
          new
            WaitWindow
              ();
        waitWindow.Owner =
          owner;
        waitWindow.
          WindowStartupLocation =
            WindowStartupLocation
              .CenterOwner;
        waitWindow.Show();
    }

    /// <summary>
    /// Resets the bar to 0, sets its range and makes it visible. For example, StartProgress(40)
    /// followed by SetProgressValue(10) shows the bar a quarter full.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void StartProgress(int maximum)
    {
        waitWindow.Bar.Value = 0;
        waitWindow.Bar.Maximum = maximum;
        waitWindow.Bar.Visibility = Visibility.Visible;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetProgressValue(int value)
    {
        waitWindow.Bar.Value = value;
    }

    /// <summary>
    /// Restores the saved cursor and closes the window. A closed WPF window cannot be shown again,
    /// so the next ShowWaitCursor creates a new one.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void HideWaitCursor(Window owner)
    {
        owner.Cursor = savedCursor;
        waitWindow.Bar.Visibility = Visibility.Collapsed;
        waitWindow.Close();
    }

    /// <summary>
    /// Appends one grid row and puts the control in column 1 with a label in column 0. A
    /// UserDataControl spans both columns and gets no label. A null control still adds the row and
    /// its label.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void AddFormRow(string labelText, Control control, Grid grid)
    {
        GridLengthConverter
          converter =
            new
              GridLengthConverter
                ();
        RowDefinition
          row =
            new
              RowDefinition
                ();
        // The row height comes from a fixed table string parsed by GridLengthConverter, the same
        // parser XAML uses for heights such as "Auto" or "*".
        row.
          Height =
            (GridLength
            )
              converter.
                ConvertFromString(
                  ObfuscatedStringTable
                    .cym);
        grid.
          RowDefinitions
            .
            Add(
              row);
        if (
          control !=
            null)
        {
            grid.
              Children
                .
                Add(
                  control);
            control.
              Margin =
                new
                  Thickness
                    (
                    5,
                    0,
                    5,
                    0);
            control.
              HorizontalAlignment =
                HorizontalAlignment
                  .Stretch;
            control.
              VerticalAlignment =
                VerticalAlignment
                  .Center;
            if (
              control
                is
                  Cylarel.Licensing.UserDataEditor.UserDataControl)
            {
                Grid
                  .
                  SetColumn(
                    control,
                    0);
                Grid
                  .
                  SetColumnSpan(
                    control,
                    2);
            }
            else
            {
                Grid
                  .
                  SetColumn(
                    control,
                    1);
            }

            // The row was appended above, so Count - 1 is its index. For example, a grid with
            // three rows puts the new items in row 3.
            Grid
              .
              SetRow(
                control,
                grid
                  .
                  RowDefinitions
                  .Count -
                  1);
        }

        if (
          !
          (
          control
          is
          Cylarel.Licensing.UserDataEditor.UserDataControl)
        )
        {
            Label
              label =
                new
                  Label
                ();
            label.
              Content =
                labelText;
            label.
              VerticalAlignment =
                VerticalAlignment
                  .Center;
            grid.
              Children
                .
                Add(
                  label);
            Grid
              .
              SetColumn(
                label,
                0);
            Grid
              .
              SetRow(
                label,
                grid
                  .
                  RowDefinitions
                  .Count -
                  1);
        }
    }

    /// <summary>
    /// Click handler that opens a UserDataControl editor in a dialog for a text box's value. The
    /// editor type and text box come from the button's Tag. Failing that, they come from the
    /// button's LicenseFormat DataContext: the type from the first ';' part of its control
    /// definition, and the text box looked up by name in the button's parent.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void EditUserData(object sender, RoutedEventArgs e)
    {
        Button
          button =
            sender as
              Button;
        if (
          button !=
            null)
        {
            object[]
              editorArgs =
                null;
            if (
              button.Tag !=
                null)
            {
                // A Tag that is not an object array yields null here, and the click then does
                // nothing.
                editorArgs =
                  button.Tag as
                    object
                    [];
            }
            else
            {
                LicenseFormat
                  format =
                    button.
                      DataContext as
                      LicenseFormat;
                if (
                  format !=
                    null &&
                  button
                    .Parent !=
                    null)
                {
                    string
                      controlDefinition =
                        format.Control;
                    string[]
                      parts =
                        controlDefinition.Split(
                          ';');
                    string
                      typeName =
                        parts[0];
                    Type
                      controlType =
                        Type
                          .GetType(
                            typeName);
                    editorArgs =
                      new
                        object
                        [2];
                    editorArgs[0] =
                      controlType;
                    editorArgs[
                      1] =
                      ((FrameworkElement)button.Parent)
                      .
                      FindName(ObfuscatedStringTable.cyn);
                }
            }

            if (editorArgs != null)
            {
                Type editorType = editorArgs[0] as Type;
                UserDataControl editor = Activator.CreateInstance(editorType) as UserDataControl;
                TextBox textBox = editorArgs[1] as TextBox;
                // The editor starts from the text box's current text, so a bound rule value shows
                // up in the editor.
                editor.UserData = textBox.Text;
                UserControlWindow window = new UserControlWindow();
                window.Title = string.IsNullOrEmpty(editor.WindowTitle)
                  ? Cylarel.Licensing.LicenseManager.Resources.Messages.ResourceText24
                  : editor.WindowTitle;
                // Width is the editor's width plus 60, but at least 200. For example, 300 gives
                // 360 and 100 gives 200. Height is always the editor's height plus 100.
                window.
                  Width =
                    Math.
                      Max(
                        200,
                        editor.
                          Width +
                          60
                      );
                window.
                  Height =
                    editor.
                      Height +
                      100;
                window.
                  Viewer.
                  Content =
                    editor;
                MainWindow
                  mainWindow =
                    Application
                      .
                      Current
                      .
                      MainWindow as
                      MainWindow;
                window.
                  Owner =
                    mainWindow;
                window.
                  WindowStartupLocation =
                    WindowStartupLocation
                      .CenterOwner;
                // Only a confirmed dialog copies the editor's data back. Through the two-way
                // binding set in CreateRuleControl, this updates the rule value.
                if (
                  window.ShowDialog()
                    ??
                    false)
                {
                    textBox.
                      Text =
                        editor.UserData;
                }

                // Clearing the viewer detaches the editor from the closed window.
                window.
                  Viewer.
                  Content =
                    null;
            }
        }
    }
}
