/*
 * A demo view that shows a chart next to a prose description and syntax-highlighted C# and Visual
 * Basic listings for one sample group, with an optional panel of chart buttons. Setting
 * ChartControl and then ViewDefinition does all the work. The setter loads data and themes,
 * applies an optional chart type while chart layout is suspended, loads the description and both
 * source files, and then shows or hides the button panel. Source files become FlowDocuments one
 * line at a time: each line is split at whitespace and punctuation, and each piece goes into a
 * Span. The Span's style comes from static keyword, class-name and comment tables that the static
 * constructor fills once for all instances.
 */
#pragma warning disable 1591

namespace Cylarel.Chart.Demo.Views {
    using Cylarel.Chart;
    
    
    /// <summary>
    /// CodeSampleView
    /// </summary>
    public class CodeSampleView : System.Windows.Controls.UserControl, IDemoView, System.Windows.Markup.IComponentConnector {
        
        /// <summary>
        /// Pairs a word with the Span style it is shown in. ParseLine only reads Style; matching
        /// happens on the dictionary key, not on Keyword.
        /// </summary>
        internal class HighlightSettings
        {
            private string m_sKeyword;
            private System.Windows.Style m_oStyle;

            public HighlightSettings(string asKeyword, System.Windows.Style aoStyle)
            {
                m_sKeyword = asKeyword;
                m_oStyle = aoStyle;
            }

            public string Keyword { get { return m_sKeyword; } }
            public System.Windows.Style Style { get { return m_oStyle; } }
        }
        
        /// <summary>
        /// The keyword tables are keyed by exact text. Dictionary's default comparer is
        /// case-sensitive, so "public" is highlighted in C# listings, while only "Public" is
        /// highlighted in VB listings.
        /// </summary>
        private static System.Collections.Generic.Dictionary<string, HighlightSettings> m_CSKeywords = new System.Collections.Generic.Dictionary<string, HighlightSettings>();
        
        private static System.Collections.Generic.Dictionary<string, HighlightSettings> m_VBKeywords = new System.Collections.Generic.Dictionary<string, HighlightSettings>();
        
        /// <summary>
        /// The class-name table is shared by both languages. It is checked after the language's
        /// keyword table, so a word found in both tables gets keyword styling.
        /// </summary>
        private static System.Collections.Generic.Dictionary<string, HighlightSettings> m_NETClasses = new System.Collections.Generic.Dictionary<string, HighlightSettings>();
        
        /// <summary>
        /// Because of the capturing group, Regex.Split keeps every delimiter as its own element, so
        /// joining the pieces gives back the line exactly. For example, "int x;" splits into "int",
        /// " ", "x", ";" and a trailing "".
        /// </summary>
        private static System.Text.RegularExpressions.Regex m_SyntaxRegex = new System.Text.RegularExpressions.Regex("([ \\t{}():;\\[\\],.])");
        
        /// <summary>
        /// The base style sets Courier New at size 14 through setters added in the static
        /// constructor. The four styles below are BasedOn it, so they inherit the font and add only
        /// a foreground colour.
        /// </summary>
        private static System.Windows.Style m_oRegularStyle = new System.Windows.Style(typeof(System.Windows.Documents.Span));
        
        private static System.Windows.Style m_oKeywordStyle = new System.Windows.Style(typeof(System.Windows.Documents.Span), m_oRegularStyle);
        
        private static System.Windows.Style m_oDatatypeStyle = new System.Windows.Style(typeof(System.Windows.Documents.Span), m_oRegularStyle);
        
        private static System.Windows.Style m_oCommentStyle = new System.Windows.Style(typeof(System.Windows.Documents.Span), m_oRegularStyle);
        
        /// <summary>
        /// Used for documentation comments, that is, lines whose comment piece starts with /// or
        /// '''.
        /// </summary>
        private static System.Windows.Style m_oSpecCommentStyle = new System.Windows.Style(typeof(System.Windows.Documents.Span), m_oRegularStyle);
        
        private ChartControl m_oChartControl;
        
        private System.Xml.XmlElement m_xViewDefinition;
        
