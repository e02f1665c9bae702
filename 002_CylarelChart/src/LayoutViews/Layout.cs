/*
 * Four WinForms editor panels, one each for a chart label, band, annotation and region style, all
 * built on LayoutBaseView. Each constructor builds its controls, binds any enum combo boxes, adds
 * the view's icon to m_ImageList, and then calls SetEvents on the finished Controls collection.
 * Editable controls carry Tag strings such as "Format", "Top" or "Fill". InitiateView calls the
 * base first and only then casts m_oViewData to the layout type. It registers nested StyleView or
 * FillView panels in m_dctChildView, keyed by the child object they edit. ShowView refreshes state
 * from the same object, and the context-menu Delete items end in DeleteViewNode.
 */
using System;
using System.Drawing;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;
using Cylarel.Chart.TreeView;
using Cylarel.TreeView;
using Cylarel.Chart.Layouts;

namespace Cylarel.Chart.LayoutViews
{
	using Resource = Cylarel.Chart.Resources.Messages;
	/// <summary>
	/// Label Layout View.
	/// </summary>
	/// <remarks><seealso cref="Label"/></remarks>
	public class LabelView : LayoutBaseView
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// Its range is set in InitializeComponent: -360 to 360 in steps of 5, because the last int
		/// of the Minimum array sets the decimal's sign bit.
		/// </summary>
		private System.Windows.Forms.NumericUpDown nudEscapement;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox txtFormat;
		private Cylarel.Chart.LayoutViews.StyleView m_StyleView;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.ComboBox cbAlign;
		private System.Windows.Forms.Button cmdExternalFormat;

		/// <summary>
		/// Constructor
		/// </summary>
		public LabelView()
		{
			InitializeComponent();

			// DisplayMember and ValueMember are assigned before DataSource, so the combo binds
			// with these member names from the start; the list comes from
			// System.Windows.TextAlignment, with display text from the Messages resources.
			cbAlign.DisplayMember	= "DisplayText"; 
			cbAlign.ValueMember		= "Value"; 
			cbAlign.DataSource		= ChartUtilities.ConvertEnumForBinding(typeof(System.Windows.TextAlignment), Resource.ResourceManager ); 

			// Add icon to the list.
			m_ImageList.Add(Resources.Images.Label);

			// Add event handler to control on control for current form.
			SetEvents(this.Controls);

		}

		/// <summary>
		/// Registers m_StyleView as the child view that edits this label's Style object.
		/// </summary>
		public override void InitiateView(object objLabel, TreeNode treeNodeSender, bool bChild)
		{
			base.InitiateView(objLabel, treeNodeSender, bChild);

			Layouts.Label lbl = (Layouts.Label) m_oViewData;
			m_dctChildView[lbl.Style] = new Cylarel.TreeView.DataViewDef(m_StyleView);
		}

		public override string ViewName
		{
			get
			{
				return Resource.ResourceManager.GetString("LabelView");
			}
		}

		/// <summary>
		/// Opens an external format editor, but only for a label whose parent component is an
		/// AxisDecoration and only when the hosting form implements IExternalEditorCaller; in every
		/// other case nothing happens.
		/// </summary>
		private void cmdExternalFormat_Click(object sender, EventArgs e)
		{
			BaseLayoutComponent bc = ((BaseLayoutComponent) m_oViewData).Parent;

			if (bc != null)
			{
				Form f = this.ParentForm;
				
				// Open format editor for axis decoration.
				if (f != null && f is IExternalEditorCaller)
				{
					// find information in layout tree to get resource for element.
					string name = null;
					
					// For example, a label under an AxisDecoration gets
					// "Charts.Chart.Layout.AxisDecoration.Label.Format"; any other parent leaves
					// name null.
					if ( bc is AxisDecoration)
						name = "Charts.Chart.Layout.AxisDecoration.Label.Format";
					
					// Short-circuiting skips CallExternalEditor when name is null; only a true
					// result leads to ValueChanged being invoked with txtFormat as the sender.
					if (name != null && ((IExternalEditorCaller) f).CallExternalEditor(name,  txtFormat))
					{
						ValueChanged(txtFormat, null);
					}
				}
			}

		}

