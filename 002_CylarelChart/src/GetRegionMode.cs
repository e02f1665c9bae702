/*
 * Which user action a region lookup serves: tooltip, context menu or left click.
 */
using Cylarel;
using Cylarel.Chart.Layouts;
using Cylarel.Chart.Regions;

namespace Cylarel.Chart
{
    enum GetRegionMode
    { 
        Tooltip,
        ContextMenu,
        LeftClick
    }
}
