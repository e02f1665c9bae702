using System;
using System.Xml;

namespace Cylarel.TreeView 
{	/// <summary>
	/// Base user control for wizard data view
	/// </summary>
	public class WizardDataViewBase : Cylarel.TreeView.XmlDataViewBase, Cylarel.TreeView.IXmlWizardDataView
	{
		/// <summary>required designer variable</summary>
		private System.ComponentModel.Container components = null;

		protected XmlWizard moXmlWizard;		//	Current wizard that generated view
		protected XmlElement m_xBackNode;

		/// <summary>
		/// Constructor
		/// </summary>
		public WizardDataViewBase()
		{
			InitializeComponent();
		}

		/// <summary>
		/// dispose override
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.Name = "WizardDataViewBase";
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Back node
		/// </summary>
		public virtual XmlElement BackNode
		{
			// Only stored; this class never sets or follows it.
			get{return m_xBackNode;}
			set{m_xBackNode = value;}
		}

		/// <summary>
		/// Next node
		/// </summary>
		public virtual XmlElement NextNode
		{
			get
			{
				// Null when no element is loaded or this is the last sibling. The next sibling
				// must be an element, because the cast throws on comment or text nodes.
				if(mxViewData!=null) return (XmlElement)mxViewData.NextSibling;
				return null;
			}
		}

		/// <summary>
		/// Current node
		/// </summary>
		public virtual XmlElement CurrentNode
		{
			get
			{
				return mxViewData;
			}
		}

		/// <summary>
		/// Banner text
		/// </summary>
		public virtual String BannerText
		{
			get{return null;}
		}

		/// <summary>
		/// Method called from wizard to initialize the view
		/// </summary>
		/// <param name="axElement">current element</param>
		/// <param name="aoWizard">current wizard</param>
		public virtual void InitiateView(XmlElement axElement, XmlWizard aoWizard, Boolean abFromRefresh)
		{
			// Both fields are assigned before EnableContextMenu so an override can use the element
			// and the wizard.
			mxViewData = axElement;
			moXmlWizard = aoWizard;
			//	When view is loaded create context menu
			//	Get hold on wizard object view is loaded from, its not known at constructor time
			EnableContextMenu();
		}

		public virtual void ShowView(XmlElement axElement, Boolean abFromRefresh, ViewDirection aeViewDirection)
		{
			// The direction is not used here; derived views that treat back and forward
			// differently override this. Views that override only ShowView(axElement,
			// abFromRefresh) are shown through it.
			ShowView (axElement, abFromRefresh);
		}

		/// <summary>
		/// Overrides base implementation
		/// </summary>
		public virtual Boolean OnBackClick(){return true;}
		public virtual Boolean OnNextClick(){return true;}
		public virtual Boolean OnCancelClick(){return true;}
	}
}
