/*
 * Hosts the chart demo window. A tree on the left picks the demo view shown in the lower chart
 * panel, and two tool strips edit the first chart of the single chart control. The static
 * constructor fills the name-to-file maps for color themes and 2D appearance. The instance
 * constructor turns the chart-type and legend-placement enums into drop-down items and the map
 * keys into combo box entries. The tree's structure and data are loaded from XML only once the
 * form is first shown, and every toolbar handler works on Charts[0], so that chart must exist
 * before any button is used.
 */
using System;
using System.IO;
using System.Xml;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Reflection;
using System.Resources;

using Cylarel.Chart;
using Cylarel.Chart.Data;
using Cylarel.Chart.TreeView;
using Cylarel.Chart.Demo.Views;
using Cylarel.Chart.LayoutViews;
using Cylarel.Chart.Layouts;


namespace Cylarel.Chart.Demo
{
    using ChartControl = Cylarel.Chart.WinForms.ChartControl;

    public sealed class MainForm: Form
    {
        /// <summary>
        /// Holds the data source last fetched by tsbReloadData_Click, the only place in this class
        /// that assigns it.
        /// </summary>
        internal IChartDataSource m_ChartDataSource;

        /// <summary>
        /// Maps each color theme's display name to its file path under the Colors folder. Its keys
        /// become the tscbColorTheme entries, and the selected entry is looked up here again, so
        /// every combo entry has a matching key.
        /// </summary>
        internal static Dictionary<string, string> m_dctColors = new Dictionary<string, string>();
        /// <summary>
        /// Maps each 2D appearance name to a bare file name that is handed to LoadTheme as is. The
        /// keys fill tscbAppearance the same way the color keys fill tscbColorTheme.
        /// </summary>
        internal static Dictionary<string, string> m_dct2DAppearance = new Dictionary<string, string>();

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel pnlBanner;
        private System.Windows.Forms.PictureBox pbBanner;
        private System.Windows.Forms.LinkLabel lnkBuyNow;
        private System.Windows.Forms.SplitContainer scMain;
        private XmlTreeView m_XmlTreeView;
        private System.Windows.Forms.ToolStrip tsMain;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsbReloadData;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.OpenFileDialog m_ofdLoadTheme;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        internal System.Windows.Forms.ToolStripComboBox tscbColorTheme;
        internal System.Windows.Forms.ToolStripComboBox tscbAppearance;
        internal System.Windows.Forms.ToolStripButton tsbChartSpecific;
        internal System.Windows.Forms.ToolStripButton tsbParameters3D;
        internal System.Windows.Forms.ToolStripButton tsbTransformation;
        internal ChartControl m_ChartControl;
        internal System.Windows.Forms.ToolStripContainer tscMain;
        internal System.Windows.Forms.SplitContainer scChart;
        private System.Windows.Forms.ToolStripButton tsbPrint;
        private System.Windows.Forms.ToolStripButton tsbPrintPreview;
        private System.Windows.Forms.ToolStripButton tsbSaveImage;
        private System.Windows.Forms.ToolStripDropDownButton tsbChartType;
        private System.Windows.Forms.ToolStripDropDownButton tsbLegendPlacement;
        private System.Windows.Forms.ToolStripButton tsbLoadTheme;
        private System.Windows.Forms.ToolStripButton tsbSwitch3D2D;
        private System.Windows.Forms.ToolStripLabel tslRotate;
        private System.Windows.Forms.ToolStripComboBox tscbAxis;
        private System.Windows.Forms.ToolStripButton tsbRotateLeft;
        private System.Windows.Forms.ToolStripButton tsbRotateRight;
        private System.Windows.Forms.ToolStripButton tsbChartLayout;
        private System.Windows.Forms.ToolStrip tsAppearance;
        private System.Windows.Forms.ToolStripLabel tslblAppearance;
        private System.Windows.Forms.ToolStripButton tsbSysInfo;

        /// <summary>
        /// Runs once before the first MainForm is built, so both maps are filled before the
        /// instance constructor reads their keys.
        /// </summary>
        static MainForm()
        {
            m_dctColors["Main Colors"] = @"Colors\BaseColors.xml";
            m_dctColors["Aqua"] = @"Colors\AquaColors.xml";
            m_dctColors["Aqua Transparent"] = @"Colors\AquaTransparentColors.xml";
            m_dctColors["Arctic"] = @"Colors\ArcticColors.xml";
            m_dctColors["Arctic Transparent"] = @"Colors\ArcticTransparentColors.xml";
            m_dctColors["Bright"] = @"Colors\BrightColors.xml";
            m_dctColors["Chocolate"] = @"Colors\ChocolateColors.xml";
            m_dctColors["Contrast"] = @"Colors\ContrastColors.xml";
            m_dctColors["Contrast Transparent"] = @"Colors\ContrastTransparentColors.xml";
            m_dctColors["Excel Like"] = @"Colors\ExcelColors.xml";
            m_dctColors["Excel Like Transparent"] = @"Colors\ExcelTransparentColors.xml";
            m_dctColors["Ice"] = @"Colors\IceColors.xml";
            m_dctColors["Joy"] = @"Colors\JoyColors.xml";
            m_dctColors["Light"] = @"Colors\LightColors.xml";
            m_dctColors["Plum"] = @"Colors\PlumColors.xml";
            m_dctColors["Quiet"] = @"Colors\QuietColors.xml";
            m_dctColors["Races"] = @"Colors\RacesColors.xml";
            m_dctColors["Rain"] = @"Colors\RainColors.xml";
            m_dctColors["Rainbow"] = @"Colors\RainbowColors.xml";
            m_dctColors["Red Accents"] = @"Colors\RedAccentsColors.xml";
            m_dctColors["Red Accents Transparent"] = @"Colors\RedAccentsTransparentColors.xml";
            m_dctColors["Red Grey"] = @"Colors\RedGrey.xml";
            m_dctColors["Red Grey Transparent"] = @"Colors\RedGreyTransparent.xml";
            m_dctColors["Sand"] = @"Colors\SandColors.xml";
            m_dctColors["Soft"] = @"Colors\SoftColors.xml";
            m_dctColors["Sunny"] = @"Colors\SunnyColors.xml";
            m_dctColors["Sunny Transparent"] = @"Colors\SunnyTransparentColors.xml";         

            m_dct2DAppearance["No Border, No Shadow"] = "NoBorderNoShadow.xml";
            m_dct2DAppearance["No Border, Common Shadow"] = "NoBorderCommonShadow.xml";
            m_dct2DAppearance["Common Border, No Shadow"] = "CommonBorderNoShadow.xml";
            m_dct2DAppearance["Common Border, Common Shadow"] = "CommonBorderCommonShadow.xml";
            m_dct2DAppearance["Own Border, Common Shadow"] = "OwnBorderCommonShadow.xml";
            m_dct2DAppearance["Own Border, No Shadow"] = "OwnBorderNoShadow.xml";

            // Set here, on the type, before InitializeComponent creates the form's ChartControl
            // instance.
            ChartControl.UnlockKey = "YOUR-UNLOCK-KEY";
        }

