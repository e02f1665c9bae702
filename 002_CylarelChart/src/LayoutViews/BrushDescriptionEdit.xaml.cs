/*
 * Edits a BrushDescription through a WPF user control and keeps a live preview brush in step with
 * it. Setting the BrushDescription dependency property loads the description into the radio
 * buttons, the gradient-type list and the colour and point editors. It also subscribes to the
 * description's PropertyChanged and raises BrushDescriptionChanged. Edits in those editors write
 * back into the description, and each description change rebuilds GradientBrush through
 * ChartRegionDecorator.GetBrush, which raises GradientBrushChanged. The m_bProcessBrushChange flag
 * is cleared while a description loads, so the type and colour handlers don't write the loaded
 * values back as edits.
 */
namespace Cylarel.Chart.LayoutViews
{
	using System;
	using System.Collections.Generic;
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Controls.Primitives;
	using System.Windows.Media;
	using System.ComponentModel;

	using Cylarel.Chart.Regions;
	using Cylarel.Chart.Layouts;
	using Cylarel.Chart.Dialogs;

	/// <summary>
	/// Interaction logic for BrushDescriptionEdit.xaml
	/// </summary>
	public partial class BrushDescriptionEdit : System.Windows.Controls.UserControl
	{
		public BrushDescriptionEdit()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The default is null, and every change of value, whether through the setter, SetValue or
		/// a binding, reaches BrushDescriptionDependencyPropertyChanged.
		/// </summary>
		public static readonly DependencyProperty BrushDescriptionProperty = DependencyProperty.Register("BrushDescription", typeof(BrushDescription), typeof(BrushDescriptionEdit), new PropertyMetadata(null,new PropertyChangedCallback(BrushDescriptionDependencyPropertyChanged)));

		public BrushDescription BrushDescription
		{
			get
			{
				return (BrushDescription)this.GetValue(BrushDescriptionProperty);
			}
			set
			{
				BrushDescription oOldValue = (BrushDescription)this.GetValue(BrushDescriptionProperty);
				if (oOldValue != value)
				{
					this.SetValue(BrushDescriptionProperty, value);
					// Only assignments made through this setter update m_oBrushDescription, the
					// reference the finalizer unsubscribes from; SetValue calls and bindings
					// change the dependency property without passing through here.
					m_oBrushDescription = value;
				}
			}
		}

		public static readonly RoutedEvent BrushDescriptionChangedEvent = EventManager.RegisterRoutedEvent("BrushDescriptionChanged", RoutingStrategy.Bubble, typeof(RoutedPropertyChangedEventHandler<BrushDescription>), typeof(BrushDescriptionEdit));
	
		public event RoutedPropertyChangedEventHandler<BrushDescription> BrushDescriptionChanged
		{
			add
			{
				this.AddHandler(BrushDescriptionChangedEvent, value);
			}
			remove
			{
				this.RemoveHandler(BrushDescriptionChangedEvent, value);
			}
		}

		private static void BrushDescriptionDependencyPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			BrushDescriptionEdit control  = (BrushDescriptionEdit)d;
			control.OnBrushDescriptionChanged((BrushDescription)e.OldValue, (BrushDescription)e.NewValue);
		}

