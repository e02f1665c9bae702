using System.Windows.Forms;
using Cylarel.Chart.Layouts;

namespace Cylarel.SmartChartDesigner
{
    /// <summary>
    /// The designer's main window. It is not in the repo; only the member its data tabs call is
    /// declared here, and nothing sets DataSourceTab.m_MainForm.
    /// </summary>
    public class MainForm : Form
    {
        internal void m_ChartControl_LayoutChanged(ChartData aoChartData)
        {
        }
    }
}
