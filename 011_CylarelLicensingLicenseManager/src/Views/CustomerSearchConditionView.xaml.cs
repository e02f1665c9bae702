/*
 * Edits a customer search condition. When the main window is set, it passes the window to the
 * nested customer view and fills the product and user combo boxes from the window's local data,
 * and any failure is reported through the window. When the bound condition changes, the view moves
 * its collection-changed subscription from the old rule list to the new one and rebuilds the rule
 * grid. Buttons clear the start or end date, and a dialog adds copies of the chosen rule
 * definitions to the condition.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Cylarel.Licensing.Common;
using Cylarel.Licensing.DataServiceClient;
using Cylarel.Licensing.DataServiceClient.DataEntities;
using Cylarel.Licensing.LicenseManager.Windows;
using Telerik.Windows.Controls;

namespace Cylarel.Licensing.LicenseManager.Views
{
    public partial class CustomerSearchConditionView : DataViewBase
    {
        protected override void OnMainWindowChanged()
        {
            base.OnMainWindowChanged();
            // The nested view gets the window even when it is null, so it is cleared along with
            // this view.
            this.customerView.MainWindow = MainWindow;
            if (MainWindow != null)
            {
                try
                {
                    this.productComboBox.ItemsSource = MainWindow.LocalData.Products;
                    this.userComboBox.ItemsSource = MainWindow.LocalData.UserList;
                }
                catch (Exception er)
                {
                    MainWindow.HandleException(CultureData.Instance.TIPS_ERROR_SERVICE_FAIL, er);
                }
            }
        }

        /// <summary>
        /// The old condition is unhooked first, so a replaced condition no longer triggers grid
        /// rebuilds for this view.
        /// </summary>
        private void CustomerConditionChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if(e.OldValue!=null)
            {
                var customerSearchCondition = e.OldValue as CustomerSearchConditionClient;
                customerSearchCondition.LicenseRules.CollectionChanged -= this.LicenseRulesCollectionChanged;
            }

            if (e.NewValue != null)
            {
                var customerSearchCondition = e.NewValue as CustomerSearchConditionClient;
                customerSearchCondition.LicenseRules.CollectionChanged += this.LicenseRulesCollectionChanged;
                // The handler is called directly with null arguments because the event fires only
                // on later changes. This makes the grid show the rules the new condition already
                // holds.
                this.LicenseRulesCollectionChanged(sender, null);
            }
        }

        private void LicenseRulesCollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // The grid is emptied before it is rebuilt. Otherwise each change would add duplicate
            // rows.
            this.ruleGrid.RowDefinitions.Clear();
            this.ruleGrid.Children.Clear();
            // The condition is read from DataContext rather than from the event arguments, so the
            // direct call with null arguments still works.
            var condition = this.DataContext as CustomerSearchConditionClient;
            if (condition != null)
            {
                foreach (var rule in condition.LicenseRules)
                {
                    // License-count rules get no row here. The selection dialog skips them too.
                    if(rule.Attribute!=ConfigNames.AttributeLicenseCount)
                    {
                        var ruleFormat = LicenseFormat.CreateLicenseFormat(-1);
                        rule.CopyToFormat(ruleFormat);

                        var control = LicenseControlFactory.CreateRuleControl(ruleFormat, rule, this.MainWindow, LicenseControlFactory.EditUserData);

                        LicenseControlFactory.AddFormRow(rule.Label, control, this.ruleGrid);
                    }
                }
            }
        }

        private void ClearClickHandler(object sender, RoutedEventArgs e)
        {
            var condition = this.DataContext as CustomerSearchConditionClient;
            var button = sender as Button;
            if (condition != null && button != null && button.Tag != null)
            {
                var tag = button.Tag as string;
                // Only the two known tags act. A button with any other tag changes nothing.
                if (tag == Constants.Start)
                {
                    condition.StartDate = null;
                }
                else if (tag == Constants.End)
                {
                    condition.EndDate = null;
                }
            }
        }

        private void SelectLicenseRulesClick(object sender, RoutedEventArgs e)
        {
            var condition = this.DataContext as CustomerSearchConditionClient;
            var window = new SelectLicenseRuleWindow();
            window.Owner = MainWindow;
            window.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            var result = window.ShowDialog();
            if (result == true)
            {
                // The selection holds plain objects, so each item is cast to a rule definition.
                foreach (LicenseRuleDefinition rule in window.SelectedRules)
                {
                    if(rule.Attribute!=ConfigNames.AttributeLicenseCount)
                        condition.LicenseRules.Add(rule.Clone());
                }
            }
        }
    }
}
