/*
 * A Windows Forms control that lays out a banner, a left image, a view panel and a button bar, and
 * drives a wizard over an XML data tree. A separate structure document maps element names to view
 * classes. Structure must be set before WizardData. Setting WizardData walks the data tree through
 * AddNodeView, builds one view per matching element in a hashtable, and shows the first child
 * element's view. The Next and Back buttons consult the current view, then ShowView swaps view
 * controls in the panel. The recursive helpers walk a data subtree to refresh, apply changes,
 * detect running threads or pending changes, and stop threads.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using System.Reflection;
using System.Diagnostics;
using System.IO;
using Cylarel.Licensing;

namespace Cylarel.TreeView
{
	/// <summary>
	/// Because it is declared in this namespace, this name wins here over
	/// System.ComponentModel.CancelEventHandler, which the using directive also brings in; it
	/// carries plain EventArgs rather than a cancellable argument.
	/// </summary>
	public delegate void CancelEventHandler(object sender, EventArgs e);

	/// <summary>
	/// Represents a Wizard navigation control that uses an XML definition
	/// as the data structure on which the view is constructed.
	/// </summary>
	public class XmlWizard : System.Windows.Forms.UserControl
	{
		#region Ui elements

		private System.Windows.Forms.Panel pnlBanner;
		private System.Windows.Forms.Panel pnlButtons;
		private System.Windows.Forms.PictureBox pbBanner;
		private System.Windows.Forms.Button cmdCancel;
		private System.Windows.Forms.Button cmdNext;
		private System.Windows.Forms.Button cmdBack;
		private System.Windows.Forms.Button cmdHelp;
		private System.Windows.Forms.Label lblBannerLabel;

		#endregion

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Initializes a new instance of XmlWizard
		/// </summary>
		public XmlWizard()
		{
			InitializeComponent();

			// XmlElement does not override equality, so keys match by object reference; lookups
			// need the very element instances from WizardData, not equal copies.
			m_hstViews = new Hashtable();
			// Reparenting the label onto the banner picture box lets its transparent background
			// show the banner image rather than the panel behind it.
			lblBannerLabel.Parent = pbBanner;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Managed components are released only on an explicit Dispose, not from the finalizer
			// path.
			if (disposing)
			{
				if (components != null)
				{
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
			this.pnlBanner = new System.Windows.Forms.Panel();
			this.lblBannerLabel = new System.Windows.Forms.Label();
			this.pbBanner = new System.Windows.Forms.PictureBox();
			this.pnlButtons = new System.Windows.Forms.Panel();
			this.cmdHelp = new System.Windows.Forms.Button();
			this.cmdBack = new System.Windows.Forms.Button();
			this.cmdNext = new System.Windows.Forms.Button();
			this.cmdCancel = new System.Windows.Forms.Button();
			this.pnlViewAndImage = new System.Windows.Forms.Panel();
			this.pnlView = new System.Windows.Forms.Panel();
			this.pnlImage = new System.Windows.Forms.Panel();
			this.pbImage = new System.Windows.Forms.PictureBox();
			this.pnlBanner.SuspendLayout();
			this.pnlButtons.SuspendLayout();
			this.pnlViewAndImage.SuspendLayout();
			this.pnlImage.SuspendLayout();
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
			this.lblBannerLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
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
			this.pnlButtons.Controls.Add(this.cmdHelp);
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
			// cmdHelp
			// 
			this.cmdHelp.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cmdHelp.Location = new System.Drawing.Point(368, 16);
			this.cmdHelp.Name = "cmdHelp";
			this.cmdHelp.Size = new System.Drawing.Size(72, 23);
			this.cmdHelp.TabIndex = 1004;
			this.cmdHelp.Text = "Help";
			this.cmdHelp.Click += new System.EventHandler(this.cmdHelp_Click);
			// 
			// cmdBack
			// 
			this.cmdBack.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cmdBack.Location = new System.Drawing.Point(128, 16);
			this.cmdBack.Name = "cmdBack";
			this.cmdBack.Size = new System.Drawing.Size(72, 23);
			this.cmdBack.TabIndex = 1001;
			this.cmdBack.Text = "Back";
			this.cmdBack.Click += new System.EventHandler(this.cmdBack_Click);
			// 
			// cmdNext
			// 
			this.cmdNext.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cmdNext.Location = new System.Drawing.Point(208, 16);
			this.cmdNext.Name = "cmdNext";
			this.cmdNext.Size = new System.Drawing.Size(72, 23);
			this.cmdNext.TabIndex = 1002;
			this.cmdNext.Text = "Next";
			this.cmdNext.Click += new System.EventHandler(this.cmdNext_Click);
			// 
			// cmdCancel
			// 
			this.cmdCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cmdCancel.Location = new System.Drawing.Point(288, 16);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.Size = new System.Drawing.Size(72, 23);
			this.cmdCancel.TabIndex = 1003;
			this.cmdCancel.Text = "Cancel";
			this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
			// 
			// pnlViewAndImage
			// 
			this.pnlViewAndImage.Controls.Add(this.pnlView);
			this.pnlViewAndImage.Controls.Add(this.pnlImage);
			this.pnlViewAndImage.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlViewAndImage.Location = new System.Drawing.Point(0, 64);
			this.pnlViewAndImage.Name = "pnlViewAndImage";
			this.pnlViewAndImage.Size = new System.Drawing.Size(448, 144);
			this.pnlViewAndImage.TabIndex = 2;
			// 
			// pnlView
			// 
			this.pnlView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlView.Location = new System.Drawing.Point(120, 0);
			this.pnlView.Name = "pnlView";
			this.pnlView.Size = new System.Drawing.Size(328, 144);
			this.pnlView.TabIndex = 1;
			// 
			// pnlImage
			// 
			this.pnlImage.Controls.Add(this.pbImage);
			this.pnlImage.Dock = System.Windows.Forms.DockStyle.Left;
			this.pnlImage.Location = new System.Drawing.Point(0, 0);
			this.pnlImage.Name = "pnlImage";
			this.pnlImage.Size = new System.Drawing.Size(120, 144);
			this.pnlImage.TabIndex = 0;
			// 
			// pbImage
			// 
			this.pbImage.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pbImage.Location = new System.Drawing.Point(0, 0);
			this.pbImage.Name = "pbImage";
			this.pbImage.Size = new System.Drawing.Size(120, 144);
			this.pbImage.TabIndex = 0;
			this.pbImage.TabStop = false;
			// 
			// XmlWizard
			// 
			this.Controls.Add(this.pnlViewAndImage);
			this.Controls.Add(this.pnlButtons);
			this.Controls.Add(this.pnlBanner);
			this.Name = "XmlWizard";
			this.Size = new System.Drawing.Size(448, 256);
			this.pnlBanner.ResumeLayout(false);
			this.pnlButtons.ResumeLayout(false);
			this.pnlViewAndImage.ResumeLayout(false);
			this.pnlImage.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Properties

		/// <summary>
		/// Gets or sets the banner border style.
		/// </summary>
		[
		Category("Appearance"),
		Description("Specifies the border style of the Banner pannel.")
		]
		public BorderStyle BannerBorderStyle 
		{
			get { return pnlBanner.BorderStyle; }
			set { pnlBanner.BorderStyle = value; }
		}

		/// <summary>
		/// Gets or sets the image border style.
		/// </summary>
		[
		Category("Appearance"),
		Description("Specifies the border style of the left image pannel.")
		]
		public BorderStyle ImageBorderStyle 
		{ 
			get { return pnlImage.BorderStyle; }
			set { pnlImage.BorderStyle = value;	}
		}

		/// <summary>
		/// Gets or sets the view border style.
		/// </summary>
		[
		Category("Appearance"),
		Description("Specifies the border style of the View panel.")
		]
		public BorderStyle ViewBorderStyle 
		{ 
			get { return pnlView.BorderStyle; }
			set { pnlView.BorderStyle = value;	}
		}

		/// <summary>
		/// Gets or sets the buttons border style.
		/// </summary>
		[
		Category("Appearance"),
		Description("Specifies the border style of the Buttons panel.")
		]
		public BorderStyle ButtonsBorderStyle 
		{ 
			get { return pnlButtons.BorderStyle; }
			set { pnlButtons.BorderStyle = value;	}
		}

		/// <summary>
		/// Gets or sets the banner height.
		/// </summary>
		[
		Category("Layout"),
		Description("Tree banner pannel height.")
		]
		public int BannerHeight 
		{
			// The banner panel is docked Top, so only its height affects layout.
			get { return pnlBanner.Height; }
			set { pnlBanner.Height = value; }
		}

		/// <summary>
		/// Gets or sets the image pannel width.
		/// </summary>
		[
		Category("Layout"),
		Description("Image pannel width.")
		]
		public int ImageWidth 
		{
			// The image panel is docked Left inside the view area, so widening it narrows the
			// fill-docked view panel.
			get { return pnlImage.Width; }
			set { pnlImage.Width = value; }
		}

		/// <summary>
		/// Gets or sets the buttons heigth.
		/// </summary>
		[
		Category("Layout"),
		Description("Tree buttons pannel height.")
		]
		public int ButtonsHeight 
		{
			get { return pnlButtons.Height; }
			set { pnlButtons.Height = value; }
		}

		/// <summary>
		/// Gets or sets the banner background color.
		/// </summary>
		[
		Category("Appearance"),
		Description("Banner background color.")
		]
		public Color BannerBackColor
		{
			get { return pbBanner.BackColor; }
			set	{ pbBanner.BackColor = value; }
		}

		/// <summary>
		/// Gets or sets the image background color.
		/// </summary>
		[
		Category("Appearance"),
		Description("Left image background color.")
		]
		public Color ImageBackColor
		{
			get { return pbImage.BackColor; }
			set	{ pbImage.BackColor = value; }
		}

		/// <summary>
		/// Gets or sets the banner image.
		/// </summary>
		[
		Category("Appearance"),
		Description("Banner image.")
		]
		public Image BannerImage
		{
			get { return pbBanner.Image; }
			set	{ pbBanner.Image = value; }
		}

		/// <summary>
		/// Gets or sets the left image.
		/// </summary>
		[
		Category("Appearance"),
		Description("Left image.")
		]
		public Image LeftImage
		{
			get { return pbImage.Image; }
			set	{ pbImage.Image = value; }
		}

		/// <summary>
		/// Gets or sets the banner size mode.
		/// </summary>
		[
		Category("Behavior"),
		Description("Banner size mode.")
		]
		public PictureBoxSizeMode BannerSizeMode
		{
			get { return pbBanner.SizeMode; }
			set	{ pbBanner.SizeMode = value; }
		}

		/// <summary>
		/// Gets or sets the left image size mode.
		/// </summary>
		[
		Category("Behavior"),
		Description("Left Image size mode.")
		]
		public PictureBoxSizeMode ImageSizeMode
		{
			get { return pbImage.SizeMode; }
			set	{ pbImage.SizeMode = value; }
		}

		/// <summary>
		/// Gets ot sets the flat style of the buttons.
		/// </summary>
		[
		Category("Appearance"),
		Description("Buttons Flat Style.")
		]
		public FlatStyle ButtonsFlatStyle
		{
			// The getter reads only the Cancel button, while the setter keeps all four buttons
			// alike; direct changes through the button properties below can make them differ.
			get { return cmdCancel.FlatStyle;	}
			set 
			{ 
				cmdHelp.FlatStyle = value;
				cmdCancel.FlatStyle = value;
				cmdNext.FlatStyle = value;
				cmdBack.FlatStyle = value;
			}
		}

		/// <summary>
		/// Gets the banner label.
		/// </summary>
		public Label BannerLabel
		{
			// Callers receive the live control, so changes made through it apply to the wizard
			// directly.
			get { return lblBannerLabel; }
		}

		/// <summary>
		/// Gets the Help button control.
		/// </summary>
		public Button HelpButton
		{
			get { return cmdHelp; }
		}

		/// <summary>
		/// Gets the Cancel button control.
		/// </summary>
		public Button CancelButton
		{
			get { return cmdCancel; }
		}

		/// <summary>
		/// Gets the Next button control.
		/// </summary>
		public Button NextButton
		{
			get { return cmdNext; }
		}
		
		/// <summary>
		/// Gets the Back button control.
		/// </summary>
		public Button BackButton
		{
			get { return cmdBack; }
		}

		/// <summary>
		/// Gets the <c>IXmlWizardDataView</c> object associated with 
		/// the xml data element that is passed as the argument.
		/// </summary>
		public IXmlWizardDataView this[XmlElement axDataElement]
		{
			// This returns null for elements that have no view or that did not come from the
			// current WizardData.
			get { return (IXmlWizardDataView) m_hstViews[axDataElement]; }

		}

		/// <summary>
		/// Gets or sets the XML document structure.
		/// </summary>
		public XmlDocument Structure
		{
			get { return m_xmlWizardStructure; }
			set
			{
				// The field is assigned before the check below, so it holds the new document even
				// when the setter throws.
				m_xmlWizardStructure = value;
				if (value != null) 
				{
					bool bAccept = false;

					Assembly asmThisAssembly = Assembly.GetCallingAssembly();

					// If the calling assembly has no file on disk, this test fails, bAccept stays
					// false and the setter throws.
					if (File.Exists(asmThisAssembly.Location)) 
					{
						FileVersionInfo oThisAssemblyVersionInfo = FileVersionInfo.GetVersionInfo(asmThisAssembly.Location);
		
						// This compares the company, product name and product version strings of
						// that file's version resource exactly, case included; any mismatch leads
						// to the exception below.
						if(oThisAssemblyVersionInfo.CompanyName == "Cylarel" && oThisAssemblyVersionInfo.ProductName == "Cylarel.LicenseGenerator" && oThisAssemblyVersionInfo.ProductVersion == "2.5.0.0")
						{
							bAccept = true;
						}
					}

					if (!bAccept)
					{
						throw new Exception("Illegal use of the Cylarel.TreeView componenet");
					} 
					else 
					{
						// The pattern "//Font" takes the first Font element anywhere in the
						// structure, in document order; if there is none, the label keeps its
						// current font.
						XmlElement xeFont = (XmlElement) m_xmlWizardStructure.SelectSingleNode("//Font");
						if (xeFont != null) 
						{
							Font oFont = ResourceLoader.GetFont(xeFont);
							if (oFont != null) 
							{
								lblBannerLabel.Font = oFont;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Gets or sets the XMl data information.
		/// </summary>
		public XmlElement WizardData
		{
			get 
			{ 
				return this.m_xDataRoot; 
			}
			set 
			{
				// When Structure is still null, the value is only stored and no views are built,
				// so Structure has to be set first.
				m_xDataRoot = value;
				if ((m_xDataRoot != null) && (m_xmlWizardStructure != null) ) 
				{
					bool bAccept = false;
					
					Assembly asmThisAssembly = Assembly.GetCallingAssembly();

					if (File.Exists(asmThisAssembly.Location)) 
					{
						FileVersionInfo oThisAssemblyVersionInfo = FileVersionInfo.GetVersionInfo(asmThisAssembly.Location);
		
						if(oThisAssemblyVersionInfo.CompanyName == "Cylarel" && oThisAssemblyVersionInfo.ProductName == "Cylarel.LicenseGenerator" && oThisAssemblyVersionInfo.ProductVersion == "2.5.0.0")
						{
							bAccept = true;
						}
					}

					if (!bAccept)
					{
						throw new Exception("Illegal use of the Cylarel.TreeView componenet");
					}

					// Only the displayed view gets DisposeView; the other old views are simply
					// dropped when the table is cleared.
					if(moCurrentView != null)
						moCurrentView.DisposeView();
					
					moCurrentView = null;
					
					this.m_hstViews.Clear();

					// Only the root's element children are passed in, and AddNodeView recurses
					// from there, so the root element itself never gets a view.
					foreach (XmlNode oNode in m_xDataRoot.ChildNodes)
					{
						if (oNode.NodeType == XmlNodeType.Element)
						{
							AddNodeView((XmlElement) oNode);
						}
					}
					// The pattern "*" selects the first element child. Because moCurrentView was
					// just set to null, ShowView switches to that child without consulting any
					// view.
					XmlElement firstNode = (XmlElement)m_xDataRoot.SelectSingleNode("*");

					if(firstNode != null)
						this.ShowView(firstNode);
				}
			}
		}

		#endregion

		#region Public methods

		/// <summary>
		/// Creates and associate a view with the XML data element that's been passed
		/// as the argument.
		/// </summary>
		/// <param name="axNodeDefinition"></param>
		public void AddNodeView(XmlElement	axNodeDefinition)
		{
			IXmlWizardDataView oView = null;

			// An exact prefix and local-name match is tried first, then local name alone; for an
			// element a:Page, the code looks for Prefix 'a' with LocalName 'Page', then for
			// LocalName 'Page' only.
			XmlElement oNode = (XmlElement)(m_xmlWizardStructure.SelectSingleNode("//TreeNode[@Prefix='" + axNodeDefinition.Prefix + "' and @LocalName='" + axNodeDefinition.LocalName + "']"));
			if (oNode == null)
				oNode = (XmlElement)(m_xmlWizardStructure.SelectSingleNode("//TreeNode[@LocalName='" + axNodeDefinition.LocalName + "']"));

				if (oNode != null)
				{
					// A missing or blank ViewClass attribute leaves this element without a view,
					// but its children are still visited below.
					string sTreeViewClass = oNode.GetAttribute("ViewClass");
					if (sTreeViewClass.Trim() != string.Empty)
					{

						// A type name that is not assembly-qualified is resolved only in the
						// calling assembly and mscorlib. An unresolved name throws, and a type
						// without a public parameterless constructor or one not implementing the
						// interface also fails.
						Type objType = Type.GetType(sTreeViewClass);
						if (objType != null)
						{
							oView = (IXmlWizardDataView)Activator.CreateInstance(objType);

							// The false argument marks a first-time initialisation; FireRefresh
							// passes true for a re-initialisation.
							oView.InitiateView(axNodeDefinition, this, false);
						}
						else
						{
							throw new System.TypeLoadException("Couldn't find " + sTreeViewClass + " class definition.");
						}
					}
				}

			// Only elements that received a view are stored, which is why every lookup elsewhere
			// checks for null.
			if (oView != null)
				m_hstViews[axNodeDefinition] = oView;

			// The recursion is depth-first over every element in the subtree, so each descendant
			// may get its own view.
			foreach (XmlNode oChildNode in axNodeDefinition.ChildNodes)
			{
				if (oChildNode.NodeType == XmlNodeType.Element)
					AddNodeView((XmlElement)oChildNode);
			}
		}
		#endregion

		#region Widget event handlers

		/// <summary>
		/// This assumes a current view exists; ShowView calls it only after checking that.
		/// </summary>
		private void DisposeCurrentView()
		{
			moCurrentView.DisposeView();
		}

		/// <summary>
		/// If the current view reports CanSwitch false, nothing changes and the target is not
		/// shown. The second test reads CanSwitch again after disposal, so a view must keep
		/// returning true once disposed for the switch to proceed.
		/// </summary>
		private void ShowView(XmlElement axShowViewElement)
		{
			if (moCurrentView != null) 
			{
				if (moCurrentView.CanSwitch) 
				{
					DisposeCurrentView();
				}
			}

			if ((moCurrentView == null) ||  moCurrentView.CanSwitch)
			{
				// Clearing only detaches the old view control from the panel; Controls.Clear does
				// not dispose it.
				pnlView.Controls.Clear();
				// For an element without a view this yields null, leaving the panel empty, and the
				// next call switches without consulting a view.
				moCurrentView = (IXmlWizardDataView) m_hstViews[axShowViewElement];
				
				if (moCurrentView != null) 
				{
					((Control)moCurrentView).Dock = DockStyle.Fill;
					pnlView.Controls.Add((Control) moCurrentView);
					moCurrentView.ShowView(axShowViewElement, false);
					
					// When a view returns null banner text, the previous page's text stays in the
					// banner.
					if (moCurrentView.BannerText != null)
					{
						lblBannerLabel.Text = moCurrentView.BannerText;
					}
					
				}
				else
				{
					moCurrentView = null;
				}
			}
		}

		/// <summary>
		/// Cancel event handler
		/// </summary>
		public void cmdCancel_Click(object sender, EventArgs e)
		{
			// With no current view, Cancel is raised directly; otherwise the view's OnCancelClick
			// can veto it by returning false.
			if (this.moCurrentView == null || (this.moCurrentView != null && this.moCurrentView.OnCancelClick()))
			{
				if (CancelEvent != null)
					CancelEvent(sender, e);
			}
		}

		/// <summary>
		/// Next event handler
		/// </summary>
		public void cmdNext_Click(object sender, EventArgs e)
		{
			// OnNextClick returning false vetoes the move. A null NextNode means there is no
			// further page, so the click does nothing.
			if (this.moCurrentView != null && this.moCurrentView.OnNextClick())
			{
				if (moCurrentView.NextNode != null)
				{
					// The node and view are captured before ShowView replaces moCurrentView.
					XmlElement oCurrentNode = moCurrentView.CurrentNode;
					IXmlWizardDataView oPreviousView = moCurrentView;

					this.ShowView(moCurrentView.NextNode);

					// This builds the back chain: moving from A to B sets B's BackNode to A's
					// node, so Back on B returns to A. It is skipped when the switch was refused
					// or the target has no view.
					if (moCurrentView != null && moCurrentView != oPreviousView)
						moCurrentView.BackNode = oCurrentNode;
				}
			}
		}
		
		/// <summary>
		/// Back event handler
		/// </summary>
		public void cmdBack_Click(object sender, EventArgs e)
		{
			// Back sets no node itself and relies on the BackNode recorded by an earlier Next.
			if(this.moCurrentView != null && this.moCurrentView.OnBackClick())
			{
				if (moCurrentView.BackNode != null) 
				{
					this.ShowView(moCurrentView.BackNode);
				}
			}
		}

		/// <summary>
		/// Refreshes the view associated with the givven data element.
		/// </summary>
		/// <param name="axNodeDefinition"></param>
		/// <param name="abDeep"></param>
		public void FireRefresh(XmlElement axNodeDefinition, bool abDeep)
		{
			// A view is re-initialised with true and re-shown whether or not it is the one
			// currently in the panel.
			IXmlWizardDataView oViewForNode = (IXmlWizardDataView) m_hstViews[axNodeDefinition];
			
			if (oViewForNode != null)
			{
				oViewForNode.InitiateView(axNodeDefinition, this, true);
				oViewForNode.ShowView(axNodeDefinition, true);
			}

			if (abDeep)
			{
				foreach(XmlNode oChildNode in axNodeDefinition.ChildNodes)
				{
					if (oChildNode.NodeType == XmlNodeType.Element)
						FireRefresh((XmlElement)oChildNode, abDeep);
				}
			}
				
		}

		/// <summary>
		/// Updates the data associated with the view passed as an argument.
		/// </summary>
		/// <param name="axNodeDefinition"></param>
		/// <param name="aoParams"></param>
		public void ApplyChanges(XmlElement axNodeDefinition, params int[] aoParams)
		{
			// External callers normally omit the depth, so it is 0, and recursive calls pass depth
			// plus one. For a page with children, the children run at depth 1 and grandchildren at
			// depth 2, and only the outer call re-shows the page.
			int iDepth = aoParams.Length > 0 ? aoParams[0] : 0; 
			IXmlWizardDataView oViewForNode = (IXmlWizardDataView) m_hstViews[axNodeDefinition];
			
			if (oViewForNode != null)
			{
				// A node's own view applies its changes before its children, while each level
				// refreshes itself after its children have finished.
				oViewForNode.ApplyChanges();
			}
			
			foreach(XmlNode oChildNode in axNodeDefinition.ChildNodes)
			{
				if (oChildNode.NodeType == XmlNodeType.Element)
					ApplyChanges((XmlElement)oChildNode, iDepth + 1);
			}

			if (axNodeDefinition != null)
				FireRefresh(axNodeDefinition, false);

			// Even when this element is already displayed, ShowView disposes and re-adds its view,
			// provided the view allows switching.
			if (iDepth == 0)
				ShowView(axNodeDefinition);
		}
		
		/// <summary>
		/// The node's own view is checked first, then its children in order, stopping at the first
		/// subtree that reports a running thread.
		/// </summary>
		public bool NodeHasBackgroundThread(XmlElement axNodeDefinition)
		{
			IXmlWizardDataView oViewForNode = (IXmlWizardDataView) m_hstViews[axNodeDefinition];

			if(oViewForNode != null && oViewForNode.HasBackgroundThread)
			{
				return true;
			}

			bool bThread = false;

			foreach(XmlNode oChildNode in axNodeDefinition.ChildNodes)
			{
				if (oChildNode.NodeType == XmlNodeType.Element)
				{
					if (bThread = NodeHasBackgroundThread((XmlElement)oChildNode))
					{
						break;
					}
				}
			}

			return bThread;
		}

		/// <summary>
		/// Only the top-level elements under WizardData are scanned, each through the recursive
		/// check, stopping at the first true result.
		/// </summary>
		public bool HasBackgroundThread
		{
			get
			{
				bool bThread = false;
				foreach(XmlNode oChildNode in m_xDataRoot.ChildNodes)
				{
					if (oChildNode.NodeType == XmlNodeType.Element)
					{
						bThread = NodeHasBackgroundThread((XmlElement)oChildNode);
						if (bThread)
							break;
					}
				}

				return bThread;
			}
		}

		/// <summary>
		/// Every view in the subtree that reports a running thread is stopped; unlike the checks,
		/// this loop never stops early.
		/// </summary>
		public void StopBackgroundThread(XmlElement axNodeDefinition)
		{
			IXmlWizardDataView oViewForNode = (IXmlWizardDataView) m_hstViews[axNodeDefinition];

			if(oViewForNode != null && oViewForNode.HasBackgroundThread)
			{
				oViewForNode.StopBackgroundThread();
			}

			foreach (XmlNode oChildNode in axNodeDefinition.ChildNodes)
			{
				if (oChildNode.NodeType == XmlNodeType.Element)
				{
					StopBackgroundThread((XmlElement)oChildNode);
				}
			}
		}

		public void StopBackgroundThread()
		{
			foreach(XmlNode oChildNode in m_xDataRoot.ChildNodes)
			{
				if (oChildNode.NodeType == XmlNodeType.Element)
				{
					StopBackgroundThread((XmlElement)oChildNode);
				}
			}
		}

		/// <summary>
		/// This follows the same pattern as NodeHasBackgroundThread but tests DataChanged,
		/// returning true for the first changed view found in the subtree.
		/// </summary>
		public bool NodeDataChanged(XmlElement axNodeDefinition)
		{
			IXmlWizardDataView oViewForNode = (IXmlWizardDataView) m_hstViews[axNodeDefinition];

			if(oViewForNode != null && oViewForNode.DataChanged)
			{
				return true;
			}

			bool bThread = false;

			foreach(XmlNode oChildNode in axNodeDefinition.ChildNodes)
			{
				if (oChildNode.NodeType == XmlNodeType.Element)
				{
					if (bThread = NodeDataChanged((XmlElement)oChildNode))
					{
						break;
					}
				}
			}

			return bThread;
		}

		private void cmdHelp_Click(object sender, EventArgs e)
		{
			if (moCurrentView != null) 
			{
				// The request comes from a button rather than a pointer location, so a fixed point
				// of 0,0 is passed.
				moCurrentView.OnViewHelpRequested(new HelpEventArgs(new Point(0, 0)));
			}
		}

		/// <summary>
		/// This is true when any view anywhere under the data root reports changed data.
		/// </summary>
		public bool DataChanged
		{
			get
			{
				bool bChanged = false;
				foreach(XmlNode oChildNode in m_xDataRoot.ChildNodes)
				{
					if (oChildNode.NodeType == XmlNodeType.Element)
					{
						bChanged = NodeDataChanged((XmlElement)oChildNode);
						if (bChanged)
							break;
					}
				}
				return bChanged;
			}
		}
		#endregion

		#region Event Declarations
		/// <summary>
		/// Only cmdCancel_Click raises this event, and only when the current view does not veto it.
		/// </summary>
		public event CancelEventHandler CancelEvent;
		#endregion

		#region Private variables
		private Hashtable m_hstViews;
		private XmlDocument m_xmlWizardStructure;
		private XmlElement m_xDataRoot = null;
		#endregion
		
		#region Designer objects
		private System.Windows.Forms.Panel pnlViewAndImage;
		private System.Windows.Forms.Panel pnlImage;
		private System.Windows.Forms.Panel pnlView;
		private System.Windows.Forms.PictureBox pbImage;
		#endregion

		/// <summary>
		/// The view now hosted in pnlView, or null. ShowView sets it, and the WizardData setter
		/// resets it.
		/// </summary>
		private IXmlWizardDataView moCurrentView;

		/// <summary>
		/// The buttons are right-aligned with 8-pixel gaps. At a width of 448 with 72-pixel
		/// buttons: Help 448-8-72=368, Cancel 448-16-144=288, Next 448-24-216=208 and Back
		/// 448-32-288=128, matching the designer positions.
		/// </summary>
		private void pnlButtons_Resize(object sender, System.EventArgs e)
		{
			cmdHelp.Left = this.pnlButtons.Width - 8 - cmdHelp.Width;
			cmdCancel.Left = this.pnlButtons.Width - 16 - cmdHelp.Width - cmdCancel.Width;	
			cmdNext.Left = this.pnlButtons.Width - 24 - cmdHelp.Width - cmdCancel.Width - cmdNext.Width;
			cmdBack.Left = this.pnlButtons.Width - 32 - cmdHelp.Width - cmdCancel.Width - cmdNext.Width - cmdBack.Width;
		}

	}
}
