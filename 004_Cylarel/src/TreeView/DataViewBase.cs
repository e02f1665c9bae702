/*
 * A user control base class that gives default, mostly empty behavior for an XML data view and
 * manages child views keyed by XML element name. AddChildView records each child view together
 * with a snapshot of its layout. ShowView later re-hosts every recorded child in this control,
 * restores that layout and shows the visible ones. InitializeChildView and ApplyChangesInChildView
 * walk down an XML element tree, passing each element to the child view registered under its name,
 * and that view then handles the element's own children. Children must be registered before these
 * calls, or lookups return null and nothing happens.
 */
using System.Drawing;
using System.ComponentModel;
using System.Collections;
using System.Windows.Forms; 
using System.Xml;

namespace Cylarel.TreeView
{
    public class DataViewBase : System.Windows.Forms.UserControl, IXmlDataView
    {       
        /// <summary>
        /// Holds a child view plus its parent, location, size and dock style, captured once in the
        /// constructor; later changes to the control are not reflected here.
        /// </summary>
        protected class DataViewDef
        {
            private IXmlDataView m_DataView = null;
            private Control m_ParentControl = null;
            private Point m_Location = Point.Empty;
            private Size m_Size = Size.Empty;
            private DockStyle m_DockStyle = DockStyle.None;

            public DataViewDef(IXmlDataView aoDataView)
            {
                m_DataView = aoDataView;

                // The view must also be a Control, otherwise this cast throws
                // InvalidCastException.
                Control loControl = (Control) aoDataView;
                m_ParentControl = loControl.Parent;
                m_Location = loControl.Location;
                m_Size = loControl.Size;
                m_DockStyle = loControl.Dock;
            }

            public IXmlDataView View { get { return m_DataView; } }
            public Control Parent{ get { return m_ParentControl;} }
            public Point Location { get { return m_Location; } }
            public Size Size { get { return m_Size; } }
            public DockStyle Dock { get { return m_DockStyle; } }
        }

        /// <summary>
        /// Maps element names (strings) to DataViewDef entries, so children whose elements share a
        /// name share one entry.
        /// </summary>
        protected Hashtable m_hstChildView = null;
        protected XmlElement mxViewData = null;        
        private System.ComponentModel.Container components = null;
        protected bool m_bDataChanged = false;
        protected bool m_bInitializeData = false;
        /// <summary>
        /// Stays null unless a derived class assigns it.
        /// </summary>
        protected ArrayList m_ToolbarButtons = null;

