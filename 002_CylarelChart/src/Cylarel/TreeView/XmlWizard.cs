/*
 * Hosts a step-by-step wizard whose pages are views built from an XML data tree. Structure must be
 * set first, because setting WizardData rebuilds only when it is present. That rebuild walks the
 * data tree and creates one IXmlWizardDataView for each element that matches a TreeNode
 * definition. It caches each view in a hashtable keyed by its element and shows the first child.
 * Back, Next and Cancel ask the current view for permission and for its BackNode or NextNode, then
 * swap views in the centre panel. Refresh, apply, background-thread and changed-data operations
 * recurse over the data elements and find each view through the same hashtable.
 */
namespace Cylarel.TreeView
{
	using System;
	using System.Drawing;
	using System.Collections;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Xml;
	using System.IO;
	using System.Diagnostics;
	using System.Reflection;
	using Cylarel.Chart;
	
   /// <summary>
   /// Signature of CancelEvent; the wizard passes through the sender and arguments it received from
   /// the Cancel button's click.
   /// </summary>
   public delegate void CancelEventHandler(object sender, System.EventArgs e ) ;

	/// <summary>
	/// Summary description for XmlWizard.
	/// </summary>
	public class XmlWizard : System.Windows.Forms.UserControl
	{
      /// <summary>
      /// Backing delegate for CancelEvent; it is invoked only after the current view's
      /// OnCancelClick returns true.
      /// </summary>
      private CancelEventHandler m_evtCancel;
      public event CancelEventHandler CancelEvent
      {
         // The Synchronized attribute makes each accessor lock on the instance, so handlers can be
         // added or removed from different threads without losing updates.
         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
         add
         {
            m_evtCancel += value;
         }
         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
         remove
         {
            m_evtCancel -= value;
         }
      }

      private System.Windows.Forms.Panel pnlBanner;
      private System.Windows.Forms.Panel pnlButtons;
		private System.Windows.Forms.Panel pnlView;
      private System.Windows.Forms.PictureBox pbBanner;
		private System.Windows.Forms.Button cmdCancel;
		private System.Windows.Forms.Button cmdNext;
		private System.Windows.Forms.Button cmdBack;
		private System.Windows.Forms.Label lblBannerLabel;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

      /// <summary>
      /// Maps each data XmlElement to the view created for it; elements with no matching TreeNode
      /// definition have no entry, so lookups for them return null.
      /// </summary>
      private Hashtable m_hstViews;
      /// <summary>
      /// View definitions: TreeNode elements carrying Prefix, LocalName and ViewClass attributes,
      /// plus an optional Font element for the banner.
      /// </summary>
      private XmlDocument m_xmlWizardStructure;
      /// <summary>
      /// Root of the wizard data; its element children are the top-level pages.
      /// </summary>
      private XmlElement m_xDataRoot = null;

		/// <summary>
		/// The view currently docked in pnlView; null when no page is shown, which makes all three
		/// button handlers do nothing.
		/// </summary>
		private IXmlWizardDataView moCurrentView;

