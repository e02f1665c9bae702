using System;
using System.Collections.Generic;

namespace Cylarel.Chart.Layouts
{
    class InterpolationComparer : IComparer<Interpolation>
    {

        #region IComparer<Interpolation> Members

        /// <summary>
        /// Orders ascending by Offset, using Offset's own CompareTo.
        /// </summary>
        public int Compare(Interpolation x, Interpolation y)
        {
            return x.Offset.CompareTo(y.Offset);
        }

        #endregion
    }
}
