using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Web;
using System.Windows.Forms;
using System.Xml;
using Cylarel.Chart.Layouts;
using Cylarel.Chart.Licensing;
using License = Cylarel.Chart.Licensing.License;

namespace Cylarel.Chart.WinForms
{
	/// <summary>
	/// Before/AfterLayoutRegenerate of the WinForms chart: false cancels, as on the WPF chart.
	/// </summary>
	public delegate bool ChartEventHandler(ChartControl chart);

	/// <summary>
	/// The chart as a Windows Forms control, for the WinForms views, toolbar, parameters panel and
	/// demo. It draws through the WPF ChartControl, which it hosts and hands its members to. Like
	/// that control it is licensed: the constructor validates the licence before it creates the
	/// WPF chart, so a refused licence stops it before any WPF type is loaded.
	/// </summary>
	[LicenseProvider(typeof(Cylarel.Chart.Licensing.LicenseProvider))]
	public class ChartControl : UserControl, ILicenseKeyProvider
	{
		/// <summary>
		/// Unlock key given to the licence of every chart created after it is set.
		/// </summary>
		public static string UnlockKey;

		private License m_License;
		// The hosted WPF chart and its host, typed object/Control so that loading this class
		// loads no WPF type.
		private object m_Chart;
		private Control m_Host;
		private XmlDocument m_xChartDocument;
		private bool m_bChartDocumentChanged;
		private Dictionary<string, Type> m_ExternalEditors = new Dictionary<string, Type>();
		private bool m_bRedrawOnResize;
		private bool m_bDoClearKey;
		private bool m_bValidateXml = true;
		// The OpenGL renderer's settings: the WPF chart draws 3D itself, so they only keep
		// their values.
		private int m_iChartRC;
		private int m_iRCToShare;
		private object m_Shared3DContext;

		public event DrillDownDelegate DrillDown;
		public event ChartEventHandler BeforeLayoutRegenerate;
		public event ChartEventHandler AfterLayoutRegenerate;

		public ChartControl()
		{
			// Validate throws if no license is granted, so the control cannot be built without one.
			m_License = (License)LicenseManager.Validate(typeof(ChartControl), this);
			if (UnlockKey != null)
			{
				m_License.UnlockKey = UnlockKey;
			}
			CreateChart();
		}

		private void CreateChart()
		{
			Cylarel.Chart.ChartControl loChart = new Cylarel.Chart.ChartControl();
			loChart.CallingAssembly = m_License.CallingAssembly;
			if (UnlockKey != null)
			{
				loChart.UnlockKey = UnlockKey;
			}
			loChart.DrillDown += delegate(object sender, DrillDownRoutedEventArgs e)
			{
				if (DrillDown != null)
				{
					DrillDown(this, e.Category, e.Series);
				}
			};
			loChart.BeforeLayoutRegenerate += delegate(Cylarel.Chart.ChartControl aoChart)
			{
				return BeforeLayoutRegenerate == null || BeforeLayoutRegenerate(this);
			};
			loChart.AfterLayoutRegenerate += delegate(Cylarel.Chart.ChartControl aoChart)
			{
				return AfterLayoutRegenerate == null || AfterLayoutRegenerate(this);
			};
			System.Windows.Forms.Integration.ElementHost loHost = new System.Windows.Forms.Integration.ElementHost();
			loHost.Dock = DockStyle.Fill;
			loHost.Child = loChart;
			m_Chart = loChart;
			m_Host = loHost;
			Controls.Add(loHost);
		}

		private Cylarel.Chart.ChartControl Chart
		{
			get { return (Cylarel.Chart.ChartControl)m_Chart; }
		}

		#region Drawing and layout
		public void Draw()
		{
			Chart.Draw();
		}

		/// <summary>
		/// The chart's document is read again first when it was edited since it was given out or
		/// set (the toolbar's commands, the parameters panel's Apply and its added or deleted
		/// nodes), so that those edits reach the chart.
		/// </summary>
		public void RegenerateLayout(bool abRedraw)
		{
			if (m_bChartDocumentChanged)
			{
				LoadTheme(m_xChartDocument.DocumentElement);
				m_bChartDocumentChanged = false;
			}
			Chart.RegenerateLayout(abRedraw);
		}

		public void SuspendChartLayout()
		{
			Chart.SuspendChartLayout();
		}

		public void ResumeChartLayout(bool abPerformLayout)
		{
			Chart.ResumeChartLayout(abPerformLayout);
		}

		public bool LayoutSuspended
		{
			get { return Chart.LayoutSuspended; }
		}

		public Charts Charts
		{
			get { return Chart.Charts; }
		}

		public void LoadTheme(string asThemeFile)
		{
			Chart.LoadTheme(asThemeFile);
		}

