/*
 * Describes a wizard page built on the XML view contract: back, next and current elements, banner
 * text, and handlers for the Back, Next and Cancel buttons.
 */
using System.Xml;

namespace Cylarel.TreeView
{
    /// <summary>
    /// Passed to ShowView as its third argument alongside the element and the refresh flag.
    /// </summary>
    public enum ViewDirection
    {
        None,
        Forward,
        Back
    }
    public interface IXmlWizardDataView : IXmlDataView, IDataView
    {
        XmlElement BackNode { get; set; }
        XmlElement NextNode { get; }
        XmlElement CurrentNode { get; }
        string BannerText { get; }
        
        void InitiateView(XmlElement axElement, XmlWizard aoWizard, bool abFromRefresh);
        void ShowView(XmlElement axElement, bool abFromRefresh, ViewDirection aeViewDirection);

        bool OnBackClick();
        bool OnNextClick();
        bool OnCancelClick();
    }
}
