using System.Xml;
using System.Windows.Forms;
using System.Collections;

namespace Cylarel.TreeView
{
	/// <summary>
	/// Identifies a view for an element inside the xml view structure
	/// </summary>
	public interface IXmlDataView
	{
		/// <summary>
		/// The managed XmlElement
		/// </summary>
		XmlElement ViewData {get;}

      /// <summary>
      /// When false, the host must keep this view shown rather than switch away.
      /// </summary>
      bool CanSwitch{get;}
      string ViewName{get;}
		ArrayList ToolbarButtons {get;}
		ImageList ToolbarImageList {get;}
		ContextMenu ContextMenu {get; set;}
      bool HasBackgroundThread{get;}
      bool DataChanged{get;}

		/// <summary>
		/// Retrieves the IXmlTreeDataView of one of the child nodes
		/// </summary>
		/// <param name="axChildElement"></param>
		/// <returns></returns>
		IXmlDataView this[XmlElement axChildElement] {get;}

		/// <summary>
      /// Preforms the appropriate Show Logic (aggregators Panel1.Controls.Clear will occur before ShowView)
		/// </summary>
		/// <param name="axElement"></param>
		void ShowView(XmlElement axElement, bool abFromRefresh);
		void EnableContextMenu();
		void DisposeView();
		void ApplyChanges();
		void Toolbar_ButtonClick(object sender, ToolBarButtonClickEventArgs e);
      void StopBackgroundThread();

		/// <summary>
		/// aoContainer is left untyped so each host can pass its own container object.
		/// </summary>
		void InitializeChildView(XmlElement axChildNode, object aoContainer, bool abFromRefresh);
		void ApplyChangesInChildView(XmlElement axChildNode,object aoContainer);
	}
}
