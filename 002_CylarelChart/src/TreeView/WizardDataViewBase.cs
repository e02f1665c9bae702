using System.Windows.Forms;
using System.Xml;
using System.ComponentModel;
using System.Web;

namespace Cylarel.Chart.TreeView
{
	public class WizardDataViewBase : XmlDataViewBase,
		IXmlWizardDataView
	{
		private System.ComponentModel.Container components;

		protected XmlWizard moXmlWizard;

		protected XmlElement m_xBackNode;


		public WizardDataViewBase()
		{
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// WizardDataViewBase
			// 
			this.Name = "WizardDataViewBase";
			this.ResumeLayout(false);

		}

		#region IXmlWizardDataView Members

		/// <summary>
		/// I chose to nest this code in a property, 
		/// just in case we need to carry out extra logic 
		/// that depends on the state of the wizard.
		/// </summary>
		public virtual System.Xml.XmlElement BackNode
		{
			get
			{
				// Back navigation depends on whatever a caller stored here, since no step order is
				// recorded.
				return m_xBackNode;
			}
			set
			{
				m_xBackNode = value;
			}
		}

		/// <summary>
		/// I chose to nest this code in a property, 
		/// just in case we need to carry out extra logic 
		/// that depends on the state of the wizard.
		/// </summary>
		public virtual System.Xml.XmlElement NextNode
		{
			get
			{
				if(mxViewData != null)
				{
					XmlNode xNext = mxViewData.NextSibling;
					while(xNext != null && !(xNext is XmlElement))
						xNext = xNext.NextSibling;
					return (XmlElement)xNext;
				}
				return null;
			}
		}

		/// <summary>
		/// I chose to nest this code in a property, 
		/// just in case we need to carry out extra logic 
		/// that depends on the state of the wizard.
		/// </summary>
		public virtual System.Xml.XmlElement CurrentNode
		{
			get
			{
				return mxViewData;
			}
		}

		public virtual string BannerText
		{
			get
			{
				// A null banner means this step supplies no banner text unless a derived step
				// overrides it.
				return null;
			}
		}

		/// <summary>
		/// Common initialization and settings for this type of view.
		/// </summary>
		public virtual void InitiateView(XmlElement xViewData
			, XmlWizard xXmlWizard
			, bool bNew)
		{
			// The view data must be set before any step property is read, because NextNode and
			// CurrentNode are both derived from it.
			mxViewData = xViewData;

			moXmlWizard = xXmlWizard;

			EnableContextMenu();
		}
		/// <summary>
		/// Save changes, leave the view clean and continue on.
		/// </summary>
		/// <returns>
		/// Return false if saving fails or if the view content 
		/// should not be cleared. Viewbase will not click 
		/// the back button for you.
		/// </returns>
		public virtual bool OnBackClick()
		{
			// Returning true by default lets navigation go ahead; override and return false to
			// keep the user on this step.
			return true;
		}

		/// <summary>
		/// Save changes, leave the view clean and continue on.
		/// </summary>
		/// <returns>
		/// Return false if saving fails or if the view content 
		/// should not be cleared. Viewbase will not click 
		/// the next button for you.
		/// </returns>
		public virtual bool OnNextClick()
		{
			return true;
		}
		/// <summary>
		/// Cancel saving changes, leave the view clean and continue on.
		/// </summary>
		/// <returns>
		/// Return false if cancel fails or if the view content 
		/// should not be cleared. Viewbase will not click 
		/// the cancel button for you.
		/// </returns>
		public virtual bool OnCancelClick()
		{
			return true;
		}


		#endregion
	}
}
