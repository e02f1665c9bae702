namespace Cylarel.TreeView
{
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Xml;

    /// <summary>
    /// Summary description for XmlTreeDataView.
    /// </summary>
    public class XmlTreeDataViewBase : XmlDataViewBase, IXmlTreeDataView, IXmlDataView, ITreeDataView
    {
        #region Designer generated

        /// <summary>
        /// Hides the base class's own components field; each level disposes its own container.
        /// </summary>
        private System.ComponentModel.Container components = null;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(XmlTreeDataViewBase));
            this.SuspendLayout();

            //
            // XmlTreeDataViewBase
            //
            resources.ApplyResources(this, "$this");
            this.Name = "XmlTreeDataViewBase";
            this.ResumeLayout(false);
        }

        #endregion Designer generated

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

        #region Protected members

        protected TreeNode moTreeNode;
        protected bool m_bInitMode;

        protected bool    m_bIsChildAppended = true;
		/// <summary>
		/// Created once per instance and returned as is by ViewImages, so callers can change the
		/// list in place.
		/// </summary>
		protected List <Bitmap> m_ImageList = new List <Bitmap> ();

        #endregion Protected members

        #region Constructors

		/// <summary>
		/// Constructor for XmlTreeDataView
		/// </summary>
        public XmlTreeDataViewBase()
		{
            InitializeComponent();
		}

		#endregion Constructors

		#region Public properties

		/// <summary>
		/// images for tree view
		/// </summary>
		public virtual List<Bitmap> ViewImages
        {
            get {return m_ImageList;}
        }

		public TreeNode ViewNode
		{
			get 
			{
				return moTreeNode;
			}
		}

		/// <summary>
		/// index of the unselected unexpanded tree node image
		/// </summary>
		public virtual int UnselectedImageIndex
        {
            // -1 means no image of its own for this state; overrides supply a real index.
            get {return -1;}
		}

		/// <summary>
		/// index of the selected unexpanded tree node image
		/// </summary>
        public virtual int SelectedImageIndex
        {
            get {return -1;}
		}

		/// <summary>
		/// index of the unselected expanded tree node image
		/// </summary>
        public virtual int ExpandedUnselectedImageIndex
        {
            get {return -1;}
		}

		/// <summary>
		/// index of the selected expanded tree node image
		/// </summary>
        public virtual int ExpandedSelectedImageIndex
        {
            get {return -1;}
		}

		/// <summary>
		/// Is child view needs to be appended to that of parent
		/// </summary>
		public virtual bool IsChildAppended
		{
			get {return m_bIsChildAppended;}
		}

		#endregion Public properties

		#region Public methods

		/// <summary>
		/// respond to selection of the view display area
		/// </summary>
        public virtual void InitiateView (XmlElement axElement, TreeNode aoTreeNode, bool abFromRefresh)
        {
            // Keeps the element and tree node for later ShowView and ApplyChanges calls; nothing
            // else in this class sets them.
            mxViewData   = axElement;
            moTreeNode = aoTreeNode;
            EnableContextMenu();
        }

        /// <summary>
        /// The tree node argument is not used here; the element and node come from InitiateView.
        /// </summary>
        public virtual void ShowView(XmlElement axElement, TreeNode aoTreeNode, bool abFromRefresh)
        {
            base.ShowView (axElement, abFromRefresh);
            // The base ShowView has already enabled the context menu, so this is a second call
            // after the child panels have been shown.
            EnableContextMenu();
        }

        /// <summary>
        /// Expand and collapse hooks do nothing by default; overrides can cancel through the event
        /// arguments in the Before methods.
        /// </summary>
        public virtual void AfterExpand()
        {
        }

        public virtual void BeforeExpand(TreeViewCancelEventArgs e)
        {
        }

        public virtual void AfterCollapse()
        {
        }

        public virtual void BeforeCollapse(TreeViewCancelEventArgs e)
        {
        }

		#endregion Public methods
    }
}
