using System;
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
    }
}