		public XmlWizard()
		{

			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

         this.m_hstViews = new Hashtable();
         // Parenting the transparent label to the picture box lets the banner image and colour
         // show through behind the text.
         this.lblBannerLabel.Parent = this.pbBanner;
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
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
         this.pnlBanner = new System.Windows.Forms.Panel();
         this.lblBannerLabel = new System.Windows.Forms.Label();
         this.pbBanner = new System.Windows.Forms.PictureBox();
         this.pnlButtons = new System.Windows.Forms.Panel();
			this.cmdBack = new System.Windows.Forms.Button();
			this.cmdNext = new System.Windows.Forms.Button();
			this.cmdCancel = new System.Windows.Forms.Button();
         this.pnlView = new System.Windows.Forms.Panel();
         this.pnlBanner.SuspendLayout();
         this.pnlButtons.SuspendLayout();
         this.SuspendLayout();
         // 
         // pnlBanner
         // 
         this.pnlBanner.Controls.Add(this.lblBannerLabel);
         this.pnlBanner.Controls.Add(this.pbBanner);
         this.pnlBanner.Dock = System.Windows.Forms.DockStyle.Top;
         this.pnlBanner.Location = new System.Drawing.Point(0, 0);
         this.pnlBanner.Name = "pnlBanner";
         this.pnlBanner.Size = new System.Drawing.Size(448, 64);
         this.pnlBanner.TabIndex = 0;
         // 
         // lblBannerLabel
         // 
         this.lblBannerLabel.BackColor = System.Drawing.Color.Transparent;
         this.lblBannerLabel.Dock = System.Windows.Forms.DockStyle.Fill;
         this.lblBannerLabel.Location = new System.Drawing.Point(0, 0);
         this.lblBannerLabel.Name = "lblBannerLabel";
         this.lblBannerLabel.Size = new System.Drawing.Size(448, 64);
         this.lblBannerLabel.TabIndex = 1;
         this.lblBannerLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
         // 
         // pbBanner
         // 
         this.pbBanner.Dock = System.Windows.Forms.DockStyle.Fill;
         this.pbBanner.Location = new System.Drawing.Point(0, 0);
         this.pbBanner.Name = "pbBanner";
         this.pbBanner.Size = new System.Drawing.Size(448, 64);
         this.pbBanner.TabIndex = 0;
         this.pbBanner.TabStop = false;
         // 
         // pnlButtons
         // 
         this.pnlButtons.Controls.Add(this.cmdBack);
         this.pnlButtons.Controls.Add(this.cmdNext);
         this.pnlButtons.Controls.Add(this.cmdCancel);
         this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
         this.pnlButtons.Location = new System.Drawing.Point(0, 208);
         this.pnlButtons.Name = "pnlButtons";
         this.pnlButtons.Size = new System.Drawing.Size(448, 48);
         this.pnlButtons.TabIndex = 1;
         this.pnlButtons.Resize += new System.EventHandler(this.pnlButtons_Resize);
         // 
         // cmdBack
         // 
         this.cmdBack.Location = new System.Drawing.Point(208, 16);
         this.cmdBack.Name = "cmdBack";
         this.cmdBack.Size = new System.Drawing.Size(72, 23);
         this.cmdBack.TabIndex = 2;
         this.cmdBack.Text = "Back";
         this.cmdBack.Click += new System.EventHandler(this.cmdBack_Click);
         // 
         // cmdNext
         // 
         this.cmdNext.Location = new System.Drawing.Point(288, 16);
         this.cmdNext.Name = "cmdNext";
         this.cmdNext.Size = new System.Drawing.Size(72, 23);
         this.cmdNext.TabIndex = 1;
         this.cmdNext.Text = "Next";
         this.cmdNext.Click += new System.EventHandler(this.cmdNext_Click);
         // 
         // cmdCancel
         // 
         this.cmdCancel.Location = new System.Drawing.Point(368, 16);
         this.cmdCancel.Name = "cmdCancel";
         this.cmdCancel.Size = new System.Drawing.Size(72, 23);
         this.cmdCancel.TabIndex = 0;
         this.cmdCancel.Text = "Cancel";
         this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
         // 
         // pnlView
         // 
         this.pnlView.Dock = System.Windows.Forms.DockStyle.Fill;
         this.pnlView.Location = new System.Drawing.Point(0, 64);
         this.pnlView.Name = "pnlView";
         this.pnlView.Size = new System.Drawing.Size(448, 144);
         this.pnlView.TabIndex = 2;
         // 
         // XmlWizard
         // 
         this.Controls.Add(this.pnlView);
         this.Controls.Add(this.pnlButtons);
         this.Controls.Add(this.pnlBanner);
         this.Name = "XmlWizard";
         this.Size = new System.Drawing.Size(448, 256);
         this.pnlBanner.ResumeLayout(false);
         this.pnlButtons.ResumeLayout(false);
         this.ResumeLayout(false);
      }
		#endregion

		private void pnlButtons_Resize(object sender, System.EventArgs e)
		{
         // Right-aligns the buttons with 8-pixel gaps. At the designer width of 448 with 72-pixel
         // buttons, Cancel goes to 368, Next to 288 and Back to 208, which matches the designer
         // positions.
         this.cmdCancel.Left = this.pnlButtons.Width - 8 - this.cmdCancel.Width;
         this.cmdNext.Left = this.pnlButtons.Width - 16 - this.cmdCancel.Width - this.cmdNext.Width;
         this.cmdBack.Left = this.pnlButtons.Width - 24 - this.cmdCancel.Width - this.cmdNext.Width - this.cmdBack.Width;
		}

		[
		Category("Appearance"),
		Description("Specifies the border style of the Banner pannel.")
		]
		public BorderStyle BannerBorderStyle
		{
			get { return this.pnlBanner.BorderStyle; }
			set { this.pnlBanner.BorderStyle = value; }
		}