		protected virtual void OnBrushDescriptionChanged(BrushDescription oldBrush, BrushDescription newBrush)
		{
			// The args are built first so they carry both old and new descriptions even when
			// newBrush is null; in that case the editors keep their last values and only the event
			// is raised.
			RoutedPropertyChangedEventArgs<BrushDescription> args = new RoutedPropertyChangedEventArgs<BrushDescription>(oldBrush, newBrush);
			args.RoutedEvent = BrushDescriptionEdit.BrushDescriptionChangedEvent;

			if (oldBrush != null)
			{
				// Unhooks the old description so its later changes no longer rebuild this
				// control's preview.
				oldBrush.PropertyChanged -= new PropertyChangedEventHandler(m_oBrushDescription_PropertyChanged);
			}
			if (newBrush != null)
			{
				// Silences the type and colour handlers while the editors are set from the loaded
				// values; the flag is restored at the end of this block.
				m_bProcessBrushChange = false;

				// A gradient type selects the gradient radio button and a list entry, 0 for linear
				// and 1 for radial, matching GradientTypeChangedHandler; any other type leaves the
				// radio buttons and list as they were.
				switch (newBrush.Type)
				{
					case BrushType.Solid:
						rbSolidBrush.IsChecked = true;
						m_oSolidColor.SelectedColor = newBrush.Color;
						break;
					case BrushType.LinearGradient:
						rbGradientBrush.IsChecked = true;
						m_oGradientType.SelectedIndex = 0;
						break;
					case BrushType.RadialGradient:
						rbGradientBrush.IsChecked = true;
						m_oGradientType.SelectedIndex = 1;
						break;
				}

				// The point editors are filled whatever the brush type.
				m_oCenter.Point = newBrush.Center;
				m_oOrigin.Point = newBrush.GradientOrigin;
				m_oRadius.Point = newBrush.Radius;

				// Making the description the DataContext lets descendant elements inherit it; the
				// SetValue repeats the current value, so WPF raises no second change callback.
				if (this.DataContext != newBrush)
				{
					this.SetValue(BrushDescriptionProperty, newBrush);
					this.DataContext = newBrush;
				}

				newBrush.PropertyChanged += new PropertyChangedEventHandler(m_oBrushDescription_PropertyChanged);
				// Builds the preview for the newly loaded description at once instead of waiting
				// for a property change; the arguments are unused.
				m_oBrushDescription_PropertyChanged(null,null);
				m_bProcessBrushChange = true;
			}

			this.RaiseEvent(args);
		}

		private void BrushTypeCheckedHandler(object sender,RoutedEventArgs e)
		{
			// Fires for either radio button. Solid enables the colour editor and sets the type,
			// while gradient defers to GradientTypeChangedHandler so the list's current entry
			// chooses linear or radial.
			if (m_bProcessBrushChange) 
			{
				m_oSolidColor.Enabled = (rbSolidBrush.IsChecked == true);

				if (m_oSolidColor.Enabled)
					BrushDescription.Type = BrushType.Solid;
				else
					GradientTypeChangedHandler(m_oGradientType,null);
			}
		}

		private void GradientTypeChangedHandler(object sender,SelectionChangedEventArgs args)
		{
			if (m_bProcessBrushChange) 
			{
				// Any index other than 0 or 1, such as -1 with nothing selected, keeps the current
				// type, but the preview is still rebuilt.
				switch (m_oGradientType.SelectedIndex)
				{
					case 0:
						BrushDescription.Type = BrushType.LinearGradient;
						break;
					case 1:
						BrushDescription.Type = BrushType.RadialGradient;
						break;
				}
				GradientBrush = ChartRegionDecorator.GetBrush(BrushDescription);
			}
		}

		private void m_oCenter_Changed(object sender, RoutedPropertyChangedEventArgs<Point> e)
		{
			// Point edits are applied whenever a description is set, independent of
			// m_bProcessBrushChange.
			if (BrushDescription != null)
				BrushDescription.Center = e.NewValue;
		}

		private void m_oOrigin_Changed(object sender, RoutedPropertyChangedEventArgs<Point> e)
		{
			if (BrushDescription != null)
				BrushDescription.GradientOrigin = e.NewValue;
		}

		private void m_oRadius_Changed(object sender, RoutedPropertyChangedEventArgs<Point> e)
		{
			if (BrushDescription != null)
				BrushDescription.Radius = e.NewValue;
		}

		/// <summary>
		/// The colour picked in the solid colour editor goes into the description, except while a
		/// description is being loaded.
		/// </summary>
		private void m_oSolidColor_Changed(object sender, RoutedPropertyChangedEventArgs<Color> e)
		{
			if (BrushDescription != null && m_bProcessBrushChange)
				BrushDescription.Color = e.NewValue;
		}

