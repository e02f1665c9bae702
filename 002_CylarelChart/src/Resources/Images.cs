/*
 * Hands out the chart's icon images as GDI+ bitmaps, one read-only static property per icon. Every
 * property passes a fixed resource name to one private helper, which appends the PNG extension,
 * opens the stream through ResourceLoader and wraps it in a fresh Bitmap. The class keeps no state
 * and caches nothing, so properties can be read in any order and from any view without setup.
 */
using System.Drawing;

namespace Cylarel.Chart.Resources
{
	/// <summary>
	/// The icons of src/Resources for the WinForms views, read through ResourceLoader. Each call
	/// gives a new Bitmap, which the caller owns (the views dispose theirs).
	/// </summary>
	internal static class Images
	{
		/// <summary>
		/// The bare name gets ".png" appended before the lookup, so Area asks for "Area.png";
		/// callers never pass the extension themselves.
		/// </summary>
		private static Bitmap GetBitmap(string asName)
		{
			// The stream is not disposed here. GDI+ requires a Bitmap built from a stream to keep
			// that stream open for the bitmap's whole life, so closing it early would break later
			// drawing.
			return new Bitmap(ResourceLoader.GetFileStream(asName + ".png", false));
		}

		/// <summary>
		/// Each get loads and decodes the file again, so two reads of the same property give two
		/// separate bitmaps, each needing its own Dispose. Keep one in a local when it is used more
		/// than once.
		/// </summary>
		internal static Bitmap Area { get { return GetBitmap("Area"); } }
		internal static Bitmap Band { get { return GetBitmap("Band"); } }
		internal static Bitmap Bands { get { return GetBitmap("Bands"); } }
		internal static Bitmap Border { get { return GetBitmap("Border"); } }
		internal static Bitmap Bubble { get { return GetBitmap("Bubble"); } }
		internal static Bitmap Categories { get { return GetBitmap("Categories"); } }
		internal static Bitmap Category { get { return GetBitmap("Category"); } }
		internal static Bitmap Chart { get { return GetBitmap("Chart"); } }
		internal static Bitmap ChartSpecific { get { return GetBitmap("ChartSpecific"); } }
		internal static Bitmap CircularGauge { get { return GetBitmap("CircularGauge"); } }
		internal static Bitmap CircularGaugePinPoint { get { return GetBitmap("CircularGaugePinPoint"); } }
		internal static Bitmap CircularGaugePointer { get { return GetBitmap("CircularGaugePointer"); } }
		internal static Bitmap CoordinatePlane { get { return GetBitmap("CoordinatePlane"); } }
		internal static Bitmap DataGrid { get { return GetBitmap("DataGrid"); } }
		internal static Bitmap Doughnut { get { return GetBitmap("Doughnut"); } }
		internal static Bitmap Element { get { return GetBitmap("Element"); } }
		internal static Bitmap Fill { get { return GetBitmap("Fill"); } }
		internal static Bitmap FinancialBar { get { return GetBitmap("FinancialBar"); } }
		internal static Bitmap Funnel { get { return GetBitmap("Funnel"); } }
		internal static Bitmap Grid { get { return GetBitmap("Grid"); } }
		internal static Bitmap JapaneseCandlestick { get { return GetBitmap("JapaneseCandlestick"); } }
		internal static Bitmap Kagi { get { return GetBitmap("Kagi"); } }
		internal static Bitmap Label { get { return GetBitmap("Label"); } }
		internal static Bitmap Layout { get { return GetBitmap("Layout"); } }
		internal static Bitmap LegendLocation { get { return GetBitmap("LegendLocation"); } }
		internal static Bitmap Lighting { get { return GetBitmap("Lighting"); } }
		internal static Bitmap Lightings { get { return GetBitmap("Lightings"); } }
		internal static Bitmap Line { get { return GetBitmap("Line"); } }
		internal static Bitmap Parameters3D { get { return GetBitmap("Parameters3D"); } }
		internal static Bitmap Pie3D { get { return GetBitmap("Pie3D"); } }
		internal static Bitmap Pie { get { return GetBitmap("Pie"); } }
		internal static Bitmap PlotArea { get { return GetBitmap("PlotArea"); } }
		internal static Bitmap Pyramid { get { return GetBitmap("Pyramid"); } }
		internal static Bitmap Pyramid3D { get { return GetBitmap("Pyramid3D"); } }
		internal static Bitmap Renko { get { return GetBitmap("Renko"); } }
		internal static Bitmap Scale { get { return GetBitmap("Scale"); } }
		internal static Bitmap ScaleAndGrid { get { return GetBitmap("ScaleAndGrid"); } }
		internal static Bitmap SeriesList { get { return GetBitmap("SeriesList"); } }
		internal static Bitmap StepLine { get { return GetBitmap("StepLine"); } }
		internal static Bitmap Style { get { return GetBitmap("Style"); } }
		internal static Bitmap Title { get { return GetBitmap("Title"); } }
		internal static Bitmap Titles { get { return GetBitmap("Titles"); } }
		internal static Bitmap Tooltip { get { return GetBitmap("Tooltip"); } }
		internal static Bitmap Transformation { get { return GetBitmap("Transformation"); } }
		/// <summary>
		/// This is the only property whose resource name differs in case from the property itself.
		/// It loads "trashcan.png", so the file must keep that lower-case spelling.
		/// </summary>
		internal static Bitmap Trashcan { get { return GetBitmap("trashcan"); } }
		internal static Bitmap Values { get { return GetBitmap("Values"); } }
	}
}
