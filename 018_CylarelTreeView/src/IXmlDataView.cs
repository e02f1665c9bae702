using System;
using System.Collections;
using System.Windows.Forms;
using System.Xml;

namespace Cylarel.TreeView
{
    public interface IXmlDataView : IDataView
    {
        XmlElement ViewData { get; }
        /// <summary>
        /// Looks up the view that handles a child element of the current data.
        /// </summary>
        IXmlDataView this[XmlElement axChildElement] { get; }

        void ShowView(XmlElement axElement, bool abFromRefresh);
        void ApplyChanges();
        void InitializeChildView(XmlElement axChildNode, Object aoContainer, bool abFromRefresh);
        void ApplyChangesInChildView(XmlElement axChildNode, Object aoContainer);

        /// <summary>
        /// The view's ToolBar buttons and their images, which XmlTreeView shows in its Toolbar
        /// while the view is current and whose clicks it hands back here.
        /// </summary>
        ArrayList ToolbarButtons { get; }
        ImageList ToolbarImageList { get; }
        void Toolbar_ButtonClick(object sender, ToolBarButtonClickEventArgs e);
    }
}
