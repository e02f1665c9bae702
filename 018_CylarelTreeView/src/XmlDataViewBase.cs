/*
 * Base user control for XML-driven views, which keeps its child views keyed by XML element name.
 * AddChildView registers a view under an element's name, and the indexer finds it again by the
 * name of any element. ShowView places each registered child control inside this control, applies
 * its stored layout, and asks the visible children to render. InitializeChildView and
 * ApplyChangesInChildView walk an XML subtree depth-first and pass each element to the view
 * registered for its name.
 */
namespace Cylarel.TreeView
{
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.Xml;

    public class XmlDataViewBase : DataViewBase, IXmlDataView
    {
		#region Protected & private members

        /// <summary>
        /// Keyed by element name, not by element identity, so every element with the same name maps
        /// to one shared view.
        /// </summary>
        protected Dictionary <string, DataViewDef> m_hstChildView;

		/// <summary>
		/// view description
		/// </summary>
		protected XmlElement mxViewData;

		private IContainer components;

		#endregion Protected & private members

		#region Constructors

        public XmlDataViewBase()
        {
            InitializeComponent();
            m_hstChildView = new Dictionary <string, DataViewDef> ();
        }

		#endregion Constructors

		#region Properties

		public XmlElement ViewData
		{
            get
            {
                return mxViewData;
            }
		}

        /// <summary>
        /// Returns null when no view is registered under the element's name. For example, every
        /// &lt;Item/&gt; element resolves to the single view added for "Item".
        /// </summary>
        public virtual IXmlDataView this[XmlElement axChildElement]
        {
            get
            {
                DataViewDef loDef = null;
                m_hstChildView.TryGetValue(axChildElement.Name, out loDef);
                
                if (loDef != null)
                {
                    return (IXmlDataView) loDef.View;
                }

                return null;
            }
        }

		#endregion Properties

		#region Methods

        public virtual void ShowView(XmlElement axElement, bool abFromRefresh)
        {
            EnableContextMenu();

            foreach (DataViewDef loDef in m_hstChildView.Values)
            {
                Control loControl = (Control) loDef.View;

                Controls.Add (loControl);

                loControl.Location = loDef.Location;
                loControl.Size     = loDef.Size;
                loControl.Dock     = loDef.Dock;

                // Hidden children are still added and laid out but are not rendered. Visible ones
                // render from their own ViewData, not from axElement, and always with
                // abFromRefresh set to false.
                if (loControl.Visible) 
                    ((IXmlDataView)loDef.View).ShowView (((IXmlDataView) loDef.View).ViewData, false);
            }
        }

		public virtual void ApplyChanges()
		{
		}

        public virtual void InitializeChildView (XmlElement axChildNode, object aoContainer, bool  abFromRefresh)
        {
            // An element with no registered view ends the walk at that point, so its descendants
            // are never visited.
            if (this[axChildNode] != null)
            {
                IXmlDataView loChildView = this[axChildNode];

                if (loChildView is IXmlTreeDataView)
                {
                    TreeNode loChildViewNode = null;

                    // An XmlTreeView container gives the node mapped to the element. A TreeNode
                    // container is used as is. Any other container leaves the node null.
                    if (aoContainer is XmlTreeView)
                        loChildViewNode = ((XmlTreeView) aoContainer).GetNode (axChildNode);
                    else if (aoContainer is TreeNode)
                        loChildViewNode = (TreeNode) aoContainer;

                    ((IXmlTreeDataView) loChildView).InitiateView (axChildNode, loChildViewNode, abFromRefresh);
                }
                else if (loChildView is IXmlWizardDataView)
                    ((IXmlWizardDataView) loChildView).InitiateView (axChildNode, (XmlWizard) aoContainer, abFromRefresh);

                // The recursion goes through the child view's own InitializeChildView, so deeper
                // lookups use that child's registrations. Text, comment and other non-element
                // nodes are skipped.
                foreach (XmlNode loNode in axChildNode.ChildNodes)
                    if (loNode.NodeType == XmlNodeType.Element)
                        loChildView.InitializeChildView ((XmlElement) loNode, aoContainer, abFromRefresh);
            }
        }

        public virtual void ApplyChangesInChildView (XmlElement axChildNode, object aoContainer)
        {
            if (this[axChildNode] != null)
            {
                IXmlDataView loChildView = this[axChildNode];
                // A parent's changes are applied before those of its descendants, and the walk
                // stops where initialization would stop.
                loChildView.ApplyChanges();

                foreach (XmlNode loNode in axChildNode.ChildNodes)
                    if (loNode.NodeType == XmlNodeType.Element)
                        loChildView.ApplyChangesInChildView ((XmlElement) loNode, aoContainer);
            }
        }

        public void AddChildView (IXmlDataView aoDataView, XmlElement axElement)
        {
            // The indexer assignment replaces any earlier view registered under the same name
            // instead of throwing.
            m_hstChildView [axElement.Name] = new DataViewDef (aoDataView);
        }

        /// <summary>
        /// No ToolBar buttons unless a view overrides these.
        /// </summary>
        public virtual ArrayList ToolbarButtons
        {
            get { return null; }
        }

        public virtual ImageList ToolbarImageList
        {
            get { return null; }
        }

        public virtual void Toolbar_ButtonClick(object sender, ToolBarButtonClickEventArgs e)
        {
        }

		#endregion Methods

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null) 
				{
                    // The child definitions are released before the container is disposed and
                    // before the base control cleans up.
                    mxViewData = null;
                    m_hstChildView.Clear();
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.SuspendLayout();
            // 
            // XmlDataViewBase
            // 
            this.Name = "XmlDataViewBase";
            this.ResumeLayout(false);

		}
		#endregion
	}
}
