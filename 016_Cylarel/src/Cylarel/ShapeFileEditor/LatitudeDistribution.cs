/*
 * Spaces gauge scale values, which are read as latitudes, along the Mercator projection rather
 * than linearly in degrees. GetRelativeValue and GetAbsoluteValue convert between a latitude and
 * its 0–1 position between the scale's Min and Max in projected space, using one lazily created
 * MercatorProjection. CalculateScaleMetrics stores a start position and a per-tick step in that
 * space. GetValueAtTick reads them back when the scale has no MajorTickStep, so for such scales it
 * must be called after the metrics are calculated.
 */
using System;
using System.Linq;
using System.Windows;
using Telerik.Windows.Controls.Gauge;
using Telerik.Windows.Controls.Map;

namespace Cylarel.ShapeFileEditor
{
    public class LatitudeDistribution : IValueDistribution
    {
        /// <summary>
        /// _startValue and _totalDelta are relative positions; _tickDelta is the relative distance
        /// between two neighbouring smallest ticks.
        /// </summary>
        private double _tickDelta;
        private double _totalDelta;
        private double _startValue;
        private MercatorProjection _mercator;

        /// <summary>
        /// Created on first use and then reused by every conversion.
        /// </summary>
        public ISpatialReference Mercator
        {
            get
            {
                if ( _mercator == null )
                {
                    _mercator = new MercatorProjection();
                }
                return _mercator;
            }
        }

        public LatitudeDistribution()
        {
        }

        public virtual void CalculateScaleMetrics( GraphicScale scale )
        {
            // An infinite, NaN or non-positive range returns before any field is written, so the
            // metrics from the previous call stay in effect.
            if ( double.IsInfinity( scale.Min ) ||
                 double.IsInfinity( scale.Max ) )
            {
                return;
            }

            if ( double.IsNaN( scale.Min ) ||
                 double.IsNaN( scale.Max ) )
            {
                return;
            }

            if ( scale.Max - scale.Min <= 0 )
            {
                return;
            }

            // The total number of smallest-tick intervals; for example, 4 major × 2 middle × 5
            // minor gives 40.
            var ticks = scale.MajorTicks * scale.MiddleTicks * scale.MinorTicks;

            // A NaN offset counts as no offset.
            var startValue = scale.Min + ( double.IsNaN( scale.StartTickOffset ) ? 0 : scale.StartTickOffset );
            var endValue = scale.Max + ( double.IsNaN( scale.EndTickOffset ) ? 0 : scale.EndTickOffset );

            _totalDelta = GetRelativeValue( scale.Min, scale.Max, endValue ) - GetRelativeValue( scale.Min, scale.Max, startValue );
            _startValue = GetRelativeValue( scale.Min, scale.Max, startValue );

            if ( double.IsNaN( _totalDelta ) )
                return;

            if ( scale.MajorTickStep > 0 )
            {
                // With Min 0, Max 60, MajorTickStep 20, 2 middle and 5 minor ticks and no offsets,
                // this gives 1 / 3 / 10 = 1/30 per smallest tick.
                _tickDelta = _totalDelta / ( ( scale.Max - scale.Min ) / scale.MajorTickStep ) / ( scale.MiddleTicks * scale.MinorTicks );

                return;
            }

            // Guards against zero ticks, which would divide by zero.
            ticks = Math.Max( 1, ticks );
            _tickDelta = _totalDelta / ticks;
        }

        public double GetAbsoluteValue( double min, double max, double relativeValue )
        {
            var absValue = min;
            if ( min < max )
            {
                var minValue = GetMercatorValue( min );
                var delta = GetMercatorValue( max ) - minValue;
                // Inverts GetMercatorValue: the relative value becomes a projected value, then 1 −
                // y turns it back into the projection's logical Y before it is converted to a
                // latitude.
                relativeValue = 1 - ( minValue + relativeValue * delta );
                absValue = Mercator.LogicalToGeographic( new Point( 0, relativeValue ) ).Latitude;
            }
            return absValue;
        }

        public double GetRelativeValue( double min, double max, double value )
        {
            var relativeValue = 0.0;
            // For an empty or reversed range the result is 0. Otherwise min maps to 0 and max maps
            // to 1.
            if ( min < max )
            {
                var minValue = GetMercatorValue( min );
                var delta = GetMercatorValue( max ) - minValue;
                relativeValue = ( GetMercatorValue( value ) - minValue ) / delta;
            }
            return relativeValue;
        }

        private double GetMercatorValue( double value )
        {
            double y = 0.0;
            
            // Projects at longitude 0; only Y depends on latitude. Taking 1 − Y makes higher
            // latitudes give larger values, and a negative Y is clamped to 1.
            Point point = this.Mercator.GeographicToLogical( new Location( value, 0 ) );
            y = point.Y;
            y = ( y < 0.0 ) ? 1.0 : ( 1.0 - y );
            return y;
        }

        public virtual double GetValueAtTick( GraphicScale scale, int majorTickIndex, int middleTickIndex, int minorTickIndex )
        {
            double value;
            if ( scale.MajorTickStep > 0 && scale.MajorTickList != null )
            {
                // Sorted so that majorTickIndex follows ascending value. A minor or middle tick
                // reads ticks[majorTickIndex + 1], so it cannot fall after the last listed major
                // tick.
                var ticks = scale.MajorTickList.OrderBy( p => p ).ToArray();
                if ( middleTickIndex == 0 && minorTickIndex == 0 )
                {
                    value = ticks[ majorTickIndex ];
                }
                else
                {
                    var delta = GetRelativeValue( scale.Min, scale.Max, ticks[ majorTickIndex + 1 ] ) - GetRelativeValue( scale.Min, scale.Max, ticks[ majorTickIndex ] );
                    var ticksCount = scale.MiddleTicks * scale.MinorTicks;
                    ticksCount = Math.Max( 1, ticksCount );
                    // With 2 middle and 5 minor ticks, middle index 1 and minor index 3 give 8 of
                    // 10 steps, that is 0.8 of the projected distance to the next major tick.
                    var tickInd = scale.MinorTicks * middleTickIndex + minorTickIndex;
                    var tickDelta = delta / ticksCount;
                    var relativeValue = GetRelativeValue( scale.Min, scale.Max, ticks[ majorTickIndex ] ) + tickDelta * tickInd;
                    value = GetAbsoluteValue( scale.Min, scale.Max, relativeValue );
                }
            }
            else if ( scale.MajorTickStep > 0 )
            {
                var tickInd = scale.MinorTicks * ( majorTickIndex * scale.MiddleTicks + middleTickIndex ) + minorTickIndex;
                // Here the ticks are evenly spaced in degrees. The relative-and-back conversion
                // only maps each value through the projection pair.
                var relativeValue = GetRelativeValue( scale.Min, scale.Max, scale.Min + scale.StartTickOffset + tickInd * scale.MajorTickStep / Math.Max( 1, scale.MiddleTicks * scale.MinorTicks ) );
                value = GetAbsoluteValue( scale.Min, scale.Max, relativeValue );
            }
            else
            {
                var tickInd = scale.MinorTicks * ( majorTickIndex * scale.MiddleTicks + middleTickIndex ) + minorTickIndex;
                // Relies on _startValue and _tickDelta from CalculateScaleMetrics. With 2 middle
                // and 5 minor ticks, major index 1 and the other indices 0 give tickInd 10.
                var relativeValue = _startValue + _tickDelta * tickInd;
                value = GetAbsoluteValue( scale.Min, scale.Max, relativeValue );
            }
            return value;
        }
    }
}
