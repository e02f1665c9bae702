/*
 * Chooses an editor template for a license field from its Control string. SelectTemplate accepts
 * LicenseFormat, CustomValues and LicenseCustomValue items. For each, it builds a two-way binding
 * to the item's Value that updates on every change and hands both to the string-based DataTemplate
 * builder; only LicenseFormat can be read-only. The builder splits the string on ';', takes the
 * first part as the editor kind and the later parts as its settings. It then builds a sealed
 * template around a TextBox, RadNumericUpDown, DatePicker, CheckBox or RadComboBox. OwnerWindow
 * must be set before a template names an unknown kind, since that path reports through it.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Markup;
using Cylarel.Licensing.LicenseManager.Converters;
using Telerik.Windows.Controls;
using Telerik.Windows.Data;
using Cylarel.Licensing.DataServiceClient.DataEntities;


namespace Cylarel.Licensing.LicenseManager.Views
{
  public class LicenseRuleEditTemplateSelector : System.Windows.Controls.DataTemplateSelector
  {
      internal MainWindow OwnerWindow { get; set; }

        /// <summary>
        /// Any other item type, including null, gets null, so no template is chosen.
        /// </summary>
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            base.SelectTemplate(item, container);
            LicenseFormat control = item as LicenseFormat;
            if (control != null)
            {

                return DataTemplate(control);
            }
            CustomValues cv = item as CustomValues;
            if (cv != null)
            {
                return CustomTemplate(cv);
            }
            LicenseCustomValue custom = item as LicenseCustomValue;
            if (custom != null)
            {
                return CustomTemplate(custom);
            }
            return null;
        }

        private DataTemplate DataTemplate(LicenseFormat control)
        {
            // A null Readonly flag counts as editable.
            bool columnReadOnly = control.Readonly ?? false;

            Binding valueBinding = new Binding
            {
                Source = control,
                Path = new PropertyPath("Value"),
                Mode = BindingMode.TwoWay,
                UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged
            };

            return DataTemplate(control.Control, columnReadOnly, valueBinding);
        }

        private DataTemplate CustomTemplate(CustomValues custom)
        {

            Binding valueBinding = new Binding
                                       {
                                           Source = custom,
                                           Path = new PropertyPath("Value"),
                                           Mode = BindingMode.TwoWay,
                                           UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged
                                       };
            // Custom values are never read-only.
            return DataTemplate(custom.Control, false, valueBinding); 
        }

        private DataTemplate CustomTemplate(LicenseCustomValue custom)
        {
            Binding valueBinding = new Binding
            {
                Source = custom,
                Path = new PropertyPath("Value"),
                Mode = BindingMode.TwoWay,
                UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged
            };
            return DataTemplate(custom.Control, false, valueBinding); 

        }

        private DataTemplate DataTemplate(string control, bool readOnly, Binding by)
        {
            // A null or empty string is handled as "Text;120", which builds a text box.
            control = string.IsNullOrEmpty(control) ? "Text;120" : control;
            DataTemplate template = new DataTemplate
                                        {
                                            DataType = typeof (LicenseFormat)
                                        };

            DependencyProperty property = null;
            FrameworkElementFactory factory = null;
            FrameworkElementFactory newFactory = null;

            // For example, "ComboBox;Basic|Pro" splits into "ComboBox" and "Basic|Pro".
            string[] parts = control.Split(';');

            string name = parts[0];
            // A name starting with "Cylarel." is cut to its last segment, so "Cylarel.Foo.Numeric"
            // is handled as "Numeric".
            if (name.StartsWith("Cylarel."))
            {
                int lastIndexOf = name.LastIndexOf('.');
                name = name.Substring(lastIndexOf + 1);
            }
            switch (name)
            {
                case "Text":
                    factory = new FrameworkElementFactory(typeof (TextBox));
                    factory.SetValue(TextBox.IsReadOnlyProperty, readOnly);
                    property = TextBox.TextProperty;
                    break;
                // Numeric and Date set a converter on the shared binding before it is applied
                // below: NullableDoubleConverter for the up-down value and DateTimeStringConverter
                // for the picked date.
                case "Numeric":
                    factory = NumericField(parts, readOnly);
                    property = RadNumericUpDown.ValueProperty;
                    by.Converter = new NullableDoubleConverter();
                    break;
                case "Date":
                    factory = new FrameworkElementFactory(typeof(DatePicker));
                    factory.SetValue(UIElement.IsEnabledProperty, !readOnly);
                    property = DatePicker.SelectedDateProperty;
                    by.Converter = new DateTimeStringConverter();
                    break;
                case "CheckBox":
                    factory = new FrameworkElementFactory(typeof (CheckBox));
                    factory.SetValue(UIElement.IsEnabledProperty, !readOnly);
                    // A read-only check box is disabled, shown checked and left without a binding,
                    // since property stays null; an editable one binds IsChecked.
                    if (readOnly)
                    {
                        factory.SetValue(CheckBox.IsCheckedProperty, true);  
                    }
                    else
                    {
                         property = CheckBox.IsCheckedProperty;
                    }
                    break;
                case "ComboBox":
                    factory = new FrameworkElementFactory(typeof (RadComboBox));
                    factory.SetValue(UIElement.IsEnabledProperty, !readOnly);
                    // The choices follow the first ';' and are separated by '|', so
                    // "ComboBox;Basic|Pro" lists Basic and Pro; without them the combo box has no
                    // items.
                    if (parts.Length > 1)
                    {
                        string[] items = parts[1].Split('|');
                        factory.SetValue(RadComboBox.ItemsSourceProperty, items);
                    }
                    property = RadComboBox.SelectedItemProperty;
                    break;
                default:
                    try
                    {
                        // Any other kind is looked up as a type name; a found type gets a template
                        // holding only a ContentPresenter, which is returned unsealed because
                        // factory stays null.
                        Type type = Type.GetType(name);
                        if (type != null)
                        {
                            string xaml = @"<DataTemplate ><ContentPresenter /></DataTemplate>";
                            template = (DataTemplate) XamlReader.Parse(xaml);
                        }
                        else
                        {
                            // When no type is found, a message names it and the empty template is
                            // returned with no visual tree.
                            OwnerWindow.Message("Data string {0}: cannot create type, checking if this is assembly", new object[] { name });
                        }

                    }
                    catch (Exception ex)
                    {
                        OwnerWindow.HandleException("Error processing license format", ex);
                    }

                    break;
            }

            // Only the five known kinds set factory, and of these only Text and Date get the
            // TelerikMetro theme.
            if (factory != null)
            {
                switch (name)
                {
                    case "Text":
                    case "Date":
                        factory.SetValue(StyleManager.ThemeProperty, ThemeManager.FromName("TelerikMetro"));
                        break;
                }

                if (property != null)
                {
                    if (newFactory == null)
                    {
                        factory.SetBinding(property, by);
                    }
                    else
                    {
                        newFactory.SetBinding(property, by);
                    }
                }
                // The visual tree is set before Seal, since a sealed template can no longer be
                // changed.
                template.VisualTree = factory;
                template.Seal();
            }
            return template;
        }

        /// <summary>
        /// Creates a numeric UI element using given min/max range., step is assumed to be 1
        /// </summary>
        /// <param name="records">Array of strings, numeric element may have 3 configuration settings
        /// (Integer);(Minimum);(Maximum);(Step)</param>
        /// <param name="readOnly">Indicates if field is readonly</param>
        /// <returns>The element facrory we can set bindings to</returns>
        private FrameworkElementFactory NumericField(string[] records, bool readOnly)
        {
            // Parts after the name are minimum, maximum and step, each read through
            // ResourceLoader.GetInteger. Missing parts give 0, Int32.MaxValue and 1, so
            // "Numeric;1;10" allows 1 to 10 in steps of 1. Values are always whole numbers.
            FrameworkElementFactory factory = new FrameworkElementFactory(typeof(RadNumericUpDown));
            factory.SetValue(FrameworkElement.HeightProperty, 20.0);
            factory.SetValue(RadNumericUpDown.MaximumProperty, 10000.0);

            factory.SetValue(RadNumericUpDown.IsIntegerProperty,true);

            if (records.Length > 1)
            {
                factory.SetValue(RadNumericUpDown.MinimumProperty, (double)ResourceLoader.GetInteger(records[1], 0));
            }
            else
            {
                factory.SetValue(RadNumericUpDown.MinimumProperty, 0.0);
            }
            if (records.Length > 2)
            {
                factory.SetValue(RadNumericUpDown.MaximumProperty, (double) ResourceLoader.GetInteger( records[2], Int32.MaxValue));
            }
            else
            {
                factory.SetValue(RadNumericUpDown.MaximumProperty, (double) Int32.MaxValue);
            }

            if (records.Length > 3)
            {
                factory.SetValue(RadNumericUpDown.SmallChangeProperty, (double) ResourceLoader.GetInteger( records[3], 1));
            }
            else
            {
                factory.SetValue(RadNumericUpDown.SmallChangeProperty, 1.0);
            }

            // A read-only field disables the whole control instead of only locking its text.
            factory.SetValue(UIElement.IsEnabledProperty, !readOnly);

            factory.SetValue(RadNumericUpDown.NullValueProperty,"");

            return factory;


        }

    }
}
