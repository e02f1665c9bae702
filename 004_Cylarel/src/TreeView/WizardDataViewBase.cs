/*
 * Base view for one step of an XML-driven wizard: InitiateView stores the step's element and the
 * wizard and enables the context menu, NextNode is the element's next sibling, and BackNode is
 * whatever the caller assigns. The Back, Next and Cancel handlers all return true and BannerText
 * is null until a subclass overrides them.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;

namespace Cylarel.TreeView
{
	public class WizardDataViewBase : DataViewBase, IXmlWizardDataView
	{
		protected XmlWizard moXmlWizard;
		protected XmlElement m_xBackNode;
		private System.ComponentModel.Container components = null;

		public WizardDataViewBase()
		{
			// This call is required by the Windows Form Designer.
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

		#region Generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion
		#region IXmlWizardDataView Members

		public virtual XmlElement BackNode
		{
			get {return (m_xBackNode);}
			set {m_xBackNode = value;}
		}

		public virtual XmlElement NextNode
		{
			get
			{
				// The next sibling node is cast to XmlElement, so a null sibling gives null and a
				// non-element sibling makes the cast throw.
				if(mxViewData != null)
					return ((XmlElement)mxViewData.NextSibling);
				return null;
			}
		}

		public virtual XmlElement CurrentNode
		{
			get {return mxViewData;}
		}

		public virtual string BannerText
		{
			get {return (null);}
		}

		public virtual void InitiateView(XmlElement axElement, XmlWizard aoWizard, bool abFromRefresh)
		{
			mxViewData			= axElement;
			moXmlWizard		= aoWizard;
			EnableContextMenu();
		}

		public virtual bool OnBackClick()
		{
			return (true);
		}

		public virtual bool OnNextClick()
		{
			return true;
		}

		public virtual bool OnCancelClick()
		{
			return true;
		}

		#endregion
	}
}
