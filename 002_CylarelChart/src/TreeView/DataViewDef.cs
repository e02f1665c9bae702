/*
 * Records a view control's parent, location, size and dock style at construction so the view can
 * later be put back in that place; the values are not refreshed afterward.
 */
using System.Windows.Forms;
using System.Drawing;

namespace Cylarel.Chart.TreeView
{
    public class DataViewDef
    {
        private IDataView moView;
        private Control moParent;
        private Point m_Location;
        private Size m_Size;
        private DockStyle m_DockStyle;

        public DataViewDef(IDataView view)
        {
            moView = view;
            // The view must be a Control, otherwise this cast throws InvalidCastException.
            Control c = (Control)view;
            moParent = c.Parent;
            m_Location = c.Location;
            m_Size = c.Size;
            m_DockStyle = c.Dock;

        }
        public IDataView View { get { return moView; } }
        public Control Parent { get { return moParent; } }
        public Point Location { get { return m_Location; } }
        public Size Size { get { return m_Size; } }
        public DockStyle Dock { get { return m_DockStyle; } }
    }
}
