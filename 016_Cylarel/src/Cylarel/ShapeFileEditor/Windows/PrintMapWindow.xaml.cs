/*
 * Shows print settings as a modal dialog. The caller reads PrintMode, FitToPage and
 * KeepProportions after the OK or Cancel button sets DialogResult. Each property setter raises
 * PropertyChanged so bound controls refresh.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;

namespace Cylarel.ShapeFileEditor.Windows
{


    /// <summary>
    /// Логика взаимодействия для PrintMapWindow.xaml
    /// </summary>
    public partial class PrintMapWindow : Window, INotifyPropertyChanged
    {
        /// <summary>
        /// The first mode previews the map, the second prints it.
        /// </summary>
        public PrintMapWindow()
        {
            InitializeComponent();
            PrintModes = new List<string> { "Предварительный просмотр", "Печать" };
            // PrintModeBox only exists once InitializeComponent has run, so the list can only be
            // bound here, after it.
            PrintModeBox.ItemsSource = PrintModes;
            // Selecting index 0 needs PrintModes filled first, so the window opens in preview
            // mode.
            PrintMode = PrintModes[0];
        }


        #region Fields (4)

        private string _mode;
        private bool _fitToPage;
        private bool _keepProportions;
        /// <summary>
        /// Supplies the choices shown in PrintModeBox, and PrintMode holds the text of one of these
        /// entries.
        /// </summary>
        public List<string> PrintModes;

        #endregion Fields

        #region Properties (3)

        public string PrintMode
        {
            get
            {
                return _mode;
            }
            set
            {
                _mode = value;
                // There is no equality check, so assigning the same value still raises
                // PropertyChanged.
                OnPropertyChanged("PrintMode");
            }
        }

        public bool FitToPage
        {
            get
            {
                return _fitToPage;
            }
            set
            {
                _fitToPage = value;
                OnPropertyChanged("FitToPage");
            }
        }

        public bool KeepProportions
        {
            get
            {
                return _keepProportions;
            }
            set
            {
                _keepProportions = value;
                OnPropertyChanged("KeepProportions");
            }
        }

        #endregion Properties

        #region Events (1)

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion Events

        #region Methods (3)

        // Private Methods (3) 

        private void OnPropertyChanged(String name)
        {
            // The null check skips raising the event when nothing has subscribed yet.
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(name));
        }

        private void PrintOkButton_Click(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult on a window opened with ShowDialog closes it, and ShowDialog
            // returns this value: true here, false for Cancel.
            DialogResult = true;
        }

        private void PrintCancelButton_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
        }

        #endregion Methods
    }

}
