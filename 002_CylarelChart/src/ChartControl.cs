using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Web;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Xml;
using Cylarel.Chart.Drawing3D;
using Cylarel.Chart.Layouts;
using Cylarel.Chart.Licensing;
using Cylarel.Chart.Regions;
using License = Cylarel.Chart.Licensing.License;

namespace Cylarel.Chart
{
	/// <summary>
	/// The WPF chart control. It holds the charts' layout (Charts), draws it through the frame
	/// region and its tree of regions, and reports drill-downs and layout changes. It is licensed:
	/// LicenseManager.Validate in the constructor asks the chart's LicenseProvider, through the
	/// keys this control provides, for its license and refuses the control without one.
	/// </summary>
	[LicenseProvider(typeof(Cylarel.Chart.Licensing.LicenseProvider))]
	public class ChartControl : Canvas, ILicenseKeyProvider
	{
		/// <summary>
		/// Attribute of a layout element that tells how to load it (an XmlLoadMode name).
		/// </summary>
		public const string XmlLoadModeAttribute = "Cylarel.Chart.LoadMode";

		public static readonly RoutedEvent DrillDownEvent = EventManager.RegisterRoutedEvent(
			"DrillDown", RoutingStrategy.Bubble, typeof(DrillDownEventHandler), typeof(ChartControl));

		public static readonly RoutedEvent LayoutChangedEvent = EventManager.RegisterRoutedEvent(
			"LayoutChanged", RoutingStrategy.Bubble, typeof(LayoutChangedEventHandler), typeof(ChartControl));

		private License m_License;
		private Layouts.Charts m_Charts;
		private FrameRegion m_FrameRegion;
		private ObjectManager m_ObjectManager = new ObjectManager();
		private bool m_bLayoutSuspended;
		/// <summary>
		/// Regions whose layout changed while the layout was suspended, in the order they changed.
		/// </summary>
		private List<BaseChartRegion> m_RegionsToInvalidate = new List<BaseChartRegion>();
		private bool m_bContextMenuEnabled = true;
		private Predicate<string> m_ShouldBeIncluded;

		public ChartControl()
		{
			// Validate throws if no license is granted, so the control cannot be built without one.
			m_License = (License)LicenseManager.Validate(typeof(ChartControl), this);
			// The calling and licensed assemblies are recorded only at run time, not while the
			// designer hosts the control.
			if (LicenseManager.UsageMode == LicenseUsageMode.Runtime)
			{
				m_License.CallingAssembly = Assembly.GetCallingAssembly();
				m_License.LicensedAssembly = Assembly.GetExecutingAssembly();
			}

			m_Charts = new Layouts.Charts(this, null);
			m_Charts.SetDefaults();
			CreateFrameRegion();
			ClipToBounds = true;
		}

		#region Drawing
		/// <summary>
		/// Draws the charts again from their layout.
		/// </summary>
		public void Draw()
		{
			RegenerateLayout(true);
		}

		/// <summary>
		/// Builds the tree of regions again. A BeforeLayoutRegenerate handler that returns false
		/// stops it; an AfterLayoutRegenerate handler that returns false keeps the new tree from
		/// being laid out and drawn now.
		/// </summary>
		public void RegenerateLayout(bool abRedraw)
		{
			if (BeforeLayoutRegenerate != null && !BeforeLayoutRegenerate(this))
			{
				return;
			}
			CreateFrameRegion();
			if (AfterLayoutRegenerate != null && !AfterLayoutRegenerate(this))
			{
				abRedraw = false;
			}
			if (abRedraw)
			{
				InvalidateArrange();
				InvalidateVisual();
			}
		}

		private void CreateFrameRegion()
		{
			if (m_FrameRegion != null)
			{
				m_FrameRegion.Dispose();
				Children.Remove(m_FrameRegion);
			}
			m_RegionsToInvalidate.Clear();
			m_FrameRegion = new FrameRegion(m_License, m_Charts);
			Children.Add(m_FrameRegion);
		}

		/// <summary>
		/// The frame fills the control.
		/// </summary>
		protected override Size ArrangeOverride(Size arrangeSize)
		{
			m_FrameRegion.Width = arrangeSize.Width;
			m_FrameRegion.Height = arrangeSize.Height;
			m_FrameRegion.Arrange(new Rect(arrangeSize));
			Canvas.SetLeft(m_FrameRegion, 0);
			Canvas.SetTop(m_FrameRegion, 0);
			return arrangeSize;
		}

		/// <summary>
		/// Holds the changes of the layout back: the regions they touch are only listed, and
		/// updated together by ResumeChartLayout.
		/// </summary>
		public void SuspendChartLayout()
		{
			m_bLayoutSuspended = true;
		}

		/// <summary>
		/// Updates the regions the changes made while the layout was suspended touched and, with
		/// abPerformLayout, lays the charts out and draws them again.
		/// </summary>
		public void ResumeChartLayout(bool abPerformLayout)
		{
			m_bLayoutSuspended = false;
			BaseChartRegion[] loRegions = m_RegionsToInvalidate.ToArray();
			m_RegionsToInvalidate.Clear();
			foreach (BaseChartRegion loRegion in loRegions)
			{
				// A region an earlier update replaced is left alone.
				if (loRegion.IsDisposed)
				{
					continue;
				}
				loRegion.IsUpdated = false;
				loRegion.IsArranged = false;
				loRegion.UpdateRegion();
			}
			if (abPerformLayout)
			{
				InvalidateRegion(m_FrameRegion);
				InvalidateArrange();
			}
		}

