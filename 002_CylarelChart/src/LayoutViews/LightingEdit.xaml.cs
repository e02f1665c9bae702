using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Media3D;
using Cylarel.Chart.Layouts;

namespace Cylarel.Chart.LayoutViews {
    /// <summary>
    /// Interaction logic for LightingEdit.xaml
    /// </summary>
    public partial class LightingEdit : UserControl {
        /// <summary>
        /// Dependency property <c>Lighting</c>.
        /// </summary>
        public static readonly DependencyProperty LightingProperty = DependencyProperty
            .Register("Lighting", typeof(Lighting), typeof(LightingEdit),
                      new PropertyMetadata(null, new PropertyChangedCallback(LightingDependencyPropertyChanged)));

        /// <summary>
        /// Declares the routed event <c>LightingChanged</c>.
        /// </summary>
        public static readonly RoutedEvent LightingChangedEvent = EventManager.RegisterRoutedEvent(
            "LightingChanged",
            RoutingStrategy.Bubble, typeof(RoutedPropertyChangedEventHandler<Lighting>), typeof(LightingEdit));

        /// <summary>
        /// Constructor.
        /// </summary>
        public LightingEdit() {
            InitializeComponent();
        }

        #region Properties and Events
        /// <summary>
        /// Gets/sets <c>Lighting</c>.
        /// </summary>
        public Lighting Lighting {
            get { return (Lighting)GetValue(LightingProperty); }
            set {
                Lighting oOldLighting = (Lighting)GetValue(LightingProperty);
                // The setter writes and notifies only when the new value differs from the stored
                // one by the != operator of Lighting.
                if (oOldLighting != value) {
                    SetValue(LightingProperty, value);
                }
            }
        }

        /// <summary>
        /// This is a routed event that happens when <c>Lighting</c> has changed.
        /// </summary>
        public event RoutedPropertyChangedEventHandler<Lighting> LightingChanged {
            add { AddHandler(LightingChangedEvent, value); }
            remove { RemoveHandler(LightingChangedEvent, value); }
        }

        /// <summary>
        /// Called when the <c>Lighting</c> dependency property has changed.
        /// </summary>
        private static void LightingDependencyPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
            // The cast holds because the property is registered with LightingEdit as owner, and
            // WPF calls this only when the stored value changes.
            LightingEdit oChanged = (LightingEdit)d;
            oChanged.OnLightingChanged((Lighting)e.OldValue, (Lighting)e.NewValue);
        }

        /// <summary>
        /// Called when <c>Lighting</c> has changed.
        /// </summary>
        /// <param name="oldLighting">The previous value.</param>
        /// <param name="newLighting">The new value.</param>
        protected virtual void OnLightingChanged(Lighting oldLighting, Lighting newLighting) {
            RoutedPropertyChangedEventArgs<Lighting> args = new RoutedPropertyChangedEventArgs<Lighting>(oldLighting,
                                                                                                         newLighting);
            args.RoutedEvent = LightingChangedEvent;
            // The inner Vector3DEdit gets the lighting's direction. A null lighting keeps the
            // previous DataContext.
            if (newLighting != null && DataContext != newLighting) {
                DataContext = newLighting;
                SetValue(LightingProperty, newLighting);
                m_oDirection.Vector3D = newLighting.Direction;
            }
            // The event is raised for every change, including a change to null, and bubbles up
            // from this control.
            RaiseEvent(args);
        }
        #endregion

        /// <summary>
        /// A direction edited in the Vector3DEdit goes back into the lighting.
        /// </summary>
        private void DirectionChanged(object sender, RoutedPropertyChangedEventArgs<Vector3D> e) {
            if (Lighting != null && Lighting.Direction != e.NewValue) {
                Lighting.Direction = e.NewValue;
            }
        }
    }
}
