/*
 * A demo view that shows a chart beside an editable rich-text description and can save that text
 * to a file. A host sets ChartControl and then ViewDefinition. The setter only loads data and
 * themes through DemoViewHelper and does not change the chart type. A button, wired up in Connect,
 * calls SaveFlowDocument, which serializes the RichTextBox's document to a XAML file the user
 * picks.
 */
#pragma warning disable 1591

namespace Cylarel.Chart.Demo.Views {
    
    
    /// <summary>
    /// RichTextBoxView
    /// </summary>
    public class RichTextBoxView : System.Windows.Controls.UserControl, IDemoView, System.Windows.Markup.IComponentConnector {
        
        
        private ChartControl m_oChartControl;
        
        private System.Xml.XmlElement m_xViewDefinition;
        
        #line 12 "..\..\..\Views\RichTextBoxView.xaml"
        
        #line default
        #line hidden
        
        
        #line 22 "..\..\..\Views\RichTextBoxView.xaml"
        /// <summary>
        /// Assigned by Connect when the markup loads. SaveFlowDocument reads its Document.
        /// </summary>
        internal System.Windows.Controls.RichTextBox m_rtbDescription;
        
        #line default
        #line hidden

        private bool _contentLoaded;

        public RichTextBoxView()
		{
			InitializeComponent();
		}

        public ChartControl ChartControl {
			
get {return m_oChartControl; } 

set { m_oChartControl = value; } 

}

		/// <summary>
		/// ChartControl must be set first, because both helper calls receive m_oChartControl.
		/// </summary>
		public System.Xml.XmlElement ViewDefinition {
			get { return m_xViewDefinition; }
			set {
				m_xViewDefinition = value;

				// Load demo files
				DemoViewHelper.LoadData(m_oChartControl, m_xViewDefinition);
				DemoViewHelper.LoadThemes(m_oChartControl, m_xViewDefinition);
			}
		}

		/// <summary>
		/// ShowDialog returns a nullable bool, so comparing it with true treats both cancel (false)
		/// and null as "do nothing". DefaultExt adds ".xaml" when the user types a name without an
		/// extension.
		/// </summary>
		private void SaveFlowDocument(object sender, System.Windows.RoutedEventArgs e)
		{
			Microsoft.Win32.SaveFileDialog oDialog = new Microsoft.Win32.SaveFileDialog();
			oDialog.DefaultExt = "xaml";
			oDialog.Filter = "Flow Document (*.xaml)|*.xaml|All Files (*.*)|*.*";

			if (oDialog.ShowDialog() == true)
			{
				// The writer creates or overwrites the chosen file in UTF-8. Indented formatting
				// with one tab per level keeps the saved markup readable.
				System.Xml.XmlTextWriter oWriter = new System.Xml.XmlTextWriter(oDialog.FileName, System.Text.Encoding.UTF8);
				oWriter.Formatting = System.Xml.Formatting.Indented;
				oWriter.Indentation = 1;
				oWriter.IndentChar = '\t';

				// XamlWriter.Save writes the document's current content. Closing the writer
				// afterwards flushes the output and releases the file.
				System.Windows.Markup.XamlWriter.Save(m_rtbDescription.Document, oWriter);
				oWriter.Close();
			}
		}

        /// <summary>
        /// InitializeComponent
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void InitializeComponent() {
            if (_contentLoaded) {
                return;
            }
            _contentLoaded = true;
            System.Uri resourceLocater = new System.Uri("/Cylarel.Chart.Demo;component/views/richtextboxview.xaml", System.UriKind.Relative);
            
            #line 1 "..\..\..\Views\RichTextBoxView.xaml"
            System.Windows.Application.LoadComponent(this, resourceLocater);
            
            #line default
            #line hidden
        }
        
        /// <summary>
        /// Id 1 is the save button, whose Click event is routed to SaveFlowDocument. Id 2 is the
        /// rich text box, which is stored in m_rtbDescription.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target) {
            switch (connectionId)
            {
            case 1:
            
            #line 11 "..\..\..\Views\RichTextBoxView.xaml"
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.SaveFlowDocument);
            
            #line default
            #line hidden
            return;
            case 2:
            this.m_rtbDescription = ((System.Windows.Controls.RichTextBox)(target));
            return;
            }
            this._contentLoaded = true;
        }
    }
}

#pragma warning restore 1591