        #line 16 "..\..\..\Views\CodeSampleView.xaml"
        
        #line default
        #line hidden
        
        
        #line 23 "..\..\..\Views\CodeSampleView.xaml"
        /// <summary>
        /// Null until InitializeComponent loads the markup and Connect assigns it. The same applies
        /// to the three document viewers below.
        /// </summary>
        internal System.Windows.Controls.StackPanel m_oButtonPanel;
        
        #line default
        #line hidden
        
        
        #line 33 "..\..\..\Views\CodeSampleView.xaml"
        internal System.Windows.Controls.FlowDocumentScrollViewer m_oDescription;
        
        #line default
        #line hidden
        
        
        #line 49 "..\..\..\Views\CodeSampleView.xaml"
        internal System.Windows.Controls.FlowDocumentScrollViewer m_oCSharp;
        
        #line default
        #line hidden
        
        
        #line 65 "..\..\..\Views\CodeSampleView.xaml"
        internal System.Windows.Controls.FlowDocumentScrollViewer m_oVB;
        
        #line default
        #line hidden

        private bool _contentLoaded;

        /// <summary>
        /// Static field initializers run before this body, so all five styles already exist when
        /// their setters are added. All setters must be in place before any Span uses a style,
        /// because WPF seals a Style once it is applied and any later change to its Setters throws.
        /// </summary>
        static CodeSampleView()
		{
            m_oRegularStyle.Setters.Add(new System.Windows.Setter(System.Windows.Documents.TextElement.FontFamilyProperty, new System.Windows.Media.FontFamily("Courier New")));
            m_oRegularStyle.Setters.Add(new System.Windows.Setter(System.Windows.Documents.TextElement.FontSizeProperty, (double)14));

			m_oKeywordStyle.Setters.Add(new System.Windows.Setter(System.Windows.Documents.TextElement.ForegroundProperty, new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Blue)));
			// The datatype colour comes from ResourceLoader.GetColor, with the colour string and
			// Colors.Black passed as its two arguments.
			m_oDatatypeStyle.Setters.Add(new System.Windows.Setter(System.Windows.Documents.TextElement.ForegroundProperty, new System.Windows.Media.SolidColorBrush(ResourceLoader.GetColor("43,145,175", System.Windows.Media.Colors.Black))));
			m_oCommentStyle.Setters.Add(new System.Windows.Setter(System.Windows.Documents.TextElement.ForegroundProperty, new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Green)));
			m_oSpecCommentStyle.Setters.Add(new System.Windows.Setter(System.Windows.Documents.TextElement.ForegroundProperty, new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Gray)));

			// Dictionary.Add throws on a duplicate key. A repeated entry here would fail the
			// static constructor, and the class would then throw TypeInitializationException on
			// every use.
			m_CSKeywords.Add("public", new HighlightSettings("public", m_oKeywordStyle));
			m_CSKeywords.Add("void", new HighlightSettings("void", m_oKeywordStyle));
			m_CSKeywords.Add("using", new HighlightSettings("using", m_oKeywordStyle));
			m_CSKeywords.Add("static", new HighlightSettings("static", m_oKeywordStyle));
			m_CSKeywords.Add("namespace", new HighlightSettings("namespace", m_oKeywordStyle));
			m_CSKeywords.Add("class", new HighlightSettings("class", m_oKeywordStyle));
			m_CSKeywords.Add("if", new HighlightSettings("if", m_oKeywordStyle));
			m_CSKeywords.Add("else", new HighlightSettings("else", m_oKeywordStyle));
			m_CSKeywords.Add("double", new HighlightSettings("double", m_oKeywordStyle));
			m_CSKeywords.Add("int", new HighlightSettings("int", m_oKeywordStyle));
			m_CSKeywords.Add("new", new HighlightSettings("new", m_oKeywordStyle));
			m_CSKeywords.Add("false", new HighlightSettings("false", m_oKeywordStyle));
			m_CSKeywords.Add("true", new HighlightSettings("true", m_oKeywordStyle));
			m_CSKeywords.Add("foreach", new HighlightSettings("foreach", m_oKeywordStyle));
			m_CSKeywords.Add("bool", new HighlightSettings("bool", m_oKeywordStyle));
			m_CSKeywords.Add("typeof", new HighlightSettings("typeof", m_oKeywordStyle));
			m_CSKeywords.Add("switch", new HighlightSettings("switch", m_oKeywordStyle));
			m_CSKeywords.Add("case", new HighlightSettings("case", m_oKeywordStyle));
			m_CSKeywords.Add("break", new HighlightSettings("break", m_oKeywordStyle));
			m_CSKeywords.Add("null", new HighlightSettings("null", m_oKeywordStyle));

			// Visual Basic keywords are stored in their usual capitalised spelling and match only
			// that exact casing.
			m_VBKeywords.Add("Public", new HighlightSettings("Public", m_oKeywordStyle));
			m_VBKeywords.Add("Sub", new HighlightSettings("Sub", m_oKeywordStyle));
			m_VBKeywords.Add("Function", new HighlightSettings("Function", m_oKeywordStyle));
			m_VBKeywords.Add("Shared", new HighlightSettings("Shared", m_oKeywordStyle));
			m_VBKeywords.Add("Class", new HighlightSettings("Class", m_oKeywordStyle));
			m_VBKeywords.Add("Namespace", new HighlightSettings("Namespace", m_oKeywordStyle));
			m_VBKeywords.Add("Double", new HighlightSettings("Double", m_oKeywordStyle));
			m_VBKeywords.Add("Integer", new HighlightSettings("Integer", m_oKeywordStyle));
			m_VBKeywords.Add("New", new HighlightSettings("New", m_oKeywordStyle));
			m_VBKeywords.Add("False", new HighlightSettings("False", m_oKeywordStyle));
			m_VBKeywords.Add("True", new HighlightSettings("True", m_oKeywordStyle));
			m_VBKeywords.Add("End", new HighlightSettings("End", m_oKeywordStyle));
			m_VBKeywords.Add("Dim", new HighlightSettings("Dim", m_oKeywordStyle));
			m_VBKeywords.Add("As", new HighlightSettings("As", m_oKeywordStyle));
			m_VBKeywords.Add("Imports", new HighlightSettings("Imports", m_oKeywordStyle));
			m_VBKeywords.Add("If", new HighlightSettings("End", m_oKeywordStyle));
			m_VBKeywords.Add("Else", new HighlightSettings("Else", m_oKeywordStyle));
			m_VBKeywords.Add("Then", new HighlightSettings("Then", m_oKeywordStyle));
			m_VBKeywords.Add("Not", new HighlightSettings("Not", m_oKeywordStyle));
			m_VBKeywords.Add("Is", new HighlightSettings("Is", m_oKeywordStyle));
			m_VBKeywords.Add("Nothing", new HighlightSettings("Nothing", m_oKeywordStyle));
			m_VBKeywords.Add("For", new HighlightSettings("For", m_oKeywordStyle));
			m_VBKeywords.Add("Each", new HighlightSettings("Each", m_oKeywordStyle));
			m_VBKeywords.Add("Next", new HighlightSettings("Next", m_oKeywordStyle));
			m_VBKeywords.Add("Of", new HighlightSettings("Of", m_oKeywordStyle));
			m_VBKeywords.Add("ByVal", new HighlightSettings("ByVal", m_oKeywordStyle));
			m_VBKeywords.Add("ByRef", new HighlightSettings("ByRef", m_oKeywordStyle));
			m_VBKeywords.Add("Select", new HighlightSettings("Select", m_oKeywordStyle));
			m_VBKeywords.Add("Case", new HighlightSettings("Case", m_oKeywordStyle));

			// A class name is highlighted only when a split piece equals the key exactly. Names
			// containing no delimiter characters, such as "List<DataColumn>", can match as a
			// single piece.
			m_NETClasses.Add("ChartControl", new HighlightSettings("ChartControl", m_oDatatypeStyle));
			m_NETClasses.Add("IChartDataSource", new HighlightSettings("IChartDataSource", m_oDatatypeStyle));
			m_NETClasses.Add("ArrayDataSource", new HighlightSettings("ArrayDataSource", m_oDatatypeStyle));
			m_NETClasses.Add("DataOrientation", new HighlightSettings("DataOrientation", m_oDatatypeStyle));
			m_NETClasses.Add("XmlDocument", new HighlightSettings("XmlDocument", m_oDatatypeStyle));
			m_NETClasses.Add("XmlDataSource", new HighlightSettings("XmlDataSource", m_oDatatypeStyle));
			m_NETClasses.Add("Stream", new HighlightSettings("Stream", m_oDatatypeStyle));
			m_NETClasses.Add("ResourceLoader", new HighlightSettings("ResourceLoader", m_oDatatypeStyle));
			m_NETClasses.Add("DataTable", new HighlightSettings("DataTable", m_oDatatypeStyle));
			m_NETClasses.Add("DataView", new HighlightSettings("DataView", m_oDatatypeStyle));
			m_NETClasses.Add("DataViewRowState", new HighlightSettings("DataViewRowState", m_oDatatypeStyle));
			m_NETClasses.Add("DataColumn", new HighlightSettings("DataColumn", m_oDatatypeStyle));
			m_NETClasses.Add("List<DataColumn>", new HighlightSettings("List<DataColumn>", m_oDatatypeStyle));
			m_NETClasses.Add("DataTableDataSource", new HighlightSettings("DataTableDataSource", m_oDatatypeStyle));
			m_NETClasses.Add("DateTime", new HighlightSettings("DateTime", m_oDatatypeStyle));
			m_NETClasses.Add("Frame", new HighlightSettings("Frame", m_oDatatypeStyle));
			m_NETClasses.Add("Band", new HighlightSettings("Band", m_oDatatypeStyle));
			m_NETClasses.Add("GradientType", new HighlightSettings("GradientType", m_oDatatypeStyle));
			m_NETClasses.Add("LayoutBaseView", new HighlightSettings("LayoutBaseView", m_oDatatypeStyle));
			m_NETClasses.Add("ChartUtility", new HighlightSettings("ChartUtility", m_oDatatypeStyle));
			m_NETClasses.Add("Titles", new HighlightSettings("Titles", m_oDatatypeStyle));
			m_NETClasses.Add("Title", new HighlightSettings("Title", m_oDatatypeStyle));
			m_NETClasses.Add("TitlesDocking", new HighlightSettings("TitlesDocking", m_oDatatypeStyle));
			m_NETClasses.Add("Legend", new HighlightSettings("Legend", m_oDatatypeStyle));
			m_NETClasses.Add("LegendPlacement", new HighlightSettings("LegendPlacement", m_oDatatypeStyle));
			m_NETClasses.Add("BorderType", new HighlightSettings("BorderType", m_oDatatypeStyle));
			m_NETClasses.Add("Fill", new HighlightSettings("Fill", m_oDatatypeStyle));
			m_NETClasses.Add("PlotArea", new HighlightSettings("PlotArea", m_oDatatypeStyle));
			m_NETClasses.Add("Dimension", new HighlightSettings("Dimension", m_oDatatypeStyle));
			m_NETClasses.Add("DimensionDirection", new HighlightSettings("DimensionDirection", m_oDatatypeStyle));
			m_NETClasses.Add("Annotation", new HighlightSettings("Annotation", m_oDatatypeStyle));
			m_NETClasses.Add("Area", new HighlightSettings("Area", m_oDatatypeStyle));
			m_NETClasses.Add("Bubble", new HighlightSettings("Bubble", m_oDatatypeStyle));
			m_NETClasses.Add("CircularGuage", new HighlightSettings("CircularGuage", m_oDatatypeStyle));
			m_NETClasses.Add("Doughnut", new HighlightSettings("Doughnut", m_oDatatypeStyle));
			m_NETClasses.Add("FinancialBar", new HighlightSettings("FinancialBar", m_oDatatypeStyle));
			m_NETClasses.Add("Funnel", new HighlightSettings("Funnel", m_oDatatypeStyle));
			m_NETClasses.Add("JapaneseCandlestick", new HighlightSettings("JapaneseCandlestick", m_oDatatypeStyle));
			m_NETClasses.Add("Kagi", new HighlightSettings("Kagi", m_oDatatypeStyle));
			m_NETClasses.Add("Line", new HighlightSettings("Line", m_oDatatypeStyle));
			m_NETClasses.Add("Material", new HighlightSettings("Material", m_oDatatypeStyle));
			m_NETClasses.Add("Pie", new HighlightSettings("Pie", m_oDatatypeStyle));
			m_NETClasses.Add("Pie3D", new HighlightSettings("Pie3D", m_oDatatypeStyle));
			m_NETClasses.Add("Pyramid3D", new HighlightSettings("Pyramid3D", m_oDatatypeStyle));
			m_NETClasses.Add("Renko", new HighlightSettings("Renko", m_oDatatypeStyle));
			m_NETClasses.Add("StepLine", new HighlightSettings("StepLine", m_oDatatypeStyle));
			m_NETClasses.Add("Lighting", new HighlightSettings("Lighting", m_oDatatypeStyle));
			m_NETClasses.Add("Transformation", new HighlightSettings("Transformation", m_oDatatypeStyle));
			m_NETClasses.Add("Parameters3D", new HighlightSettings("Parameters3D", m_oDatatypeStyle));
			m_NETClasses.Add("CoordinatePlane", new HighlightSettings("CoordinatePlane", m_oDatatypeStyle));
			m_NETClasses.Add("ChartLayoutForm", new HighlightSettings("ChartLayoutForm", m_oDatatypeStyle));
			m_NETClasses.Add("OpenFileDialog", new HighlightSettings("OpenFileDialog", m_oDatatypeStyle));
			m_NETClasses.Add("FrameView", new HighlightSettings("FrameView", m_oDatatypeStyle));
			m_NETClasses.Add("BaseLayoutComponent", new HighlightSettings("BaseLayoutComponent", m_oDatatypeStyle));
			m_NETClasses.Add("RegionLayoutForm", new HighlightSettings("RegionLayoutForm", m_oDatatypeStyle));
			m_NETClasses.Add("FormBorderStyle", new HighlightSettings("FormBorderStyle", m_oDatatypeStyle));
			m_NETClasses.Add("FormStartPosition", new HighlightSettings("FormStartPosition", m_oDatatypeStyle));
			m_NETClasses.Add("UserControl", new HighlightSettings("UserControl", m_oDatatypeStyle));
			m_NETClasses.Add("ResourceManager", new HighlightSettings("ResourceManager", m_oDatatypeStyle));
			m_NETClasses.Add("TextBlock", new HighlightSettings("TextBlock", m_oDatatypeStyle));
			m_NETClasses.Add("ChartUtilities", new HighlightSettings("TextBlock", m_oDatatypeStyle));
			m_NETClasses.Add("WindowStartupLocation", new HighlightSettings("WindowStartupLocation", m_oDatatypeStyle));
			m_NETClasses.Add("Colors", new HighlightSettings("Colors", m_oDatatypeStyle));
            m_NETClasses.Add("ChartType", new HighlightSettings("ChartType", m_oDatatypeStyle));
		}

		/// <summary>
		/// Loads the markup, which assigns the panel and viewer fields through Connect. Until a
		/// definition is set, the viewers keep whatever the markup gives them.
		/// </summary>
		public CodeSampleView()
		{
			InitializeComponent();
		}

		public ChartControl ChartControl
		{
			get { return m_oChartControl; }
			set { m_oChartControl = value; }
		}

		/// <summary>
		/// m_oChartControl must be set before this setter runs, because every step below uses it.
		/// </summary>
		public System.Xml.XmlElement ViewDefinition
		{
			get { return m_xViewDefinition; }
			set
			{
				m_xViewDefinition = value;

				// Load demo files and themes
				DemoViewHelper.LoadData(m_oChartControl, m_xViewDefinition);
				// Data and themes load before layout is suspended. After that, the chart type
				// change and button creation take place while the chart is suspended, until
				// ResumeChartLayout(false) at the end. Here ChartType is optional. When present,
				// it must exactly name an enum member, or Enum.Parse throws.
				DemoViewHelper.LoadThemes(m_oChartControl, m_xViewDefinition);

				// Suspend chart layout
				m_oChartControl.SuspendChartLayout();

				// Set chart type
				if (m_xViewDefinition.HasAttribute("ChartType"))
					m_oChartControl.Charts[0].Layout.Type = (Layouts.ChartType)System.Enum.Parse(typeof(Layouts.ChartType), m_xViewDefinition.GetAttribute("ChartType"));

				// Load description and source code
				string sType = m_xViewDefinition.GetAttribute("Group");
				// GetAttribute returns an empty string for a missing attribute. So with no Group,
				// nothing is loaded and the three viewers keep their previous documents. With
				// Group "Pie", the files read are Code Samples\Description\Pie.xaml, Code
				// Samples\CSharp\Pie.cs and Code Samples\VisualBasic\Pie.vb.
				if (sType != string.Empty)
				{
					// Description
					System.IO.Stream oReader = ResourceLoader.GetFileStream("Code Samples\\Description\\" + sType + ".xaml", true);
					// The description markup must have a FlowDocument as its root, or the cast
					// throws. The stream is closed only after XamlReader.Load has finished reading
					// it.
					m_oDescription.Document = (System.Windows.Documents.FlowDocument)System.Windows.Markup.XamlReader.Load(oReader);
					oReader.Close();

					// C#
					m_oCSharp.Document = SourceCodeToFlowDocument("Code Samples\\CSharp\\" + sType + ".cs", m_CSKeywords, "//");

					// VB
					m_oVB.Document = SourceCodeToFlowDocument("Code Samples\\VisualBasic\\" + sType + ".vb", m_VBKeywords, "'");
				}

				// Create chart buttons
				if (m_xViewDefinition.GetAttribute("ShowButtons") == bool.TrueString)
				{
					// ShowButtons is compared against bool.TrueString ("True") with exact casing.
					// So "true", any other value or a missing attribute collapses the panel, and
					// no buttons are created.
					m_oButtonPanel.Visibility = System.Windows.Visibility.Visible;
					DemoViewHelper.CreateButtons(m_oButtonPanel, m_oChartControl, m_xViewDefinition);
				}
				else
					m_oButtonPanel.Visibility = System.Windows.Visibility.Collapsed;

				// Resume chart layout
				m_oChartControl.ResumeChartLayout(false);
			}
		}

		/// <summary>
		/// Reads the whole file into a list, closes the stream, and then adds one paragraph per
		/// line through ParseLine. asEndLineComment is the language's line-comment marker: "//" for
		/// C# and "'" for VB. An empty file yields an empty document.
		/// </summary>
		private System.Windows.Documents.FlowDocument SourceCodeToFlowDocument(string asFileName, System.Collections.Generic.Dictionary<string, HighlightSettings> aoKeywords, string asEndLineComment)
		{
			System.Windows.Documents.FlowDocument oDocument = new System.Windows.Documents.FlowDocument();
			System.IO.Stream oStream = ResourceLoader.GetFileStream(asFileName, true);
			System.IO.StreamReader oReader = new System.IO.StreamReader(oStream);

			System.Collections.Generic.List<string> oLines = new System.Collections.Generic.List<string>();
			string sLine;

			// ReadLine accepts \r, \n or \r\n as terminators and strips them. A blank line comes
			// back as an empty string and produces a paragraph with one empty Span.
			while ((sLine = oReader.ReadLine()) != null)
				oLines.Add(sLine);

			oStream.Close();

			foreach (string sCodeLine in oLines)
				ParseLine(oDocument, sCodeLine, aoKeywords, asEndLineComment);

			return oDocument;
		}

		/// <summary>
		/// Pieces are styled in priority order: documentation comment (/// or ''', checked for both
		/// languages), then end-of-line comment, then language keyword, then class name, then
		/// regular text. The /// test comes first because "///" also starts with "//". Once a
		/// comment piece is found, the chain is skipped and every remaining piece joins the same
		/// comment span. For "x = 1; // note", the pieces up to the space before "//" each get a
		/// regular span, and "//" opens a comment span that also takes " " and "note". A marker is
		/// recognised only at the start of a split piece.
		/// </summary>
		private void ParseLine(System.Windows.Documents.FlowDocument aoFlowDocument, string asCodeLine, System.Collections.Generic.Dictionary<string, HighlightSettings> aoKeywords, string asEndLineComment)
		{
			System.Windows.Documents.Paragraph oParagraph = new System.Windows.Documents.Paragraph();
			string[] aoWords = m_SyntaxRegex.Split(asCodeLine);
			bool bCommentLine = false;
			// This initial Span is never added to the paragraph. Regex.Split always returns at
			// least one element, and the first piece always enters the chain, so oInline is
			// replaced before anything is written to it.
			System.Windows.Documents.Span oInline = new System.Windows.Documents.Span();

			foreach (string sWord in aoWords)
			{
				if (!bCommentLine)
					if (sWord.StartsWith("///") || sWord.StartsWith("'''"))
					{
						oInline = new System.Windows.Documents.Span();
						oInline.Style = m_oSpecCommentStyle;
						oParagraph.Inlines.Add(oInline);

						bCommentLine = true;
					}
					else if (sWord.StartsWith(asEndLineComment))
					{
						oInline = new System.Windows.Documents.Span();
						oInline.Style = m_oCommentStyle;
						oParagraph.Inlines.Add(oInline);

						bCommentLine = true;
					}
					else if (aoKeywords.ContainsKey(sWord))
					{
						HighlightSettings oWordSettings = aoKeywords[sWord];

						oInline = new System.Windows.Documents.Span();
						oInline.Style = oWordSettings.Style;

						oParagraph.Inlines.Add(oInline);
					}
					else if (m_NETClasses.ContainsKey(sWord))
					{
						HighlightSettings oWordSettings = m_NETClasses[sWord];

						oInline = new System.Windows.Documents.Span();
						oInline.Style = oWordSettings.Style;

						oParagraph.Inlines.Add(oInline);
					}
					else
					{
						oInline = new System.Windows.Documents.Span();
						oInline.Style = m_oRegularStyle;

						oParagraph.Inlines.Add(oInline);
					}

				// Runs for every piece, including in comment mode, where it appends to the open
				// comment span. A tab is always split out as its own piece, so each tab becomes
				// exactly four spaces.
				oInline.Inlines.Add(sWord == "\t" ? new string(' ', 4) : sWord);
			}

			// A zero margin stacks the lines directly beneath each other like a code listing,
			// instead of leaving the default spacing between paragraphs.
			oParagraph.Margin = new System.Windows.Thickness(0, 0, 0, 0);
			aoFlowDocument.Blocks.Add(oParagraph);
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
            System.Uri resourceLocater = new System.Uri("/Cylarel.Chart.Demo;component/views/codesampleview.xaml", System.UriKind.Relative);
            
            #line 1 "..\..\..\Views\CodeSampleView.xaml"
            System.Windows.Application.LoadComponent(this, resourceLocater);
            
            #line default
            #line hidden
        }
        
        /// <summary>
        /// Maps each connection id from the loaded markup to its named field, in markup order:
        /// button panel, description, C#, VB. Every known id returns right after its assignment.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target) {
            switch (connectionId)
            {
            case 1:
            this.m_oButtonPanel = ((System.Windows.Controls.StackPanel)(target));
            return;
            case 2:
            this.m_oDescription = ((System.Windows.Controls.FlowDocumentScrollViewer)(target));
            return;
            case 3:
            this.m_oCSharp = ((System.Windows.Controls.FlowDocumentScrollViewer)(target));
            return;
            case 4:
            this.m_oVB = ((System.Windows.Controls.FlowDocumentScrollViewer)(target));
            return;
            }
            this._contentLoaded = true;
        }
    }
}

#pragma warning restore 1591
