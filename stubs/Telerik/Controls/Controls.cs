// Stand-in for the general Telerik WPF controls and helpers the code uses (view-model base,
// converters, buttons, combo box, numeric input, busy indicator, context menu, tile view, pager,
// collection navigator, tree-walking extensions). Plain WPF controls with the members the callers
// use; they carry no Telerik look or behaviour.
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;

namespace Telerik.Windows.Controls
{
    public abstract class ViewModelBase : INotifyPropertyChanged, IDisposable
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public void Dispose()
        {
            Dispose(true);
        }

        protected virtual void Dispose(bool disposing)
        {
        }

        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    public class BoolToVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is bool && (bool)value ? Visibility.Visible : Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is Visibility && (Visibility)value == Visibility.Visible;
        }
    }

    public static class ParentOfTypeExtensions
    {
        /// <summary>The nearest ancestor of the type in the visual tree, or null.</summary>
        public static T ParentOfType<T>(this DependencyObject element) where T : DependencyObject
        {
            DependencyObject parent = element == null ? null : GetParent(element);
            while (parent != null && !(parent is T))
            {
                parent = GetParent(parent);
            }

            return parent as T;
        }

        public static T GetVisualParent<T>(this DependencyObject element) where T : DependencyObject
        {
            return element.ParentOfType<T>();
        }

        /// <summary>With searchLogicalTree false only the visual tree is walked.</summary>
        public static T GetVisualParent<T>(this DependencyObject element, bool searchLogicalTree) where T : DependencyObject
        {
            // searchLogicalTree is ignored in this stub: the walk is the same as ParentOfType's,
            // which climbs to the logical parent wherever an element has no visual one, whatever
            // the flag says.
            return element.ParentOfType<T>();
        }

        private static DependencyObject GetParent(DependencyObject element)
        {
            return element is Visual ? VisualTreeHelper.GetParent(element) ?? LogicalTreeHelper.GetParent(element) : LogicalTreeHelper.GetParent(element);
        }
    }

    public class RadButton : Button
    {
    }

    public class RadComboBox : ComboBox
    {
    }

    public class RadBusyIndicator : ContentControl
    {
        public static readonly DependencyProperty IsBusyProperty =
            DependencyProperty.Register("IsBusy", typeof(bool), typeof(RadBusyIndicator), new PropertyMetadata(false));

        /// <summary>
        /// IsBusy only stores the flag here and nothing is drawn, unlike Telerik's indicator, which
        /// covers its content with a busy animation while the flag is true; IsIndeterminate,
        /// BusyContent and ProgressValue are likewise only stored.
        /// </summary>
        public bool IsBusy
        {
            get { return (bool)GetValue(IsBusyProperty); }
            set { SetValue(IsBusyProperty, value); }
        }

        public bool IsIndeterminate { get; set; }

        public object BusyContent { get; set; }

        public double ProgressValue { get; set; }
    }

    public class RadRangeBaseValueChangedEventArgs : RoutedEventArgs
    {
        public RadRangeBaseValueChangedEventArgs(double? oldValue, double? newValue)
        {
            OldValue = oldValue;
            NewValue = newValue;
        }

        public double? OldValue { get; private set; }

        public double? NewValue { get; private set; }
    }

    public class RadNumericUpDown : TextBox
    {
        public static readonly DependencyProperty ValueProperty =
            DependencyProperty.Register("Value", typeof(double?), typeof(RadNumericUpDown), new PropertyMetadata(null, OnValueChanged));

        public event EventHandler<RadRangeBaseValueChangedEventArgs> ValueChanged;

        public double? Value
        {
            get { return (double?)GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }

        public double Minimum { get; set; }

        public double Maximum { get; set; }

        private static void OnValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var control = (RadNumericUpDown)d;
            // Unlike Telerik's control, this stub does not coerce the value into Minimum and
            // Maximum or round it for IsInteger, shows empty text instead of NullValue for a null
            // value, and never passes typed text back to Value; for example, Value 250 with
            // Maximum 100 stays 250 and shows as 250.
            control.Text = e.NewValue == null ? string.Empty : ((double)e.NewValue).ToString(CultureInfo.CurrentCulture);
            control.ValueChanged?.Invoke(control, new RadRangeBaseValueChangedEventArgs((double?)e.OldValue, (double?)e.NewValue));
        }

        public bool IsInteger { get; set; }

        // Members the License Manager (011) sets through element factories: each property keeps
        // the CLR property of the same name in step.
        public static readonly DependencyProperty MinimumProperty =
            DependencyProperty.Register("Minimum", typeof(double), typeof(RadNumericUpDown), new PropertyMetadata(0.0, (d, e) => ((RadNumericUpDown)d).Minimum = (double)e.NewValue));

        public static readonly DependencyProperty MaximumProperty =
            DependencyProperty.Register("Maximum", typeof(double), typeof(RadNumericUpDown), new PropertyMetadata(100.0, (d, e) => ((RadNumericUpDown)d).Maximum = (double)e.NewValue));

        public static readonly DependencyProperty IsIntegerProperty =
            DependencyProperty.Register("IsInteger", typeof(bool), typeof(RadNumericUpDown), new PropertyMetadata(false, (d, e) => ((RadNumericUpDown)d).IsInteger = (bool)e.NewValue));

        public static readonly DependencyProperty SmallChangeProperty =
            DependencyProperty.Register("SmallChange", typeof(double), typeof(RadNumericUpDown), new PropertyMetadata(1.0));

        /// <summary>The text shown while the value is null.</summary>
        public static readonly DependencyProperty NullValueProperty =
            DependencyProperty.Register("NullValue", typeof(string), typeof(RadNumericUpDown), new PropertyMetadata(string.Empty));

        public double SmallChange
        {
            get { return (double)GetValue(SmallChangeProperty); }
            set { SetValue(SmallChangeProperty, value); }
        }

        public string NullValue
        {
            get { return (string)GetValue(NullValueProperty); }
            set { SetValue(NullValueProperty, value); }
        }
    }

    public class RadTileView : ItemsControl
    {
    }

    public class RadTileViewItem : ContentControl
    {
        /// <summary>
        /// This stub never raises the event, while Telerik's item raises it before a tile moves.
        /// </summary>
        public event EventHandler<RadRoutedEventArgs> PreviewPositionChanged;
    }

    /// <summary>Moves through a collection; the current item is that of the collection's default view.</summary>
    public class RadCollectionNavigator : Control
    {
        public static readonly DependencyProperty SourceProperty =
            DependencyProperty.Register("Source", typeof(object), typeof(RadCollectionNavigator), new PropertyMetadata(null));

        public object Source
        {
            get { return GetValue(SourceProperty); }
            set { SetValue(SourceProperty, value); }
        }

        public int CurrentIndex
        {
            get { return View == null ? -1 : View.CurrentPosition; }
            set
            {
                if (View != null)
                {
                    View.MoveCurrentToPosition(value);
                }
            }
        }

        public object CurrentItem
        {
            get { return View == null ? null : View.CurrentItem; }
        }

        private ICollectionView View
        {
            get { return Source == null ? null : CollectionViewSource.GetDefaultView(Source); }
        }
    }

    public class RadDataPager : Control
    {
        public static readonly DependencyProperty SourceProperty =
            DependencyProperty.Register("Source", typeof(object), typeof(RadDataPager), new PropertyMetadata(null));

        public object Source
        {
            get { return GetValue(SourceProperty); }
            set { SetValue(SourceProperty, value); }
        }

        /// <summary>The source loads only its first page (RadDataServiceDataSource.PageSize), so it is there.</summary>
        public bool MoveToFirstPage()
        {
            return true;
        }
    }

    /// <summary>A context menu that can tell which element it was opened on.</summary>
    public class RadContextMenu : ContextMenu
    {
        public static readonly DependencyProperty ContextMenuProperty =
            DependencyProperty.RegisterAttached("ContextMenu", typeof(RadContextMenu), typeof(RadContextMenu), new PropertyMetadata(null, OnContextMenuChanged));

        private DependencyObject clickedElement;

        public event RoutedEventHandler Opening;

        public static RadContextMenu GetContextMenu(DependencyObject element)
        {
            return (RadContextMenu)element.GetValue(ContextMenuProperty);
        }

        public static void SetContextMenu(DependencyObject element, RadContextMenu value)
        {
            element.SetValue(ContextMenuProperty, value);
        }

        /// <summary>The element of the type at or above the point where the menu was opened.</summary>
        public T GetClickedElement<T>() where T : DependencyObject
        {
            DependencyObject element = clickedElement;
            while (element != null && !(element is T))
            {
                element = element is Visual ? VisualTreeHelper.GetParent(element) : LogicalTreeHelper.GetParent(element);
            }

            return element as T;
        }

        protected override void OnOpened(RoutedEventArgs e)
        {
            var target = PlacementTarget as UIElement;
            clickedElement = target == null ? null : target.InputHitTest(Mouse.GetPosition(target)) as DependencyObject;
            // Opening is raised from OnOpened, after the menu is already open, so marking it
            // handled does not keep the menu shut as it does for Telerik's Opening; the clicked
            // element is whatever lies under the mouse, even when the menu was opened from the
            // keyboard.
            Opening?.Invoke(this, e);
            base.OnOpened(e);
        }

        private static void OnContextMenuChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var element = d as FrameworkElement;
            if (element != null)
            {
                element.ContextMenu = e.NewValue as ContextMenu;
            }
        }
    }

    public class RadMenuItem : MenuItem
    {
        /// <summary>The menu this item belongs to.</summary>
        public ItemsControl Menu
        {
            get
            {
                ItemsControl owner = ItemsControl.ItemsControlFromItemContainer(this);
                while (owner is MenuItem)
                {
                    owner = ItemsControl.ItemsControlFromItemContainer(owner);
                }

                return owner;
            }
        }

        /// <summary>Raised, as Telerik's, with RadRoutedEventArgs when the item is clicked.</summary>
        public new event Telerik.Windows.RadRoutedEventHandler Click;

        protected override void OnClick()
        {
            base.OnClick();
            Click?.Invoke(this, new Telerik.Windows.RadRoutedEventArgs(MenuItem.ClickEvent, this));
        }
    }
}