		public void LoadTheme(XmlElement axChartsElement)
		{
			Chart.LoadTheme(axChartsElement);
		}

		/// <summary>
		/// The chart's layout as an XML document: the document last given out or set while it is
		/// being edited, else the charts' layout written out anew. A document set is loaded as a
		/// theme.
		/// </summary>
		public XmlDocument ChartDocument
		{
			get
			{
				if (!m_bChartDocumentChanged)
				{
					KeepChartDocument(ChartUtilities.GetChartLayout(Chart));
				}
				return m_xChartDocument;
			}
			set
			{
				LoadTheme(value.DocumentElement);
				KeepChartDocument(value);
			}
		}

		private void KeepChartDocument(XmlDocument axDocument)
		{
			m_xChartDocument = axDocument;
			m_bChartDocumentChanged = false;
			XmlNodeChangedEventHandler loChanged = delegate(object sender, XmlNodeChangedEventArgs e)
			{
				if (axDocument == m_xChartDocument)
				{
					m_bChartDocumentChanged = true;
				}
			};
			axDocument.NodeChanged += loChanged;
			axDocument.NodeInserted += loChanged;
			axDocument.NodeRemoved += loChanged;
		}

		/// <summary>
		/// The chart as it is drawn now.
		/// </summary>
		public Image Image
		{
			get
			{
				System.Windows.Media.Imaging.PngBitmapEncoder loEncoder = new System.Windows.Media.Imaging.PngBitmapEncoder();
				loEncoder.Frames.Add(System.Windows.Media.Imaging.BitmapFrame.Create(Chart.Image));
				MemoryStream loStream = new MemoryStream();
				loEncoder.Save(loStream);
				return new Bitmap(loStream);
			}
		}

		public Predicate<string> ShouldBeIncluded
		{
			get { return Chart.ShouldBeIncluded; }
			set { Chart.ShouldBeIncluded = value; }
		}

		public bool ContextMenuEnabled
		{
			get { return Chart.ContextMenuEnabled; }
			set { Chart.ContextMenuEnabled = value; }
		}

		public bool RedrawOnResize
		{
			get { return m_bRedrawOnResize; }
			set { m_bRedrawOnResize = value; }
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			if (m_bRedrawOnResize && m_Chart != null)
			{
				Draw();
			}
		}

		public bool ValidateXml
		{
			get { return m_bValidateXml; }
			set { m_bValidateXml = value; }
		}

		/// <summary>
		/// Editors the layout views may call by name (IExternalEditor types).
		/// </summary>
		public Dictionary<string, Type> ExternalEditors
		{
			get { return m_ExternalEditors; }
		}

		/// <summary>
		/// The system the chart runs on, as the system information dialog shows it.
		/// </summary>
		public string SystemInfo
		{
			get
			{
				return string.Format("OS: {0}\r\nCLR: {1}\r\nChart: {2}", Environment.OSVersion,
					Environment.Version, typeof(ChartControl).Assembly.GetName().Version);
			}
		}
		#endregion

		#region OpenGL
		public void Init3DRenderer()
		{
		}

		public void DropOpenGL()
		{
		}

		public int ChartRC
		{
			get { return m_iChartRC; }
			set { m_iChartRC = value; }
		}

		public int RCToShare
		{
			get { return m_iRCToShare; }
			set { m_iRCToShare = value; }
		}

		public object Shared3DContext
		{
			get { return m_Shared3DContext; }
			set { m_Shared3DContext = value; }
		}
		#endregion

		#region License
		public License License
		{
			get { return m_License; }
		}

		public bool DoClearKey
		{
			get { return m_bDoClearKey; }
			set { m_bDoClearKey = value; }
		}

		public string LicenseParameters
		{
			get { return License.ReadParameter(0); }
		}

		public string LicenseKey
		{
			get { return License.ReadParameter(1); }
		}

		public string LicenseFileName
		{
			get { return "Cylarel.Chart.License.lic"; }
		}

		public HttpServerUtility HttpServer
		{
			get { return (m_License != null) ? m_License.HttpServer : null; }
			set
			{
				if (m_License != null)
				{
					m_License.HttpServer = value;
				}
			}
		}

		public bool BypassExpirationCheck
		{
			get { return false; }
		}

		public bool UseMachineKeyStore
		{
			get { return false; }
		}

		public bool EmbeddedOnly
		{
			get { return false; }
		}

		public bool BypassSignatureForEmbedded
		{
			get { return false; }
		}

		public int ServiceIndex
		{
			get { return 1; }
		}

		public int ProtectedStorage
		{
			get { return 0; }
		}

		public Assembly EmbeddedLicenseAssembly
		{
			get { return null; }
		}

		public bool UseMachineProtectedStorage
		{
			get { return false; }
		}
		#endregion
	}
}
