/*
 * Edits a chart border made of nine images laid out as a three-by-three grid and shown in nine
 * rectangles named by row and column. Setting the Border dependency property runs a static
 * callback that rebinds DataContext, passes the border's brush to a brush editor and raises a
 * bubbling BorderChanged event. Clicking a rectangle picks one image for that cell. The load
 * command fills the slots from a folder of fixed file names, and the clear command empties all
 * nine. Both bulk commands keep the chart's layout suspended while they work, then repaint the
 * rectangles through UpdateBorderImages.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Cylarel.Chart.Layouts;
using Border = Cylarel.Chart.Layouts.Border;

namespace Cylarel.Chart.LayoutViews
{
    /// <summary>
    /// Interaction logic for BorderEdit.xaml
    /// </summary>
    public partial class BorderEdit : UserControl
    {
        #region Dependency Properties

        #region Border
        /// <summary>
        /// Registered with a null default and a change callback, so each new value reaches
        /// OnBorderChanged, whether it comes from SetValue, a binding or this wrapper.
        /// </summary>
        public static readonly DependencyProperty BorderProperty = DependencyProperty.Register("Border", typeof(Border), typeof(BorderEdit), new PropertyMetadata(null, BorderDependencyPropertyChanged));
        public Border Border
        {
            get
            {
                return (Border)GetValue(BorderProperty);
            }
            set
            {
                // Compares with the stored value first, so assigning the same border again makes
                // no SetValue call.
                Border oldBorder = (Border)GetValue(BorderProperty);
                if (oldBorder != value)
                {
                    SetValue(BorderProperty, value);
                }
            }
        }

        public event RoutedPropertyChangedEventHandler<Border> BorderChanged
        {
            add
            {
                AddHandler(BorderChangedEvent, value);
            }
            remove
            {
                RemoveHandler(BorderChangedEvent, value);
            }
        }

        /// <summary>
        /// The bubbling strategy lets any ancestor element handle the change, not only direct
        /// subscribers of this control.
        /// </summary>
        public static readonly RoutedEvent BorderChangedEvent = System.Windows.EventManager.RegisterRoutedEvent("BorderChanged", RoutingStrategy.Bubble, typeof(RoutedPropertyChangedEventHandler<Border>), typeof(BorderEdit));

        /// <summary>
        /// PropertyMetadata needs a static callback; this one forwards to the instance method so
        /// derived classes can override OnBorderChanged.
        /// </summary>
        private static void BorderDependencyPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            BorderEdit obj = (BorderEdit)(object)d;
            obj.OnBorderChanged((Border)e.OldValue, (Border)e.NewValue);
        }

        /// <summary>
        /// A null new value leaves DataContext and the brush editor as they were, but the event is
        /// still raised with both values.
        /// </summary>
        protected virtual void OnBorderChanged(Border oldBorder, Border newBorder)
        {
            RoutedPropertyChangedEventArgs<Border> e = new RoutedPropertyChangedEventArgs<Border>(oldBorder, newBorder);
            e.RoutedEvent = BorderEdit.BorderChangedEvent;
            if (newBorder != null)
            {
                // Rebinds only when a different border arrives, so the bindings and the brush
                // editor are not reset for the border already shown.
                if (this.DataContext != newBorder)
                {
                    this.DataContext = newBorder;
                    SetValue(BorderProperty, newBorder);
                    m_oBorderBrushDescriptionEdit.BrushDescription = newBorder.Brush;
                }
            }
            this.RaiseEvent(e);
        }
        #endregion

        #endregion
        public BorderEdit()
        {
            InitializeComponent();
        }

        private void OnMouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Lets the user pick one image for the clicked grid cell; cancelling the dialog
            // changes nothing.
            Microsoft.Win32.OpenFileDialog dlg = new Microsoft.Win32.OpenFileDialog();
            dlg.Filter = "Image Files (*.bmp, *.gif, *.jpg, *.png, *.tiff, *.wmf)|*.bmp;*.gif;*.jpg;*.png;*.tiff;*.wmf|All Files (*.*)|*.*";

            // Show open file dialog box
            Nullable<bool> result = dlg.ShowDialog();

            // Process open file dialog box results
            if (result == true)
            {
                // Maps the clicked rectangle to a row-major slot: top row 0 to 2, middle row 3 to
                // 5, bottom row 6 to 8, so m_oMRImage gives 5. A sender that matches none of the
                // nine keeps -1, and nothing is set.
                int borderBorderIndex = -1;
                if (sender == m_oTLImage)
                {
                    borderBorderIndex = 0;
                }
                else if (sender == m_oTCImage)
                {
                    borderBorderIndex = 1;
                }
                else if (sender == m_oTRImage)
                {
                    borderBorderIndex = 2;
                }
                else if (sender == m_oMLImage)
                {
                    borderBorderIndex = 3;
                }
                else if (sender == m_oMCImage)
                {
                    borderBorderIndex = 4;
                }
                else if (sender == m_oMRImage)
                {
                    borderBorderIndex = 5;
                }
                else if (sender == m_oBLImage)
                {
                    borderBorderIndex = 6;
                }
                else if (sender == m_oBCImage)
                {
                    borderBorderIndex = 7;
                }
                else if (sender == m_oBRImage)
                {
                    borderBorderIndex = 8;
                }

                if (borderBorderIndex > -1)
                {
                    string filename = dlg.FileName;
                    // Stores the file on the border, then repaints only the clicked cell from the
                    // image the border now holds; the cast requires the sender to be a Rectangle.
                    Border.SetBorderImage(borderBorderIndex, filename);
                    ((System.Windows.Shapes.Rectangle)sender).Fill = new System.Windows.Media.ImageBrush(Border[borderBorderIndex].Image);
                }
            }
        }

        private void cmdClear_Click(object sender, RoutedEventArgs e)
        {
            // Remembers whether layout was already suspended, so the resume below runs only when
            // this method did the suspending and any outer suspension stays in place.
            bool oldLayoutSuspended = false;

            if (Border.ChartControl != null)
            {
                oldLayoutSuspended = Border.ChartControl.LayoutSuspended;
                Border.ChartControl.SuspendChartLayout();
            }

            // Passes an empty file name to each of the nine slots while layout is held, so the
            // chart lays out once after the whole batch.
            for (int borderIndex = 0; borderIndex < 9; borderIndex++)
            {
                Border.SetBorderImage(borderIndex, "");
            }
            UpdateBorderImages();

            if (Border.ChartControl != null && !oldLayoutSuspended)
            {
                Border.ChartControl.ResumeChartLayout(true);
            }
        }

        private void cmdLoadFolder_Click(object sender, RoutedEventArgs e)
        {
            // Uses a file dialog as a folder picker: existence checks are off, the file name is a
            // placeholder and the filter matches no real files. The folder is then taken from the
            // directory part of whatever path comes back.
            Microsoft.Win32.OpenFileDialog dlg = new Microsoft.Win32.OpenFileDialog();
            dlg.Title = "Please choose a folder";
            dlg.CheckFileExists = false;	
            dlg.FileName = "[Get Folder…]";	
            dlg.Filter = "Folders|no.files";	

            if (dlg.ShowDialog().Value)
            { 	
                string sFolder = System.IO.Path.GetDirectoryName(dlg.FileName); 

                if (sFolder != null && sFolder.Length > 0)
                {
                    // Base file names in the same row-major slot order the click handler uses, so
                    // slot 5 looks for MiddleRight.
                    string[] borderBorderFileNames = new string[] { "TopLeft", "TopCenter", "TopRight", "MiddleLeft", "MiddleCenter", "MiddleRight", "BottomLeft", "BottomCenter", "BottomRight" };
                    // Extensions are tried in this order and the first existing file wins, so a
                    // folder holding both TopLeft.jpg and TopLeft.png loads the png into slot 0.
                    string[] possibleExtensions = new string[] { "png", "bmp", "jpg", "gif", "wmf" };

                    bool oldLayoutSuspended = false;

                    if (Border.ChartControl != null)
                    {
                        oldLayoutSuspended = Border.ChartControl.LayoutSuspended;
                        Border.ChartControl.SuspendChartLayout();
                    }

                    for (int borderIndex = 0; borderIndex < 9; borderIndex++)
                    {
                        string borderFilenameBase = System.IO.Path.Combine(sFolder, borderBorderFileNames[borderIndex]);
                        foreach (string ext in possibleExtensions)
                        {
                            string filename = borderFilenameBase + "." + ext;
                            // A slot with no matching file under any extension keeps its current
                            // image.
                            if (System.IO.File.Exists(filename))
                            {
                                Border.SetBorderImage(borderIndex, filename);
                                break;
                            }
                        }
                    }

                    UpdateBorderImages();

                    if (Border.ChartControl != null && !oldLayoutSuspended)
                    {
                        Border.ChartControl.ResumeChartLayout(true);
                    }
                }
            }
        }

        /// <summary>
        /// Repaints each rectangle from the border's current image for its slot; when a slot's
        /// entry is null, that rectangle keeps its fill.
        /// </summary>
        void UpdateBorderImages()
        {
            if (Border[0] != null)
            {
                m_oTLImage.Fill = new System.Windows.Media.ImageBrush(Border[0].Image);
            }
            if (Border[1] != null)
            {
                m_oTCImage.Fill = new System.Windows.Media.ImageBrush(Border[1].Image);
            }
            if (Border[2] != null)
            {
                m_oTRImage.Fill = new System.Windows.Media.ImageBrush(Border[2].Image);
            }
            if (Border[3] != null)
            {
                m_oMLImage.Fill = new System.Windows.Media.ImageBrush(Border[3].Image);
            }
            if (Border[4] != null)
            {
                m_oMCImage.Fill = new System.Windows.Media.ImageBrush(Border[4].Image);
            }
            if (Border[5] != null)
            {
                m_oMRImage.Fill = new System.Windows.Media.ImageBrush(Border[5].Image);
            }
            if (Border[6] != null)
            {
                m_oBLImage.Fill = new System.Windows.Media.ImageBrush(Border[6].Image);
            }
            if (Border[7] != null)
            {
                m_oBCImage.Fill = new System.Windows.Media.ImageBrush(Border[7].Image);
            }
            if (Border[8] != null)
            {
                m_oBRImage.Fill = new System.Windows.Media.ImageBrush(Border[8].Image);
            }
        }
    }
}
