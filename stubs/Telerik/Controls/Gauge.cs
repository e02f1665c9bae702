// Stand-in for Telerik's gauge scale and indicators (used as rulers): a linear scale with a range,
// a value distribution and indicators placed by relative position; it draws no ticks.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace Telerik.Windows.Controls.Gauge
{
    public interface IValueDistribution
    {
        void CalculateScaleMetrics(GraphicScale scale);

        double GetAbsoluteValue(double min, double max, double relativeValue);

        double GetRelativeValue(double min, double max, double value);

        double GetValueAtTick(GraphicScale scale, int majorTickIndex, int middleTickIndex, int minorTickIndex);
    }

    /// <summary>A part of a gauge placed by position and size relative to its container.</summary>
    public class ScaleObject : ContentControl
    {
        public static readonly DependencyProperty RelativeXProperty = Register("RelativeX", 0d);
        public static readonly DependencyProperty RelativeYProperty = Register("RelativeY", 0d);
        public static readonly DependencyProperty RelativeWidthProperty = Register("RelativeWidth", 1d);
        public static readonly DependencyProperty RelativeHeightProperty = Register("RelativeHeight", 1d);

        public double RelativeX
        {
            get { return (double)GetValue(RelativeXProperty); }
            set { SetValue(RelativeXProperty, value); }
        }

        public double RelativeY
        {
            get { return (double)GetValue(RelativeYProperty); }
            set { SetValue(RelativeYProperty, value); }
        }

        public double RelativeWidth
        {
            get { return (double)GetValue(RelativeWidthProperty); }
            set { SetValue(RelativeWidthProperty, value); }
        }

        public double RelativeHeight
        {
            get { return (double)GetValue(RelativeHeightProperty); }
            set { SetValue(RelativeHeightProperty, value); }
        }

        private static DependencyProperty Register(string name, double defaultValue)
        {
            return DependencyProperty.Register(name, typeof(double), typeof(ScaleObject), new PropertyMetadata(defaultValue));
        }
    }

    public class GraphicScale : ScaleObject
    {
        private readonly ObservableCollection<UIElement> indicators = new ObservableCollection<UIElement>();

        public GraphicScale()
        {
            Max = 100;
            MajorTicks = 10;
            MiddleTicks = 1;
            MinorTicks = 1;
        }

        public double Min { get; set; }

        public double Max { get; set; }

        public int MajorTicks { get; set; }

        public int MiddleTicks { get; set; }

        public int MinorTicks { get; set; }

        /// <summary>
        /// MajorTickStep, MajorTickList and the tick offsets hold only what is assigned, and
        /// nothing here calls Distribution.CalculateScaleMetrics, whereas Telerik's scale derives
        /// its tick metrics from Min, Max and the tick counts.
        /// </summary>
        public double MajorTickStep { get; set; }

        public IEnumerable<double> MajorTickList { get; set; }

        public double StartTickOffset { get; set; }

        public double EndTickOffset { get; set; }

        public IValueDistribution Distribution { get; set; }

        /// <summary>
        /// Indicators added here are only held: they join no visual tree and are not placed by
        /// their Value, unlike Telerik's scale, which shows and positions them.
        /// </summary>
        public ObservableCollection<UIElement> Indicators
        {
            get { return indicators; }
        }
    }

    public class LinearScale : GraphicScale
    {
        /// <summary>The value at a point of the scale: along its width when it is wider than high, else upward along its height.</summary>
        public double GetValueByPoint(Point point)
        {
            double relative = ActualWidth >= ActualHeight
                ? point.X / Math.Max(1, ActualWidth)
                : 1 - point.Y / Math.Max(1, ActualHeight);
            return Distribution != null
                ? Distribution.GetAbsoluteValue(Min, Max, relative)
                : Min + (Max - Min) * relative;
        }
    }

    public class GraphicIndicator : ScaleObject
    {
        public static readonly DependencyProperty ValueProperty =
            DependencyProperty.Register("Value", typeof(double), typeof(GraphicIndicator), new PropertyMetadata(0d));

        public double Value
        {
            get { return (double)GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }
    }

    public class Marker : GraphicIndicator
    {
    }

    /// <summary>Passes a length in pixels through as the relative measure of a gauge part.</summary>
    public class DoubleToGaugeMeasureConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is double ? value : 0d;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }
    }
}