		#region Component Designer generated code
		/// <summary>
		/// Clean the resources.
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

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LabelView));
			this.label1 = new System.Windows.Forms.Label();
			this.nudEscapement = new System.Windows.Forms.NumericUpDown();
			this.label2 = new System.Windows.Forms.Label();
			this.txtFormat = new System.Windows.Forms.TextBox();
			this.m_StyleView = new Cylarel.Chart.LayoutViews.StyleView();
			this.label3 = new System.Windows.Forms.Label();
			this.cbAlign = new System.Windows.Forms.ComboBox();
			this.cmdExternalFormat = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.nudEscapement)).BeginInit();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AccessibleDescription = null;
			this.label1.AccessibleName = null;
			resources.ApplyResources(this.label1, "label1");
			this.label1.Font = null;
			this.label1.Name = "label1";
			// 
			// nudEscapement
			// 
			this.nudEscapement.AccessibleDescription = null;
			this.nudEscapement.AccessibleName = null;
			resources.ApplyResources(this.nudEscapement, "nudEscapement");
			this.nudEscapement.Font = null;
			this.nudEscapement.Increment = new System.Decimal(new int[] {
																			5,
																			0,
																			0,
																			0});
			this.nudEscapement.Maximum = new System.Decimal(new int[] {
																		  360,
																		  0,
																		  0,
																		  0});
			this.nudEscapement.Minimum = new System.Decimal(new int[] {
																		  360,
																		  0,
																		  0,
																		  -2147483648});
			this.nudEscapement.Name = "nudEscapement";
			this.nudEscapement.Tag = "Rotation";
			// 
			// label2
			// 
			this.label2.AccessibleDescription = null;
			this.label2.AccessibleName = null;
			resources.ApplyResources(this.label2, "label2");
			this.label2.Font = null;
			this.label2.Name = "label2";
			// 
			// txtFormat
			// 
			this.txtFormat.AccessibleDescription = null;
			this.txtFormat.AccessibleName = null;
			resources.ApplyResources(this.txtFormat, "txtFormat");
			this.txtFormat.BackgroundImage = null;
			this.txtFormat.Font = null;
			this.txtFormat.Name = "txtFormat";
			this.txtFormat.Tag = "Format";
			// 
			// m_StyleView
			// 
			this.m_StyleView.AccessibleDescription = null;
			this.m_StyleView.AccessibleName = null;
			resources.ApplyResources(this.m_StyleView, "m_StyleView");
			this.m_StyleView.BackgroundImage = null;
			this.m_StyleView.Font = null;
			this.m_StyleView.FormMenuStrip = null;
			this.m_StyleView.FormToolStrip = null;
			this.m_StyleView.HelpUrl = null;
			this.m_StyleView.Name = "m_StyleView";
			this.m_StyleView.Tag = "Style";
			// 
			// label3
			// 
			this.label3.AccessibleDescription = null;
			this.label3.AccessibleName = null;
			resources.ApplyResources(this.label3, "label3");
			this.label3.Font = null;
			this.label3.Name = "label3";
			// 
			// cbAlign
			// 
			this.cbAlign.AccessibleDescription = null;
			this.cbAlign.AccessibleName = null;
			resources.ApplyResources(this.cbAlign, "cbAlign");
			this.cbAlign.BackgroundImage = null;
			this.cbAlign.Font = null;
			this.cbAlign.FormattingEnabled = true;
			this.cbAlign.Name = "cbAlign";
			this.cbAlign.Tag = "TextAlignment";
			// 
			// cmdExternalFormat
			// 
			this.cmdExternalFormat.AccessibleDescription = null;
			this.cmdExternalFormat.AccessibleName = null;
			resources.ApplyResources(this.cmdExternalFormat, "cmdExternalFormat");
			this.cmdExternalFormat.BackgroundImage = null;
			this.cmdExternalFormat.Font = null;
			this.cmdExternalFormat.Name = "cmdExternalFormat";
			this.cmdExternalFormat.UseVisualStyleBackColor = true;
			this.cmdExternalFormat.Click += new System.EventHandler(this.cmdExternalFormat_Click);
			// 
			// LabelView
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.BackgroundImage = null;
			this.Controls.Add(this.cmdExternalFormat);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.cbAlign);
			this.Controls.Add(this.m_StyleView);
			this.Controls.Add(this.txtFormat);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.nudEscapement);
			this.Controls.Add(this.label1);
			this.Font = null;
			this.Name = "LabelView";
			((System.ComponentModel.ISupportInitialize)(this.nudEscapement)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

	}

	/// <summary>
	/// Band Layout View.
	/// </summary>
	/// <remarks>
	///	<para><seealso cref="T:Cylarel.Chart.Layouts.Band"/></para>
	/// </remarks>
	public class BandView : LayoutBaseView
	{
		/// <summary>
		/// This container owns cmsMain, which is created with it, so disposing components also
		/// releases the context menu.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox txtName;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox txtTop;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox txtBottom;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox txtLeftImage;
		private System.Windows.Forms.Button cmdLeftImage;
		private System.Windows.Forms.Button cmdCenterImage;
		private System.Windows.Forms.TextBox txtCenterImage;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Button cmdRightImage;
		private System.Windows.Forms.TextBox txtRightImage;
		private System.Windows.Forms.Label label6;
		/// <summary>
		/// One dialog is shared by all three image buttons.
		/// </summary>
		private System.Windows.Forms.OpenFileDialog m_ofdImage;
		private ContextMenuStrip cmsMain;
		private ToolStripMenuItem	tsmiDelete;

		/// <summary>
		/// Nested FillView (Tag "Fill"), which is enabled only while the band has a Fill.
		/// </summary>
		private FillView m_FillView;
		#region Windows Form Designer generated code
		/// <summary>
		/// Release the resource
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

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BandView));
			this.label1 = new System.Windows.Forms.Label();
			this.txtName = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.txtTop = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.txtBottom = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.txtLeftImage = new System.Windows.Forms.TextBox();
			this.cmdLeftImage = new System.Windows.Forms.Button();
			this.cmdCenterImage = new System.Windows.Forms.Button();
			this.txtCenterImage = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.cmdRightImage = new System.Windows.Forms.Button();
			this.txtRightImage = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.m_FillView = new Cylarel.Chart.LayoutViews.FillView();
			this.m_ofdImage = new System.Windows.Forms.OpenFileDialog();
			this.cmsMain = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.tsmiDelete = new System.Windows.Forms.ToolStripMenuItem();
			this.cmsMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// txtName
			// 
			resources.ApplyResources(this.txtName, "txtName");
			this.txtName.Name = "txtName";
			this.txtName.Tag = "Name";
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// txtTop
			// 
			resources.ApplyResources(this.txtTop, "txtTop");
			this.txtTop.Name = "txtTop";
			this.txtTop.Tag = "Top";
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// txtBottom
			// 
			resources.ApplyResources(this.txtBottom, "txtBottom");
			this.txtBottom.Name = "txtBottom";
			this.txtBottom.Tag = "Bottom";
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			// 
			// txtLeftImage
			// 
			resources.ApplyResources(this.txtLeftImage, "txtLeftImage");
			this.txtLeftImage.Name = "txtLeftImage";
			this.txtLeftImage.Tag = "LeftName";
			// 
			// cmdLeftImage
			// 
			resources.ApplyResources(this.cmdLeftImage, "cmdLeftImage");
			this.cmdLeftImage.Name = "cmdLeftImage";
			this.cmdLeftImage.UseVisualStyleBackColor = true;
			this.cmdLeftImage.Click += new System.EventHandler(this.cmdLeftImage_Click);
			// 
			// cmdCenterImage
			// 
			resources.ApplyResources(this.cmdCenterImage, "cmdCenterImage");
			this.cmdCenterImage.Name = "cmdCenterImage";
			this.cmdCenterImage.UseVisualStyleBackColor = true;
			this.cmdCenterImage.Click += new System.EventHandler(this.cmdCenterImage_Click);
			// 
			// txtCenterImage
			// 
			resources.ApplyResources(this.txtCenterImage, "txtCenterImage");
			this.txtCenterImage.Name = "txtCenterImage";
			this.txtCenterImage.Tag = "CenterName";
			// 
			// label5
			// 
			resources.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			// 
			// cmdRightImage
			// 
			resources.ApplyResources(this.cmdRightImage, "cmdRightImage");
			this.cmdRightImage.Name = "cmdRightImage";
			this.cmdRightImage.UseVisualStyleBackColor = true;
			this.cmdRightImage.Click += new System.EventHandler(this.cmdRightImage_Click);
			// 
			// txtRightImage
			// 
			resources.ApplyResources(this.txtRightImage, "txtRightImage");
			this.txtRightImage.Name = "txtRightImage";
			this.txtRightImage.Tag = "RightName";
			// 
			// label6
			// 
			resources.ApplyResources(this.label6, "label6");
			this.label6.Name = "label6";
			// 
			// m_FillView
			// 
			this.m_FillView.FormMenuStrip = null;
			this.m_FillView.FormToolStrip = null;
			this.m_FillView.HelpUrl = null;
			resources.ApplyResources(this.m_FillView, "m_FillView");
			this.m_FillView.Name = "m_FillView";
			this.m_FillView.Tag = "Fill";
			// 
			// m_ofdImage
			// 
			resources.ApplyResources(this.m_ofdImage, "m_ofdImage");
			// 
			// cmsMain
			// 
			this.cmsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiDelete});
			this.cmsMain.Name = "cmsMain";
			resources.ApplyResources(this.cmsMain, "cmsMain");
			// 
			// tsmiDelete
			// 
			this.tsmiDelete.Image = global::Cylarel.Chart.Resources.Images.Trashcan;
			this.tsmiDelete.Name = "tsmiDelete";
			resources.ApplyResources(this.tsmiDelete, "tsmiDelete");
			this.tsmiDelete.Click += new System.EventHandler(this.tsmiDelete_Click);
			// 
			// BandView
			// 
			resources.ApplyResources(this, "$this");
			this.ContextMenuStrip = this.cmsMain;
			this.Controls.Add(this.m_FillView);
			this.Controls.Add(this.cmdRightImage);
			this.Controls.Add(this.txtRightImage);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.cmdCenterImage);
			this.Controls.Add(this.txtCenterImage);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.cmdLeftImage);
			this.Controls.Add(this.txtLeftImage);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.txtBottom);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.txtTop);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.txtName);
			this.Controls.Add(this.label1);
			this.Name = "BandView";
			this.cmsMain.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
		/// <summary>
		/// Constructor
		/// </summary>
		public BandView()
		{
			InitializeComponent();

			// Add icon to the list.
			m_ImageList.Add(Resources.Images.Band);
	
			// Add event handler to control on control for current form.
			SetEvents(this.Controls);
		}

		/// <summary>
		/// Only a top-level call (bChild false) registers the FillView for band.Fill or disables
		/// it; a child call leaves both the dictionary and Enabled untouched.
		/// </summary>
		public override void InitiateView(object oBand, TreeNode treeNodeSender, bool bChild)
		{
			base.InitiateView(oBand, treeNodeSender, bChild);

			if (!bChild)
			{
				Band band = (Band) m_oViewData;
				if (band != null && band.Fill != null)
				{
					m_dctChildView[band.Fill] = new Cylarel.TreeView.DataViewDef(m_FillView);
				}
				else
					m_FillView.Enabled = false;
			}

		}

		/// <summary>
		/// Enabled is recomputed from band.Fill every time the view is shown, independent of
		/// bChild.
		/// </summary>
		public override void ShowView(object sender, TreeNode treeNodeSender, bool bChild)
		{
			base.ShowView (sender, treeNodeSender, bChild);

			Band band = (Band) m_oViewData;
			m_FillView.Enabled = (band.Fill != null);
		}

		/// <summary>
		/// The resource key is the tree node's PropertyName plus "View". For example, PropertyName
		/// "Header" gives "HeaderView", while no node, no tag or a null PropertyName gives
		/// "BandView".
		/// </summary>
		public override string ViewName
		{
			get
			{
				string strKey = "Band";
				if (moTreeNode != null)
				{
					ObjectPropertyTreeNodeProperties tag = (ObjectPropertyTreeNodeProperties) moTreeNode.Tag;
					if (tag != null)
						strKey = tag.PropertyName;
				}
	
				// Covers a tag that exists but has a null PropertyName.
				strKey = (strKey == null) ? "Band" : strKey;

				return Resource.ResourceManager.GetString(strKey  + "View");
			}
		}

		/// <summary>
		/// A cancelled dialog leaves the text box unchanged; the same pattern repeats for the
		/// center and right images.
		/// </summary>
		private void cmdLeftImage_Click(object sender, System.EventArgs e)
		{
			if (m_ofdImage.ShowDialog() == DialogResult.OK)
			{
				txtLeftImage.Text = m_ofdImage.FileName;
			}
		}

		private void cmdCenterImage_Click(object sender, System.EventArgs e)
		{
			if (m_ofdImage.ShowDialog() == DialogResult.OK)
			{
				txtCenterImage.Text = m_ofdImage.FileName;
			}
		}

		private void cmdRightImage_Click(object sender, System.EventArgs e)
		{
			if (m_ofdImage.ShowDialog() == DialogResult.OK)
			{
				txtRightImage.Text = m_ofdImage.FileName;
			}
		}

		/// <summary>
		/// Only the tree node is removed here; nothing is removed from a parent list, unlike
		/// AnnotationView.
		/// </summary>
		private void tsmiDelete_Click(object sender, System.EventArgs e)
		{
			DeleteViewNode();
		}

	}

	/// <summary>
	/// Annotation Layout View.
	/// </summary>
	/// <remarks>
	///	<para><seealso cref="T:Cylarel.Chart.Layouts.Annotation"/></para>
	/// </remarks>
	public class AnnotationView : LayoutBaseView
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox cbLocationType;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ComboBox cbBody;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.ComboBox cbAlign;
		private System.Windows.Forms.GroupBox gbLocation;
		/// <summary>
		/// nudX and nudY have no Tag and a range of 0 to 2000 (default Minimum, Maximum set in
		/// InitializeComponent). Both ValueChanged and Leave of each box go to
		/// nudLocation_ValueChanged.
		/// </summary>
		private System.Windows.Forms.NumericUpDown nudY;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.NumericUpDown nudX;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.TextBox txtText;
		private Cylarel.Chart.LayoutViews.StyleView m_StyleView;
		private System.Windows.Forms.ContextMenuStrip cmsMain;
		private System.Windows.Forms.ToolStripMenuItem tsmiDelete;
		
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

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AnnotationView));
			this.label1 = new System.Windows.Forms.Label();
			this.cbLocationType = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.cbBody = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.cbAlign = new System.Windows.Forms.ComboBox();
			this.gbLocation = new System.Windows.Forms.GroupBox();
			this.nudY = new System.Windows.Forms.NumericUpDown();
			this.label4 = new System.Windows.Forms.Label();
			this.nudX = new System.Windows.Forms.NumericUpDown();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.txtText = new System.Windows.Forms.TextBox();
			this.m_StyleView = new Cylarel.Chart.LayoutViews.StyleView();
			this.cmsMain = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.tsmiDelete = new System.Windows.Forms.ToolStripMenuItem();
			this.gbLocation.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudY)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudX)).BeginInit();
			this.cmsMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AccessibleDescription = null;
			this.label1.AccessibleName = null;
			resources.ApplyResources(this.label1, "label1");
			this.label1.Font = null;
			this.label1.Name = "label1";
			// 
			// cbLocationType
			// 
			this.cbLocationType.AccessibleDescription = null;
			this.cbLocationType.AccessibleName = null;
			resources.ApplyResources(this.cbLocationType, "cbLocationType");
			this.cbLocationType.BackgroundImage = null;
			this.cbLocationType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbLocationType.Font = null;
			this.cbLocationType.FormattingEnabled = true;
			this.cbLocationType.Name = "cbLocationType";
			this.cbLocationType.Tag = "LocationType";
			// 
			// label2
			// 
			this.label2.AccessibleDescription = null;
			this.label2.AccessibleName = null;
			resources.ApplyResources(this.label2, "label2");
			this.label2.Font = null;
			this.label2.Name = "label2";
			// 
			// cbBody
			// 
			this.cbBody.AccessibleDescription = null;
			this.cbBody.AccessibleName = null;
			resources.ApplyResources(this.cbBody, "cbBody");
			this.cbBody.BackgroundImage = null;
			this.cbBody.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbBody.Font = null;
			this.cbBody.FormattingEnabled = true;
			this.cbBody.Name = "cbBody";
			this.cbBody.Tag = "ShapeType";
			// 
			// label3
			// 
			this.label3.AccessibleDescription = null;
			this.label3.AccessibleName = null;
			resources.ApplyResources(this.label3, "label3");
			this.label3.Font = null;
			this.label3.Name = "label3";
			// 
			// cbAlign
			// 
			this.cbAlign.AccessibleDescription = null;
			this.cbAlign.AccessibleName = null;
			resources.ApplyResources(this.cbAlign, "cbAlign");
			this.cbAlign.BackgroundImage = null;
			this.cbAlign.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbAlign.Font = null;
			this.cbAlign.FormattingEnabled = true;
			this.cbAlign.Name = "cbAlign";
			this.cbAlign.Tag = "TextAlignment";
			// 
			// gbLocation
			// 
			this.gbLocation.AccessibleDescription = null;
			this.gbLocation.AccessibleName = null;
			resources.ApplyResources(this.gbLocation, "gbLocation");
			this.gbLocation.BackgroundImage = null;
			this.gbLocation.Controls.Add(this.nudY);
			this.gbLocation.Controls.Add(this.label4);
			this.gbLocation.Controls.Add(this.nudX);
			this.gbLocation.Controls.Add(this.label5);
			this.gbLocation.Font = null;
			this.gbLocation.Name = "gbLocation";
			this.gbLocation.TabStop = false;
			// 
			// nudY
			// 
			this.nudY.AccessibleDescription = null;
			this.nudY.AccessibleName = null;
			resources.ApplyResources(this.nudY, "nudY");
			this.nudY.Font = null;
			this.nudY.Maximum = new System.Decimal(new int[] {
															 2000,
															 0,
															 0,
															 0});
			this.nudY.Name = "nudY";
			this.nudY.ValueChanged += new System.EventHandler(this.nudLocation_ValueChanged);
			this.nudY.Leave += new System.EventHandler(this.nudLocation_ValueChanged);
			// 
			// label4
			// 
			this.label4.AccessibleDescription = null;
			this.label4.AccessibleName = null;
			resources.ApplyResources(this.label4, "label4");
			this.label4.Font = null;
			this.label4.Name = "label4";
			// 
			// nudX
			// 
			this.nudX.AccessibleDescription = null;
			this.nudX.AccessibleName = null;
			resources.ApplyResources(this.nudX, "nudX");
			this.nudX.Font = null;
			this.nudX.Maximum = new System.Decimal(new int[] {
															 2000,
															 0,
															 0,
															 0});
			this.nudX.Name = "nudX";
			this.nudX.ValueChanged += new System.EventHandler(this.nudLocation_ValueChanged);
			this.nudX.Leave += new System.EventHandler(this.nudLocation_ValueChanged);
			// 
			// label5
			// 
			this.label5.AccessibleDescription = null;
			this.label5.AccessibleName = null;
			resources.ApplyResources(this.label5, "label5");
			this.label5.Font = null;
			this.label5.Name = "label5";
			// 
			// label6
			// 
			this.label6.AccessibleDescription = null;
			this.label6.AccessibleName = null;
			resources.ApplyResources(this.label6, "label6");
			this.label6.Font = null;
			this.label6.Name = "label6";
			// 
			// txtText
			// 
			this.txtText.AccessibleDescription = null;
			this.txtText.AccessibleName = null;
			resources.ApplyResources(this.txtText, "txtText");
			this.txtText.BackgroundImage = null;
			this.txtText.Font = null;
			this.txtText.Name = "txtText";
			this.txtText.Tag = "Text";
			// 
			// m_StyleView
			// 
			this.m_StyleView.AccessibleDescription = null;
			this.m_StyleView.AccessibleName = null;
			resources.ApplyResources(this.m_StyleView, "m_StyleView");
			this.m_StyleView.BackgroundImage = null;
			this.m_StyleView.Font = null;
			this.m_StyleView.FormMenuStrip = null;
			this.m_StyleView.FormToolStrip = null;
			this.m_StyleView.HelpUrl = null;
			this.m_StyleView.Name = "m_StyleView";
			this.m_StyleView.Tag = "Style";
			// 
			// cmsMain
			// 
			this.cmsMain.AccessibleDescription = null;
			this.cmsMain.AccessibleName = null;
			resources.ApplyResources(this.cmsMain, "cmsMain");
			this.cmsMain.BackgroundImage = null;
			this.cmsMain.Font = null;
			this.cmsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiDelete});
			this.cmsMain.Name = "cmsMain";
			// 
			// tsmiDelete
			// 
			this.tsmiDelete.AccessibleDescription = null;
			this.tsmiDelete.AccessibleName = null;
			resources.ApplyResources(this.tsmiDelete, "tsmiDelete");
			this.tsmiDelete.BackgroundImage = null;
			this.tsmiDelete.Image = global::Cylarel.Chart.Resources.Images.Trashcan;
			this.tsmiDelete.Name = "tsmiDelete";
			this.tsmiDelete.ShortcutKeyDisplayString = null;
			this.tsmiDelete.Click += new System.EventHandler(this.tsmiDelete_Click);
			// 
			// AnnotationView
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.BackgroundImage = null;
			this.ContextMenuStrip = this.cmsMain;
			this.Controls.Add(this.m_StyleView);
			this.Controls.Add(this.txtText);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.gbLocation);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.cbBody);
			this.Controls.Add(this.cbAlign);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.cbLocationType);
			this.Font = null;
			this.Name = "AnnotationView";
			this.gbLocation.ResumeLayout(false);
			this.gbLocation.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudY)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudX)).EndInit();
			this.cmsMain.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		/// <summary>
		/// Constructor
		/// </summary>
		public AnnotationView()
		{
			// Three combos are bound the same way, to the LocationType, ShapeType and
			// TextAlignment enums.
			InitializeComponent();

			cbLocationType.DisplayMember	= "DisplayText"; 
			cbLocationType.ValueMember		= "Value"; 
			cbLocationType.DataSource		= ChartUtilities.ConvertEnumForBinding(typeof(LocationType), Resource.ResourceManager ); 

			cbBody.DisplayMember	= "DisplayText"; 
			cbBody.ValueMember		= "Value"; 
			cbBody.DataSource		= ChartUtilities.ConvertEnumForBinding(typeof(ShapeType), Resource.ResourceManager ); 

			cbAlign.DisplayMember	= "DisplayText"; 
			cbAlign.ValueMember		= "Value"; 
			cbAlign.DataSource		= ChartUtilities.ConvertEnumForBinding(typeof(System.Windows.TextAlignment), Resource.ResourceManager ); 

			// Add icon to the list.
			m_ImageList.Add(Resources.Images.Title);

			// Add event handler to control on control for current form.
			SetEvents(this.Controls);

		}

		/// <summary>
		/// Registers m_StyleView for the annotation's Style, as LabelView does.
		/// </summary>
		public override void InitiateView(object objBandTitle, TreeNode treeNodeSender, bool bChild)
		{
			base.InitiateView(objBandTitle, treeNodeSender, bChild);

			Annotation anno = (Annotation) m_oViewData;
			m_dctChildView[anno.Style] = new Cylarel.TreeView.DataViewDef(m_StyleView);
		}

		/// <summary>
		/// m_bInitMode is raised around loading nudX and nudY, so the ValueChanged events caused by
		/// the load do not write back or mark the data changed. Location values must lie within 0
		/// to 2000, or the NumericUpDown Value setter throws ArgumentOutOfRangeException.
		/// </summary>
		public override void ShowView(object sender, TreeNode treeNodeSender, bool bChild)
		{
			base.ShowView (sender, treeNodeSender, bChild);

			m_bInitMode = true;

			Annotation anno = (Annotation) m_oViewData;
			nudX.Value = (decimal)anno.Location.X;
			nudY.Value = (decimal)anno.Location.Y;

			m_bInitMode = false;
		}

		public override string ViewName
		{
			get
			{
				return Resource.ResourceManager.GetString("AnnotationView");
			}
		}

		/// <summary>
		/// Writes both boxes into anno.Location on every change or focus loss, casting each decimal
		/// to int. For example, 150 and 40 set Location to (150, 40) and raise m_bDataChanged.
		/// </summary>
		private void nudLocation_ValueChanged(object sender, EventArgs e)
		{
			if (!m_bInitMode)
			{
				Point pt = new Point((int) nudX.Value, (int) nudY.Value);
				Annotation anno = (Annotation) m_oViewData;
				anno.Location.X = pt.X;
				anno.Location.Y = pt.Y;
				m_bDataChanged = true;
			}
		}

		/// <summary>
		/// Removes the annotation from the AnnotationList held in the parent tree node's tag, then
		/// deletes the view node. Without a parent node or list, only the view node is deleted.
		/// </summary>
		private void tsmiDelete_Click(object sender, EventArgs e)
		{
			Annotation anno = (Annotation) m_oViewData;
			if (anno != null && moTreeNode != null)
			{
				TreeNode treeNodeParent = moTreeNode.Parent;
				if (treeNodeParent != null)
				{
					ObjectPropertyTreeNodeProperties tag = (ObjectPropertyTreeNodeProperties) treeNodeParent.Tag;
					AnnotationList list = (AnnotationList) tag.TreeNodeData;
					if (list != null)
						list.RemoveAnnotation(anno);
				}
			}
			DeleteViewNode();
		}

	}


	/// <summary>
	/// Style Layout View.
	/// </summary>
	/// <remarks>
	///	<para><seealso cref="T:Cylarel.Chart.Layouts.Style"/></para>
	/// </remarks>
	public class StyleView : LayoutBaseView
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// Tag "Color" ties this editor to the style's colour.
		/// </summary>
		private ColorEditor ceColor;
		private Button cmdFont;
		private System.Windows.Forms.Label lblFontName;
		private FontDialog m_FontDialog;
		private ContextMenuStrip cmsMain;
		private FillView m_FillView;						// Fill Layout View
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

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StyleView));
			this.label1 = new System.Windows.Forms.Label();
			this.ceColor = new Cylarel.Chart.LayoutViews.ColorEditor();
			this.cmdFont = new System.Windows.Forms.Button();
			this.lblFontName = new System.Windows.Forms.Label();
			this.m_FontDialog = new System.Windows.Forms.FontDialog();
			this.cmsMain = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.m_FillView = new Cylarel.Chart.LayoutViews.FillView();
			this.SuspendLayout();
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// ceColor
			// 
			this.ceColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
			resources.ApplyResources(this.ceColor, "ceColor");
			this.ceColor.Name = "ceColor";
			this.ceColor.Tag = "Color";
			// 
			// cmdFont
			// 
			resources.ApplyResources(this.cmdFont, "cmdFont");
			this.cmdFont.Name = "cmdFont";
			this.cmdFont.UseVisualStyleBackColor = true;
			this.cmdFont.Click += new System.EventHandler(this.cmdFont_Click);
			// 
			// lblFontName
			// 
			resources.ApplyResources(this.lblFontName, "lblFontName");
			this.lblFontName.Name = "lblFontName";
			// 
			// cmsMain
			// 
			this.cmsMain.Name = "cmsMain";
			resources.ApplyResources(this.cmsMain, "cmsMain");
			// 
			// m_FillView
			// 
			this.m_FillView.FormMenuStrip = null;
			this.m_FillView.FormToolStrip = null;
			this.m_FillView.HelpUrl = null;
			resources.ApplyResources(this.m_FillView, "m_FillView");
			this.m_FillView.Name = "m_FillView";
			this.m_FillView.Tag = "Fill";
			// 
			// StyleView
			// 
			resources.ApplyResources(this, "$this");
			this.ContextMenuStrip = this.cmsMain;
			this.Controls.Add(this.m_FillView);
			this.Controls.Add(this.lblFontName);
			this.Controls.Add(this.cmdFont);
			this.Controls.Add(this.ceColor);
			this.Controls.Add(this.label1);
			this.Name = "StyleView";
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		public StyleView()
		{
			InitializeComponent();

			// Add icon to the list.
			m_ImageList.Add(Resources.Images.Style);
	
			// Add event handler to control on control for current form.
			SetEvents(this.Controls);

		}

		/// <summary>
		/// Init the view object
		/// </summary>
		/// <param name="objStyle">View object to display</param>
		public override void InitiateView(object objStyle, TreeNode treeNodeSender, bool bChild)
		{
			// Unlike BandView, the Fill registration or disabling happens whether or not bChild is
			// set.
			base.InitiateView(objStyle, treeNodeSender, bChild);

			RegionStyle style = (RegionStyle) m_oViewData;
			if (style != null && style.Fill != null)
			{
				m_dctChildView[style.Fill] = new Cylarel.TreeView.DataViewDef(m_FillView);
			}
			else
				m_FillView.Enabled = false;
		}

		/// <summary>
		/// The font label is refreshed only for a top-level show; the FillView's Enabled state is
		/// refreshed every time.
		/// </summary>
		public override void ShowView(object sender, TreeNode treeNodeSender, bool bChild)
		{
			base.ShowView(sender, treeNodeSender, bChild);

			RegionStyle style = (RegionStyle) m_oViewData;

			m_FillView.Enabled = (style.Fill != null);

			if (!bChild)
			{
				// The label is drawn in the style's own font and reads, for example, "Arial, 10".
				float fSize = style.Font.Size;
				lblFontName.Font = new Font(style.Font.FontFamily, fSize, style.Font.Style);
				lblFontName.Text = style.Font.Name + ", " + style.Font.Size.ToString();
			}
		}

		/// <summary>
		/// Same key rule as BandView, with "Style" as the fallback, giving "StyleView".
		/// </summary>
		public override string ViewName
		{
			get
			{
				string strKey = "Style";
				if (moTreeNode != null)
				{
					ObjectPropertyTreeNodeProperties tag = (ObjectPropertyTreeNodeProperties) moTreeNode.Tag;
					if (tag != null)
						strKey = tag.PropertyName;
				}
	
				strKey = (strKey == null) ? "Style" : strKey;

				return Resource.ResourceManager.GetString(strKey  + "View");
			}
		}

		/// <summary>
		/// The dialog opens preloaded with the style's font. On OK the chosen font is stored in the
		/// style and the data is marked changed. The label takes the new family and style but keeps
		/// its previous size, while its text shows the new size: a label at 10 after picking Arial
		/// 14 is drawn at 10 and reads "Arial, 14".
		/// </summary>
		private void cmdFont_Click(object sender, System.EventArgs e)
		{
			RegionStyle style = (RegionStyle) m_oViewData;
			m_FontDialog.Font = style.Font;
			if (m_FontDialog.ShowDialog() == DialogResult.OK)			
			{
				float fSize = lblFontName.Font.Size;
				style.Font = m_FontDialog.Font;
				m_bDataChanged = true;
				lblFontName.Font = new Font(m_FontDialog.Font.FontFamily, fSize, m_FontDialog.Font.Style);
				lblFontName.Text = m_FontDialog.Font.Name + ", " + m_FontDialog.Font.Size.ToString();
			}
		}

	}
}