		/// <summary>
		/// Has a region and the regions in it arranged and drawn again.
		/// </summary>
		private static void InvalidateRegion(UIElement aoElement)
		{
			aoElement.InvalidateArrange();
			aoElement.InvalidateVisual();
			Panel loPanel = aoElement as Panel;
			if (loPanel != null)
			{
				foreach (UIElement loChild in loPanel.Children)
				{
					InvalidateRegion(loChild);
				}
			}
		}

		public bool LayoutSuspended
		{
			get { return m_bLayoutSuspended; }
		}

		/// <summary>
		/// Lists a region a layout change touched while the layout is suspended, once.
		/// </summary>
		internal void AddRegionToInvalidate(BaseChartRegion aoRegion)
		{
			if (!m_RegionsToInvalidate.Contains(aoRegion))
			{
				m_RegionsToInvalidate.Add(aoRegion);
			}
		}

		/// <summary>
		/// The control as it is drawn now, at 96 dpi. It is painted through a brush, so its place in
		/// the window does not shift it in the picture.
		/// </summary>
		public BitmapSource Image
		{
			get
			{
				Size loSize = new Size(Math.Max(1, Math.Ceiling(ActualWidth)), Math.Max(1, Math.Ceiling(ActualHeight)));
				DrawingVisual loVisual = new DrawingVisual();
				using (DrawingContext loContext = loVisual.RenderOpen())
				{
					loContext.DrawRectangle(new VisualBrush(this), null, new Rect(loSize));
				}
				RenderTargetBitmap loBitmap = new RenderTargetBitmap((int)loSize.Width, (int)loSize.Height, 96, 96, PixelFormats.Pbgra32);
				loBitmap.Render(loVisual);
				return loBitmap;
			}
		}

		/// <summary>
		/// The 3D scene the graphs of 3D charts are drawn in.
		/// </summary>
		internal ObjectManager ObjectManager
		{
			get { return m_ObjectManager; }
		}
		#endregion

		#region Layout
		public Layouts.Charts Charts
		{
			get { return m_Charts; }
		}

		/// <summary>
		/// Loads a theme (a layout file, or a resource by that name) into the charts' layout.
		/// A theme that cannot be found changes nothing.
		/// </summary>
		public void LoadTheme(string asThemeFile)
		{
			XmlElement loTheme = Layout.ReadTheme(asThemeFile);
			if (loTheme != null)
			{
				LoadTheme(loTheme);
			}
		}

		/// <summary>
		/// Loads a Charts layout element into the charts' layout, in the element's own load mode,
		/// by default Overload.
		/// </summary>
		public void LoadTheme(XmlElement axChartsElement)
		{
			XmlLoadMode leLoadMode = axChartsElement.HasAttribute(XmlLoadModeAttribute)
				? (XmlLoadMode)Enum.Parse(typeof(XmlLoadMode), axChartsElement.GetAttribute(XmlLoadModeAttribute))
				: XmlLoadMode.Overload;
			m_Charts.SetLayoutProperties(axChartsElement, leLoadMode);
		}

		/// <summary>
		/// Filter of the chart types the control offers (ChartUtilities.GetChartTypes): a type
		/// name is offered when this returns true. Null offers every type the license allows.
		/// </summary>
		public Predicate<string> ShouldBeIncluded
		{
			get { return m_ShouldBeIncluded; }
			set { m_ShouldBeIncluded = value; }
		}

		/// <summary>
		/// Whether right-clicking a part of the chart opens its menu.
		/// </summary>
		public bool ContextMenuEnabled
		{
			get { return m_bContextMenuEnabled; }
			set { m_bContextMenuEnabled = value; }
		}
		#endregion

		#region Events
		/// <summary>
		/// Occurs when an element is double-clicked, with its category and series.
		/// </summary>
		public event DrillDownEventHandler DrillDown
		{
			add { AddHandler(DrillDownEvent, value); }
			remove { RemoveHandler(DrillDownEvent, value); }
		}

		/// <summary>
		/// Occurs when a component of the layout changes.
		/// </summary>
		public event LayoutChangedEventHandler LayoutChanged
		{
			add { AddHandler(LayoutChangedEvent, value); }
			remove { RemoveHandler(LayoutChangedEvent, value); }
		}

		public event ChartEventHandler BeforeLayoutRegenerate;
		public event ChartEventHandler AfterLayoutRegenerate;

		internal void RaiseDrillDownEvent(Dimension aoCategory, Dimension aoSeries)
		{
			RaiseEvent(new DrillDownRoutedEventArgs(DrillDownEvent, aoCategory, aoSeries));
		}

		internal void RaiseLayoutChangedEvent(BaseLayoutComponent aoLayoutComponent)
		{
			RaiseEvent(new RoutedLayoutChangedEventArgs(LayoutChangedEvent, aoLayoutComponent));
		}
		#endregion

		#region License
		public License License
		{
			get { return m_License; }
		}

		/// <summary>
		/// The assembly that uses the chart, which the license checks.
		/// </summary>
		public Assembly CallingAssembly
		{
			get { return m_License.CallingAssembly; }
			set { m_License.CallingAssembly = value; }
		}

		public string UnlockKey
		{
			get { return m_License.UnlockKey; }
			set { m_License.UnlockKey = value; }
		}

		/// <summary>
		/// Decrypts a text, such as an unlock key, with the key of the chart's license.
		/// </summary>
		public string Decrypt(string asEncrypted)
		{
			return m_License.Decrypt(asEncrypted);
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

		/// <summary>
		/// Null, and not kept, while the control has no license.
		/// </summary>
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
