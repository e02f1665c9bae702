/*
 * Builds a chart toolbar at run time from an XML description and runs chart commands when its
 * buttons are clicked. SetStructure reads an optional Band element for the background, loads each
 * named image once into image lists, then places buttons, separators and drop-down buttons left to
 * right in panelMiddle, moving m_iNextElement along as an x cursor. Each button keeps its XML
 * element in Tag and its command name in Name. ToolbarButtonEventHandler raises BeforeCommand,
 * dispatches on Name to a handler that edits the chart XML or layout objects, then raises
 * AfterCommand. SetStructure has to run before buttons are built, and the handlers read
 * ChartDocument and Chart.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Cylarel.Chart.Layouts;
using System.Xml;
using System.Reflection;
using System.Drawing.Printing;
using System.Drawing.Imaging;
using Cylarel.Chart.Regions;
using System.Resources;

namespace Cylarel.Chart
{
	using Band = Cylarel.Chart.Toolbar.Band;
	using BandRegion = Cylarel.Chart.Toolbar.BandRegion;
	using Label = System.Windows.Forms.Label;
	using Layout = Cylarel.Chart.Layouts.Layout;

	/// <summary>
	/// Toolbar for the chart control.
	/// </summary>
	public class ChartToolbar : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Control height minus usable button height, so a button side is Height -
		/// m_iImageSizeShift; e.g. Height 32, no band, m_iYShift 4 gives 32 - (32 - 8) = 8 and a
		/// side of 24.
		/// </summary>
		private int m_iImageSizeShift;

		/// <summary>
		/// Yhe y location of the buttons.
		/// </summary>
		private int m_iYLocation;

		/// <summary>
		/// The y shift of the buttons.
		/// </summary>
		private int m_iYShift = 4;

		/// <summary>
		/// Store the chart document to access it.
		/// </summary>
		private XmlDocument m_xmlChartDocument;

		/// <summary>
		/// The chart control.
		/// </summary>
		private WinForms.ChartControl m_ChartControl;

		/// <summary>
		/// Gap in pixels between neighbouring toolbar elements and popup grid cells; set to 2 in
		/// the constructor.
		/// </summary>
		private int m_iDistance;

		/// <summary>
		/// Running x position where the next element is placed in panelMiddle; each Add method
		/// advances it and SetStructure resets it.
		/// </summary>
		private int m_iNextElement;
		private System.Windows.Forms.Panel panelLeft;
		private System.Windows.Forms.Panel panelRight;
		private System.Windows.Forms.Panel panelMiddle;
		private System.Windows.Forms.ToolTip ttMain;
		private System.Windows.Forms.ImageList ilMain;
		private System.Windows.Forms.ImageList ilDropDown;
		private System.Windows.Forms.ImageList ilHHalf;
		private System.Windows.Forms.ImageList ilVHalf;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Looks up tooltip text under keys ending in ".ToolTip"; this is a separate instance from
		/// the local one in InitializeComponent.
		/// </summary>
		private System.Resources.ResourceManager resources;

		/// <summary>
		/// Chart toolbar description.
		/// </summary>
		private XmlElement m_xToolbar;

		/// <summary>
		/// Maps an image resource name to its index in ilMain, so an image shared by several
		/// buttons is added only once.
		/// </summary>
		private Hashtable m_hstIndices;

		/// <summary>
		/// The drop-down form currently shown, or null when no popup is open.
		/// </summary>
		private Form m_PopupForm;

		/// <summary>
		/// Owns the popup form so that disposing it in ClosePopup also disposes the form.
		/// </summary>
		private Container m_PopupComponents;

		/// <summary>
		/// Name-to-index maps for ilHHalf (horizontal split halves) and ilVHalf (vertical split
		/// halves), filled the same way as m_hstIndices.
		/// </summary>
		private Hashtable m_hstHIndices;
		private Hashtable m_hstVIndices;

		/// <summary>
		/// The background color of the toolbar.
		/// </summary>
		private Color m_BackColor;

		/// <summary>
		/// Parsed Band element of the toolbar description; null when there is none, and then
		/// buttons take m_BackColor instead of the band fill color.
		/// </summary>
		private Band m_Band;

		/// <summary>
		/// Rendered background of the band, redrawn by the paint handler and rebuilt at the new
		/// size on resize.
		/// </summary>
		private BandRegion m_BandRegion;

		/// <summary>
		/// For printing.
		/// </summary>
		private PrintDocument printDoc;

		/// <summary>
		/// Occurs when "ReloadData" command is processing.
		/// </summary>
		[
			Category("Behavior"),
			Description("Occurs when \"ReloadData\" command is processing.")
		]
		public event ReloadDataDelegate ReloadData;

		/// <summary>
		/// Occurs before processing any command. If it returns false the standard command processing wouldn't be called.
		/// </summary>
		[
			Category("Behavior"),
			Description("Occurs before processing any command. If it returns false the standard command processing wouldn't be called.")
		]
		public event CommandEventHandler BeforeCommand;

		/// <summary>
		/// Occurs after processing any standard command.
		/// </summary>
		[
			Category("Behavior"),
			Description("Occurs after processing any standard command.")
		]
		public event CommandEventHandler AfterCommand;

		/// <summary>
		/// Creates the designer panels and image lists; m_iDistance sets the element gap and the
		/// resource manager is used later for tooltip lookups.
		/// </summary>
		public ChartToolbar()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

            m_iDistance = 2;
            m_iNextElement = 0;

            resources = new ResourceManager(typeof(ChartToolbar));
		}

		/// <summary>
		/// Disposing the components container also disposes the tooltip and the image lists that
		/// were created with it.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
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
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ChartToolbar));
			this.panelLeft = new System.Windows.Forms.Panel();
			this.panelRight = new System.Windows.Forms.Panel();
			this.panelMiddle = new System.Windows.Forms.Panel();
			this.ttMain = new System.Windows.Forms.ToolTip(this.components);
			this.ilMain = new System.Windows.Forms.ImageList(this.components);
			this.ilDropDown = new System.Windows.Forms.ImageList(this.components);
			this.ilHHalf = new System.Windows.Forms.ImageList(this.components);
			this.ilVHalf = new System.Windows.Forms.ImageList(this.components);
			this.SuspendLayout();
			// 
			// panelLeft
			// 
			this.panelLeft.AccessibleDescription = resources.GetString("panelLeft.AccessibleDescription");
			this.panelLeft.AccessibleName = resources.GetString("panelLeft.AccessibleName");
			this.panelLeft.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("panelLeft.Anchor")));
			this.panelLeft.AutoScroll = ((bool)(resources.GetObject("panelLeft.AutoScroll")));
			this.panelLeft.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("panelLeft.AutoScrollMargin")));
			this.panelLeft.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("panelLeft.AutoScrollMinSize")));
			this.panelLeft.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelLeft.BackgroundImage")));
			this.panelLeft.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("panelLeft.Dock")));
			this.panelLeft.Enabled = ((bool)(resources.GetObject("panelLeft.Enabled")));
			this.panelLeft.Font = ((System.Drawing.Font)(resources.GetObject("panelLeft.Font")));
			this.panelLeft.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("panelLeft.ImeMode")));
			this.panelLeft.Location = ((System.Drawing.Point)(resources.GetObject("panelLeft.Location")));
			this.panelLeft.Name = "panelLeft";
			this.panelLeft.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("panelLeft.RightToLeft")));
			this.panelLeft.Size = ((System.Drawing.Size)(resources.GetObject("panelLeft.Size")));
			this.panelLeft.TabIndex = ((int)(resources.GetObject("panelLeft.TabIndex")));
			this.panelLeft.Text = resources.GetString("panelLeft.Text");
			this.ttMain.SetToolTip(this.panelLeft, resources.GetString("panelLeft.ToolTip"));
			this.panelLeft.Visible = ((bool)(resources.GetObject("panelLeft.Visible")));
			// 
			// panelRight
			// 
			this.panelRight.AccessibleDescription = resources.GetString("panelRight.AccessibleDescription");
			this.panelRight.AccessibleName = resources.GetString("panelRight.AccessibleName");
			this.panelRight.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("panelRight.Anchor")));
			this.panelRight.AutoScroll = ((bool)(resources.GetObject("panelRight.AutoScroll")));
			this.panelRight.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("panelRight.AutoScrollMargin")));
			this.panelRight.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("panelRight.AutoScrollMinSize")));
			this.panelRight.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelRight.BackgroundImage")));
			this.panelRight.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("panelRight.Dock")));
			this.panelRight.Enabled = ((bool)(resources.GetObject("panelRight.Enabled")));
			this.panelRight.Font = ((System.Drawing.Font)(resources.GetObject("panelRight.Font")));
			this.panelRight.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("panelRight.ImeMode")));
			this.panelRight.Location = ((System.Drawing.Point)(resources.GetObject("panelRight.Location")));
			this.panelRight.Name = "panelRight";
			this.panelRight.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("panelRight.RightToLeft")));
			this.panelRight.Size = ((System.Drawing.Size)(resources.GetObject("panelRight.Size")));
			this.panelRight.TabIndex = ((int)(resources.GetObject("panelRight.TabIndex")));
			this.panelRight.Text = resources.GetString("panelRight.Text");
			this.ttMain.SetToolTip(this.panelRight, resources.GetString("panelRight.ToolTip"));
			this.panelRight.Visible = ((bool)(resources.GetObject("panelRight.Visible")));
			// 
			// panelMiddle
			// 
			this.panelMiddle.AccessibleDescription = resources.GetString("panelMiddle.AccessibleDescription");
			this.panelMiddle.AccessibleName = resources.GetString("panelMiddle.AccessibleName");
			this.panelMiddle.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("panelMiddle.Anchor")));
			this.panelMiddle.AutoScroll = ((bool)(resources.GetObject("panelMiddle.AutoScroll")));
			this.panelMiddle.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("panelMiddle.AutoScrollMargin")));
			this.panelMiddle.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("panelMiddle.AutoScrollMinSize")));
			this.panelMiddle.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelMiddle.BackgroundImage")));
			this.panelMiddle.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("panelMiddle.Dock")));
			this.panelMiddle.Enabled = ((bool)(resources.GetObject("panelMiddle.Enabled")));
			this.panelMiddle.Font = ((System.Drawing.Font)(resources.GetObject("panelMiddle.Font")));
			this.panelMiddle.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("panelMiddle.ImeMode")));
			this.panelMiddle.Location = ((System.Drawing.Point)(resources.GetObject("panelMiddle.Location")));
			this.panelMiddle.Name = "panelMiddle";
			this.panelMiddle.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("panelMiddle.RightToLeft")));
			this.panelMiddle.Size = ((System.Drawing.Size)(resources.GetObject("panelMiddle.Size")));
			this.panelMiddle.TabIndex = ((int)(resources.GetObject("panelMiddle.TabIndex")));
			this.panelMiddle.Text = resources.GetString("panelMiddle.Text");
			this.ttMain.SetToolTip(this.panelMiddle, resources.GetString("panelMiddle.ToolTip"));
			this.panelMiddle.Visible = ((bool)(resources.GetObject("panelMiddle.Visible")));
			// 
			// ilMain
			// 
			this.ilMain.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
			this.ilMain.ImageSize = ((System.Drawing.Size)(resources.GetObject("ilMain.ImageSize")));
			this.ilMain.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// ilDropDown
			// 
			this.ilDropDown.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
			this.ilDropDown.ImageSize = ((System.Drawing.Size)(resources.GetObject("ilDropDown.ImageSize")));
			this.ilDropDown.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// ilHHalf
			// 
			this.ilHHalf.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
			this.ilHHalf.ImageSize = ((System.Drawing.Size)(resources.GetObject("ilHHalf.ImageSize")));
			this.ilHHalf.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// ilVHalf
			// 
			this.ilVHalf.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
			this.ilVHalf.ImageSize = ((System.Drawing.Size)(resources.GetObject("ilVHalf.ImageSize")));
			this.ilVHalf.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// ChartToolbar
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.panelMiddle);
			this.Controls.Add(this.panelRight);
			this.Controls.Add(this.panelLeft);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "ChartToolbar";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.ttMain.SetToolTip(this, resources.GetString("$this.ToolTip"));
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Rebuilds the whole toolbar from axToolbarDescription: background, image lists, then one
		/// control per child element. cmdChangeAppearance calls it again, so each call clears
		/// ilMain, ilDropDown and the panel controls and creates new index tables.
		/// </summary>
		public void SetStructure(XmlElement axToolbarDescription)
		{
			// Only panelMiddle shows toolbar elements; the side panels stay hidden.
			this.panelLeft.Visible = false;
			this.panelRight.Visible = false;

			// Layout is suspended while controls are added and resumed at the end of this method.
			this.panelMiddle.SuspendLayout();

			m_xToolbar = axToolbarDescription;

			// Read band desription
			XmlElement xBand = (XmlElement)axToolbarDescription.SelectSingleNode("Band");

			if (xBand != null)
			{
				// The band region is sized to the whole control and prepared; its fill gets a
				// border only when a border of a type other than None is present.
				m_Band = new Band(xBand,null);
				m_BandRegion = new BandRegion(null,null,this.Size,m_Band);
				m_BandRegion.Prepare();
				if ((m_BandRegion.RegionBitmap != null) && (m_Band.Fill != null))
				{
					Region oPath = BandRegion.GetInternalRegion(m_BandRegion.RegionBitmap);
					BandRegion.Fill(m_BandRegion,oPath,m_Band.Fill,(m_Band.Fill.Border != null) && (m_Band.Fill.Border.Type != BorderType.None));
				}
				// The paint and resize handlers are attached only when a Band exists, so both can
				// rely on m_Band being set.
				this.panelMiddle.Paint += new PaintEventHandler(OnPaintPannel);
				this.panelMiddle.Resize += new EventHandler(panelMiddle_Resize);
			}

			m_hstIndices = new Hashtable();
			m_hstHIndices = new Hashtable();
			m_hstVIndices = new Hashtable();

			// Buttons sit inside the band's middle area, or the full client area when there is no
			// band.
			Rectangle middleRect;
			if (m_Band != null)
			{
				middleRect = m_Band.GetMiddleArrea(this.ClientRectangle);
			}
			else
			{
				middleRect = this.ClientRectangle;
			}
			// Buttons start m_iYShift below the top of the middle area, and the same amount is
			// kept free below them.
			m_iYLocation = middleRect.Y+m_iYShift;
			m_iImageSizeShift = this.Height - (middleRect.Height - 2*m_iYShift);
            
			// Image sizes follow the button side s: s×s for whole buttons, (s/2)×s for horizontal
			// halves, s×(s/2) for vertical halves; with s = 24 that gives 24×24, 12×24 and 24×12.
			ilMain.ImageSize = new Size(this.Height-m_iImageSizeShift,this.Height-m_iImageSizeShift);
			ilMain.ColorDepth = ColorDepth.Depth32Bit;
			ilHHalf.ImageSize = new Size((this.Height - m_iImageSizeShift)/2,this.Height-m_iImageSizeShift);
			ilHHalf.ColorDepth = ColorDepth.Depth32Bit;
			ilVHalf.ImageSize = new Size(this.Height - m_iImageSizeShift,(this.Height-m_iImageSizeShift)/2);
			ilVHalf.ColorDepth = ColorDepth.Depth32Bit;
            
			ilMain.Images.Clear();

            // The XPath starts with "//", so it finds every element with an Image or Image1
            // attribute anywhere in the owner document, not only under this toolbar element.
            XmlNodeList xElements = axToolbarDescription.SelectNodes("//*[@Image or @Image1]");
            foreach (XmlElement xButton in xElements)
			{
				string imageName = xButton.GetAttribute("Image");
				if (imageName!=string.Empty)
				{
                    // The image is loaded on every match but added only the first time its name is
                    // seen; later matches reuse the stored index.
                    Image oImage = Image.FromStream(ResourceLoader.GetFileStream(imageName));
					if (!m_hstIndices.Contains(imageName))
					{
						ilMain.Images.Add(oImage);
						m_hstIndices[imageName] = ilMain.Images.Count-1;
					}
					if (xButton.HasAttribute("SplitType"))
					{
						// Enum.Parse throws on a SplitType value it does not know; Horizontal goes
						// to ilHHalf and any other value to ilVHalf.
						SplitType eSplit = (SplitType)Enum.Parse(typeof(SplitType),xButton.GetAttribute("SplitType"));
						if (eSplit == SplitType.Horizontal)
						{
							if (!m_hstHIndices.Contains(imageName))
							{
								ilHHalf.Images.Add(oImage);
								m_hstHIndices[imageName] = ilHHalf.Images.Count-1;
							}
						}
						else
						{
							if (!m_hstVIndices.Contains(imageName))
							{
								ilVHalf.Images.Add(oImage);
								m_hstVIndices[imageName] = ilVHalf.Images.Count-1;
							}
						}
					}
				}
				// Read Image1
				imageName = xButton.GetAttribute("Image1");
				if (imageName!=string.Empty)
				{
                    Image oImage = Image.FromStream(ResourceLoader.GetFileStream(imageName));

					if (!m_hstIndices.Contains(imageName))
					{
						ilMain.Images.Add(oImage);
						m_hstIndices[imageName] = ilMain.Images.Count-1;
					}
					if (xButton.HasAttribute("SplitType"))
					{
						SplitType eSplit = (SplitType)Enum.Parse(typeof(SplitType),xButton.GetAttribute("SplitType"));
						if (eSplit == SplitType.Horizontal)
						{
							if (!m_hstHIndices.Contains(imageName))
							{
								ilHHalf.Images.Add(oImage);
								m_hstHIndices[imageName] = ilHHalf.Images.Count-1;
							}
						}
						else
						{
							if (!m_hstVIndices.Contains(imageName))
							{
								ilVHalf.Images.Add(oImage);
								m_hstVIndices[imageName] = ilVHalf.Images.Count-1;
							}
						}
					}
				}
			}

			// The drop-down arrow is a third of the button side wide; with s = 24 it is 8×24. At
			// most one such image is loaded, and it is always at index 0.
			ilDropDown.ImageSize = new Size((this.Height-m_iImageSizeShift)/3,this.Height-m_iImageSizeShift);
			ilDropDown.ColorDepth = ColorDepth.Depth32Bit;
			ilDropDown.Images.Clear();
			
			if (axToolbarDescription.HasAttribute("DropDownImage"))
			{
				Image oImage = Image.FromStream(ResourceLoader.GetFileStream(axToolbarDescription.GetAttribute("DropDownImage")));
				ilDropDown.Images.Add(oImage);
			}

			// Read toolbar desription
			panelMiddle.Controls.Clear();

			// The first element starts at the middle area's left edge, moved right by the corner
			// radius when the band border is rounded, so it stays clear of the curve.
			m_iNextElement = middleRect.X + ((m_Band != null) && (m_Band.Fill != null) && 
				(m_Band.Fill.Border != null) && 
				((m_Band.Fill.Border.Type == BorderType.RoundedRectangle) || (m_Band.Fill.Border.Type == BorderType.RoundedRectangle3D))?
				m_Band.Fill.Border.CornerRadius:0);
			// Only direct child elements are placed, in document order; element names other than
			// Button, Separator and ButtonDropDown are ignored.
			foreach (XmlNode xCommand in axToolbarDescription.ChildNodes)
			{
				if (xCommand.NodeType == XmlNodeType.Element)
				{
					XmlElement xElement = (XmlElement)xCommand;
					if (xElement.LocalName.Equals("Button"))
					{
						AddToolbarButton(xElement);
					}
					else 
						if (xElement.LocalName.Equals("Separator"))
					{
						AddSeparator();
					}
					else
						if (xElement.LocalName.Equals("ButtonDropDown"))
					{
						AddButtonDropDown(xElement);
					}
				}
			}
			panelMiddle.ResumeLayout();
		}

		/// <summary>
		/// Builds a standard button: width s and height s + 1, using the unsuffixed Image, Command
		/// and Tooltip attributes.
		/// </summary>
		private Button InitiateButton(XmlElement axButton, ToolTip aoToolTip)
		{
			return InitiateButton(axButton,new Size(this.Height-m_iImageSizeShift,this.Height-m_iImageSizeShift+1),string.Empty,aoToolTip);
		}

		/// <summary>
		/// Builds a flat button for one XML element. asSufix is empty or "1" and chooses between
		/// the Image/Command/Tooltip attributes and Image1/Command1/Tooltip1. The image name has to
		/// be indexed by SetStructure already, because a missing key returns null and the int cast
		/// throws.
		/// </summary>
		private Button InitiateButton(XmlElement axButton, Size aoSize, string asSufix, ToolTip aoToolTip)
		{
			Button oButton = new Button();
			oButton.FlatStyle = FlatStyle.Flat;
			// Zero alpha on both colors lets the band painted on the panel show through the flat
			// button.
			oButton.ForeColor = Color.FromArgb(0,Color.Transparent);
			if ((m_Band != null) && (m_Band.Fill != null))
				oButton.BackColor = Color.FromArgb(0,m_Band.Fill.Color);
			else
				oButton.BackColor = Color.FromArgb(0,m_BackColor);
			// A SplitType element uses the half-size list that matches its direction; otherwise
			// the full-size ilMain is used.
			if (axButton.HasAttribute("Image"+asSufix))
			{
				if (axButton.HasAttribute("SplitType"))
				{
					SplitType eSplit = (SplitType)Enum.Parse(typeof(SplitType),axButton.GetAttribute("SplitType"));
					if (eSplit == SplitType.Horizontal)
					{
						oButton.ImageList = this.ilHHalf;
						oButton.ImageIndex = (int)m_hstHIndices[axButton.GetAttribute("Image"+asSufix)];
					}
					else
					{
						oButton.ImageList = this.ilVHalf;
						oButton.ImageIndex = (int)m_hstVIndices[axButton.GetAttribute("Image"+asSufix)];
					}
				}
				else
				{
					oButton.ImageList = this.ilMain;
					oButton.ImageIndex = (int)m_hstIndices[axButton.GetAttribute("Image"+asSufix)];
				}
			}
			oButton.Size = aoSize;
            string commandName = axButton.GetAttribute("Command" + asSufix);
			// The command name becomes the button Name, which ToolbarButtonEventHandler switches
			// on, and the XML element in Tag lets handlers read their parameters.
			oButton.Name = commandName;
			oButton.Tag = axButton;
			// ExecuteCommand passes null here, so buttons that are never shown get no tooltip.
			if (aoToolTip != null)
			{
                // Whether the unsuffixed Tooltip attribute exists decides this branch, but the
                // suffixed value is read. That value plus ".ToolTip" is tried as a resource key,
                // and the attribute text itself is used when ResourceManager.GetString returns
                // null.
                if (axButton.HasAttribute("Tooltip"))
				{
                    string toolTipKey = resources.GetString(axButton.GetAttribute("Tooltip" + asSufix) + ".ToolTip");
                    if (toolTipKey != null)
                    {
                        aoToolTip.SetToolTip(oButton, toolTipKey);
                    }
                    else
                    {
                        aoToolTip.SetToolTip(oButton, axButton.GetAttribute("Tooltip" + asSufix));
                    }
				}
				else
				{						
                    // Without a Tooltip attribute the key is built from the command name, e.g.
                    // "cmdPrint.ToolTip".
                    aoToolTip.SetToolTip(oButton, resources.GetString(commandName + ".ToolTip"));
				}
			}
			// Every toolbar and popup button shares this single handler, which tells them apart by
			// Name.
			oButton.Click += new EventHandler(ToolbarButtonEventHandler);
			return oButton;
		}

		/// <summary>
		/// Adds one element at the cursor. A split element becomes two half-size buttons that share
		/// one full slot; e.g. s = 24 and Horizontal gives two 12×25 buttons at x and x + 12, and
		/// the cursor then moves 24 + 2.
		/// </summary>
		private void AddToolbarButton(XmlElement axButton)
		{
			Button oButton;
			if (axButton.HasAttribute("SplitType"))
			{
				SplitType eSplit = (SplitType)Enum.Parse(typeof(SplitType),axButton.GetAttribute("SplitType"));
				Size newSize;
				if (eSplit == SplitType.Horizontal)
				{
					newSize = new Size((this.Height-m_iImageSizeShift)/2,this.Height-m_iImageSizeShift+1);
				}
				else
				{
					newSize = new Size(this.Height-m_iImageSizeShift,(this.Height-m_iImageSizeShift)/2);
				}
				oButton = InitiateButton(axButton,newSize,string.Empty,this.ttMain);
				oButton.Location = new Point(m_iNextElement,m_iYLocation);
				panelMiddle.Controls.Add(oButton);
				// The second half uses the "1" attributes, so it can run a different command with
				// a different image.
				oButton = InitiateButton(axButton,newSize,"1",this.ttMain);
				if (eSplit == SplitType.Horizontal)
				{
					oButton.Location = new Point(m_iNextElement+newSize.Width,m_iYLocation);
				}
				else
				{
					oButton.Location = new Point(m_iNextElement,m_iYLocation+newSize.Height);
				}
				panelMiddle.Controls.Add(oButton);
				m_iNextElement = m_iNextElement + this.Height-m_iImageSizeShift + m_iDistance;
				return;
			}
			// A normal button is s wide, so the cursor advances by s + m_iDistance, e.g. 24 + 2 =
			// 26.
			oButton = InitiateButton(axButton,this.ttMain);
			oButton.Location = new Point (m_iNextElement,m_iYLocation);
			m_iNextElement = m_iNextElement + oButton.Size.Width + m_iDistance;
			panelMiddle.Controls.Add(oButton);
		}

		/// <summary>
		/// A separator is a 2-pixel-wide sunken label as tall as a button; the cursor advances 2 +
		/// m_iDistance.
		/// </summary>
		private void AddSeparator()
		{
			Label oLabel = new Label();
			oLabel.BorderStyle = BorderStyle.Fixed3D;
			oLabel.Size = new Size (2,(this.Height-m_iImageSizeShift));
			oLabel.Location = new Point(m_iNextElement,m_iYLocation);
			m_iNextElement = m_iNextElement + oLabel.Size.Width + m_iDistance;
			panelMiddle.Controls.Add(oLabel);
		}

		/// <summary>
		/// Draws the main image and the drop-down arrow side by side into one bitmap; width = image
		/// width + arrow width + 1, e.g. 24 + 8 + 1 = 33 pixels.
		/// </summary>
		private void AddButtonDropDown(XmlElement axButton)
		{
			Button oButton = InitiateButton(axButton,this.ttMain);
			oButton.Size = new Size(ilMain.Images[oButton.ImageIndex].Width + (this.ilDropDown.Images.Count > 0?
				this.ilDropDown.Images[0].Width:0) + 1,
				this.Height-m_iImageSizeShift+1);
			oButton.Location = new Point(m_iNextElement,m_iYLocation);
			Bitmap oBitmap = new Bitmap(oButton.Size.Width,this.Height-m_iImageSizeShift);
			Graphics oGraphics = Graphics.FromImage(oBitmap);
			oGraphics.DrawImage(ilMain.Images[oButton.ImageIndex],new Point(0,0));
			if (this.ilDropDown.Images.Count > 0)
			{
				oGraphics.DrawImage(ilDropDown.Images[0],new Point(ilMain.Images[oButton.ImageIndex].Width+1,0));
			}
			// The ImageList is cleared so the button shows the combined bitmap through its Image
			// property instead.
			oButton.ImageList = null;
			oButton.Image = oBitmap;
			panelMiddle.Controls.Add(oButton);
			m_iNextElement = m_iNextElement + oButton.Size.Width + m_iDistance;
		}

		/// <summary>
		/// Opens a borderless form under the clicked drop-down button, holding a grid of buttons
		/// built from the element's Button children.
		/// </summary>
		private void PrepareToolbarPopup(Button aoButton)
		{
			Control prevControl = null;
			int index = panelMiddle.Controls.IndexOf(aoButton);
			if (index > 0)
			{
				prevControl = panelMiddle.Controls[panelMiddle.Controls.IndexOf(aoButton)-1];
			}
			
			// Create popup form
			m_PopupForm = new Form();
			m_PopupForm.FormBorderStyle= FormBorderStyle.None;

			// Calculate the form location
			int x = 0;
			int y = -4;
			Control oControl;
			// Walks up the parent chain and adds each control's location to reach screen
			// coordinates. For a Form it also adds half the horizontal frame size and the whole
			// non-client height, to step past its border and caption.
			for (oControl = aoButton.Parent;oControl != null;oControl = oControl.Parent)
			{
				if (oControl is Form)
				{
					x += oControl.Location.X + ((oControl.Size.Width - oControl.ClientSize.Width)/2);
					y += oControl.Location.Y + (oControl.Size.Height - oControl.ClientSize.Height);
				}
				else
				{
					x += oControl.Location.X;
					y += oControl.Location.Y;
				}
			}
			int buttonHeight = this.Height-m_iImageSizeShift;
			// A button whose Text is "u" places the popup under the control before it, when there
			// is one.
			x += ((aoButton.Text.Equals("u") && (prevControl != null))?prevControl.Location.X:aoButton.Location.X);
			y += aoButton.Location.Y + buttonHeight;

			m_PopupForm.StartPosition = FormStartPosition.Manual;
			m_PopupForm.Location = new Point(x,y);
			m_PopupForm.BackColor = this.BackColor;
			Panel oPopupPanel = new Panel();
			oPopupPanel.Dock = DockStyle.Fill;
			oPopupPanel.BorderStyle = BorderStyle.FixedSingle;
			oPopupPanel.BackColor = this.BackColor;
			m_PopupForm.Controls.Add(oPopupPanel);

			m_PopupComponents = new Container();
			m_PopupComponents.Add(m_PopupForm);

			// Create popup tooltips
			ToolTip oPopupTooltip = new ToolTip(m_PopupForm.Container);
			// Create a plane buttons
			XmlElement xButtonGroup = (XmlElement)aoButton.Tag;
			XmlNodeList xChildButtons = xButtonGroup.SelectNodes("Button");
			// Calculate buttons size
			int horButtonCount = (int)Math.Ceiling(Math.Sqrt(xChildButtons.Count));
			int verButtonCount = (int)Math.Ceiling(((double)xChildButtons.Count)/horButtonCount);
			int formWidth = horButtonCount * buttonHeight + (horButtonCount + 2) * m_iDistance;
			int formHeight = verButtonCount * buttonHeight + (verButtonCount + 2) * m_iDistance;
			m_PopupForm.Size = new Size(formWidth,formHeight);
			IEnumerator xEnumerator = xChildButtons.GetEnumerator();
			for (int i=0;i<verButtonCount;i++)
			{
				for (int j=0;j<horButtonCount;j++)
				{
					// The last row can be partly empty; the loop stops once the children run out.
					if (!xEnumerator.MoveNext())
						break;
					XmlElement myButton = (XmlElement)xEnumerator.Current;
					Button oButton = InitiateButton(myButton,oPopupTooltip);
					oButton.Location = new Point (m_iDistance + j*(buttonHeight+m_iDistance),m_iDistance + i*(buttonHeight+m_iDistance));
					oPopupPanel.Controls.Add(oButton);
				}
			}
			// The popup closes itself as soon as it loses activation, e.g. when the user clicks
			// elsewhere.
			m_PopupForm.Deactivate +=new EventHandler(ClosePopup);
			m_PopupForm.Visible = true;
			// Check if parameters.Window is outside screan
			Rectangle wa = SystemInformation.WorkingArea;
			if (x + formWidth > wa.X + wa.Width)
			{
				x = wa.X + wa.Width - formWidth;
			}
			if (y + formHeight > wa.Y + wa.Height)
			{
				y = wa.Y + wa.Height - formHeight;
			}
			m_PopupForm.Location = new Point(x,y);
			m_PopupForm.Size = new Size(formWidth,formHeight);

			m_PopupForm.Focus();
		}

		/// <summary>
		/// Close the popup window.
		/// </summary>
		/// <param name="sender">The sender of the event.</param>
		/// <param name="e">The EventArgs object containing the information.</param>
		private void ClosePopup(object sender,EventArgs e)
		{
			// The null check makes repeated calls harmless; command handlers call this with null
			// arguments whether or not a popup is open.
			if (m_PopupForm != null)
			{
				m_PopupForm.Hide();
				m_PopupComponents.Dispose();
				m_PopupForm = null;
			}
		}
        
		/// <summary>
		/// Runs a command. If BeforeCommand returns false, nothing else happens, not even
		/// AfterCommand. An unknown Name matches no case, but the refresh and AfterCommand still
		/// run.
		/// </summary>
		private void ToolbarButtonEventHandler(Object sender, EventArgs e) 
		{
			Button btnClicked = (Button) sender;
			bool bDefault = true;
			if (this.BeforeCommand != null)
			{
				bDefault = this.BeforeCommand(btnClicked,new CommandEventArgs(btnClicked));
			}
			if (bDefault)
			{
				string sCommand = btnClicked.Name;
                switch (sCommand)
                {
                    case "cmdPrint":
                        cmdPrint_CommandProcessor(sender, e); break;
                    case "cmdPrintPreview":
                        cmdPrintPreview_CommandProcessor(sender, e); break;
                    case "cmdReloadData":
                        cmdReloadData_CommandProcessor(sender, e); break;
                    case "cmdSaveImage":
                        cmdSaveImage_CommandProcessor(sender, e); break;
                    case "cmdPrepareDropDown":
                        cmdPrepareDropDown_CommandProcessor(sender, e); break;
                    case "cmdChangeChartType":
                        cmdChangeChartType_CommandProcessor(sender, e); break;
                    case "cmdChangeLegend":
                        cmdChangeLegend_CommandProcessor(sender, e); break;
                    case "cmdLoadTheme":
                        cmdLoadTheme_CommandProcessor(sender, e); break;
                    case "cmdLoadThemeFromFile":
                        cmdLoadThemeFromFile_CommandProcessor(sender, e); break;
                    case "cmdParameters":
                        cmdParameters_CommandProcessor(sender, e); break;
                    case "cmdChangeUp":
                        cmdChangeUp_CommandProcessor(sender, e); break;
                    case "cmdChangeDown":
                        cmdChangeDown_CommandProcessor(sender, e); break;
                    case "cmdSwitch3D":
                        cmdSwitch3D_CommandProcessor(sender, e); break;
                    case "cmdChangeAppearance":
                        cmdChangeAppearance_CommandProcessor(sender, e); break;
                    case "cmdChangeValueUp":
                        cmdChangeValueUp_CommandProcessor(sender, e); break;
                    case "cmdChangeValueDown":
                        cmdChangeValueDown_CommandProcessor(sender, e); break;
                }
				btnClicked.Refresh();
				// The chart is regenerated and redrawn only when an AfterCommand handler exists
				// and returns true.
				if ((this.AfterCommand != null) && (this.AfterCommand(btnClicked,new CommandEventArgs(btnClicked))))
				{
					if (m_ChartControl != null)
					{
						m_ChartControl.RegenerateLayout(true);
						m_ChartControl.Draw();
					}
				}
			}
		}

		/// <summary>
		/// Execute command that is described by the XML element.
		/// </summary>
		/// <param name="axCommand">XML element with the description of the command.</param>
		public void ExecuteCommand(XmlElement axCommand)
		{
			// Builds a throwaway button for the element so the handlers see the same Name and Tag
			// as a real click. The button has no parent and no tooltip, and any Image attribute
			// must already be indexed.
			Button oButton = InitiateButton(axCommand,null);
			ToolbarButtonEventHandler(oButton,null);
			oButton.Dispose();
		}

		/// <summary>
		/// Handles the painting of the panel.
		/// </summary>
		/// <param name="sender">The sender of the event.</param>
		/// <param name="e">The PaintEventArgs object containing the graphical information about painting the control.</param>
		private void OnPaintPannel(object sender, System.Windows.Forms.PaintEventArgs e)
		{ 
			// Fills the panel with the parent's back color, then stretches the band bitmap over
			// the whole panel.
			Control oControl = (Control)sender;
			// Create a local version of the graphics object for the PictureBox.
			Graphics g = e.Graphics;
			// Draw part of the parent background
			SolidBrush brush = new SolidBrush(this.Parent.BackColor);
			Rectangle destRect = new Rectangle(new Point(0,0),oControl.Size);
			g.FillRectangle(brush,destRect);

			// Draw the band
			if ((m_BandRegion != null) && (m_BandRegion.RegionBitmap != null))
			{
				g.DrawImage(m_BandRegion.RegionBitmap,destRect);
			}
		}

		/// <summary>
		/// Rebuilds the band region at the new panel size and draws it straight onto the panel's
		/// window. It then refreshes each child so the buttons repaint over the new background.
		/// </summary>
		private void panelMiddle_Resize(object sender, EventArgs e)
		{
			Graphics g = Graphics.FromHwnd(this.panelMiddle.Handle);
			SolidBrush brush = new SolidBrush(this.Parent.BackColor);
			Rectangle destRect = new Rectangle(new Point(0,0),this.panelMiddle.Size);
			g.FillRectangle(brush,destRect);

			if ((m_BandRegion != null) && (m_BandRegion.RegionBitmap != null))
				this.m_BandRegion.Dispose();
			m_BandRegion = new BandRegion(null,null,destRect.Size,m_Band);
			m_BandRegion.Prepare();
			if (m_BandRegion.RegionBitmap != null)
			{
				if (m_Band.Fill != null)
				{
					Region oPath = BandRegion.GetInternalRegion(m_BandRegion.RegionBitmap);
					BandRegion.Fill(m_BandRegion,oPath,m_Band.Fill,true);
				}
				g.DrawImage(m_BandRegion.RegionBitmap,destRect);
				foreach (Control oControl in this.panelMiddle.Controls)
				{
					oControl.Refresh();
				}
			}
		}

		#region Default command handler functions

		/// <summary>
		/// Draws the chart image at the top-left of the page margins. Each side is capped by the
		/// margin, so an oversized image is squeezed per axis; e.g. 1000×500 within 800×1000 is
		/// drawn at 800×500.
		/// </summary>
		private void PrintChartPage(object sender, System.Drawing.Printing.PrintPageEventArgs e) 
		{
			Graphics g = e.Graphics;
			Rectangle destRect = new Rectangle(e.MarginBounds.Location,
				new Size(Math.Min(this.m_ChartControl.Image.Width,e.MarginBounds.Width),
				Math.Min(this.m_ChartControl.Image.Height,e.MarginBounds.Height)));
			
			g.DrawImage(m_ChartControl.Image,destRect);
		}

		private void cmdPrint_CommandProcessor(object sender, EventArgs e)
		{
			// The print document is created once and reused, so PrintChartPage is attached only
			// once across print and preview.
			if (printDoc == null)
			{
				printDoc = new PrintDocument();
				printDoc.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.PrintChartPage);
			}
			
			PrintDialog pd = new PrintDialog();
			pd.Document = printDoc;
			DialogResult drRes = pd.ShowDialog();
			
			if (drRes == DialogResult.OK)
			{
				printDoc.Print();
			}

		}

		private void cmdPrintPreview_CommandProcessor(object sender, EventArgs e)
		{
			if (printDoc == null)
			{
				printDoc = new PrintDocument();
				printDoc.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.PrintChartPage);
			}

			PrintPreviewDialog pd = new PrintPreviewDialog();
			pd.Document = printDoc;
			pd.ShowDialog();
		}

		private void cmdReloadData_CommandProcessor(object sender, EventArgs e)
		{
			// The host reloads data into the chart document's root element; the chart is redrawn
			// only when ReloadData returns true.
			if ((this.ReloadData != null) && (m_xmlChartDocument != null) && 
				(this.ReloadData(m_xmlChartDocument.DocumentElement)))
			{
				if (m_ChartControl != null)
				{
					m_ChartControl.RegenerateLayout(true);
					m_ChartControl.Draw();
				}
			}
		}

		private void cmdSaveImage_CommandProcessor(object sender, EventArgs e)
		{
			SaveFileDialog saveDlg = new SaveFileDialog();
			saveDlg.Filter = "BMP (*.bmp)|*.bmp|GIF (*.gif)|*.gif|JPEG (*.jpg)|*.jpg|PNG (*.png)|*.png|TIFF (*.tiff)|*.tiff|WMF (*.wmf)|*.wmf";
			DialogResult dr = saveDlg.ShowDialog();
			
			if (dr == DialogResult.OK)
			{
				ImageFormat imgFormat = ImageFormat.Bmp;
				// FilterIndex is 1-based and follows the order of the Filter string; Bmp is kept
				// when no case matches.
				switch (saveDlg.FilterIndex)
				{
					case 1:
						imgFormat = ImageFormat.Bmp;
						break;
					case 2:
						imgFormat = ImageFormat.Gif;
						break;
					case 3:
						imgFormat = ImageFormat.Jpeg;
						break;
					case 4:
						imgFormat = ImageFormat.Png;
						break;
					case 5:
						imgFormat = ImageFormat.Tiff;
						break;
					case 6:
						imgFormat = ImageFormat.Wmf;
						break;
				}
				this.m_ChartControl.Image.Save(saveDlg.FileName,imgFormat);
			}
		}

		private void cmdPrepareDropDown_CommandProcessor(object sender, EventArgs e)
		{
			Button btnClicked = (Button) sender;
			PrepareToolbarPopup(btnClicked);
		}

		private void cmdChangeChartType_CommandProcessor(object sender, EventArgs e)
		{
			// Closes any open popup first, since chart-type buttons normally live in one; a blank
			// ChartType attribute changes nothing, and only the first chart is affected.
			ClosePopup(null,null);
			Button btnClicked = (Button) sender;

			XmlElement xButton = (XmlElement)btnClicked.Tag;
			if (!xButton.GetAttribute("ChartType").Trim().Equals(string.Empty))
			{
				ChartType eChartType = (ChartType)Enum.Parse(typeof(ChartType),
					xButton.GetAttribute("ChartType"));
				m_ChartControl.Charts[0].Layout.Type =
					eChartType;
			}
		}

		private void cmdChangeLegend_CommandProcessor(object sender, EventArgs e)
		{
			ClosePopup(null,null);
			Button btnClicked = (Button) sender;

			XmlElement xButton = (XmlElement)btnClicked.Tag;
			if (!xButton.GetAttribute("Legend").Trim().Equals(string.Empty))
			{
				LegendPlacement eLegend = (LegendPlacement)Enum.Parse(typeof(LegendPlacement),
					xButton.GetAttribute("Legend"));
				Legend oLegend = m_ChartControl.Charts[0].Layout.Legend;
				if (oLegend != null)
				{
					oLegend.Placement = eLegend;
				}
			}
		}

		private void cmdLoadTheme_CommandProcessor(object sender, EventArgs e)
		{
			Button btnClicked = (Button) sender;
			XmlElement xButton = (XmlElement)btnClicked.Tag;
			if (m_xmlChartDocument != null)
			{
				XmlElement xLayout = (XmlElement)m_xmlChartDocument.SelectSingleNode("//Layout");
				if (xLayout != null)
				{
					// A named Theme attribute loads that theme; without it, the theme is copied
					// from a Layout element nested in the button element.
					if (!xButton.GetAttribute("Theme").Trim().Equals(string.Empty))
					{
						Cylarel.Chart.Layouts.Layout.LoadTheme(xButton.GetAttribute("Theme"),xLayout);
					}
					else
					{
						XmlElement xTheme = (XmlElement)xButton.SelectSingleNode("Layout");
						Cylarel.Chart.Layouts.Layout.CopyTheme(xTheme,xLayout);
					}
					if (m_ChartControl != null)
					{
						m_ChartControl.RegenerateLayout(true);
						m_ChartControl.Draw();
					}
				}
			}
			ClosePopup(null,null);
		}

		private void cmdLoadThemeFromFile_CommandProcessor(object sender, EventArgs e)
		{
			OpenFileDialog openFileDialog = new OpenFileDialog();
			openFileDialog.Filter = "Theme (*.xml)|*.xml|All Files (*.*)|*.*";
			DialogResult dr = openFileDialog.ShowDialog();
			if (dr == DialogResult.OK)
			{
				Cylarel.Chart.Layouts.Layout.LoadTheme(openFileDialog.FileName,this.m_xmlChartDocument.DocumentElement);
				if (m_ChartControl != null)
				{
					m_ChartControl.RegenerateLayout(true);
					m_ChartControl.Draw();
				}
			}
		}

		private void cmdParameters_CommandProcessor(object sender, EventArgs e)
		{
			Button btnClicked = (Button) sender;
			ChartParametersForm myForm = new ChartParametersForm();
			myForm.ChartLayout = this.m_xmlChartDocument.DocumentElement;
			myForm.Chart = m_ChartControl;
			myForm.Show();
		}

		/// <summary>
		/// Param1 is an XPath to an element, Param2 an attribute name and Param3 the step added to
		/// that attribute's numeric value.
		/// </summary>
		private void cmdChangeUp_CommandProcessor(object sender, EventArgs e)
		{
			Button btnClicked = (Button) sender;
			XmlElement xButton = (XmlElement)btnClicked.Tag;
			string parametersPath = xButton.GetAttribute("Param1");
			string attributeName = xButton.GetAttribute("Param2");
			double step = ResourceLoader.GetDouble(xButton.GetAttribute("Param3"),0);
			
			if (m_xmlChartDocument != null)
			{
				XmlElement xTmp = (XmlElement)m_xmlChartDocument.SelectSingleNode(parametersPath);
				// Missing path segments are created. For "//Chart/Axis/X", if only Chart/Axis
				// exists: i starts at 3 and is trimmed once to 2, then one X element is appended.
				// If no segment matches, nothing changes.
				if (xTmp == null)  // if paths dosn't exist create it
				{
					string prefix = "";
					if (parametersPath.StartsWith("//"))
					{
						prefix = "//";
						parametersPath = parametersPath.Substring(2);
					}
					string[] pathElements = parametersPath.Split('/');
					int i = pathElements.Length;
					while (((xTmp = (XmlElement)m_xmlChartDocument.SelectSingleNode(prefix+parametersPath)) == null) &&(parametersPath.IndexOf("/")>-1))
					{
						parametersPath = parametersPath.Substring(0,parametersPath.LastIndexOf("/"));
						i--;
					}
					if (xTmp != null)
					{
						for (;i<pathElements.Length;i++)
						{
							xTmp = (XmlElement)xTmp.AppendChild(m_xmlChartDocument.CreateElement(pathElements[i]));
						}
					}
				}
				if (xTmp != null)
				{
					// The current value is read with 0 as the fallback argument, and the sum is
					// written back using the current culture's number format.
					double value = ResourceLoader.GetDouble(xTmp.GetAttribute(attributeName),0) + step;
					xTmp.SetAttribute(attributeName,value.ToString());					
					if (m_ChartControl != null)
					{
						m_ChartControl.RegenerateLayout(true);
						m_ChartControl.Draw();
					}
				}
			}
		}

		/// <summary>
		/// Same as cmdChangeUp_CommandProcessor, including creating missing path segments, except
		/// that the step is subtracted.
		/// </summary>
		private void cmdChangeDown_CommandProcessor(object sender, EventArgs e)
		{
			Button btnClicked = (Button) sender;
			XmlElement xButton = (XmlElement)btnClicked.Tag;
			string parametersPath = xButton.GetAttribute("Param1");
			string attributeName = xButton.GetAttribute("Param2");
			double step = ResourceLoader.GetDouble(xButton.GetAttribute("Param3"),0);
			
			if (m_xmlChartDocument != null)
			{
				XmlElement xTmp = (XmlElement)m_xmlChartDocument.SelectSingleNode(parametersPath);
				if (xTmp == null)  // if paths dosn't exist create it
				{
					string prefix = "";
					if (parametersPath.StartsWith("//"))
					{
						prefix = "//";
						parametersPath = parametersPath.Substring(2);
					}
					string[] pathElements = parametersPath.Split('/');
					int i = pathElements.Length;
					while (((xTmp = (XmlElement)m_xmlChartDocument.SelectSingleNode(prefix+parametersPath)) == null) &&(parametersPath.IndexOf("/")>-1))
					{
						parametersPath = parametersPath.Substring(0,parametersPath.LastIndexOf("/"));
						i--;
					}
					if (xTmp != null)
					{
						for (;i<pathElements.Length;i++)
						{
							xTmp = (XmlElement)xTmp.AppendChild(m_xmlChartDocument.CreateElement(pathElements[i]));
						}
					}
				}
				if (xTmp != null)
				{
					double value = ResourceLoader.GetDouble(xTmp.GetAttribute(attributeName),0) - step;
					xTmp.SetAttribute(attributeName,value.ToString());					
					if (m_ChartControl != null)
					{
						m_ChartControl.RegenerateLayout(true);
						m_ChartControl.Draw();
					}
				}
			}
		}

		private void cmdSwitch3D_CommandProcessor(object sender, EventArgs e)
		{
			Button btnClicked = (Button) sender;
			
			XmlElement xButton = (XmlElement)btnClicked.Tag;
			
			if (m_xmlChartDocument != null)
			{
				XmlElement xLayout = (XmlElement)m_xmlChartDocument.SelectSingleNode("//Layout");
				if (xLayout != null)
				{
					// A Layout element without a Type attribute is treated as Area; the type then
					// flips between its 3D and 2D forms.
					ChartType oType = (xLayout.HasAttribute("Type"))?
						(ChartType)Enum.Parse(typeof(ChartType),xLayout.GetAttribute("Type")):
						ChartType.Area;
					if (Cylarel.Chart.Layouts.Layout.TypeIs3D(oType))
					{
						xLayout.SetAttribute("Type",Enum.GetName(typeof(ChartType),
							Cylarel.Chart.Layouts.Layout.Get2DChart(oType)));
					}
					else
					{
						xLayout.SetAttribute("Type",Enum.GetName(typeof(ChartType),
							Cylarel.Chart.Layouts.Layout.Get3DChart(oType)));
					}
					if (m_ChartControl != null)
					{
						m_ChartControl.RegenerateLayout(true);
						m_ChartControl.Draw();
					}
				}
			}
		}

		/// <summary>
		/// Calls ShowParameters on a region bound to the band's layout element, then re-reads the
		/// Band from that element so any edits take effect. It repaints the background and rebuilds
		/// every button through SetStructure.
		/// </summary>
		private void cmdChangeAppearance_CommandProcessor(object sender, EventArgs e)
		{
			Rectangle destRect = new Rectangle(new Point(0,0),this.panelMiddle.Size);

			// Without a band there is nothing to edit, so the command does nothing.
			if (m_Band == null)
				return;
			BandRegion myBandRegion = new BandRegion(null,null,destRect.Size,m_Band);
			myBandRegion.m_xRegionElement = m_Band.LayoutElement;
			myBandRegion.ShowParameters(false);

			m_Band = new Band(m_Band.LayoutElement,null);
			myBandRegion = new BandRegion(null,null,destRect.Size,m_Band);

			Graphics g = Graphics.FromHwnd(this.panelMiddle.Handle);
			SolidBrush brush = new SolidBrush(this.Parent.BackColor);
			g.FillRectangle(brush,destRect);
			myBandRegion.Prepare();
			if (myBandRegion.RegionBitmap != null)
			{
				if (m_Band.Fill != null)
				{
					Region oPath = BandRegion.GetInternalRegion(myBandRegion.RegionBitmap);
					BandRegion.Fill(myBandRegion,oPath,m_Band.Fill,true);
				}
				g.DrawImage(myBandRegion.RegionBitmap,destRect);
				myBandRegion.DisposeBitmap();
			}

			SetStructure(m_xToolbar);
		}

		/// <summary>
		/// Param1 is a dotted property path on the Layout of chart number Param2, and Param3 is the
		/// step. For "A.B", property A is read from the Layout and then B from that value; each
		/// intermediate value must be a BaseLayoutComponent.
		/// </summary>
		private void cmdChangeValueUp_CommandProcessor(object sender, EventArgs e)
		{
			Button btnClicked = (Button) sender;
			XmlElement xButton = (XmlElement)btnClicked.Tag;
			string attributeName = xButton.GetAttribute("Param1");
			int layoutIndex = ResourceLoader.GetInteger(xButton.GetAttribute("Param2"),0);
			double step = ResourceLoader.GetDouble(xButton.GetAttribute("Param3"),0);
			Layout oLayout = m_ChartControl.Charts[layoutIndex].Layout;
			PropertyInfo pi;
			Type oType = typeof(Layout);
			BaseLayoutComponent oElement = oLayout;
			while (attributeName.IndexOf(".")>-1)
			{
				string tmpName = attributeName.Substring(0,attributeName.IndexOf("."));
				pi = oType.GetProperty(tmpName);
				// An unknown segment name cancels the whole change.
				if (pi == null)
				{
					oType = null;
					break;
				}
				oElement = (BaseLayoutComponent)pi.GetValue(oElement,null);
				oType = oElement.GetType();
				attributeName = attributeName.Substring(attributeName.IndexOf(".")+1);
			}
			if (oType != null)
			{
				pi = oType.GetProperty(attributeName);
				if (pi != null)
				{
					object oValue = pi.GetValue(oElement,null);
					// For int properties the step is truncated first, so 1.5 adds 1; values of any
					// type other than int, float or double are set back unchanged.
					if (oValue is int)
					{
						oValue = (int)oValue + (int)step;
					}
					else
						if (oValue is float)
					{
						oValue = (float)oValue + (float)step;
					}
					else
						if (oValue is double)
					{
						oValue = (double)oValue + (double)step;
					}
					pi.SetValue(oElement,oValue,null);
				}
			}
		}

		/// <summary>
		/// Same path walk as cmdChangeValueUp_CommandProcessor, with the step subtracted instead of
		/// added.
		/// </summary>
		private void cmdChangeValueDown_CommandProcessor(object sender, EventArgs e)
		{
			Button btnClicked = (Button) sender;
			XmlElement xButton = (XmlElement)btnClicked.Tag;
			string attributeName = xButton.GetAttribute("Param1");
			int layoutIndex = ResourceLoader.GetInteger(xButton.GetAttribute("Param2"),0);
			double step = ResourceLoader.GetDouble(xButton.GetAttribute("Param3"),0);
			Layout oLayout = m_ChartControl.Charts[layoutIndex].Layout;
			PropertyInfo pi;
			Type oType = typeof(Layout);
			BaseLayoutComponent oElement = oLayout;
			while (attributeName.IndexOf(".")>-1)
			{
				string tmpName = attributeName.Substring(0,attributeName.IndexOf("."));
				pi = oType.GetProperty(tmpName);
				if (pi == null)
				{
					oType = null;
					break;
				}
				oElement = (BaseLayoutComponent)pi.GetValue(oElement,null);
				oType = oElement.GetType();
				attributeName = attributeName.Substring(attributeName.IndexOf(".")+1);
			}
			if (oType != null)
			{
				pi = oType.GetProperty(attributeName);
				if (pi != null)
				{
					object oValue = pi.GetValue(oElement,null);
					if (oValue is int)
					{
						oValue = (int)oValue - (int)step;
					}
					else
						if (oValue is float)
					{
						oValue = (float)oValue - (float)step;
					}
					else
						if (oValue is double)
					{
						oValue = (double)oValue - (double)step;
					}
					pi.SetValue(oElement,oValue,null);
				}
			}
		}

		#endregion

		#region Properties

		/// <summary>
		/// The chart XML that the reload, theme, step and 3D commands read and change.
		/// </summary>
		public XmlDocument ChartDocument
		{
			get
			{
				return m_xmlChartDocument;
			}
			set
			{
				m_xmlChartDocument = value;
			}
		}

		/// <summary>
		/// Gets/Sets the chart control.
		/// </summary>
		public WinForms.ChartControl Chart
		{
			get
			{
				return m_ChartControl;
			}
			set
			{
				m_ChartControl = value;
			}
		}

		/// <summary>
		/// The band parsed by SetStructure; null when the description has no Band element.
		/// </summary>
		public Band Band
		{
			get
			{
				return m_Band;
			}
		}

		/// <summary>
		/// Gets/Sets toolbar background color.
		/// </summary>
		[
			Category("Appearance"),
			Description("Toolbar background color.")
		]
		public Color BackgroundColor
		{
			get
			{
				return m_BackColor;
			}
			set
			{
				// Also used as the button background when no band fill is present, so set it
				// before SetStructure builds the buttons.
				m_BackColor = value;
				this.panelMiddle.BackColor = value;
			}
		}

		#endregion
	}
}
