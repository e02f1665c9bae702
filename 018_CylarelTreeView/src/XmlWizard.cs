/*
 * Hosts a multi-page wizard whose pages are user controls created from an XML structure document
 * and bound to the elements of an XML data tree. Structure must be assigned before WizardData,
 * because the data setter uses it to find, for every element below the data root, the TreeNode
 * definition that names a view class; it creates each view, stores it in a table keyed by its
 * element, and shows the view of the first child element. Next and Back ask the current view for
 * permission and for its NextNode or BackNode, then swap the user control in the central panel.
 * Recursive helpers walk the same element tree to commit changes, refresh views, query or stop
 * background work and detect unsaved data. A component license is validated when the control is
 * built and checked again before structure or data is accepted.
 */
namespace Cylarel.TreeView
{
	using System;
	using System.Drawing;
	using System.Collections;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Xml;
	using System.Security.Cryptography;
	using System.Reflection;
	using System.IO;
	using Cylarel.TreeView.Licensing;
	using ResourceLoader = Cylarel.Licensing.ResourceLoader;

	/// <summary>
	/// Raised by XmlWizard.CancelEvent when the wizard is cancelled.
	/// </summary>
	public delegate void CancelEventHandler(object sender, EventArgs e);

	/// <summary>
	/// A wizard control.
	/// </summary>
	[LicenseProvider(typeof(Cylarel.TreeView.Licensing.LicenseProvider))]
	public class XmlWizard : System.Windows.Forms.UserControl, ILicenseKeyProvider
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Panel pnlBanner;
		private System.Windows.Forms.Panel pnlButtons;
		private System.Windows.Forms.PictureBox pbBanner;
		private System.Windows.Forms.Button cmdCancel;
		private System.Windows.Forms.Button cmdNext;
		private System.Windows.Forms.Button cmdBack;
		private System.Windows.Forms.Label lblBannerLabel;
		private System.Windows.Forms.Button cmdHelp;
		/// <summary>
		/// Maps each data element to the IXmlWizardDataView built for it; it is filled by
		/// AddNodeView and emptied each time new wizard data is assigned. Elements whose definition
		/// names no view class have no entry, so lookups return null for them.
		/// </summary>
		private Hashtable m_hstViews;
		/// <summary>
		/// Structure document searched for Font and TreeNode definitions; it stays null until
		/// Structure is given a non-null document.
		/// </summary>
		private XmlDocument m_xmlWizardStructure = null;
		/// <summary>
		/// Root of the data tree; only its descendants get views, the root itself never does.
		/// </summary>
		private XmlElement m_xDataRoot = null;
		/// <summary>
		/// View whose control currently fills pnlView, or null when the shown element had no view
		/// or nothing has been shown yet.
		/// </summary>
		private IXmlWizardDataView moCurrentView = null;
		private System.Windows.Forms.Panel pnlViewAndImage;
		private System.Windows.Forms.Panel pnlImage;
		private System.Windows.Forms.Panel pnlView;
		private System.Windows.Forms.PictureBox pbImage;
		private System.Windows.Forms.Label label1;

		/// <summary>
		/// Raised when 'Cancel' button clicked.
		/// </summary>
		[Category("Behavior")]
		[Description("Occurs when 'Cancel' button clicked.")]
		public event CancelEventHandler CancelEvent;
		/// <summary>
		/// Obtained in the constructor and consulted by the Structure and WizardData setters before
		/// they accept a value.
		/// </summary>
		private Cylarel.TreeView.Licensing.License license;