        public MainForm()
        {
            InitializeComponent();

            // Making the picture box the link's parent lets the link's transparent background show
            // the banner image instead of the panel behind it.
            lnkBuyNow.Parent = pbBanner;

            // Both managers read from the chart library's own assembly. The first supplies images
            // named after enum members, and the second supplies the display texts that
            // ConvertEnumForBinding uses.
            ResourceManager oResources = new ResourceManager( "Cylarel.Chart.Properties.Resources", typeof( ChartControl ).Assembly );
            ResourceManager oResMessages = new ResourceManager( "Cylarel.Chart.Resources.Messages", typeof( ChartControl ).Assembly );

            // Each EnumerationValue carries the boxed enum member in Value and its text in
            // DisplayText.
            List<EnumerationValue> adctChartTypes = ChartUtilities.ConvertEnumForBinding( typeof( ChartType ), oResMessages );

            for( int k = 0; k < adctChartTypes.Count; k++ )
            {
                EnumerationValue oEnumValue = adctChartTypes[k];
                // The image resource name is the member name itself, so ChartType.Bar looks up
                // "Bar". When no such resource exists, GetObject returns null and the menu item
                // simply has no image.
                Image oImage = (Image)oResources.GetObject( ((ChartType)oEnumValue.Value).ToString() );
                ToolStripMenuItem oMenuItem = new ToolStripMenuItem( oEnumValue.DisplayText, oImage, ChangeChartType );
                // The Tag keeps the enum value, so ChangeChartType can cast it back without
                // searching for it by name.
                oMenuItem.Tag = oEnumValue.Value;
                tsbChartType.DropDownItems.Add( oMenuItem );
                // Records each type's display text in a static map shared through DemoBaseView.
                // Indexer assignment means a repeated type overwrites its entry instead of
                // throwing.
                DemoBaseView.m_dctChartTypes[(ChartType)oEnumValue.Value] = oEnumValue.DisplayText;
            }


            List<EnumerationValue> adctLegendPlacement = ChartUtilities.ConvertEnumForBinding( typeof( LegendPlacement ), oResMessages );
            for( int k = 0; k < adctLegendPlacement.Count; k++ )
            {
                EnumerationValue oEnumValue = adctLegendPlacement[k];
                // Legend images use the prefix "LegendPlacement_" followed by the member name.
                Image oImage = (Image)oResources.GetObject( "LegendPlacement_" + ((LegendPlacement)oEnumValue.Value).ToString() );
                ToolStripMenuItem oMenuItem = new ToolStripMenuItem( oEnumValue.DisplayText, oImage, ChangeLegendPlacement );
                oMenuItem.Tag = oEnumValue.Value;
                tsbLegendPlacement.DropDownItems.Add( oMenuItem );
            }


            // The list is cleared first, so anything placed in the combo beforehand is not kept
            // alongside the map keys.
            tscbColorTheme.Items.Clear();
            foreach( string sKey in m_dctColors.Keys )
            {
                tscbColorTheme.Items.Add( sKey );
            }

            tscbAppearance.Items.Clear();
            foreach( string sKey in m_dct2DAppearance.Keys )
            {
                tscbAppearance.Items.Add( sKey );
            }
        }

        private void lnkBuyNow_LinkClicked( object sender, LinkLabelLinkClickedEventArgs e )
        {
            Process.Start( @"www.vendor.example/Pricing.aspx" );
        }

        private void MainForm_Load( object sender, EventArgs e )
        {
        }

        /// <summary>
        /// The tree is filled in Shown rather than in the constructor, so the window already exists
        /// when the splash appears and the XML is parsed.
        /// </summary>
        private void MainForm_Shown( object sender, EventArgs e )
        {
            SplashForm oSplash = new SplashForm();
            oSplash.Show();
            // Lets the splash form paint before the blocking resource loads below run on the UI
            // thread.
            Application.DoEvents();

            // Assigned before the tree receives its structure, data and first selection.
            DemoBaseView.m_MainForm = this;

            XmlDocument oStructureDoc = new XmlDocument();
            // With no resolver, external DTDs or entities referenced by the XML are not fetched
            // while loading.
            oStructureDoc.XmlResolver = null;
            Stream oStream = ResourceLoader.GetFileStream( "DemoTreeView.xml", false );                
            // When the resource is missing, the tree still receives an empty document.
            if( oStream != null )
            {
                oStructureDoc.Load( oStream );
            }
            m_XmlTreeView.Structure = oStructureDoc;

            XmlDocument oContantDoc = new XmlDocument();
            oContantDoc.XmlResolver = null;
            oStream = ResourceLoader.GetFileStream( "DemoTreeViewData.xml", false );
            if( oStream != null )
            {
                oContantDoc.Load( oStream );
            }
            // DocumentElement is null when the stream was missing and nothing was loaded.
            m_XmlTreeView.TreeData = oContantDoc.DocumentElement;

            oSplash.Close();

            // Needs at least one root node. Selecting it is what brings up the first demo.
            m_XmlTreeView.SelectedNode = m_XmlTreeView.Nodes[0];
        }

