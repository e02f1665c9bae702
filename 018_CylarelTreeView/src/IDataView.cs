/*
 * Declares what every view offers its host: a name, tool, menu and context strips the host can
 * assign, help lookup, change tracking, and hooks around showing, background work and disposal.
 */
using System.Web.UI;
using System.Windows.Forms;

namespace Cylarel.TreeView
{
    public interface IDataView
    {
        string ViewName { get; }
        ToolStrip FormToolStrip { get;  set ; }
        ContextMenuStrip ContextMenuStrip { get; set; }
        MenuStrip FormMenuStrip { get; set; }
        bool CanSwitch { get; }
        bool HasBackgroundThread { get; }
        bool DataChanged { get; set; }
        string HelpFile { get; }
        string HelpUrl { get; set; }

        void BeforeShowView(bool abFromRefresh);
        void AfterShowView(bool abFromRefresh);
        void EnableContextMenu(); 
        void DisposeView();
        void StopBackgroundThread();
        void OnViewHelpRequested(HelpEventArgs helpEventArgs);
    }
}
