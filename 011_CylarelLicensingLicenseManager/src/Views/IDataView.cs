/*
 * Contract for a view that applies its changes and exposes its ribbon groups.
 */
namespace Cylarel.Licensing.LicenseManager.Views
{
    using System.Collections.Generic;
    using Telerik.Windows.Controls;

    public interface IDataView
    {
        /// <summary>
        /// Callers that omit the argument pass commit as true.
        /// </summary>
        void ApplyChanges(bool commit = true);

        List<RadRibbonGroup> VisibleGroups { get; }
    }
}