        public DataViewBase()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            m_hstChildView = new Hashtable();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // When called from a finalizer, only the base cleanup runs.
            if( disposing )
            {
                mxViewData = null;
                m_hstChildView.Clear();

                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion

        #region IXmlDataView Members

        public XmlElement ViewData
        {
            get { return mxViewData; }
        }

        public virtual System.Collections.ArrayList ToolbarButtons
        {
            get { return m_ToolbarButtons; }
        }

        public virtual string ViewName
        {
            get { return null; }
        }

        public virtual System.Windows.Forms.ImageList ToolbarImageList
        {
            get { return null; }
        }

        public virtual bool CanSwitch
        {
            get { return true; }
        }
	
        public virtual bool HasBackgroundThread
        {
            get { return false; }
        }

        public virtual bool DataChanged
        {
            get { return m_bDataChanged; }
            set { m_bDataChanged = value; }
        }

        /// <summary>
        /// Looks up by element Name only, so any element named "Item" finds the view registered for
        /// "Item"; an unregistered name yields null, and a null element throws
        /// NullReferenceException.
        /// </summary>
        public virtual  IXmlDataView this[XmlElement axChildElement]
        {
            get 
            { 
                DataViewDef loView =(DataViewDef) m_hstChildView[axChildElement.Name];

                if(loView != null)
                    return loView.View;

                return null;
            }
        }
	
        public virtual void BeforeShowView(bool abFromRefresh) {}

        public virtual void ShowView(XmlElement axElement, bool abFromRefresh)
        {
            Control loControl;             
            // The context menu is enabled before the children are re-hosted.
            this.EnableContextMenu();

            foreach(DataViewDef loView in m_hstChildView.Values)
            {
                loControl = (Control) loView.View;
                // Adding the control makes this control its parent; the saved layout is applied
                // afterwards so that docking and placement match what was captured at
                // registration.
                this.Controls.Add(loControl);
                loControl.Location = loView.Location;
                loControl.Size = loView.Size;
                loControl.Dock = loView.Dock;

                // Only visible children are shown, each with its own ViewData and abFromRefresh
                // set to false.
                if(loControl.Visible)                        
                    loView.View.ShowView(loView.View.ViewData, false); 
            }
        }

        public virtual void AfterShowView(bool abFromRefresh){}

        public virtual void EnableContextMenu()
        {}

        public virtual void DisposeView()
        {}

        public virtual void ApplyChanges()
        {}
	
        public virtual void Toolbar_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
        {}

        public virtual void StopBackgroundThread()
        {}

        public virtual void InitializeChildView(XmlElement axChildNode, object aoContainer, bool abFromRefresh)
        {
            // Example: for <Order><Line/></Order> with "Order" registered here, the Order view is
            // initiated and then asked to handle <Line> through its own child table.
            IXmlDataView loDataView = this[ axChildNode ];

            if( loDataView != null )
            {
                // Every child node will be both a wizard child or tree child. This avoids having to 
                // define both wizard and tree child views.
                if( loDataView is IXmlTreeDataView )
                {
                    TreeNode loCurrentNode = null;

                    if( aoContainer != null )
                    {
                        // An XmlTreeView container is asked for the node matching the element, a
                        // TreeNode container is used directly, and any other container leaves the
                        // node null.
                        if( aoContainer is XmlTreeView )
                            loCurrentNode = ((XmlTreeView) aoContainer).GetNode( axChildNode);
                        else if ( aoContainer is TreeNode )
                            loCurrentNode = (TreeNode) aoContainer; 
                    }

                    ((IXmlTreeDataView) loDataView).InitiateView( axChildNode, loCurrentNode, abFromRefresh);
                }
                else if( loDataView is IXmlWizardDataView )
                    ((IXmlWizardDataView) loDataView).InitiateView( axChildNode, (XmlWizard) aoContainer, abFromRefresh );
            
                // Non-element nodes such as text or comments are skipped, and the recursion goes
                // through the child view, so grandchildren are looked up in the child's table, not
                // this one.
                foreach(XmlNode loChildNode in axChildNode)
                {
                    if( loChildNode.NodeType == XmlNodeType.Element)   
                        loDataView.InitializeChildView( (XmlElement) loChildNode, aoContainer, abFromRefresh);
                }
            }
        }

        public virtual void ApplyChangesInChildView(XmlElement axChildNode, object aoContainer)
        {
            IXmlDataView loDataView = this[ axChildNode ];

            if( loDataView != null)
            {
                // Changes are applied to a view before its descendants, in document pre-order.
                loDataView.ApplyChanges();

                foreach(XmlNode loChildNode in axChildNode)
                {
                    if( loChildNode.NodeType == XmlNodeType.Element)
                        loDataView.ApplyChangesInChildView( (XmlElement) loChildNode, aoContainer);
                }
            }
        }
        #endregion

        /// <summary>
        /// Lets outside code raise this control's protected HelpRequested handling.
        /// </summary>
        public void OnViewHelpRequested(HelpEventArgs helpEventArgs)
        {
            this.OnHelpRequested( helpEventArgs );
        }

        public void AddChildView(IXmlDataView aoDataView, XmlElement axElement)
        {
            // Registering a second view under the same element name replaces the first.
            m_hstChildView[ axElement.Name ] = new DataViewDef( aoDataView );
        }
    }
}
