/*
 * Keeps an IDataView together with the parent, location, size and dock style its control had when
 * the record was made, and returns them through read-only properties.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Cylarel.TreeView
{
  public class DataViewDef
  {
    private IDataView m_DataView;
    private Control m_ParentControl;
    private Point m_Location;
    private Size m_Size;
    private DockStyle m_DockStyle;

    public DataViewDef(IDataView aoDataView)
    {
      m_DataView = aoDataView;
      // The view must also be a Control, or this cast throws InvalidCastException. Location, Size
      // and Dock are copied value types, so later moves of the control are not reflected here.
      Control lcDataView = (Control)aoDataView;
      m_ParentControl = lcDataView.Parent;
      m_Location = lcDataView.Location;
      m_Size = lcDataView.Size;
      m_DockStyle = lcDataView.Dock;
    }

    public IDataView View
    {
      get { return m_DataView; }
    }

    public Control Parent
    {
      get { return m_ParentControl; }
    }

    public Point Location
    {
      get { return m_Location; }
    }

    public Size Size
    {
      get { return m_Size; }
    }

    public DockStyle Dock
    {
      get { return m_DockStyle; }
    }
  }
}