		/// <summary>
		/// Creates a new XmlWizard instance.
		/// </summary>
		public XmlWizard()
		{
			InitializeComponent();
			// LicenseManager.Validate throws a LicenseException when no valid license is granted,
			// so construction fails rather than yielding an unlicensed control.
			license = (Cylarel.TreeView.Licensing.License)System.ComponentModel.LicenseManager.Validate(typeof(XmlTreeView), this);
			// The calling and licensed assemblies are recorded only at run time, not while the
			// control sits in a designer.
			if (System.ComponentModel.LicenseManager.UsageMode == LicenseUsageMode.Runtime)
			{
				// GetCallingAssembly here yields the assembly whose code created this control.
				license.CallingAssembly = System.Reflection.Assembly.GetCallingAssembly();
				license.LicensedAssembly = System.Reflection.Assembly.GetExecutingAssembly();
			}
			m_hstViews = new Hashtable();
			// Reparenting the transparent banner label onto the picture box lets the banner image
			// show through behind its text, since WinForms transparency paints the parent's
			// background.
			lblBannerLabel.Parent = pbBanner;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(XmlWizard));
			this.pnlBanner = new System.Windows.Forms.Panel();
			this.pbBanner = new System.Windows.Forms.PictureBox();
			this.lblBannerLabel = new System.Windows.Forms.Label();
			this.pnlButtons = new System.Windows.Forms.Panel();
			this.cmdHelp = new System.Windows.Forms.Button();
			this.cmdBack = new System.Windows.Forms.Button();
			this.cmdNext = new System.Windows.Forms.Button();
			this.cmdCancel = new System.Windows.Forms.Button();
			this.pnlViewAndImage = new System.Windows.Forms.Panel();
			this.pnlView = new System.Windows.Forms.Panel();
			this.pnlImage = new System.Windows.Forms.Panel();
			this.pbImage = new System.Windows.Forms.PictureBox();
			this.label1 = new System.Windows.Forms.Label();
			this.pnlBanner.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pbBanner)).BeginInit();
			this.pnlButtons.SuspendLayout();
			this.pnlViewAndImage.SuspendLayout();
			this.pnlImage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pbImage)).BeginInit();
			this.SuspendLayout();
			// 
			// pnlBanner
			// 
			this.pnlBanner.Controls.Add(this.lblBannerLabel);
			this.pnlBanner.Controls.Add(this.pbBanner);
			resources.ApplyResources(this.pnlBanner, "pnlBanner");
			this.pnlBanner.Name = "pnlBanner";
			// 
			// pbBanner
			// 
			resources.ApplyResources(this.pbBanner, "pbBanner");
			this.pbBanner.Name = "pbBanner";
			this.pbBanner.TabStop = false;
			// 
			// lblBannerLabel
			// 
			this.lblBannerLabel.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.lblBannerLabel, "lblBannerLabel");
			this.lblBannerLabel.Name = "lblBannerLabel";
			// 
			// pnlButtons
			// 
			this.pnlButtons.Controls.Add(this.label1);
			this.pnlButtons.Controls.Add(this.cmdHelp);
			this.pnlButtons.Controls.Add(this.cmdBack);
			this.pnlButtons.Controls.Add(this.cmdNext);
			this.pnlButtons.Controls.Add(this.cmdCancel);
			resources.ApplyResources(this.pnlButtons, "pnlButtons");
			this.pnlButtons.Name = "pnlButtons";
			this.pnlButtons.Resize += new System.EventHandler(this.pnlButtons_Resize);
			// 
			// cmdHelp
			// 
			resources.ApplyResources(this.cmdHelp, "cmdHelp");
			this.cmdHelp.Name = "cmdHelp";
			this.cmdHelp.Click += new System.EventHandler(this.cmdHelp_Click);
			// 
			// cmdBack
			// 
			resources.ApplyResources(this.cmdBack, "cmdBack");
			this.cmdBack.Name = "cmdBack";
			this.cmdBack.Click += new System.EventHandler(this.cmdBack_Click);
			// 
			// cmdNext
			// 
			resources.ApplyResources(this.cmdNext, "cmdNext");
			this.cmdNext.Name = "cmdNext";
			this.cmdNext.Click += new System.EventHandler(this.cmdNext_Click);
			// 
			// cmdCancel
			// 
			resources.ApplyResources(this.cmdCancel, "cmdCancel");
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
			// 
			// pnlViewAndImage
			// 
			this.pnlViewAndImage.Controls.Add(this.pnlView);
			this.pnlViewAndImage.Controls.Add(this.pnlImage);
			resources.ApplyResources(this.pnlViewAndImage, "pnlViewAndImage");
			this.pnlViewAndImage.Name = "pnlViewAndImage";
			// 
			// pnlView
			// 
			resources.ApplyResources(this.pnlView, "pnlView");
			this.pnlView.Name = "pnlView";
			// 
			// pnlImage
			// 
			this.pnlImage.Controls.Add(this.pbImage);
			resources.ApplyResources(this.pnlImage, "pnlImage");
			this.pnlImage.Name = "pnlImage";
			// 
			// pbImage
			// 
			resources.ApplyResources(this.pbImage, "pbImage");
			this.pbImage.Name = "pbImage";
			this.pbImage.TabStop = false;
			// 
			// label1
			// 
			this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// XmlWizard
			// 
			this.Controls.Add(this.pnlViewAndImage);
			this.Controls.Add(this.pnlButtons);
			this.Controls.Add(this.pnlBanner);
			this.Name = "XmlWizard";
			resources.ApplyResources(this, "$this");
			this.pnlBanner.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pbBanner)).EndInit();
			this.pnlButtons.ResumeLayout(false);
			this.pnlViewAndImage.ResumeLayout(false);
			this.pnlImage.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pbImage)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		private void pnlButtons_Resize(object sender, System.EventArgs e)
		{
			// Lays the four buttons out right to left, each gap 8 pixels. With a 400 pixel panel
			// and 75 pixel buttons, Help starts at 317 and Cancel at 234, ending at 309, 8 pixels
			// before Help.
			cmdHelp.Left = pnlButtons.Width-8-cmdHelp.Width;
			cmdCancel.Left = pnlButtons.Width-16-cmdHelp.Width-cmdCancel.Width;
			cmdNext.Left = pnlButtons.Width-24-cmdHelp.Width-cmdCancel.Width-cmdNext.Width;
			// Continuing that example, Next starts at 151 and Back at 68, so Back ends at 143, 8
			// pixels before Next.
			cmdBack.Left = pnlButtons.Width-32-cmdHelp.Width-cmdCancel.Width-cmdNext.Width-cmdBack.Width;
		}
		/// <summary>
		/// Specifies the border style of the Banner pannel.
		/// </summary>
		[Category("Appearance")]
		[Description("Specifies the border style of the Banner pannel.")]
		public BorderStyle BannerBorderStyle
		{
			get
			{
				return pnlBanner.BorderStyle;
			}
			set
			{
				pnlBanner.BorderStyle = value;
			}
		}

		/// <summary>
		/// Specifies the border style of the left image pannel.
		/// </summary>
		[Category("Appearance")]
		[Description("Specifies the border style of the left image pannel.")]
		public BorderStyle ImageBorderStyle
		{
			get
			{
				return pnlImage.BorderStyle;
			}
			set
			{
				pnlImage.BorderStyle = value;
			}
		}

		/// <summary>
		/// Specifies the border style of the View panel.
		/// </summary>
		[Category("Appearance")]
		[Description("Specifies the border style of the View panel.")]
		public BorderStyle ViewBorderStyle
		{
			get
			{
				return pnlView.BorderStyle;
			}
			set
			{
				pnlView.BorderStyle = value;
			}
		}

		/// <summary>
		/// Specifies the border style of the Buttons panel.
		/// </summary>
		[Category("Appearance")]
		[Description("Specifies the border style of the Buttons panel.")]
		public BorderStyle ButtonsBorderStyle
		{
			get
			{
				return pnlButtons.BorderStyle;
			}
			set
			{
				pnlButtons.BorderStyle = value;
			}
		}

		/// <summary>
		/// Wizard banner pannel height.
		/// </summary>
		[Category("Layout")]
		[Description("Wizard banner pannel height.")]
		public int BannerHeight
		{
			get
			{
				return pnlBanner.Height;
			}
			set
			{
				pnlBanner.Height = value;
			}
		}

		/// <summary>
		/// Image pannel width.
		/// </summary>
		[Category("Layout")]
		[Description("Image pannel width.")]
		public int ImageWidth
		{
			get
			{
				return pnlImage.Width;
			}
			set
			{
				pnlImage.Width = value;
			}
		}

		/// <summary>
		/// Tree buttons pannel height.
		/// </summary>
		[Category("Layout")]
		[Description("Tree buttons pannel height.")]
		public int ButtonsHeight
		{
			get
			{
				return pnlButtons.Height;
			}
			set
			{
				pnlButtons.Height = value;
			}
		}

		/// <summary>
		/// Banner background color.
		/// </summary>
		[Category("Appearance")]
		[Description("Banner background color.")]
		public Color BannerBackColor
		{
			get
			{
				return pbBanner.BackColor;
			}
			set
			{
				pbBanner.BackColor = value;
			}
		}


		/// <summary>
		/// Left image background color.
		/// </summary>
		[Category("Appearance")]
		[Description("Left image background color.")]
		public Color ImageBackColor
		{
			get
			{
				return pbImage.BackColor;
			}
			set
			{
				pbImage.BackColor = value;
			}
		}

		/// <summary>
		/// Banner image.
		/// </summary>
		[Category("Appearance")]
		[Description("Banner image.")]
		public Image BannerImage
		{
			get
			{
				return pbBanner.Image;
			}
			set
			{
				pbBanner.Image = value;
			}
		}


		/// <summary>
		/// Left image.
		/// </summary>
		[Category("Appearance")]
		[Description("Left image.")]
		public Image LeftImage
		{
			get
			{
				return pbImage.Image;
			}
			set
			{
				pbImage.Image = value;
			}
		}

		/// <summary>
		/// Banner size mode.
		/// </summary>
		[Category("Behavior")]
		[Description("Banner size mode.")]
		public PictureBoxSizeMode BannerSizeMode
		{
			get
			{
				return pbBanner.SizeMode;
			}
			set
			{
				pbBanner.SizeMode = value;
			}
		}

		/// <summary>
		/// Left Image size mode.
		/// </summary>
		[Category("Behavior")]
		[Description("Left Image size mode.")]
		public PictureBoxSizeMode ImageSizeMode
		{
			get
			{
				return pbImage.SizeMode;
			}
			set
			{
				pbImage.SizeMode = value;
			}
		}

		/// <summary>
		/// Buttons Flat Style.
		/// </summary>
		[Category("Appearance")]
		[Description("Buttons Flat Style.")]
		public FlatStyle ButtonsFlatStyle
		{
			get
			{
				// Only Cancel's style is read back; the setter below keeps all four buttons alike,
				// so any of them would report the same value.
				return cmdCancel.FlatStyle;
			}
			set
			{
				cmdHelp.FlatStyle = value;
				cmdCancel.FlatStyle = value;
				cmdNext.FlatStyle = value;
				cmdBack.FlatStyle = value;
			}
		}

		/// <summary>
		/// Label control corresponds to the text will be shown on the banner.
		/// </summary>
		[Category("Appearance")]
		[Description("Label control corresponds to the text will be shown on the banner.")]
		public Label BannerLabel
		{
			get
			{
				return lblBannerLabel;
			}
		}

		/// <summary>
		/// Font of the Label control corresponds to the text will be shown on the banner.
		/// </summary>
		[Category("Appearance")]
		[Description("Font of the Label control corresponds to the text will be shown on the banner.")]
		public Font BannerLabelFont
		{
			get
			{
				return lblBannerLabel.Font;
			}
			set
			{
				lblBannerLabel.Font = value;
			}
		}

		/// <summary>
		/// Help button.
		/// </summary>
		[Category("Appearance")]
		[Description("Help button.")]
		public System.Windows.Forms.Button HelpButton
		{
			get
			{
				return cmdHelp;
			}
		}

		/// <summary>
		/// Cancel button.
		/// </summary>
		[Category("Appearance")]
		[Description("Cancel button.")]
		public System.Windows.Forms.Button CancelButton
		{
			get
			{
				return cmdCancel;
			}
		}

		/// <summary>
		/// Next button.
		/// </summary>
		[Category("Appearance")]
		[Description("Next button.")]
		public System.Windows.Forms.Button NextButton
		{
			get
			{
				return cmdNext;
			}
		}

		/// <summary>
		/// Back button.
		/// </summary>
		[Category("Appearance")]
		[Description("Back button.")]
		public System.Windows.Forms.Button BackButton
		{
			get
			{
				return cmdBack;
			}
		}

		/// <summary>
		/// Current view.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IXmlWizardDataView CurrentView
		{
			get
			{
				return moCurrentView;
			}
		}

		/// <summary>
		/// Returns the IXmlWizardDataView instance corresponds to the given tree node.
		/// </summary>
		public IXmlWizardDataView this[XmlElement axDataElement]
		{
			get
			{
				// Hashtable returns null for an element with no view, so callers must test the
				// result.
				return (IXmlWizardDataView)m_hstViews[axDataElement];
			}
		}

		/// <summary>
		/// Wizard tree structure xml document specification.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public XmlDocument Structure
		{
			get
			{
				return m_xmlWizardStructure;
			}
			set
			{
				// A null document is ignored and leaves the previous structure in place.
				if (value != null)
				{
					if (license.IsValid == false)
					{
						throw new Exception("Illegal use of the Cylarel.TreeView componenet");
					}
					m_xmlWizardStructure = value;
					if (m_xmlWizardStructure != null)
					{
						// The first Font element anywhere in the structure, at any depth, sets the
						// banner label font; if ResourceLoader returns null for it, the current
						// font is kept.
						XmlElement xFont = (XmlElement)m_xmlWizardStructure.SelectSingleNode("//Font");
						if (xFont != null)
						{
							Font oWizardFont = ResourceLoader.GetFont(xFont);
							if (oWizardFont != null)
							{
								lblBannerLabel.Font = oWizardFont;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Wizard Data Xml element. Should be sub node of the Wizard structure.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public XmlElement WizardData
		{
			get
			{
				return m_xDataRoot;
			}
			set
			{
				// A null root is ignored. A non-null root is stored even when no structure exists
				// yet, but then no views are built and nothing is shown until the data is assigned
				// again.
				if (value != null)
				{
					if (license.IsValid == false)
					{
						throw new Exception("Illegal use of the Cylarel.TreeView componenet");
					}
					m_xDataRoot = value;
					if ((m_xDataRoot != null)&&(m_xmlWizardStructure != null))
					{
						// The old view is released before the table is cleared, otherwise it would
						// keep its resources with nothing left referring to it.
						if (moCurrentView != null)
						{
							moCurrentView.DisposeView();
						}
						moCurrentView = null;
						m_hstViews.Clear();
						// Only element children start the recursion; text, comments and other node
						// types are skipped here and in AddNodeView.
						foreach (XmlNode xNode in m_xDataRoot.ChildNodes)
						{
							if (xNode.NodeType == XmlNodeType.Element)
							{
								AddNodeView((XmlElement)xNode);
							}
						}
						// The XPath "*" picks the first element child, which becomes the opening
						// page; if that child has no view, the panel is left empty.
						XmlElement xShowViewElement = (XmlElement)m_xDataRoot.SelectSingleNode("*");
						if (xShowViewElement != null)
						{
							ShowView(xShowViewElement, ViewDirection.None);
						}
					}
				}
			}

		}

		/// <summary>
		/// Adds a view for the given data element.
		/// </summary>
		/// <param name="axNodeDefinition"></param>
		public void AddNodeView(XmlElement axNodeDefinition)
		{
			IXmlWizardDataView newView = null;
			// A definition whose Prefix and LocalName both match wins; failing that, the first
			// TreeNode with the same LocalName is used, whatever its prefix.
			XmlElement xElementStructure = (XmlElement)m_xmlWizardStructure.SelectSingleNode("//TreeNode[@Prefix='"+axNodeDefinition.Prefix+"' and @LocalName='"+axNodeDefinition.LocalName+"']");
			if (xElementStructure == null) 
			{
				xElementStructure = (XmlElement)m_xmlWizardStructure.SelectSingleNode("//TreeNode[@LocalName='"+axNodeDefinition.LocalName+"']");
			}
			if (xElementStructure != null)
			{
				String sViewClass = xElementStructure.GetAttribute("ViewClass");
				// A missing or blank ViewClass attribute means the element gets no page, though
				// its children are still visited below.
				if (sViewClass.Trim() != String.Empty)
				{
					// Type.GetType without an assembly qualifier only searches the calling
					// assembly and mscorlib, so view classes in other assemblies need
					// assembly-qualified names in ViewClass.
					Type tNewView = Type.GetType(sViewClass);
					if (tNewView != null)
					{
						// The class needs a public parameterless constructor and must implement
						// IXmlWizardDataView; ShowView later casts it to UserControl as well.
						newView = (IXmlWizardDataView)Activator.CreateInstance(tNewView);
						// The false argument marks a first initialisation; FireRefresh passes true
						// when it re-initialises the same view.
						newView.InitiateView(axNodeDefinition, this, false);
					}
					else
					{
						throw new TypeLoadException("Couldn't find "+sViewClass+ " class definition.");
					}
				}
			}
			if (newView != null)
			{
				// Assigning by index replaces any view already stored for this element instead of
				// throwing on a duplicate key.
				m_hstViews[axNodeDefinition] = newView;
			}
			// Recursion covers the whole subtree, so every descendant element gets the chance of
			// its own view.
			foreach (XmlNode xNode in axNodeDefinition.ChildNodes)
			{
				if (xNode.NodeType == XmlNodeType.Element)
				{
					AddNodeView((XmlElement)xNode);
				}
			}
		}

		private void DisposeCurrentView()
		{
			// Callers must check moCurrentView for null first; this helper does no check of its
			// own.
			moCurrentView.DisposeView();
		}

		private void ShowView(XmlElement axShowViewElement, ViewDirection aeViewDirection)
		{
			// A view that reports CanSwitch false blocks the change: it is neither disposed nor
			// replaced, and the call returns with the old page still showing.
			if ((moCurrentView != null)&&(moCurrentView.CanSwitch))
			{
				DisposeCurrentView();
			}
			if (((moCurrentView == null)||(moCurrentView.CanSwitch)))
			{
				// Clearing the panel removes the old control before the new one is docked, so only
				// one page fills it at a time.
				pnlView.Controls.Clear();
				moCurrentView = (IXmlWizardDataView)m_hstViews[axShowViewElement];
				if (moCurrentView != null)
				{
					// Calls run in a fixed order: BeforeShowView, docking and adding to the panel,
					// ShowView with the navigation direction, banner text, focus, then
					// AfterShowView.
					moCurrentView.BeforeShowView(false);
					((UserControl)moCurrentView).Dock = DockStyle.Fill;
					pnlView.Controls.Add((UserControl)moCurrentView);
					moCurrentView.ShowView(axShowViewElement, false, aeViewDirection);
					// A null BannerText leaves the previous page's banner text on screen.
					if (moCurrentView.BannerText != null)
					{
						lblBannerLabel.Text = moCurrentView.BannerText;
					}
					// Setting ActiveControl moves keyboard focus into the new page.
					ActiveControl = (UserControl)moCurrentView;
					moCurrentView.AfterShowView(false);
				}
				else
				{
					moCurrentView = null;
				}
			}
		}

		public void cmdCancel_Click(object sender, System.EventArgs e)
		{
			// Cancel is raised when no page is shown, or when the current page's OnCancelClick
			// returns true; a false answer stops the event.
			if ((moCurrentView == null)||((moCurrentView != null)&&(moCurrentView.OnCancelClick())))
			{
				if (CancelEvent != null)
				{
					CancelEvent(sender, new CancelEventArgs());
				}
			}
		}

		public void cmdNext_Click(object sender, System.EventArgs e)
		{
			// Forward navigation needs a page, its consent through OnNextClick and a non-null
			// NextNode, all checked in that order.
			if ((moCurrentView != null)&&(moCurrentView.OnNextClick())&&(moCurrentView.NextNode != null))
			{
				// The node is captured before ShowView because ShowView replaces moCurrentView.
				// The next lines then write the back link into the newly shown view, if there is one.
				XmlElement xTmp = moCurrentView.CurrentNode;
				IXmlWizardDataView oPreviousView = moCurrentView;
				ShowView(moCurrentView.NextNode, ViewDirection.Forward);
				if (moCurrentView != null && moCurrentView != oPreviousView)
				{
					moCurrentView.BackNode = xTmp;
				}
			}
		}

		public void cmdBack_Click(object sender, System.EventArgs e)
		{
			// Going back relies on BackNode, which cmdNext_Click writes into each page it reaches;
			// the first page has none unless the view sets one.
			if ((moCurrentView != null)&&(moCurrentView.OnBackClick())&&(moCurrentView.BackNode != null))
			{
				ShowView(moCurrentView.BackNode, ViewDirection.Back);
			}
		}

		/// <summary>
		/// Refreshes the view corresponds to the given node.
		/// </summary>
		/// <param name="axNodeDefinition">Node</param>
		/// <param name="abDeep">Refresh sub nodes too</param>
		/// <param name="abShowView">Show the view</param>
		public void FireRefresh(XmlElement axNodeDefinition, bool abDeep, bool abShowView)
		{
			// Refresh re-initialises an existing view with its refresh flag set; an element
			// without a view is skipped, though its children may still be refreshed.
			IXmlWizardDataView oSubView = (IXmlWizardDataView)m_hstViews[axNodeDefinition];
			if (oSubView != null)
			{
				oSubView.InitiateView(axNodeDefinition, this, true);
				// The view's own ShowView is called directly, so the page is redrawn in place and
				// moCurrentView and pnlView stay as they were.
				if (abShowView)
				{
					oSubView.BeforeShowView(false);
					oSubView.ShowView(axNodeDefinition, true, ViewDirection.None);
					oSubView.AfterShowView(false);
				}
			}
			if (abDeep)
			{
				foreach (XmlNode xSubNode in axNodeDefinition.ChildNodes)
				{
					if (xSubNode.NodeType == XmlNodeType.Element)
					{
						// Children are refreshed with abShowView false, so at most the element
						// first passed in is redrawn.
						FireRefresh((XmlElement)xSubNode,abDeep, false);
					}
				}
			}
		}

		/// <summary>
		/// Commits the changes.
		/// </summary>
		public void ApplyChanges()
		{
			// Starting at depth 1 means the wizard-wide commit never calls ShowView at the end.
			ApplyChanges(m_xDataRoot, 1);
		}

		/// <summary>
		/// Commits the changes under the given tree node.
		/// </summary>
		/// <param name="axNodeDefinition"></param>
		/// <param name="aoParams"></param>
		public void ApplyChanges(XmlElement axNodeDefinition, params int[] aoParams)
		{
			// The optional first value is the recursion depth; calling with none gives depth 0.
			// For example ApplyChanges(x) commits x's subtree and then shows x, while depths 1 and
			// up only commit and refresh.
			int iDeep = aoParams.Length > 0 ? aoParams[0] : 0;
			IXmlWizardDataView oSubView = (IXmlWizardDataView)m_hstViews[axNodeDefinition];
			if (oSubView != null)
			{
				// Each element commits its own view before its children, so a parent's changes are
				// written first.
				oSubView.ApplyChanges();
			}
			foreach (XmlNode xSubNode in axNodeDefinition.ChildNodes)
			{
				if (xSubNode.NodeType == XmlNodeType.Element)
				{
					ApplyChanges((XmlElement)xSubNode, iDeep + 1);
				}
			}
			if (axNodeDefinition != null)
			{
				// After its subtree is committed, each element's view is re-initialised without
				// being redrawn.
				FireRefresh(axNodeDefinition, false, false);
			}

			if (iDeep == 0)
			{
				ShowView(axNodeDefinition, ViewDirection.None);
			}
		}



		/// <summary>
		/// True if a node has detached thread.
		/// </summary>
		/// <param name="axNodeDefinition"></param>
		/// <returns></returns>
		public bool NodeHasBackgroundThread(XmlElement axNodeDefinition)
		{
			// Depth-first search that stops at the first element, itself or any descendant, whose
			// view reports background work.
			IXmlWizardDataView newView = (IXmlWizardDataView)m_hstViews[axNodeDefinition];
			if ((newView != null)&&(newView.HasBackgroundThread))
			{
				return true;
			}
			bool bRetVal = false;
			foreach (XmlNode xNode in axNodeDefinition.ChildNodes)
			{
				if (xNode.NodeType == XmlNodeType.Element)
				{
					if (bRetVal = NodeHasBackgroundThread((XmlElement)xNode))
					{
						break;
					}
				}
			}
			return bRetVal;
		}

		/// <summary>
		/// True if a node has detached thread.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool HasBackgroundThread
		{
			get
			{
				// The root has no view, so the search starts with its element children and stops
				// at the first true result.
				bool bRetVal = false;
				if (m_xDataRoot != null)
				{
					foreach (XmlNode xNode in m_xDataRoot.ChildNodes)
					{
						if (xNode.NodeType == XmlNodeType.Element)
						{
							bRetVal = NodeHasBackgroundThread((XmlElement)xNode);
							if (bRetVal)
							{
								break;
							}
						}
					}
				}
				return bRetVal;
			}
		}

		/// <summary>
		/// Stops the detached threads instances.
		/// </summary>
		/// <param name="axNodeDefinition"></param>
		public void StopBackgroundThread(XmlElement axNodeDefinition)
		{
			// Unlike the query above, this visits the whole subtree and stops every view that
			// reports background work.
			IXmlWizardDataView newView = (IXmlWizardDataView)m_hstViews[axNodeDefinition];
			if ((newView != null)&&(newView.HasBackgroundThread))
			{
				newView.StopBackgroundThread();
			}
			foreach (XmlNode xNode in axNodeDefinition.ChildNodes)
			{
				if (xNode.NodeType == XmlNodeType.Element)
				{
					StopBackgroundThread((XmlElement)xNode);
				}
			}
		}

		/// <summary>
		/// Stps all detached threads.
		/// </summary>
		public void StopBackgroundThread()
		{
			// Nothing runs before wizard data is assigned, so there is no work to stop.
			if (m_xDataRoot == null)
			{
				return;
			}
			foreach (XmlNode xNode in m_xDataRoot.ChildNodes)
			{
				if (xNode.NodeType == XmlNodeType.Element)
				{
					StopBackgroundThread((XmlElement)xNode);
				}
			}
		}

		/// <summary>
		/// True if the node has data changed. (Data propagation required.)
		/// </summary>
		/// <param name="axNodeDefinition"></param>
		/// <returns></returns>
		public bool NodeDataChanged(XmlElement axNodeDefinition)
		{
			// Depth-first search returning true as soon as any view in the subtree reports unsaved
			// data.
			IXmlWizardDataView newView = (IXmlWizardDataView)m_hstViews[axNodeDefinition];
			if ((newView != null)&&(newView.DataChanged))
			{
				return true;
			}
			bool bRetVal = false;
			foreach (XmlNode xNode in axNodeDefinition.ChildNodes)
			{
				if (xNode.NodeType == XmlNodeType.Element)
				{
					if (bRetVal = NodeDataChanged((XmlElement)xNode))
					{
						break;
					}
				}
			}
			return bRetVal;
		}

		private void cmdHelp_Click(object sender, System.EventArgs e)
		{
			if (moCurrentView != null)
			{
				// The help request is forwarded to the current page with a fixed point of (0,0),
				// not the mouse position.
				moCurrentView.OnViewHelpRequested(new HelpEventArgs(new Point(0,0)));
			}
		}

		/// <summary>
		/// True if data changed. (Should commit the changes.)
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool DataChanged
		{
			get
			{
				bool bRetVal = false;
				if (m_xDataRoot != null)
				{
					foreach (XmlNode xNode in m_xDataRoot.ChildNodes)
					{
						if (xNode.NodeType == XmlNodeType.Element)
						{
							bRetVal = NodeDataChanged((XmlElement)xNode);
							if (bRetVal)
							{
								break;
							}
						}
					}
				}
				return bRetVal;
			}
		}

		#region ILK Members
		/// <summary>
		/// Required for license extension
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string LicenseParameters
		{
			get
			{
				// The first line of the parameters resource is returned; if the resource cannot be
				// opened the result is an empty string.
				System.IO.Stream oLicStream = ResourceLoader.GetFileStream(XmlTreeView.m_sParameters, false);
				String sRetVal = "";
				if (oLicStream != null)
				{
					StreamReader oLicReader = new StreamReader(oLicStream);
					sRetVal = oLicReader.ReadLine();
					oLicStream.Close();
				}
				return sRetVal;
			}
		}

		/// <summary>
		/// Required for license extension
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string LicenseKey
		{
			get
			{
				System.IO.Stream oLicStream = ResourceLoader.GetFileStream(XmlTreeView.m_sParameters, false);
				String sRetVal = "";
				if (oLicStream != null)
				{
					StreamReader oLicReader = new StreamReader(oLicStream);
					sRetVal = oLicReader.ReadLine();
					// The first line is read and thrown away so the second line is returned;
					// ReadLine gives null when the resource has fewer than two lines.
					sRetVal = oLicReader.ReadLine();
					oLicStream.Close();
				}
				return sRetVal;
			}
		}
	 
		/// <summary>
		/// Required for license extension
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string LicenseFileName
		{
			get
			{
				// Fixed license file name handed to the license provider through
				// ILicenseKeyProvider.
				return "Cylarel.TreeView.License.lic";
			}
		}

		/// <summary>
		/// Required for license extension
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public System.Web.HttpServerUtility HttpServer
		{
			get
			{
				// Passes the value through to the license object and copes with it being absent,
				// giving null in that case.
				return (license == null) ? null : license.HttpServer;
			}
			set
			{
				if (license != null)
				{
					license.HttpServer = value;
				}
			}
		}

		/// <summary>
		/// Required for license extension
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool BypassExpirationCheck
		{
			get
			{
				// This and the other fixed getters below give constant answers to the license
				// provider through ILicenseKeyProvider.
				return false;
			}
		}

		/// <summary>
		/// Required for license extension
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool UseMachineKeyStore
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// Required for license extension
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int ServiceIndex
		{
			get
			{
				return 1;
			}
		}

		/// <summary>
		/// Required for license extension
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int ProtectedStorage
		{
			get
			{
				return 0;
			}
		}

		/// <summary>
		/// Required for license extension
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool EmbeddedOnly
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// Required for license extension
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool BypassSignatureForEmbedded
		{
			get
			{
				return false;
			}
		}
		#endregion

	}
}