		[
		Category("Appearance"),
		Description("Specifies the border style of the View panel.")
		]
		public BorderStyle ViewBorderStyle
		{
			get { return this.pnlView.BorderStyle; }
			set { this.pnlView.BorderStyle = value; }
		}

		[
		Category("Appearance"),
		Description("Specifies the border style of the Buttons panel.")
		]
		public BorderStyle ButtonsBorderStyle
		{
			get { return this.pnlButtons.BorderStyle; }
			set { this.pnlButtons.BorderStyle = value; }
		}

		[
		Category("Layout"),
		Description("Tree banner pannel height.")
		]	
		public int BannerHeight
		{
			get {return pnlBanner.Height;}
			set {pnlBanner.Height = value;}
		}

		[
		Category("Layout"),
		Description("Tree buttons pannel height.")
		]	
		public int ButtonsHeight
		{
			get {return pnlButtons.Height;}
			set {pnlButtons.Height = value;}
		}

		[
		Category("Appearance"),
		Description("Banner background color.")
		]	
		public Color BannerBackColor
		{
			// This is the picture box colour, which also shows behind the transparent banner
			// label.
			get {return pbBanner.BackColor;}
			set {pbBanner.BackColor = value;}
		}

		[
		Category("Appearance"),
		Description("Banner image.")
		]	
		public Image BannerImage
		{
			get {return pbBanner.Image;}
			set {pbBanner.Image = value;}
		}
		
		[
		Category("Behavior"),
		Description("Banner size mode.")
		]	
		public PictureBoxSizeMode BannerSizeMode
		{
			get {return pbBanner.SizeMode;}
			set {pbBanner.SizeMode = value;}
		}

		[
		Category("Appearance"),
		Description("Buttons Flat Style.")
      ]	
      public FlatStyle ButtonsFlatStyle
      {
         // The getter reads Cancel only, while the setter keeps all three buttons in the same
         // style.
         get {return cmdCancel.FlatStyle;}
         set 
         {
            cmdCancel.FlatStyle = value;
            cmdNext.FlatStyle = value;
            cmdBack.FlatStyle = value;
         }
      }

      /// <summary>
      /// Exposes the banner label so callers can style it; its text is replaced by each shown
      /// view's BannerText whenever that text is non-null.
      /// </summary>
      public Label BannerLabel
      {
         get
         {
            return lblBannerLabel;
         }
      }

      /// <summary>
      /// Exposed so hosts can relabel or disable the buttons; clicks still go through the
      /// cmd*_Click handlers, which consult the current view.
      /// </summary>
      public Button CancelButton
      {
         get
         {
            return cmdCancel;
         }
      }

      public Button NextButton
      {
         get
         {
            return cmdNext;
         }
      }

      public Button BackButton
      {
         get
         {
            return cmdBack;
         }
      }

      public XmlDocument Structure
      {
         get
         {
            return m_xmlWizardStructure;
         }
         set
         {
            // The document is stored before the checks below run; assigning null skips them
            // entirely.
            m_xmlWizardStructure = value;
            if (m_xmlWizardStructure != null)
            {
               bool bRightResource = false;
               // Reads the file version information of the assembly that called this setter and
               // compares it with fixed company, product and version strings. A missing file or
               // any mismatch throws.
               Assembly oExecutable = Assembly.GetCallingAssembly();
               if (File.Exists( oExecutable.Location ) )
               {
                  FileVersionInfo oVersion = FileVersionInfo.GetVersionInfo( oExecutable.Location );
                  if (oVersion.CompanyName == "Cylarel" &&
                     oVersion.ProductName == "Cylarel.Chart" &&
                     oVersion.ProductVersion == "3.0.0.0")
                  {
                     bRightResource = true;
                  }
               }
               if (!bRightResource)
               {
                  throw new Exception("Illegal use of the Cylarel.TreeView componenet");
               }
               // The first Font element anywhere in the structure becomes the banner label's font,
               // provided ResourceLoader returns a font for it.
               XmlElement xResouceFont = (XmlElement)m_xmlWizardStructure.SelectSingleNode("//Font");
               if (xResouceFont != null)
               {
                  Font oFont = ResourceLoader.GetFont( xResouceFont );
                  if (oFont != null)
                  {
                     lblBannerLabel.Font = oFont;
                  }
               }
            }
         }
      }
      public XmlElement WizardData
      {
         get
         {
            return m_xDataRoot;
         }
         set
         {
            // Assigning null, or assigning before Structure is set, only stores the value;
            // existing views and the shown page stay as they are.
            this.m_xDataRoot = value;
            if (this.m_xDataRoot != null &&
                this.m_xmlWizardStructure != null)
            {
               bool bRightResource = false;
               // Applies the same calling-assembly check as the Structure setter.
               Assembly oExecutable = Assembly.GetCallingAssembly();
               if (File.Exists( oExecutable.Location ) )
               {
                  FileVersionInfo oVersion = FileVersionInfo.GetVersionInfo( oExecutable.Location );
                  if (oVersion.CompanyName == "Cylarel" &&
                     oVersion.ProductName == "Cylarel.Chart" &&
                     oVersion.ProductVersion == "3.0.0.0")
                  {
                     bRightResource = true;
                  }
               }
               if (!bRightResource)
               {
                  throw new Exception("Illegal use of the Cylarel.TreeView componenet");
               }
               // The shown page is disposed and every cached view is dropped before the new tree
               // is walked, so no view from the previous data survives.
               if (this.moCurrentView != null)
               {
                  DisposeCurrentView();
               }
               moCurrentView = null;
               this.m_hstViews.Clear();

               // Creates views for every element under the root, with AddNodeView recursing into
               // the descendants.
               foreach (XmlNode xChildNode in this.m_xDataRoot.ChildNodes)
               {
                  if (xChildNode.NodeType == XmlNodeType.Element)
                  {
                     this.AddNodeView( (XmlElement)xChildNode );
                  }
               }

               // The XPath "*" selects the root's first element child, which becomes the first
               // page; an empty root shows nothing.
               XmlElement xShowViewElement = (XmlElement) m_xDataRoot.SelectSingleNode("*");
               if (xShowViewElement != null)
               {
                  this.ShowView( xShowViewElement );
               }
            }
         }
      }