        /// <summary>
        /// The sender is one of the menu items built in the constructor, so its Tag always holds a
        /// ChartType. Only the first chart's type changes.
        /// </summary>
        private void ChangeChartType( object sender, EventArgs e )
        {
            ToolStripMenuItem oMenuItem = (ToolStripMenuItem)sender;
            m_ChartControl.Charts[0].Layout.Type = (ChartType)oMenuItem.Tag;
        }

        /// <summary>
        /// Works the same way as ChangeChartType, but on the legend placement of the first chart.
        /// </summary>
        private void ChangeLegendPlacement( object sender, EventArgs e )
        {
            ToolStripMenuItem oMenuItem = (ToolStripMenuItem)sender;
            m_ChartControl.Charts[0].Layout.Legend.Placement = (LegendPlacement)oMenuItem.Tag;

        }

        /// <summary>
        /// Opens a modal editor bound to the whole chart control. The handler returns only once the
        /// dialog closes.
        /// </summary>
        private void tsbChartLayout_Click( object sender, EventArgs e )
        {
            ChartLayoutForm oForm = new ChartLayoutForm();
            oForm.Chart = m_ChartControl;
            oForm.ShowDialog();
        }

        private void tsbPrint_Click( object sender, EventArgs e )
        {
            ChartUtility.Print( m_ChartControl );
        }

        private void tsbPrintPreview_Click( object sender, EventArgs e )
        {
            ChartUtility.PrintPreview( m_ChartControl );
        }

        /// <summary>
        /// Does nothing unless the tree's current view is a DemoBaseView. Otherwise it asks that
        /// view for data source 0, loads it into the first chart and redraws explicitly.
        /// </summary>
        private void tsbReloadData_Click( object sender, EventArgs e )
        {
            if( m_XmlTreeView.CurrentView is DemoBaseView )
            {
                m_ChartDataSource = ( (DemoBaseView)m_XmlTreeView.CurrentView ).GetDataSource( 0 );
                m_ChartControl.Charts[0].LoadData( m_ChartDataSource, true, true );
                m_ChartControl.Draw();
            }
        }

        private void tsbSaveImage_Click( object sender, EventArgs e )
        {
            ChartUtility.SaveImageToFile( m_ChartControl );
        }

        /// <summary>
        /// Applies the chosen theme file, then re-initializes the 3D renderer and redraws, in that
        /// order. Cancelling the dialog leaves the chart untouched.
        /// </summary>
        private void tsbLoadTheme_Click( object sender, EventArgs e )
        {
            if( m_ofdLoadTheme.ShowDialog() == DialogResult.OK )
            {
                m_ChartControl.LoadTheme( m_ofdLoadTheme.FileName );
                m_ChartControl.Init3DRenderer();
                m_ChartControl.Draw();
            }
        }

        /// <summary>
        /// Swaps the current type for its counterpart through the Layout helpers, for example Bar
        /// to Bar3D and back. No explicit Draw call follows here.
        /// </summary>
        private void tsbSwitch3D2D_Click( object sender, EventArgs e )
        {
            if( m_ChartControl.Charts[0].Layout.Is3D )
            {
                m_ChartControl.Charts[0].Layout.Type = Cylarel.Chart.Layouts.Layout.Get2DChart( m_ChartControl.Charts[0].Layout.Type );
            }
            else
            {
                m_ChartControl.Charts[0].Layout.Type = Cylarel.Chart.Layouts.Layout.Get3DChart( m_ChartControl.Charts[0].Layout.Type );
            }
        }

