/*
 * Edits a Material. Setting the Material dependency property runs a static callback that binds the
 * panel to the material and passes its emissive and specular brushes to two brush editors, then
 * raises a bubbling MaterialChanged event.
 */
using System.Windows;
using System.Windows.Controls;
using Cylarel.Chart.Layouts;

namespace Cylarel.Chart.LayoutViews
{
    /// <summary>
    /// Interaction logic for MaterialEdit.xaml
    /// </summary>
    public partial class MaterialEdit : UserControl
    {
        #region Dependency Properties

        #region Material
        /// <summary>
        /// Null default with a change callback, so both bindings and the wrapper lead to
        /// OnMaterialChanged.
        /// </summary>
        public static readonly DependencyProperty MaterialProperty = DependencyProperty.Register("Material", typeof(Material), typeof(MaterialEdit), new PropertyMetadata(null, MaterialDependencyPropertyChanged));
        public Material Material
        {
            get
            {
                return (Material)GetValue(MaterialProperty);
            }
            set
            {
                Material oldMaterial = (Material)GetValue(MaterialProperty);
                // Reassigning the current material skips SetValue.
                if (oldMaterial != value)
                {
                    SetValue(MaterialProperty, value);
                }
            }
        }

        public event RoutedPropertyChangedEventHandler<Material> MaterialChanged
        {
            add
            {
                AddHandler(MaterialChangedEvent, value);
            }
            remove
            {
                RemoveHandler(MaterialChangedEvent, value);
            }
        }

        /// <summary>
        /// Bubbles up the element tree, so containing elements can handle it.
        /// </summary>
        public static readonly RoutedEvent MaterialChangedEvent = System.Windows.EventManager.RegisterRoutedEvent("MaterialChanged", RoutingStrategy.Bubble, typeof(RoutedPropertyChangedEventHandler<Material>), typeof(MaterialEdit));

        /// <summary>
        /// PropertyMetadata needs a static callback; this one forwards to the virtual instance
        /// method.
        /// </summary>
        private static void MaterialDependencyPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            MaterialEdit obj = (MaterialEdit)(object)d;
            obj.OnMaterialChanged((Material)e.OldValue, (Material)e.NewValue);
        }

        /// <summary>
        /// Binds the panel to the new material through DataContext and hands its emissive and
        /// specular brushes to the two BrushDescriptionEdit children, then raises the event even
        /// when the new value is null.
        /// </summary>
        protected virtual void OnMaterialChanged(Material oldMaterial, Material newMaterial)
        {
            RoutedPropertyChangedEventArgs<Material> e = new RoutedPropertyChangedEventArgs<Material>(oldMaterial, newMaterial);
            e.RoutedEvent = MaterialEdit.MaterialChangedEvent;
            if (newMaterial != null)
            {
                // When the bound material is assigned again, the check skips the brush editors, so
                // they are not handed the same brushes a second time.
                if (this.DataContext != newMaterial)
                {
                    this.DataContext = newMaterial;
                    SetValue(MaterialProperty, newMaterial);
                    m_oEmissiveBrush.BrushDescription = newMaterial.EmissiveBrush;
                    m_oSpecularBrush.BrushDescription = newMaterial.SpecularBrush;
                }
            }
            this.RaiseEvent(e);
        }
        #endregion

        #endregion
        public MaterialEdit()
        {
            InitializeComponent();
        }
    }
}