		/// <summary>
		/// Finds a TreeNode definition matching the element's prefix and local name, then falls
		/// back to the local name alone. For example, x:Step first tries Prefix='x' and
		/// LocalName='Step', then LocalName='Step'. A named ViewClass is loaded, created through
		/// its parameterless constructor, initiated and cached. Every element child is then
		/// processed the same way, whether or not this element got a view.
		/// </summary>
		public void AddNodeView(System.Xml.XmlElement axNodeDefinition)
		{
			IXmlWizardDataView oView = null;
         XmlElement xViewStructure = (XmlElement) m_xmlWizardStructure.SelectSingleNode("//TreeNode[@Prefix='" + 
            axNodeDefinition.Prefix + "' and @LocalName='" + 
            axNodeDefinition.LocalName + "']");
         if (xViewStructure == null)
         {
            xViewStructure = (XmlElement) m_xmlWizardStructure.SelectSingleNode("//TreeNode[@LocalName='" + 
               axNodeDefinition.LocalName + "']");

         }
			if (xViewStructure != null)
			{
				// An empty or whitespace ViewClass gives the element no page, but its children are
				// still visited.
				string sViewClass = xViewStructure.GetAttribute("ViewClass");
				if (sViewClass.Trim() != string.Empty)
				{
					// Type.GetType needs an assembly-qualified name unless the type lives in the
					// calling assembly or mscorlib. An unresolved name leads to TypeLoadException,
					// and a type not implementing IXmlWizardDataView fails the cast.
					Type oType = Type.GetType(sViewClass);  
					if (oType != null)
					{
						oView = (IXmlWizardDataView)Activator.CreateInstance(oType);
						oView.InitiateView(axNodeDefinition, this, false);
					}
					else
					{
						throw new TypeLoadException("Couldn't find " + sViewClass + " class definition.");
					}
				}
			}
         if (oView != null)
         {
            // Keyed by the element instance, so navigation must pass the same XmlElement objects
            // from this data tree, not equal copies.
            m_hstViews[axNodeDefinition] = oView;
         }
			foreach (XmlNode xChildNode in axNodeDefinition.ChildNodes)
			{
				if (xChildNode.NodeType == XmlNodeType.Element)
				{
					this.AddNodeView( (XmlElement)xChildNode );
				}
			}

		}

      /// <summary>
      /// Assumes moCurrentView is non-null; both callers check this first.
      /// </summary>
      private void DisposeCurrentView()
      {
         moCurrentView.DisposeView();
      }

