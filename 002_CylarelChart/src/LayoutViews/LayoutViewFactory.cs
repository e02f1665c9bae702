#pragma warning disable 1591

namespace Cylarel.Chart.LayoutViews
{
	using Cylarel.TreeView;
	using Cylarel.Chart.TreeView;

	#region factory
	/// <summary>
	/// Has no fields, so one instance can serve any number of calls, from any caller, without setup
	/// or teardown.
	/// </summary>
	public class LayoutViewFactory : IViewFactory
	{
		/// <summary>
		/// Maps an assembly-qualified view class name to a new editor panel instance. Matching is
		/// exact and case-sensitive, including the comma with no space before the assembly name, so
		/// "Cylarel.Chart.LayoutViews.TitleView, Cylarel.Chart" with a space does not match. An
		/// unknown name, or a view class not listed here, returns null rather than throwing, so
		/// callers must check the result. Every call creates a fresh instance; nothing is cached or
		/// shared between callers. Adding a new view class needs a case here, or the factory cannot
		/// build it.
		/// </summary>
		public IDataView CreateView(string ViewClassName)
		{
			// A null name matches no case label and falls through to the null return below instead
			// of throwing.
			switch(ViewClassName)
			{
			// C# rejects duplicate case labels, so adding a name that is already listed fails to
			// compile rather than shadowing the earlier entry.
			case "Cylarel.Chart.LayoutViews.ComponentLayoutView,Cylarel.Chart":
				return new ComponentLayoutView();
			case "Cylarel.Chart.LayoutViews.FrameView,Cylarel.Chart":
				return new FrameView();
			case "Cylarel.Chart.LayoutViews.BandView,Cylarel.Chart":
				return new BandView();
			case "Cylarel.Chart.LayoutViews.FillView,Cylarel.Chart":
				return new FillView();
			// List views and their item views, such as TitlesView and TitleView, are separate
			// entries; listing one does not make the other buildable.
			case "Cylarel.Chart.LayoutViews.TitlesView,Cylarel.Chart":
				return new TitlesView();
			case "Cylarel.Chart.LayoutViews.TitleView,Cylarel.Chart":
				return new TitleView();
			case "Cylarel.Chart.LayoutViews.StyleView,Cylarel.Chart":
				return new StyleView();
			case "Cylarel.Chart.LayoutViews.ChartView,Cylarel.Chart":
				return new ChartView();
			case "Cylarel.Chart.LayoutViews.LayoutView,Cylarel.Chart":
				return new LayoutView();
			case "Cylarel.Chart.LayoutViews.LegendView,Cylarel.Chart":
				return new LegendView();
			case "Cylarel.Chart.LayoutViews.PlotAreaView,Cylarel.Chart":
				return new PlotAreaView();
			case "Cylarel.Chart.LayoutViews.ScaleView,Cylarel.Chart":
				return new ScaleView();
			case "Cylarel.Chart.LayoutViews.GridView,Cylarel.Chart":
				return new GridView();
			case "Cylarel.Chart.LayoutViews.ScaleAndGridView,Cylarel.Chart":
				return new ScaleAndGridView();
			case "Cylarel.Chart.LayoutViews.ElementView,Cylarel.Chart":
				return new ElementView();
			case "Cylarel.Chart.LayoutViews.LabelView,Cylarel.Chart":
				return new LabelView();
			case "Cylarel.Chart.LayoutViews.ElementLabelView,Cylarel.Chart":
                // Each case string and the type constructed under it are written separately and
                // must be kept in step by hand; nothing checks that the class in the string is the
                // class that gets built.
                return new ElementLabelView();
			case "Cylarel.Chart.LayoutViews.DataGridView,Cylarel.Chart":
				return new DataGridView();
			case "Cylarel.Chart.LayoutViews.BandListView,Cylarel.Chart":
				return new BandListView();
			case "Cylarel.Chart.LayoutViews.DimensionListView,Cylarel.Chart":
				return new DimensionListView();
			case "Cylarel.Chart.LayoutViews.ValuesView,Cylarel.Chart":
				return new ValuesView();
			case "Cylarel.Chart.LayoutViews.TooltipView,Cylarel.Chart":
				return new TooltipView();
			case "Cylarel.Chart.LayoutViews.DimensionView,Cylarel.Chart":
				return new DimensionView();
			case "Cylarel.Chart.LayoutViews.ChartSpecificView,Cylarel.Chart":
				return new ChartSpecificView();
			case "Cylarel.Chart.LayoutViews.AreaView,Cylarel.Chart":
				return new AreaView();
			case "Cylarel.Chart.LayoutViews.BubbleView,Cylarel.Chart":
				return new BubbleView();
			case "Cylarel.Chart.LayoutViews.DoughnutView,Cylarel.Chart":
				return new DoughnutView();
			case "Cylarel.Chart.LayoutViews.FinancialBarView,Cylarel.Chart":
				return new FinancialBarView();
			case "Cylarel.Chart.LayoutViews.FunnelView,Cylarel.Chart":
				return new FunnelView();
			case "Cylarel.Chart.LayoutViews.JapaneseCandlestickView,Cylarel.Chart":
				return new JapaneseCandlestickView();
			case "Cylarel.Chart.LayoutViews.KagiView,Cylarel.Chart":
				return new KagiView();
			case "Cylarel.Chart.LayoutViews.LineView,Cylarel.Chart":
				return new LineView();
			case "Cylarel.Chart.LayoutViews.Pie3DView,Cylarel.Chart":
				return new Pie3DView();
			case "Cylarel.Chart.LayoutViews.Pyramid3DView,Cylarel.Chart":
				return new Pyramid3DView();
			case "Cylarel.Chart.LayoutViews.RenkoView,Cylarel.Chart":
				return new RenkoView();
			case "Cylarel.Chart.LayoutViews.StepLineView,Cylarel.Chart":
				return new StepLineView();
            // Names are matched as whole strings, so the order of these cases has no effect on
            // which view is returned.
            case "Cylarel.Chart.LayoutViews.Parameters3DView,Cylarel.Chart":
                return new Parameters3DView();
            case "Cylarel.Chart.LayoutViews.LightingsView,Cylarel.Chart":
                return new LightingsView();
            case "Cylarel.Chart.LayoutViews.LightingView,Cylarel.Chart":
                return new LightingView();
            case "Cylarel.Chart.LayoutViews.TransformationView,Cylarel.Chart":
                return new TransformationView();
            case "Cylarel.Chart.LayoutViews.CoordinatePlaneView,Cylarel.Chart":
                return new CoordinatePlaneView();
            case "Cylarel.Chart.LayoutViews.AnnotationListView,Cylarel.Chart":
                return new AnnotationListView();
            case "Cylarel.Chart.LayoutViews.AnnotationView,Cylarel.Chart":
                return new AnnotationView();
            case "Cylarel.Chart.LayoutViews.CircularGaugeView,Cylarel.Chart":
                return new CircularGaugeView();
            case "Cylarel.Chart.LayoutViews.CircularGaugePinPointView,Cylarel.Chart":
                return new CircularGaugePinPointView();
            case "Cylarel.Chart.LayoutViews.CircularGaugePointerView,Cylarel.Chart":
                return new CircularGaugePointerView();
			}
			// Reached for null, empty and unlisted names alike, so the caller cannot tell these
			// cases apart from the result.
			return null;
		}
	}
	#endregion

}
#pragma warning restore 1591
