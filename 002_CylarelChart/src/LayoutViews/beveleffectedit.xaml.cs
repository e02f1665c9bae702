/*
 * A WPF user control for editing one BevelEffect held in a dependency property, which it also uses
 * as its DataContext so the XAML can bind to that effect. Every change to the property, whether
 * through the CLR wrapper or through SetValue or a binding, passes through the static callback to
 * OnBevelEffectChanged. That method rebinds the DataContext and then raises a bubbling
 * BevelEffectChanged routed event carrying the old and new values.
 */
using System.Windows;
using System.Windows.Controls;
using Cylarel.Chart.Layouts;

namespace Cylarel.Chart.LayoutViews
{
    /// <summary>
    /// Interaction logic for BevelEffectEdit.xaml
    /// </summary>
    public partial class BevelEffectEdit : UserControl
    {
        public static readonly DependencyProperty BevelEffectProperty = DependencyProperty.Register(
            "BevelEffect",
            typeof(BevelEffect),
            typeof(BevelEffectEdit),
            new PropertyMetadata(null, BevelEffectDependencyPropertyChanged));

        /// <summary>
        /// The event bubbles, so ancestor elements can handle changes from any BevelEffectEdit
        /// inside them.
        /// </summary>
        public static readonly RoutedEvent BevelEffectChangedEvent = EventManager.RegisterRoutedEvent(
            "BevelEffectChanged",
            RoutingStrategy.Bubble,
            typeof(RoutedPropertyChangedEventHandler<BevelEffect>),
            typeof(BevelEffectEdit)
            );

        public BevelEffectEdit()
        {
            InitializeComponent();
        }

        public BevelEffect BevelEffect
        {
            get { return (BevelEffect)GetValue(BevelEffectProperty);}
            set
            {
                // WPF bindings and XAML call SetValue directly and skip this wrapper, so this
                // equality check only affects code that sets the CLR property.
                BevelEffect oldBevelEffect = (BevelEffect)GetValue(BevelEffectProperty);
                if (oldBevelEffect != value)
                {
                    SetValue(BevelEffectProperty, value);
                }
            }
        }

        public event RoutedPropertyChangedEventHandler<BevelEffect> BevelEffectChanged
        {
            add { AddHandler(BevelEffectChangedEvent, value); }
            remove { RemoveHandler(BevelEffectChangedEvent, value); }
        }


        private static void BevelEffectDependencyPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            BevelEffectEdit control = (BevelEffectEdit)d;
            control.OnBevelEffectChanged((BevelEffect)e.OldValue, (BevelEffect)e.NewValue);
        }

        protected virtual void OnBevelEffectChanged(BevelEffect oldBevelEffect, BevelEffect newBevelEffect)
        {
            RoutedPropertyChangedEventArgs<BevelEffect> args = new RoutedPropertyChangedEventArgs<BevelEffect>(oldBevelEffect, newBevelEffect);
            args.RoutedEvent = BevelEffectChangedEvent;

            // A null new value leaves the DataContext on the previous effect, but the event is
            // still raised.
            if (newBevelEffect != null && DataContext != newBevelEffect)
            {
                DataContext = newBevelEffect;
                SetValue(BevelEffectProperty, newBevelEffect);
            }

            // The event is raised after the DataContext update, so handlers see the control
            // already bound to the new effect.
            RaiseEvent(args);
        }
    }
}
