using System;
using System.Collections.Generic;

namespace Cylarel.Chart.ChartTypes
{
    class FunnelElement : IComparer<FunnelElement>
    {
        public int Index;
        public double Value;
        /// <summary>
        /// The element's band in a funnel or pyramid: its top and height in parts of the
        /// chart's height, its width at its top and at its bottom in parts of the chart's width.
        /// </summary>
        public double Top;
        public double Height;
        public double TopWidth;
        public double BottomWidth;

        public FunnelElement(int aiIndex, double adValue)
        {
            this.Index = aiIndex;
            // Stored as a magnitude, so negative values sort and size like positive ones.
            this.Value = Math.Abs(adValue);
        }
        #region IComparer<FunnelElement> Members

        /// <summary>
        /// Sorts largest Value first; equal values compare as 0.
        /// </summary>
        public int Compare(FunnelElement x, FunnelElement y)
        {
            return x.Value > y.Value ? -1 : x.Value != y.Value ? 1 : 0;
        }

        #endregion
    }
}