      /// <summary>
      /// Swaps the page in pnlView for the view cached for the element. If a current view exists
      /// and its CanSwitch is false, nothing changes. Otherwise the panel is cleared, the cached
      /// view is docked to fill it and shown, and its non-null BannerText replaces the banner. An
      /// element with no cached view leaves the panel empty and moCurrentView null.
      /// </summary>
      private void ShowView(XmlElement axShowViewElement)
		{
         if (moCurrentView != null && moCurrentView.CanSwitch)
         {
            DisposeCurrentView();
         }
         if (moCurrentView == null || moCurrentView.CanSwitch)
         {
            this.pnlView.Controls.Clear();
            moCurrentView = (IXmlWizardDataView) m_hstViews[axShowViewElement];
            if (moCurrentView != null)
            {
               ((UserControl)moCurrentView).Dock = DockStyle.Fill;
               // Each cached view must derive from UserControl, since it is cast for docking and
               // added as a control.
               this.pnlView.Controls.Add((Control)moCurrentView);
               moCurrentView.ShowView( axShowViewElement, false);
               if (moCurrentView.BannerText != null)
               {
                  this.lblBannerLabel.Text = moCurrentView.BannerText;
               }
            }
            else
            {  
               moCurrentView = null;
            }
         }
 		}

		/// <summary>
		/// Raises CancelEvent only when a page is shown and its OnCancelClick returns true; the
		/// wizard itself closes nothing.
		/// </summary>
		public void cmdCancel_Click(object sender, System.EventArgs e)
		{
			if (moCurrentView != null)
			{
				if (moCurrentView.OnCancelClick())
				{
               if (m_evtCancel != null)
					   {
                m_evtCancel(sender, e);
					   }
				}
			}
		}

		/// <summary>
		/// After the current view approves with OnNextClick and names a NextNode, its CurrentNode
		/// is remembered and the next page is shown. The new page's BackNode is then set to that
		/// node, so Back returns here. If NextNode has no cached view, the panel is left empty and
		/// the buttons stay inert until ShowView runs again.
		/// </summary>
		public void cmdNext_Click(object sender, System.EventArgs e)
		{
			if (moCurrentView != null)
			{
				if (moCurrentView.OnNextClick())
				{
					if (moCurrentView.NextNode != null)
					{
						IXmlWizardDataView oPrevView = moCurrentView;
						XmlElement xTempReverse = moCurrentView.CurrentNode;
						this.ShowView(moCurrentView.NextNode);
                  // Comparing with oPrevView skips setting BackNode when the switch was refused or
                  // the next element maps to the same view.
                  if (moCurrentView != null && moCurrentView != oPrevView)
                  {
                     moCurrentView.BackNode = xTempReverse;
                  }
					}
				}
			}		
		}

		/// <summary>
		/// Back follows the current view's BackNode, which an earlier Next normally set. When
		/// BackNode is null, or OnBackClick returns false, the click does nothing.
		/// </summary>
		public void cmdBack_Click(object sender, System.EventArgs e)
		{
			if (moCurrentView != null)
			{
				if (moCurrentView.OnBackClick())
				{
					if (moCurrentView.BackNode != null)
					{
						this.ShowView(moCurrentView.BackNode);
					}
				}
			}	
		}

		/// <summary>
		/// Re-initiates and re-shows one element's view with the refresh flag true. With abDeep it
		/// then recurses into the element children; elements without a view are skipped, but their
		/// children are still visited.
		/// </summary>
		public void FireRefresh(XmlElement axNodeDefinition, bool abDeep)
		{
			IXmlWizardDataView oCurrentView = (IXmlWizardDataView)m_hstViews[axNodeDefinition];
			if (oCurrentView != null)
			{
				oCurrentView.InitiateView(axNodeDefinition, this, true);
				oCurrentView.ShowView(axNodeDefinition, true);
			}
			if (abDeep)
			{
				foreach (XmlNode oChildNode in axNodeDefinition.ChildNodes)
				{
					if (oChildNode.NodeType == XmlNodeType.Element)
					{
						this.FireRefresh( (XmlElement)oChildNode, abDeep );
					}
				}
			}
		}

      /// <summary>
      /// Applies changes bottom-up over the subtree: this element's view first, then each child at
      /// level+1, then a shallow refresh of the element. The optional first parameter is the
      /// recursion depth, and only the outermost call (level 0, or no parameter) shows the element
      /// as the current page. For root A with child B: A applies, B applies and refreshes, A
      /// refreshes, then A is shown.
      /// </summary>
      public void ApplyChanges(XmlElement axNodeDefinition, params int[] aoParams)
      {
         int oLevel = aoParams.Length > 0 ? aoParams[0] : 0;
         IXmlWizardDataView oCurrentView = (IXmlWizardDataView)m_hstViews[axNodeDefinition];
         if (oCurrentView != null)
         {
            oCurrentView.ApplyChanges();
         }
         foreach (XmlNode oChildNode in axNodeDefinition.ChildNodes)
         {
            if (oChildNode.NodeType == XmlNodeType.Element)
            {
               this.ApplyChanges( (XmlElement)oChildNode, oLevel + 1 );
            }
         }
         if (axNodeDefinition != null)
         {
            this.FireRefresh(axNodeDefinition, false);
         }
         if (oLevel == 0)
         {
            this.ShowView(axNodeDefinition);
         }
      }

