/*
 * A WPF user control for editing a Vector3D through three text boxes, txtX, txtY and txtZ. The
 * Vector3D dependency property's change callback runs OnVector3DChanged, which keeps m_oVector and
 * the DataContext in step with the new value and then raises the bubbling Vector3DChanged routed
 * event. When a box loses focus, the handler reads all three boxes and writes the property back
 * only if a component actually changed. The m_bInitMode flag stops that handler from acting while
 * the property setter is running.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

using System.Windows.Media.Media3D;

namespace Cylarel.Chart.LayoutViews
{
	/// <summary>
	/// Interaction logic for Vector3DEdit.xaml
	/// </summary>

	public partial class Vector3DEdit : UserControl
	{
		public Vector3DEdit() {
			InitializeComponent();
		}

		public Vector3D Vector3D {
			get {
				return (Vector3D)GetValue(Vector3DProperty);
			}
			set {
				// The flag stays true for the whole assignment, so LostFocusEventHandler, which
				// checks it, leaves the text boxes unread until the new value is in place.
				m_bInitMode = true;
				SetValue(Vector3DProperty, value);
				m_oVector = value;
				this.DataContext = m_oVector;
				m_bInitMode = false;
			}
		}
		public event RoutedPropertyChangedEventHandler<Vector3D> Vector3DChanged {
			add {
				AddHandler(Vector3DChangedEvent, value);
			}
			remove {
				RemoveHandler(Vector3DChangedEvent, value);
			}
		}

		private Vector3D m_oVector = new Vector3D();
		private bool m_bInitMode = false;

		public static readonly DependencyProperty Vector3DProperty =
			DependencyProperty.Register("Vector3D", typeof(Vector3D), typeof(Vector3DEdit),
			new PropertyMetadata(new Vector3D(), Vector3DDependencyPropertyChanged));

		public static readonly RoutedEvent Vector3DChangedEvent =
			EventManager.RegisterRoutedEvent("Vector3DChanged", RoutingStrategy.Bubble,
			typeof(RoutedPropertyChangedEventHandler<Vector3D>), typeof(Vector3DEdit));

		private static void Vector3DDependencyPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			Vector3DEdit ctl = (Vector3DEdit)d;
			ctl.OnVector3DChanged((Vector3D)e.OldValue, (Vector3D)e.NewValue);
		}
		protected virtual void OnVector3DChanged(Vector3D oldVector3D, Vector3D newVector3D) {
			RoutedPropertyChangedEventArgs<Vector3D> e = new RoutedPropertyChangedEventArgs<Vector3D>(oldVector3D, newVector3D);
			e.RoutedEvent = Vector3DChangedEvent;
			m_oVector = newVector3D;
			// The property and DataContext are only set again when the context does not already
			// hold this vector. WPF does not rerun the callback when SetValue is given an equal
			// value, so the callback does not recurse.
			if (!(DataContext is Vector3D) || (Vector3D)DataContext != newVector3D) {
				DataContext = newVector3D;
				SetValue(Vector3DProperty, newVector3D);
			}
			RaiseEvent(e);
		}

		private void LostFocusEventHandler(object sender, RoutedEventArgs e) {
			if (!m_bInitMode) {
				// Each box falls back to its current component when its text can't be read, so
				// unreadable text keeps the old value. If all three results match the stored
				// vector, nothing is set and no event is raised.
				double d0 = ResourceLoader.GetDouble(txtX.Text, m_oVector.X);
				double d1 = ResourceLoader.GetDouble(txtY.Text, m_oVector.Y);
				double d2 = ResourceLoader.GetDouble(txtZ.Text, m_oVector.Z);
				if (d0 != m_oVector.X || d1 != m_oVector.Y || d2 != m_oVector.Z) {
					// Setting the dependency value runs the change callback, so the event is
					// raised and the property updated in one step.
					SetValue(Vector3DProperty, new Vector3D(d0, d1, d2));
					m_oVector.X = d0;
					m_oVector.Y = d1;
					m_oVector.Z = d2;
				}
			}
		}
	}
}
