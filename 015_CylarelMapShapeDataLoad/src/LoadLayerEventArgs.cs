namespace Cylarel.MapShapeData.Load
{
    using System;

    /// <summary>
    /// Raised when a layer of a project starts or ends loading; Error is set when it failed.
    /// </summary>
    public class LoadLayerEventArgs : EventArgs
    {
        public LayerInfo Layer { get; set; }

        public Exception Error { get; set; }
    }
}