        /// <summary>
        /// Subtracts 5 from the chosen axis rotation, so a RotationX of 30 becomes 25. With no axis
        /// selected, or any value other than "X", "Y" or "Z", nothing changes.
        /// </summary>
        private void tsbRotateLeft_Click( object sender, EventArgs e )
        {
            if( tscbAxis.SelectedItem != null )
            {
                switch( (string)tscbAxis.SelectedItem )
                {
                    case "X":
                    {
                        m_ChartControl.Charts[0].Layout.Parameters3D.Transformation.RotationX -= 5;
                        break;
                    }
                    case "Y":
                    {
                        m_ChartControl.Charts[0].Layout.Parameters3D.Transformation.RotationY -= 5;
                        break;
                    }
                    case "Z":
                    {
                        m_ChartControl.Charts[0].Layout.Parameters3D.Transformation.RotationZ -= 5;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Mirrors tsbRotateLeft_Click but adds 5, so a RotationY of 10 becomes 15.
        /// </summary>
        private void tsbRotateRight_Click( object sender, EventArgs e )
        {
            if( tscbAxis.SelectedItem != null )
            {
                switch( (string)tscbAxis.SelectedItem )
                {
                    case "X":
                    {
                        m_ChartControl.Charts[0].Layout.Parameters3D.Transformation.RotationX += 5;
                        break;
                    }
                    case "Y":
                    {
                        m_ChartControl.Charts[0].Layout.Parameters3D.Transformation.RotationY += 5;
                        break;
                    }
                    case "Z":
                    {
                        m_ChartControl.Charts[0].Layout.Parameters3D.Transformation.RotationZ += 5;
                        break;
                    }
                }
            }
        }
 
        /// <summary>
        /// This handler is internal, so code outside the form can call it, but the sender must be a
        /// ToolStripComboBox. The selected text is used as a key into m_dctColors, and the redraw
        /// is skipped while the control's layout is suspended.
        /// </summary>
        internal void tscbColorTheme_SelectedIndexChanged( object sender, EventArgs e )
        {
            ToolStripComboBox oToolStripComboBox = (ToolStripComboBox)sender;

            if( oToolStripComboBox.SelectedItem != null )
            {
                string sThemeFile = m_dctColors[(string)oToolStripComboBox.SelectedItem];
                m_ChartControl.LoadTheme( sThemeFile );
                if( !m_ChartControl.LayoutSuspended )
                {
                    m_ChartControl.Draw();
                }
            }
        }

        /// <summary>
        /// Follows the same pattern as the color theme handler. Appearance files are also applied
        /// through LoadTheme, and the redraw is skipped while layout is suspended.
        /// </summary>
        private void tscbAppearance_SelectedIndexChanged( object sender, EventArgs e )
        {
            ToolStripComboBox oToolStripComboBox = (ToolStripComboBox)sender;

            if( oToolStripComboBox.SelectedItem != null )
            {
                string sFile = m_dct2DAppearance[(string)oToolStripComboBox.SelectedItem];
                m_ChartControl.LoadTheme( sFile );
                if( !m_ChartControl.LayoutSuspended )
                {
                    m_ChartControl.Draw();
                }
            }
        }

        /// <summary>
        /// Every settings button funnels through here, so the view, the layout data and this chart
        /// control reach ChartUtility together.
        /// </summary>
        private void ShowLayoutView( LayoutBaseView aoView, BaseLayoutComponent aoLayoutData )
        {
            ChartUtility.ShowLayoutView( m_ChartControl, aoView, aoLayoutData );
        }

        /// <summary>
        /// Chooses the settings object that matches the first chart's current type. Several types
        /// share one object: Bar, StackedBar3D and SplineArea all edit the Area settings. ScatterXY
        /// and any type not listed leave both the data and the view null, and that pair is still
        /// passed on.
        /// </summary>
        private void tsbChartSpecific_Click( object sender, EventArgs e )
        {
            BaseLayoutComponent oLayoutData = null;
            LayoutBaseView oLayoutView = null;

            switch( m_ChartControl.Charts[0].Layout.Type )
            {
                case ChartType.Area:
                case ChartType.Area3D:
                case ChartType.StackedArea:
                case ChartType.SplineArea:
                case ChartType.StackedBar:
                case ChartType.StackedBar3D:
                case ChartType.Bar:
                case ChartType.Bar3D:
                {
                    oLayoutData = m_ChartControl.Charts[0].Layout.ChartSpecific.Area;
                    break;
                }
                case ChartType.Bubble:
                case ChartType.Bubble3D:
                {
                    oLayoutData = m_ChartControl.Charts[0].Layout.ChartSpecific.Bubble;
                    break;
                }
                case ChartType.Doughnut:
                case ChartType.Doughnut3D:
                {
                    oLayoutData = m_ChartControl.Charts[0].Layout.ChartSpecific.Doughnut;
                    break;
                }
                case ChartType.Funnel:
                case ChartType.Funnel3D:
                {
                    oLayoutData = m_ChartControl.Charts[0].Layout.ChartSpecific.Funnel;
                    break;
                }
                case ChartType.Kagi:
                case ChartType.Kagi3D:
                {
                    oLayoutData = m_ChartControl.Charts[0].Layout.ChartSpecific.Kagi;
                    break;
                }
                case ChartType.Line:
                case ChartType.Line3D:
                {
                    oLayoutData = m_ChartControl.Charts[0].Layout.ChartSpecific.Line;
                    break;
                }
                case ChartType.Renko:
                case ChartType.Renko3D:
                {
                    oLayoutData = m_ChartControl.Charts[0].Layout.ChartSpecific.Renko;
                    break;
                }
                case ChartType.StepLine:
                case ChartType.StepLine3D:
                {
                    oLayoutData = m_ChartControl.Charts[0].Layout.ChartSpecific.StepLine;
                    break;
                }
                case ChartType.Pie3D:
                case ChartType.Pie3DWithStrip:
                {
                    oLayoutData = m_ChartControl.Charts[0].Layout.ChartSpecific.Pie3D;
                    break;
                }
                case ChartType.Pyramid3D:
                {
                    oLayoutData = m_ChartControl.Charts[0].Layout.ChartSpecific.Pyramid3D;
                    break;
                }
                case ChartType.FinancialBar:
                {                    
                    oLayoutData = m_ChartControl.Charts[0].Layout.ChartSpecific.FinancialBar;
                    break;
                }
                case ChartType.JapaneseCandlestick:
                {
                    oLayoutData = m_ChartControl.Charts[0].Layout.ChartSpecific.JapaneseCandlestick;
                    break;
                }
                case ChartType.CircularGauge:
                {
                    oLayoutData = m_ChartControl.Charts[0].Layout.ChartSpecific.CircularGauge;
                    break;
                }
                case ChartType.ScatterXY:
                {
                    // The layout model holds no ScatterXY settings: nothing to edit.
                    oLayoutData = null;
                    break;                  
                }
                default:
                {
                    break;
                }
            }

            // A view is looked up only for non-null data. Otherwise oLayoutView stays null.
            if( oLayoutData != null )
            {
                oLayoutView = ChartUtility.GetViewByData( oLayoutData );
            }

            ShowLayoutView( oLayoutView, oLayoutData );
        }

        /// <summary>
        /// Builds a new Parameters3DView on each click and binds it to the first chart's 3D
        /// parameters.
        /// </summary>
        private void tsbParameters3D_Click( object sender, EventArgs e )
        {
            LayoutBaseView oView = new Parameters3DView();
            ShowLayoutView( oView, m_ChartControl.Charts[0].Layout.Parameters3D );
        }

        /// <summary>
        /// Wired to tsbTransformation's Click. It edits the Transformation object that the rotate
        /// buttons also change.
        /// </summary>
        private void tsbRotation_Click( object sender, EventArgs e )
        {
            LayoutBaseView oView = new TransformationView();
            ShowLayoutView( oView, m_ChartControl.Charts[0].Layout.Parameters3D.Transformation );
        } 

        /// <summary>
        /// Copies the chart control's SystemInfo into the dialog before showing it modally.
        /// </summary>
        private void tsbSysInfo_Click( object sender, EventArgs e )
        {
            SystemInfoForm oSysInfoForm = new SystemInfoForm();
            oSysInfoForm.SystemInfo = m_ChartControl.SystemInfo;
            oSysInfoForm.ShowDialog();
        }

        /// <summary>
        /// The designer's components container is disposed only on an explicit dispose, never from
        /// the finalizer path.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Builds the layout. The banner is docked on top. The tree sits in scMain's fixed left
        /// panel, 210 pixels wide. The right side holds a tool strip container with tsMain above
        /// and tsAppearance below. Its content is scChart, split horizontally: the chart is on top,
        /// and the lower panel is the tree's ViewPanel, where demo views appear. Every event
        /// handler in this class is attached here, and m_ChartControl is created here after the
        /// static key assignment.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( MainForm ) );
            this.pnlBanner = new System.Windows.Forms.Panel();
            this.lnkBuyNow = new System.Windows.Forms.LinkLabel();
            this.pbBanner = new System.Windows.Forms.PictureBox();
            this.scMain = new System.Windows.Forms.SplitContainer();
            this.scChart = new System.Windows.Forms.SplitContainer();
            this.tscMain = new System.Windows.Forms.ToolStripContainer();
            this.tsAppearance = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.tscbColorTheme = new System.Windows.Forms.ToolStripComboBox();
            this.tslblAppearance = new System.Windows.Forms.ToolStripLabel();
            this.tscbAppearance = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbChartSpecific = new System.Windows.Forms.ToolStripButton();
            this.tsbParameters3D = new System.Windows.Forms.ToolStripButton();
            this.tsbTransformation = new System.Windows.Forms.ToolStripButton();
            this.tsMain = new System.Windows.Forms.ToolStrip();
            this.tsbPrint = new System.Windows.Forms.ToolStripButton();
            this.tsbPrintPreview = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbReloadData = new System.Windows.Forms.ToolStripButton();
            this.tsbSaveImage = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbChartType = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsbLegendPlacement = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsbLoadTheme = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbSwitch3D2D = new System.Windows.Forms.ToolStripButton();
            this.tslRotate = new System.Windows.Forms.ToolStripLabel();
            this.tscbAxis = new System.Windows.Forms.ToolStripComboBox();
            this.tsbRotateLeft = new System.Windows.Forms.ToolStripButton();
            this.tsbRotateRight = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbChartLayout = new System.Windows.Forms.ToolStripButton();
            this.tsbSysInfo = new System.Windows.Forms.ToolStripButton();
            this.m_ofdLoadTheme = new System.Windows.Forms.OpenFileDialog();
            this.m_XmlTreeView = new XmlTreeView();
            this.m_ChartControl = new ChartControl();
            this.pnlBanner.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.pbBanner ) ).BeginInit();
            this.scMain.Panel1.SuspendLayout();
            this.scMain.Panel2.SuspendLayout();
            this.scMain.SuspendLayout();
            this.scChart.Panel1.SuspendLayout();
            this.scChart.SuspendLayout();
            this.tscMain.BottomToolStripPanel.SuspendLayout();
            this.tscMain.ContentPanel.SuspendLayout();
            this.tscMain.TopToolStripPanel.SuspendLayout();
            this.tscMain.SuspendLayout();
            this.tsAppearance.SuspendLayout();
            this.tsMain.SuspendLayout();
            this.SuspendLayout();
            //
            // pnlBanner
            //
            this.pnlBanner.Controls.Add( this.lnkBuyNow );
            this.pnlBanner.Controls.Add( this.pbBanner );
            this.pnlBanner.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlBanner.Location = new System.Drawing.Point( 0, 0 );
            this.pnlBanner.Name = "pnlBanner";
            this.pnlBanner.Size = new System.Drawing.Size( 879, 60 );
            this.pnlBanner.TabIndex = 0;
            //
            // lnkBuyNow
            //
            this.lnkBuyNow.BackColor = System.Drawing.Color.Transparent;
            this.lnkBuyNow.Dock = System.Windows.Forms.DockStyle.Right;
            this.lnkBuyNow.Location = new System.Drawing.Point( 829, 0 );
            this.lnkBuyNow.Name = "lnkBuyNow";
            this.lnkBuyNow.Size = new System.Drawing.Size( 50, 60 );
            this.lnkBuyNow.TabIndex = 1;
            this.lnkBuyNow.TabStop = true;
            this.lnkBuyNow.Text = "Buy Now";
            this.lnkBuyNow.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lnkBuyNow.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler( this.lnkBuyNow_LinkClicked );
            //
            // pbBanner
            //
            this.pbBanner.BackColor = System.Drawing.Color.White;
            this.pbBanner.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbBanner.Image = ( (System.Drawing.Image)( resources.GetObject( "pbBanner.Image" ) ) );
            this.pbBanner.InitialImage = null;
            this.pbBanner.Location = new System.Drawing.Point( 0, 0 );
            this.pbBanner.Name = "pbBanner";
            this.pbBanner.Size = new System.Drawing.Size( 879, 60 );
            this.pbBanner.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pbBanner.TabIndex = 0;
            this.pbBanner.TabStop = false;
            //
            // scMain
            //
            this.scMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scMain.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.scMain.Location = new System.Drawing.Point( 0, 60 );
            this.scMain.Name = "scMain";
            this.scMain.Panel1.Controls.Add( this.m_XmlTreeView );
            this.scMain.Panel2.Controls.Add( this.tscMain );
            this.scMain.Size = new System.Drawing.Size( 879, 532 );
            this.scMain.SplitterDistance = 210;
            this.scMain.TabIndex = 1;
            //
            // scChart
            //
            this.scChart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scChart.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.scChart.Location = new System.Drawing.Point( 0, 0 );
            this.scChart.Name = "scChart";
            this.scChart.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.scChart.Panel1.Controls.Add( this.m_ChartControl );
            this.scChart.Size = new System.Drawing.Size( 665, 470 );
            this.scChart.SplitterDistance = 287;
            this.scChart.TabIndex = 0;
            //
            // tscMain
            //
            this.tscMain.BottomToolStripPanel.Controls.Add( this.tsAppearance );
            this.tscMain.ContentPanel.Controls.Add( this.scChart );
            this.tscMain.ContentPanel.Size = new System.Drawing.Size( 665, 470 );
            this.tscMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tscMain.LeftToolStripPanelVisible = false;
            this.tscMain.Location = new System.Drawing.Point( 0, 0 );
            this.tscMain.Name = "tscMain";
            this.tscMain.Size = new System.Drawing.Size( 665, 532 );
            this.tscMain.TabIndex = 0;
            this.tscMain.Text = "toolStripContainer1";
            this.tscMain.TopToolStripPanel.Controls.Add( this.tsMain );
            //
            // tsAppearance
            //
            this.tsAppearance.Dock = System.Windows.Forms.DockStyle.None;
            this.tsAppearance.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsAppearance.ImageScalingSize = new System.Drawing.Size( 24, 24 );
            this.tsAppearance.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
                this.toolStripLabel1,
                this.tscbColorTheme,
                this.tslblAppearance,
                this.tscbAppearance,
                this.toolStripSeparator4,
                this.tsbChartSpecific,
                this.tsbParameters3D,
                this.tsbTransformation } );
            this.tsAppearance.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.tsAppearance.Location = new System.Drawing.Point( 0, 0 );
            this.tsAppearance.Name = "tsAppearance";
            this.tsAppearance.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.tsAppearance.Size = new System.Drawing.Size( 665, 31 );
            this.tsAppearance.Stretch = true;
            this.tsAppearance.TabIndex = 2;
            //
            // toolStripLabel1
            //
            this.toolStripLabel1.Margin = new System.Windows.Forms.Padding( 0, 0, 0, 2 );
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size( 79, 29 );
            this.toolStripLabel1.Text = "Color Theme:";
            //
            // tscbColorTheme
            //
            this.tscbColorTheme.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tscbColorTheme.Margin = new System.Windows.Forms.Padding( 1, 4, 1, 4 );
            this.tscbColorTheme.Name = "tscbColorTheme";
            this.tscbColorTheme.Size = new System.Drawing.Size( 121, 23 );
            this.tscbColorTheme.SelectedIndexChanged += new System.EventHandler( this.tscbColorTheme_SelectedIndexChanged );
            //
            // tslblAppearance
            //
            this.tslblAppearance.Margin = new System.Windows.Forms.Padding( 0, 0, 0, 2 );
            this.tslblAppearance.Name = "tslblAppearance";
            this.tslblAppearance.Size = new System.Drawing.Size( 73, 29 );
            this.tslblAppearance.Text = "Appearance:";
            //
            // tscbAppearance
            //
            this.tscbAppearance.Margin = new System.Windows.Forms.Padding( 1, 4, 1, 4 );
            this.tscbAppearance.Name = "tscbAppearance";
            this.tscbAppearance.Size = new System.Drawing.Size( 200, 23 );
            this.tscbAppearance.SelectedIndexChanged += new System.EventHandler( this.tscbAppearance_SelectedIndexChanged );
            //
            // toolStripSeparator4
            //
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size( 6, 31 );
            //
            // tsbChartSpecific
            //
            this.tsbChartSpecific.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbChartSpecific.Image = ( (System.Drawing.Image)( resources.GetObject( "tsbChartSpecific.Image" ) ) );
            this.tsbChartSpecific.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbChartSpecific.Name = "tsbChartSpecific";
            this.tsbChartSpecific.Size = new System.Drawing.Size( 28, 28 );
            this.tsbChartSpecific.Text = "Chart Specific Settings";
            this.tsbChartSpecific.Click += new System.EventHandler( this.tsbChartSpecific_Click );
            //
            // tsbParameters3D
            //
            this.tsbParameters3D.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbParameters3D.Image = ( (System.Drawing.Image)( resources.GetObject( "tsbParameters3D.Image" ) ) );
            this.tsbParameters3D.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbParameters3D.Name = "tsbParameters3D";
            this.tsbParameters3D.Size = new System.Drawing.Size( 28, 28 );
            this.tsbParameters3D.Text = "3D Settings";
            this.tsbParameters3D.Click += new System.EventHandler( this.tsbParameters3D_Click );
            //
            // tsbTransformation
            //
            this.tsbTransformation.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbTransformation.Image = ( (System.Drawing.Image)( resources.GetObject( "tsbTransformation.Image" ) ) );
            this.tsbTransformation.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbTransformation.Name = "tsbTransformation";
            this.tsbTransformation.Size = new System.Drawing.Size( 28, 28 );
            this.tsbTransformation.Text = "Transformation";
            this.tsbTransformation.Click += new System.EventHandler( this.tsbRotation_Click );
            //
            // tsMain
            //
            this.tsMain.Dock = System.Windows.Forms.DockStyle.None;
            this.tsMain.ImageScalingSize = new System.Drawing.Size( 24, 24 );
            this.tsMain.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
                this.tsbPrint,
                this.tsbPrintPreview,
                this.toolStripSeparator1,
                this.tsbReloadData,
                this.tsbSaveImage,
                this.toolStripSeparator2,
                this.tsbChartType,
                this.tsbLegendPlacement,
                this.tsbLoadTheme,
                this.toolStripSeparator3,
                this.tsbSwitch3D2D,
                this.tslRotate,
                this.tscbAxis,
                this.tsbRotateLeft,
                this.tsbRotateRight,
                this.toolStripSeparator5,
                this.tsbChartLayout,
                this.tsbSysInfo } );
            this.tsMain.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.tsMain.Location = new System.Drawing.Point( 0, 0 );
            this.tsMain.Name = "tsMain";
            this.tsMain.Size = new System.Drawing.Size( 665, 31 );
            this.tsMain.Stretch = true;
            this.tsMain.TabIndex = 2;
            //
            // tsbPrint
            //
            this.tsbPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbPrint.Image = Cylarel.Chart.Demo.Properties.Resources.Print;
            this.tsbPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbPrint.Name = "tsbPrint";
            this.tsbPrint.Size = new System.Drawing.Size( 28, 28 );
            this.tsbPrint.Text = "Print";
            this.tsbPrint.Click += new System.EventHandler( this.tsbPrint_Click );
            //
            // tsbPrintPreview
            //
            this.tsbPrintPreview.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbPrintPreview.Image = Cylarel.Chart.Demo.Properties.Resources.PrintPreview;
            this.tsbPrintPreview.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbPrintPreview.Name = "tsbPrintPreview";
            this.tsbPrintPreview.Size = new System.Drawing.Size( 28, 28 );
            this.tsbPrintPreview.Text = "Print Preview";
            this.tsbPrintPreview.Click += new System.EventHandler( this.tsbPrintPreview_Click );
            //
            // toolStripSeparator1
            //
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size( 6, 31 );
            //
            // tsbReloadData
            //
            this.tsbReloadData.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbReloadData.Image = Cylarel.Chart.Demo.Properties.Resources.ReloadData;
            this.tsbReloadData.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbReloadData.Name = "tsbReloadData";
            this.tsbReloadData.Size = new System.Drawing.Size( 28, 28 );
            this.tsbReloadData.Text = "Reload Data";
            this.tsbReloadData.Click += new System.EventHandler( this.tsbReloadData_Click );
            //
            // tsbSaveImage
            //
            this.tsbSaveImage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbSaveImage.Image = Cylarel.Chart.Demo.Properties.Resources.SaveImage;
            this.tsbSaveImage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSaveImage.Name = "tsbSaveImage";
            this.tsbSaveImage.Size = new System.Drawing.Size( 28, 28 );
            this.tsbSaveImage.Text = "Save Image";
            this.tsbSaveImage.Click += new System.EventHandler( this.tsbSaveImage_Click );
            //
            // toolStripSeparator2
            //
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size( 6, 31 );
            //
            // tsbChartType
            //
            this.tsbChartType.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbChartType.Image = Cylarel.Chart.Demo.Properties.Resources.ChartType;
            this.tsbChartType.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbChartType.Name = "tsbChartType";
            this.tsbChartType.Size = new System.Drawing.Size( 37, 28 );
            this.tsbChartType.Text = "Chart Type";
            //
            // tsbLegendPlacement
            //
            this.tsbLegendPlacement.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbLegendPlacement.Image = Cylarel.Chart.Demo.Properties.Resources.LegendLocation;
            this.tsbLegendPlacement.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbLegendPlacement.Name = "tsbLegendPlacement";
            this.tsbLegendPlacement.Size = new System.Drawing.Size( 37, 28 );
            this.tsbLegendPlacement.Text = "Legend Placement";
            //
            // tsbLoadTheme
            //
            this.tsbLoadTheme.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbLoadTheme.Image = Cylarel.Chart.Demo.Properties.Resources.ThemeOpen;
            this.tsbLoadTheme.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbLoadTheme.Name = "tsbLoadTheme";
            this.tsbLoadTheme.Size = new System.Drawing.Size( 28, 28 );
            this.tsbLoadTheme.Text = "Load Theme";
            this.tsbLoadTheme.Click += new System.EventHandler( this.tsbLoadTheme_Click );
            //
            // toolStripSeparator3
            //
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size( 6, 31 );
            //
            // tsbSwitch3D2D
            //
            this.tsbSwitch3D2D.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbSwitch3D2D.Image = Cylarel.Chart.Demo.Properties.Resources._3DTo2D;
            this.tsbSwitch3D2D.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSwitch3D2D.Name = "tsbSwitch3D2D";
            this.tsbSwitch3D2D.Size = new System.Drawing.Size( 28, 28 );
            this.tsbSwitch3D2D.Text = "Switch 3D / 2D";
            this.tsbSwitch3D2D.Click += new System.EventHandler( this.tsbSwitch3D2D_Click );
            //
            // tslRotate
            //
            this.tslRotate.Name = "tslRotate";
            this.tslRotate.Size = new System.Drawing.Size( 44, 28 );
            this.tslRotate.Text = "Rotate:";
            //
            // tscbAxis
            //
            this.tscbAxis.Items.AddRange( new object[] {
                "X",
                "Y",
                "Z" } );
            this.tscbAxis.Name = "tscbAxis";
            this.tscbAxis.Size = new System.Drawing.Size( 75, 31 );
            //
            // tsbRotateLeft
            //
            this.tsbRotateLeft.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbRotateLeft.Image = Cylarel.Chart.Demo.Properties.Resources.ArrowLeft;
            this.tsbRotateLeft.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbRotateLeft.Name = "tsbRotateLeft";
            this.tsbRotateLeft.Size = new System.Drawing.Size( 28, 28 );
            this.tsbRotateLeft.Text = "Rotate Left";
            this.tsbRotateLeft.Click += new System.EventHandler( this.tsbRotateLeft_Click );
            //
            // tsbRotateRight
            //
            this.tsbRotateRight.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbRotateRight.Image = Cylarel.Chart.Demo.Properties.Resources.ArrowRight;
            this.tsbRotateRight.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbRotateRight.Name = "tsbRotateRight";
            this.tsbRotateRight.Size = new System.Drawing.Size( 28, 28 );
            this.tsbRotateRight.Text = "Rotate Right";
            this.tsbRotateRight.Click += new System.EventHandler( this.tsbRotateRight_Click );
            //
            // toolStripSeparator5
            //
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size( 6, 31 );
            //
            // tsbChartLayout
            //
            this.tsbChartLayout.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbChartLayout.Image = Cylarel.Chart.Demo.Properties.Resources.Properties;
            this.tsbChartLayout.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbChartLayout.Name = "tsbChartLayout";
            this.tsbChartLayout.Size = new System.Drawing.Size( 28, 28 );
            this.tsbChartLayout.Text = "Chart Layout";
            this.tsbChartLayout.Click += new System.EventHandler( this.tsbChartLayout_Click );
            //
            // tsbSysInfo
            //
            this.tsbSysInfo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbSysInfo.Image = ( (System.Drawing.Image)( resources.GetObject( "tsbSysInfo.Image" ) ) );
            this.tsbSysInfo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSysInfo.Name = "tsbSysInfo";
            this.tsbSysInfo.Size = new System.Drawing.Size( 73, 28 );
            this.tsbSysInfo.Text = "System Info";
            this.tsbSysInfo.Click += new System.EventHandler( this.tsbSysInfo_Click );
            //
            // m_ofdLoadTheme
            //
            this.m_ofdLoadTheme.DefaultExt = "xml";
            this.m_ofdLoadTheme.Filter = "Theme (*.xml)|*.xml|All Files (*.*)|*.*";
            //
            // m_XmlTreeView
            //
            this.m_XmlTreeView.DefaultMenuItem = null;
            this.m_XmlTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_XmlTreeView.HideSelection = false;
            this.m_XmlTreeView.Location = new System.Drawing.Point( 0, 0 );
            this.m_XmlTreeView.MenuStrip = null;
            this.m_XmlTreeView.Name = "m_XmlTreeView";
            this.m_XmlTreeView.Size = new System.Drawing.Size( 210, 532 );
            this.m_XmlTreeView.TabIndex = 0;
            this.m_XmlTreeView.ToolStrip = null;
            this.m_XmlTreeView.ViewPanel = this.scChart.Panel2;
            //
            // m_ChartControl
            //
            this.m_ChartControl.AllowDrop = true;
            this.m_ChartControl.ContextMenuEnabled = true;
            this.m_ChartControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_ChartControl.DoClearKey = false;
            this.m_ChartControl.Location = new System.Drawing.Point( 0, 0 );
            this.m_ChartControl.Name = "m_ChartControl";
            this.m_ChartControl.RedrawOnResize = true;
            this.m_ChartControl.Shared3DContext = null;
            this.m_ChartControl.ShouldBeIncluded = null;
            this.m_ChartControl.Size = new System.Drawing.Size( 665, 287 );
            this.m_ChartControl.TabIndex = 0;
            //
            // MainForm
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size( 879, 592 );
            this.Controls.Add( this.scMain );
            this.Controls.Add( this.pnlBanner );
            this.Icon = ( (System.Drawing.Icon)( resources.GetObject( "$this.Icon" ) ) );
            this.Name = "MainForm";
            this.Text = "Cylarel.Chart Demo Application";
            this.Load += new System.EventHandler( this.MainForm_Load );
            this.Shown += new System.EventHandler( this.MainForm_Shown );
            this.pnlBanner.ResumeLayout( false );
            ( (System.ComponentModel.ISupportInitialize)( this.pbBanner ) ).EndInit();
            this.scMain.Panel1.ResumeLayout( false );
            this.scMain.Panel2.ResumeLayout( false );
            this.scMain.ResumeLayout( false );
            this.scChart.Panel1.ResumeLayout( false );
            this.scChart.ResumeLayout( false );
            this.tscMain.BottomToolStripPanel.ResumeLayout( false );
            this.tscMain.BottomToolStripPanel.PerformLayout();
            this.tscMain.ContentPanel.ResumeLayout( false );
            this.tscMain.TopToolStripPanel.ResumeLayout( false );
            this.tscMain.TopToolStripPanel.PerformLayout();
            this.tscMain.ResumeLayout( false );
            this.tscMain.PerformLayout();
            this.tsAppearance.ResumeLayout( false );
            this.tsAppearance.PerformLayout();
            this.tsMain.ResumeLayout( false );
            this.tsMain.PerformLayout();
            this.ResumeLayout( false );
        }
    }
}
