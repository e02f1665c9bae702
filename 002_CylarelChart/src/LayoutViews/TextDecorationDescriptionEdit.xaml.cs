/*
 * Editor control for a TextDecorationDescription. The dependency property's change callback makes
 * the value the DataContext for the XAML bindings. It then raises a bubbling routed event carrying
 * the old and new values.
 */
using System.Windows;
using Cylarel.Chart.Layouts;


namespace Cylarel.Chart.LayoutViews
{
    /// <summary>
    /// Interaction logic for TextDecorationDescriptionEdit.xaml
    /// </summary>
    public partial class TextDecorationDescriptionEdit
    {
        #region Constructor

        public TextDecorationDescriptionEdit()
        {
            InitializeComponent();
        }

        #endregion Constructor

        #region Properties

        public TextDecorationDescription TextDecorationDescription
        {
            get { return (TextDecorationDescription)GetValue(TextDecorationDescriptionProperty); }
            // Reassigning the stored object does nothing; other values go through SetValue, which
            // runs the change callback below when the value differs.
            set
            {
                var oOldValue = (TextDecorationDescription)GetValue(TextDecorationDescriptionProperty);
                if (oOldValue != value)
                {
                    SetValue(TextDecorationDescriptionProperty, value);
                }
            }
        }

        /// <summary>
        /// Null default; the property changes alike through this wrapper, a binding or SetValue,
        /// and each path reaches the callback.
        /// </summary>
        public static readonly DependencyProperty TextDecorationDescriptionProperty =
            DependencyProperty.Register("TextDecorationDescription", typeof(TextDecorationDescription),
            typeof(TextDecorationDescriptionEdit), new PropertyMetadata(null, TextDecorationDescriptionDependencyPropertyChanged));

        /// <summary>
        /// Static because PropertyMetadata takes a static delegate; it recovers the editor instance
        /// from d and forwards the typed values.
        /// </summary>
        private static void TextDecorationDescriptionDependencyPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var oTextDecorationDescriptionEdit = (TextDecorationDescriptionEdit)d;
            oTextDecorationDescriptionEdit.OnTextDecorationDescriptionChanged((TextDecorationDescription)e.OldValue, (TextDecorationDescription)e.NewValue);
        }

        #endregion Properties

        #region Events

        /// <summary>
        /// Handlers are kept in the element's routed-event store, so ancestors can also listen
        /// through AddHandler with TextDecorationDescriptionChangedEvent.
        /// </summary>
        public event RoutedPropertyChangedEventHandler<TextDecorationDescription> TextDecorationDescriptionChanged
        {
            add { AddHandler(TextDecorationDescriptionChangedEvent, value); }
            remove { RemoveHandler(TextDecorationDescriptionChangedEvent, value); }
        }

        public static readonly RoutedEvent TextDecorationDescriptionChangedEvent =
            EventManager.RegisterRoutedEvent("TextDecorationDescriptionChanged", RoutingStrategy.Bubble,
            typeof(RoutedPropertyChangedEventHandler<TextDecorationDescription>),
            typeof(TextDecorationDescriptionEdit));

        protected virtual void OnTextDecorationDescriptionChanged(TextDecorationDescription oldTextDecorationDescription, TextDecorationDescription newTextDecorationDescription)
        {
            var args = new RoutedPropertyChangedEventArgs<TextDecorationDescription>(oldTextDecorationDescription, newTextDecorationDescription);
            args.RoutedEvent = TextDecorationDescriptionChangedEvent;
            // When null is passed, DataContext keeps the previous description. Re-entry with the
            // same object skips the assignments, and the repeated SetValue stores an equal value,
            // which does not rerun the callback.
            if (newTextDecorationDescription != null && this.DataContext != newTextDecorationDescription)
            {
                this.DataContext = newTextDecorationDescription;
                SetValue(TextDecorationDescriptionProperty, newTextDecorationDescription);
            }
            RaiseEvent(args);
        }
        #endregion Events
    }
}
