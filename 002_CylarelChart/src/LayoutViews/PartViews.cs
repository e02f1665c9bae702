/*
 * A base view for layout parts that have no settings to edit, and twelve subclasses that each
 * differ only in the icon they pass in.
 */
using System.Drawing;
using Cylarel.Chart.Resources;

namespace Cylarel.Chart.LayoutViews
{
	/// <summary>
	/// A view with no controls of its own, as ChartSpecificView: it gives its node an icon and a
	/// title (the Messages string of the view's class name).
	/// </summary>
	public class PartView : LayoutBaseView
	{
		public PartView(Bitmap aoImage)
		{
			m_ImageList.Add(aoImage);
			SetEvents(this.Controls);
		}

		public override string ViewName
		{
			// GetType gives the runtime subclass, so each subclass, e.g. LineView, looks up the
			// Messages string named after itself without overriding ViewName.
			get { return Messages.ResourceManager.GetString(GetType().Name); }
		}
	}

	/// <summary>
	/// The Dimension view reuses the Category icon; every other subclass passes the image of its
	/// own name.
	/// </summary>
	public class LayoutView : PartView { public LayoutView() : base(Images.Layout) { } }
	public class DataGridView : PartView { public DataGridView() : base(Images.DataGrid) { } }
	public class DimensionView : PartView { public DimensionView() : base(Images.Category) { } }
	public class AreaView : PartView { public AreaView() : base(Images.Area) { } }
	public class BubbleView : PartView { public BubbleView() : base(Images.Bubble) { } }
	public class DoughnutView : PartView { public DoughnutView() : base(Images.Doughnut) { } }
	public class FinancialBarView : PartView { public FinancialBarView() : base(Images.FinancialBar) { } }
	public class FunnelView : PartView { public FunnelView() : base(Images.Funnel) { } }
	public class JapaneseCandlestickView : PartView { public JapaneseCandlestickView() : base(Images.JapaneseCandlestick) { } }
	public class KagiView : PartView { public KagiView() : base(Images.Kagi) { } }
	public class LineView : PartView { public LineView() : base(Images.Line) { } }
	public class CircularGaugeView : PartView { public CircularGaugeView() : base(Images.CircularGauge) { } }
}
