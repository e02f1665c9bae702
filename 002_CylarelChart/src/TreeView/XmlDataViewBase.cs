/*
 * Keeps a set of child views keyed by XML element name and drives them through a tree of XML
 * elements. AddChildView registers a view under an element's name, and the indexer finds it again
 * from any element with that name. InitializeChildView and ApplyChangesInChildView work top-down:
 * each acts on the view for an element, then hands each child element to that view, so deeper
 * levels are resolved in each child view's own map. ShowView places every registered child view as
 * a control and asks the visible ones to show their own data.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace Cylarel.Chart.TreeView
{
    public class XmlDataViewBase : DataViewBase, IXmlDataView
    {
        /// <summary>
        /// Element name to child view definition; a second registration under the same name
        /// replaces the first.
        /// </summary>
        protected Dictionary<String, DataViewDef> m_hstChildView;
        protected XmlElement mxViewData;

        private System.ComponentModel.IContainer components = null;

        public XmlDataViewBase()
        {
            InitializeComponent();

            m_hstChildView = new Dictionary<string,DataViewDef>();
        }

        #region IXmlDataView Members

        public XmlElement ViewData
        {
            get { return mxViewData; }
        }

        /// <summary>
        /// Looks up by element name only, so any element with a matching name gets the same view;
        /// returns null when nothing is registered.
        /// </summary>
        public virtual IXmlDataView this[XmlElement xe]
        {
            get 
            {
                DataViewDef vd = null;
                m_hstChildView.TryGetValue(xe.Name, out vd);

                if (vd != null)
                    return (IXmlDataView)vd.View;

                return null;
            }
        }

        public virtual void ShowView(XmlElement xe, bool bRefreshViewOnly)
        {
            EnableContextMenu();

            // Each child control is added to this control and given the location, size and dock
            // stored in its definition before it is shown.
            foreach (DataViewDef vd in m_hstChildView.Values)
            {
                Control c = (Control)vd.View;
                Controls.Add(c);
                c.Location = vd.Location;
                c.Size = vd.Size;
                c.Dock = vd.Dock;

                // Only controls that are already visible are asked to show, and each one shows its
                // own ViewData rather than the element passed in here.
                if (c.Visible)
                {
                    ((IXmlDataView)vd.View).ShowView(((IXmlDataView)vd.View).ViewData, false);
                }
            }
        }

        public virtual void ApplyChanges()
        {
        }

        public virtual void InitializeChildView(XmlElement ve, object oContainer, bool bCreate)
        {
            // With no view registered for ve's name, nothing happens and the child elements of ve
            // are not visited.
            if (this[ve] != null)
            {
                IXmlDataView dataview = this[ve];
                if (dataview is IXmlTreeDataView)
                {
                    TreeNode node = null;
                    // The node stays null unless the container is an XmlTreeView, which supplies
                    // the node for ve, or is itself a TreeNode.
                    if (oContainer != null )
                    {
                        if (oContainer is XmlTreeView)
                        {
                            node = ((XmlTreeView)oContainer).GetNode(ve);
                        }
                        else if (oContainer is TreeNode)
                        {
                            node = (TreeNode)oContainer;
                        }
                    }
                    ((IXmlTreeDataView)dataview).InitiateView(ve, node, bCreate);

                }
                else if (dataview is IXmlWizardDataView)
                {
                    ((IXmlWizardDataView)dataview).InitiateView(ve, (XmlWizard) oContainer, bCreate);
                }

                // Child elements go to the child view, not to this view, so each level searches
                // the map of the view one level above it.
                foreach (XmlNode child in ve.ChildNodes)
                {
                    if (child.NodeType == XmlNodeType.Element)
                    {
                        dataview.InitializeChildView((XmlElement)child, oContainer, bCreate);
                    }
                }
            }
        }

        public virtual void ApplyChangesInChildView(XmlElement ve, object oContainer)
        {
            if (this[ve] != null)
            {
                IXmlDataView dataview = this[ve];
                // A view applies its own changes before any view below it does.
                dataview.ApplyChanges();

                foreach (XmlNode child in ve.ChildNodes)
                {
                    if (child.NodeType == XmlNodeType.Element)
                    {
                        dataview.ApplyChangesInChildView((XmlElement)child, oContainer);
                    }
                }
            }
        }

		#endregion

        public void AddChildView(IXmlDataView dataView, XmlElement defData)
        {
            m_hstChildView[defData.Name] = new DataViewDef(dataView);
        }

        protected override void Dispose(bool disposing)
        {
            // The view data and child map are cleared only when disposing and components is not
            // null.
            if (disposing && components != null)
            {
                mxViewData = null;
                m_hstChildView.Clear();
                components.Dispose();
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
