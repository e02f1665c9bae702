/*
 * A demo view that shows a chart with a chosen chart type and lets the user switch colour themes.
 * A host sets ChartControl first and then ViewDefinition. The setter loads data and themes through
 * DemoViewHelper and then applies the chart type named in the definition. A theme combo box, wired
 * up in Connect, calls ColorThemeChangedHandler, which loads the selected theme's source and
 * redraws the chart.
 */
#pragma warning disable 1591

namespace Cylarel.Chart.Demo.Views {
    
    
    /// <summary>
    /// ChartTypeView
    /// </summary>
    public class ChartTypeView : System.Windows.Controls.UserControl, IDemoView, System.Windows.Markup.IComponentConnector {
        
        
        private ChartControl m_oChartControl;
        
        private System.Xml.XmlElement m_xViewDefinition;
        
        #line 12 "..\..\..\Views\ChartTypeView.xaml"

		public ChartTypeView()
		{
			InitializeComponent();
		}

		public ChartControl ChartControl
		{
			get { return m_oChartControl; }
			set { m_oChartControl = value; }
		}

		/// <summary>
		/// The setter dereferences m_oChartControl, so ChartControl must already be set. The
		/// ChartType attribute must exactly name a Layouts.ChartType member. A missing attribute
		/// reads as an empty string, and Enum.Parse throws on it.
		/// </summary>
		public System.Xml.XmlElement ViewDefinition
		{
			get { return m_xViewDefinition; }
			set
			{
				m_xViewDefinition = value;

				// Load demo files and themes
				DemoViewHelper.LoadData(m_oChartControl, m_xViewDefinition);
				// Themes and data are loaded before the chart type is set, so the chosen type
				// applies to the chart that LoadData has filled.
				DemoViewHelper.LoadThemes(m_oChartControl, m_xViewDefinition);

				// Set chart type
                m_oChartControl.Charts[0].Layout.Type = (Layouts.ChartType)System.Enum.Parse(typeof(Layouts.ChartType), m_xViewDefinition.GetAttribute("ChartType"));
			}
		}

		/// <summary>
		/// Clearing the selection or selecting a non-XML item does nothing. Otherwise the element's
		/// Source attribute goes to LoadTheme, and Draw re-renders so the change shows at once.
		/// </summary>
		public void ColorThemeChangedHandler(object sender, System.Windows.Controls.SelectionChangedEventArgs args)
		{
			System.Windows.Controls.ComboBox cmb = (System.Windows.Controls.ComboBox)sender;

			// Only perform update, if a theme is selected
			if (cmb.SelectedItem != null && cmb.SelectedItem is System.Xml.XmlElement)
			{
				System.Xml.XmlElement xTheme = (System.Xml.XmlElement)cmb.SelectedItem;
				m_oChartControl.LoadTheme(xTheme.GetAttribute("Source"));
				m_oChartControl.Draw();
			}
		}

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
            System.Uri resourceLocater = new System.Uri("/Cylarel.Chart.Demo;component/views/charttypeview.xaml", System.UriKind.Relative);
            
            #line 1 "..\..\..\Views\ChartTypeView.xaml"
            System.Windows.Application.LoadComponent(this, resourceLocater);
            
            #line default
            #line hidden
        }
        
        /// <summary>
        /// Connection id 1 is the theme combo box in the markup. Its SelectionChanged event is
        /// routed to ColorThemeChangedHandler.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target) {
            switch (connectionId)
            {
            case 1:
            
            #line 29 "..\..\..\Views\ChartTypeView.xaml"
            ((System.Windows.Controls.ComboBox)(target)).SelectionChanged += new System.Windows.Controls.SelectionChangedEventHandler(this.ColorThemeChangedHandler);
            
            #line default
            #line hidden
            return;
            }
            this._contentLoaded = true;
        }
    }
}

#pragma warning restore 1591
