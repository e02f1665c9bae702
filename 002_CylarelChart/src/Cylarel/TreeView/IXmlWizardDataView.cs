using System.Xml;
using System.Windows.Forms;

namespace Cylarel.TreeView
{
	public interface IXmlWizardDataView : IXmlDataView
	{
      /// <summary>
      /// The node definition of the last clicked View
      /// </summary>
      XmlElement BackNode {get; set;}

      /// <summary>
      /// The node definition of the next clicked View
      /// </summary>
		XmlElement NextNode {get;}

      /// <summary>
      /// The node definition of the current View
      /// </summary>
		XmlElement CurrentNode {get;}
		string BannerText {get;}
	
		/// <summary>
		/// Creates/Soets up the datavie view
		/// </summary>
		/// <param name="axElement"></param>
		/// <param name="aoWizard"></param>
		/// <param name="abFromRefresh"></param>
		void InitiateView(XmlElement axElement, XmlWizard aoWizard, bool abFromRefresh);

		/// <summary>
		/// Return false to veto navigation. The wizard then leaves the current step in place.
		/// </summary>
		bool OnBackClick();
		bool OnNextClick();
		/// <summary>
		/// Return true to let the wizard raise its CancelEvent.
		/// </summary>
		bool OnCancelClick();
   }

}