		~BrushDescriptionEdit()
		{
			if (m_oBrushDescription != null)
			{
				m_oBrushDescription.PropertyChanged -= new PropertyChangedEventHandler(m_oBrushDescription_PropertyChanged);
			}
		}
		/// <summary>
		/// Last description assigned through the BrushDescription setter; read only by the
		/// finalizer.
		/// </summary>
		private BrushDescription m_oBrushDescription;
		/// <summary>
		/// False only while OnBrushDescriptionChanged is loading a description.
		/// </summary>
		private bool m_bProcessBrushChange = true;

		private void cmdColors_Click(object sender, RoutedEventArgs e)
		{
			// Copies each stop before the dialog receives the live collection, so a cancelled
			// dialog can restore the originals even if it changed the stops in place.
			List<Interpolation> oInterpolations = new List<Interpolation>();
			foreach (Interpolation oStop in BrushDescription.GradientStops)
				oInterpolations.Add(new Interpolation(oStop.ChartControl, oStop.Parent, oStop.Color, oStop.Offset));

			GradientStopsDialog oStopsDialog = new GradientStopsDialog(BrushDescription.GradientStops);
			if (oStopsDialog.ShowDialog() == true)
			{
				// On OK the dialog's stops replace the description's, the preview is rebuilt, the
				// colour editor is set from the description's Color and UpdateChart is called.
				BrushDescription.GradientStops.Clear();
				foreach (Interpolation oStop in oStopsDialog.GradientStops)
					BrushDescription.GradientStops.Add(oStop);

				m_oBrushDescription_PropertyChanged(BrushDescription,null);
				m_oSolidColor.SelectedColor = BrushDescription.Color;
				BrushDescription.UpdateChart();
			} 
			else 
			{
				// On cancel the copies taken before the dialog become the stops again.
				BrushDescription.GradientStops.Clear();
				foreach (Interpolation oStop in oInterpolations)
					BrushDescription.GradientStops.Add(oStop);
			}
		}

		public void m_oBrushDescription_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// Also called directly with null arguments after a load and after the stops dialog,
			// since the arguments are ignored.
			GradientBrush = ChartRegionDecorator.GetBrush(BrushDescription);
		}

		public Brush GradientBrush
		{
			get 
			{
				return (Brush)GetValue(GradientBrushProperty);
			}
			set
			{
				this.SetValue(GradientBrushProperty,value);
			}
		}
		/// <summary>
		/// Starts as Transparent until the first rebuild; WPF calls the callback only when the
		/// stored value actually changes, so GradientBrushChanged marks real changes.
		/// </summary>
		public static readonly DependencyProperty GradientBrushProperty = DependencyProperty.Register("GradientBrush",typeof(Brush),typeof(BrushDescriptionEdit), new PropertyMetadata(Brushes.Transparent,new PropertyChangedCallback(GradientBrushDependencyPropertyChanged)));

		public static readonly RoutedEvent GradientBrushChangedEvent = EventManager.RegisterRoutedEvent("GradientBrushChanged", RoutingStrategy.Bubble, typeof(RoutedPropertyChangedEventHandler<Brush>), typeof(BrushDescriptionEdit));

		public event RoutedPropertyChangedEventHandler<Brush> GradientBrushChanged
		{
			add
			{
				this.AddHandler(GradientBrushChangedEvent, value);
			}
			remove
			{
				this.RemoveHandler(GradientBrushChangedEvent, value);
			}
		}

		private static void GradientBrushDependencyPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			BrushDescriptionEdit control = (BrushDescriptionEdit)d;
			control.OnGradientBrushChanged((Brush)e.OldValue, (Brush)e.NewValue);
		}

		protected virtual void OnGradientBrushChanged(System.Windows.Media.Brush abOldValue, System.Windows.Media.Brush abNewValue)
		{
			// Raises the bubbling GradientBrushChanged event carrying the previous and new preview
			// brushes.
			RoutedPropertyChangedEventArgs<Brush> args = new RoutedPropertyChangedEventArgs<Brush>(abOldValue, abNewValue);
			args.RoutedEvent = BrushDescriptionEdit.GradientBrushChangedEvent;

			this.RaiseEvent(args);
		}
	}
}
