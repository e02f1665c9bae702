/*
 * Provides a color swatch whose opacity is edited by dragging and whose color is picked in a
 * dialog on double-click. A single press starts opacity mode, and each horizontal mouse move turns
 * the swatch and rescales the alpha of a working copy of the color. Releasing the button commits
 * that copy to SelectedColor. The swatch's rotation angle and the color's alpha stay tied to each
 * other on a 0–180 degree to 0–255 scale. Changes to SelectedColor and Enabled go through
 * dependency-property callbacks that raise bubbling routed events.
 */
using Cylarel.Chart.Dialogs;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace Cylarel.Chart.LayoutViews
{
    /// <summary>
    /// Interaction logic for ColorEdit.xaml
    /// </summary>
    public partial class ColorEdit : UserControl
    {
        #region Dependency Properties

        /// <summary>
        /// The Transparent default has alpha 0, which matches the initial rotation angle of 0.
        /// </summary>
        public static readonly DependencyProperty SelectedColorProperty =
            DependencyProperty.Register("SelectedColor", typeof(System.Windows.Media.Color), typeof(ColorEdit), new PropertyMetadata(Colors.Transparent, SelectedColorDependencyPropertyChanged));

        public static readonly RoutedEvent SelectedColorChangedEvent = EventManager.RegisterRoutedEvent("SelectedColorChanged", RoutingStrategy.Bubble, typeof(RoutedPropertyChangedEventHandler<System.Windows.Media.Color>), typeof(ColorEdit));


        public static readonly DependencyProperty EnabledProperty =
            DependencyProperty.Register("Enabled", typeof(bool), typeof(ColorEdit), new PropertyMetadata(true, EnabledDependencyPropertyChanged));

        public static readonly RoutedEvent EnabledChangedEvent = EventManager.RegisterRoutedEvent("EnabledChanged", RoutingStrategy.Bubble, typeof(RoutedPropertyChangedEventHandler<bool>), typeof(ColorEdit));

        #endregion

        #region Private Fields

        /// <summary>
        /// Last pointer position relative to this control, used to tell the direction of each drag
        /// step.
        /// </summary>
        private Point m_oPrevPos = new Point();
        /// <summary>
        /// Working color during a drag. It holds the alpha under edit until mouse-up writes it back
        /// to SelectedColor.
        /// </summary>
        private System.Windows.Media.Color m_oSelectedColor;

        /// <summary>
        /// True between a single-click press and release or leave. It stops ProcessSelectedColor
        /// from overriding the rotation the drag is setting.
        /// </summary>
        private bool m_bChangeOpacityMode;
        private bool m_bAfterMove;
        /// <summary>
        /// Current swatch rotation in degrees, kept within 0 to 180.
        /// </summary>
        private double m_dRotationAngle;

        /// <summary>
        /// Set on the second press of a double-click so the following mouse-up opens the dialog
        /// instead of committing a drag.
        /// </summary>
        private bool m_bDoubleClick;
        private bool m_bEnabled = true;
        #endregion

        #region Constructor

        public ColorEdit()
        {
            this.InitializeComponent();
        }
        #endregion

        #region Event Handling
        private void ColorButton_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {

            if (m_bEnabled)
            {
                // The first press of a double-click arrives with ClickCount 1 and is released
                // normally before the second press arrives with ClickCount 2.
                if (e.ClickCount == 1)
                {
                    m_oSelectedColor = this.SelectedColor;
                    m_bChangeOpacityMode = true;
                    m_oPrevPos = e.GetPosition(this);
                    m_bDoubleClick = false;
                }
                else if (e.ClickCount == 2)
                {
                    m_bDoubleClick = true;
                }
            }
        }

        private void ColorButton_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // This commit runs while opacity mode is still true, so ProcessSelectedColor leaves
            // the drag's rotation in place. The mode is cleared afterwards.
            if (!m_bDoubleClick)
            {
                this.SelectedColor = m_oSelectedColor;
                m_bChangeOpacityMode = false;
                m_bAfterMove = false;
            }
            else
            {
                if (m_bEnabled)
                {
                    ChooseColorDialog dlg = new ChooseColorDialog();
                    Window parentForm = null;
                    WindowStartupLocation location = WindowStartupLocation.Manual;
                    // Centers the dialog over the containing window when one is found, and
                    // otherwise leaves its placement manual.
                    parentForm = ChartUtilities.FindWindow(this);
                    if (parentForm != null)
                    {
                        location = WindowStartupLocation.CenterOwner;
                    }

                    dlg.WindowStartupLocation = location;
                    dlg.Owner = parentForm;
                    dlg.SelectedColor = SelectedColor;
                    // Marks the release handled before the modal dialog runs.
                    e.Handled = true;
                    if (dlg.ShowDialog() == true)
                    {
                        SelectedColor = dlg.SelectedColor;
                    }
                    m_bDoubleClick = false;
                }
            }

        }

        /// <summary>
        /// Leaving the swatch ends the drag without writing the working color to SelectedColor.
        /// </summary>
        private void ColorButton_MouseLeave(object sender, MouseEventArgs e)
        {
            m_bChangeOpacityMode = false;
            m_bAfterMove = false;
        }

        private void ColorButton_MouseMove(object sender, MouseEventArgs e)
        {
            if (m_bEnabled)
            {
                if (m_bChangeOpacityMode)
                {
                    Point oPos = e.GetPosition(this);

                    // The step is a fixed 5 degrees per move event, whatever the distance moved.
                    // From 0, 36 rightward events reach the 180 limit. A move with no horizontal
                    // change keeps the angle.
                    if (oPos.X > m_oPrevPos.X)
                    {
                        m_dRotationAngle = m_dRotationAngle + 5;
                        m_dRotationAngle = Math.Min(m_dRotationAngle, 180);
                    }
                    else if (oPos.X < m_oPrevPos.X)
                    {
                        m_dRotationAngle = m_dRotationAngle - 5;
                        m_dRotationAngle = Math.Max(m_dRotationAngle, 0);
                    }


                    // Rotates about the swatch's center.
                    RotateTransform rotate = new RotateTransform(m_dRotationAngle, m_btnColor.Width / 2, m_btnColor.Height / 2);
                    m_btnColor.RenderTransform = rotate;
                    // Rebuilds the working copy from the committed color so that only its alpha
                    // changes.
                    m_oSelectedColor = SelectedColor;

                    // Alpha follows the angle linearly. At 90 degrees, 255 * 90 / 180 = 127.5,
                    // which truncates to 127.
                    m_oSelectedColor.A = (byte)(255 * m_dRotationAngle / 180);

                    m_oPrevPos = oPos;
                    m_bAfterMove = true;
                }
            }
        }

        #endregion

        #region Private Methods
        private void ProcessSelectedColor()
        {
            if (!m_bChangeOpacityMode)
            {
                // Inverse of the drag mapping. For example, alpha 51 gives 180 * 51 / 255 = 36
                // degrees.
                m_dRotationAngle = 180 * (double)SelectedColor.A / 255;
                RotateTransform rotate = new RotateTransform(m_dRotationAngle, m_btnColor.Width / 2, m_btnColor.Height / 2);
                m_btnColor.RenderTransform = rotate;
            }
        }
        #endregion

        #region Public Properties and Events

        /// <summary>
        /// The CLR setter also refreshes the working copy and rotation. Bindings that bypass it
        /// still reach ProcessSelectedColor through the change callback.
        /// </summary>
        public System.Windows.Media.Color SelectedColor
        {
            get { return (System.Windows.Media.Color)GetValue(SelectedColorProperty); }
            set
            {
                SetValue(SelectedColorProperty, value);
                m_oSelectedColor = value;
                ProcessSelectedColor();
            }
        }

        public event RoutedPropertyChangedEventHandler<System.Windows.Media.Color> SelectedColorChanged
        {
            add { AddHandler(SelectedColorChangedEvent, value); }
            remove { RemoveHandler(SelectedColorChangedEvent, value); }
        }

        /// <summary>
        /// Runs only when the stored value actually changes.
        /// </summary>
        static void SelectedColorDependencyPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ColorEdit objEdit = d as ColorEdit;
            objEdit.OnSelectedColorChanged((System.Windows.Media.Color)e.OldValue, (System.Windows.Media.Color)e.NewValue);
        }

        protected virtual void OnSelectedColorChanged(System.Windows.Media.Color oldColor, System.Windows.Media.Color newColor)
        {
            RoutedPropertyChangedEventArgs<System.Windows.Media.Color> oEvent = new RoutedPropertyChangedEventArgs<System.Windows.Media.Color>(oldColor, newColor);
            oEvent.RoutedEvent = ColorEdit.SelectedColorChangedEvent;
            // Updates the rotation before listeners see the event.
            ProcessSelectedColor();
            this.RaiseEvent(oEvent);
        }

        public bool Enabled
        {
            get { return (bool)GetValue(EnabledProperty); }
            set 
            { 
                SetValue(EnabledProperty, value);
                // The input handlers read m_bEnabled, which this setter and the change callback
                // both update. Setting EnabledProperty through a binding or SetValue raises
                // EnabledChanged and also changes input handling.
                m_bEnabled = value;
            }
        }

        public event RoutedPropertyChangedEventHandler<bool> EnabledChanged
        {
            add { AddHandler(EnabledChangedEvent, value); }
            remove { RemoveHandler(EnabledChangedEvent, value); }
        }

        /// <summary>
        /// Keeps m_bEnabled in step when Enabled is set without the CLR setter.
        /// </summary>
        static void EnabledDependencyPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ColorEdit objEdit = d as ColorEdit;
            objEdit.m_bEnabled = (bool)e.NewValue;
            objEdit.OnEnabledChanged((bool)e.OldValue, (bool)e.NewValue);
        }

        protected virtual void OnEnabledChanged(bool abOldValue, bool abNewValue)
        {
            RoutedPropertyChangedEventArgs<bool> oEvent = new RoutedPropertyChangedEventArgs<bool>(abOldValue, abNewValue);
            oEvent.RoutedEvent = ColorEdit.EnabledChangedEvent;
            this.RaiseEvent(oEvent);
        }
        #endregion
    }
}
