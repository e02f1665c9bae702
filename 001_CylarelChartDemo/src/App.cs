/*
 * Starts the WPF demo application: an STA entry point creates the App, loads its App.xaml
 * resources, sets MainWindow.xaml as the start window and runs the message loop.
 */
#pragma warning disable 1591

namespace Cylarel.Chart.Demo {
    
    
    /// <summary>
    /// App
    /// </summary>
    public class App : System.Windows.Application {
        
        #line 5 "..\..\App.xaml"
        
        #line default
        #line hidden

        private bool _contentLoaded;

        /// <summary>
        /// InitializeComponent
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void InitializeComponent() {
            if (_contentLoaded) {
                return;
            }
            _contentLoaded = true;
            this.StartupUri = new System.Uri("MainWindow.xaml", System.UriKind.Relative);
            
            #line 5 "..\..\App.xaml"
            System.Uri resourceLocater = new System.Uri("/Cylarel.Chart.Demo;component/app.xaml", System.UriKind.Relative);
            
            #line default
            #line hidden
            
            #line 5 "..\..\App.xaml"
            System.Windows.Application.LoadComponent(this, resourceLocater);
            
            #line default
            #line hidden
        }
        
        /// <summary>
        /// Application Entry Point.
        /// </summary>
        [System.STAThreadAttribute()]
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static void Main() {
            Cylarel.Chart.Demo.App app = new Cylarel.Chart.Demo.App();
            // InitializeComponent must come before Run so that StartupUri is already set when the
            // loop starts and opens the window.
            app.InitializeComponent();
            app.Run();
        }
    }
}

#pragma warning restore 1591