      /// <summary>
      /// Depth-first search that stops at the first element whose view reports HasBackgroundThread;
      /// the assignment inside the if both records and tests each child's result.
      /// </summary>
      public bool NodeHasBackgroundThread(XmlElement axNodeDefinition)
      {
         bool bResult = false;
         IXmlWizardDataView oCurrentView = (IXmlWizardDataView)m_hstViews[axNodeDefinition];
         if (oCurrentView != null)
         {
            if (oCurrentView.HasBackgroundThread)
            {
               return true;
            }
         }
         foreach (XmlNode oChildNode in axNodeDefinition.ChildNodes)
         {
            if (oChildNode.NodeType == XmlNodeType.Element)
            {
               if (bResult = NodeHasBackgroundThread( (XmlElement)oChildNode ))
               {
                  break;
               }
            }
         }
         return bResult;
      }

      /// <summary>
      /// Runs the search over every top-level element and needs WizardData set, since the root's
      /// children are read directly.
      /// </summary>
      public bool HasBackgroundThread
      {
         get
         {
            bool bResult = false;
            foreach (XmlNode xChildNode in this.m_xDataRoot.ChildNodes)
            {
               if (xChildNode.NodeType == XmlNodeType.Element)
               {
                  bResult = this.NodeHasBackgroundThread( (XmlElement)xChildNode );
                  if (bResult)
                  {
                     break;
                  }
               }
            }
            return bResult;
         }
      }

      /// <summary>
      /// Unlike the search, this visits the whole subtree and stops each view that reports a
      /// running background thread.
      /// </summary>
      public  void StopBackgroundThread(XmlElement axNodeDefinition)
      {
         IXmlWizardDataView oCurrentView = (IXmlWizardDataView)m_hstViews[axNodeDefinition];
         if (oCurrentView != null)
         {
            if (oCurrentView.HasBackgroundThread)
            {
               oCurrentView.StopBackgroundThread();
            }
         }
         foreach (XmlNode oChildNode in axNodeDefinition.ChildNodes)
         {
            if (oChildNode.NodeType == XmlNodeType.Element)
            {
               this.StopBackgroundThread( (XmlElement)oChildNode );
            }
         }
      }

      /// <summary>
      /// Stops background threads for every page under the data root; WizardData must be set.
      /// </summary>
      public  void StopBackgroundThread()
      {
         foreach (XmlNode xChildNode in this.m_xDataRoot.ChildNodes)
         {
            if (xChildNode.NodeType == XmlNodeType.Element)
            {
               this.StopBackgroundThread( (XmlElement)xChildNode );
            }
         }
      }

      /// <summary>
      /// Same early-exit depth-first search as NodeHasBackgroundThread, but testing each view's
      /// DataChanged flag.
      /// </summary>
      public bool NodeDataChanged(XmlElement axNodeDefinition)
      {
         bool bResult = false;
         IXmlWizardDataView oCurrentView = (IXmlWizardDataView)m_hstViews[axNodeDefinition];
         if (oCurrentView != null)
         {
            if (oCurrentView.DataChanged)
            {
               return true;
            }
         }
         foreach (XmlNode oChildNode in axNodeDefinition.ChildNodes)
         {
            if (oChildNode.NodeType == XmlNodeType.Element)
            {
               if (bResult = NodeDataChanged( (XmlElement)oChildNode ))
               {
                  break;
               }
            }
         }
         return bResult;
      }

      /// <summary>
      /// True when any view anywhere under the data root reports DataChanged; it stops at the first
      /// such top-level subtree.
      /// </summary>
      public bool DataChanged 
      {
         get
         {
            bool bResult = false;
            foreach (XmlNode xChildNode in this.m_xDataRoot.ChildNodes)
            {
               if (xChildNode.NodeType == XmlNodeType.Element)
               {
                  bResult = this.NodeDataChanged( (XmlElement)xChildNode );
                  if (bResult)
                  {
                     break;
                  }
               }
            }
            return bResult;
         }
      }
   }
}
