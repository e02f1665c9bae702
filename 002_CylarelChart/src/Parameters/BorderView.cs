/*
 * Edits a chart border's type, width, corner radius and colour, which are stored in an XML element
 * and mirrored live on the layout's Border object. InitiateView reads the element's attributes
 * into the controls while the init-mode flag is set, and hands the BrushDescription/GradientStop
 * child to the nested colour editor. Each control's change handler writes the new value straight
 * to the Border that GetLayoutElement returns. ApplyChanges later copies the control values back
 * into the XML element, and the context menu item deletes the view's node.
 */
namespace Cylarel.Chart.Parameters
{
	using System;
	using System.Windows.Forms;
	using System.Xml;
	using Cylarel.Chart.Layouts;

	public class BorderView : Cylarel.Chart.Parameters.ParametersBaseView
	{
		private ContextMenu cmMain;
		private System.Windows.Forms.MenuItem miDeleteBorder;
		private Cylarel.Chart.Parameters.ColorView cvColor;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.NumericUpDown nudBorderWidth;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox cbBorderType;
		private System.Windows.Forms.NumericUpDown nudCornerRadius;
		private System.Windows.Forms.Label label2;
		private System.ComponentModel.IContainer components = null;
		
		/// <summary>
		/// The Border.png image is added to m_Images only when its resource stream is found. The
		/// type list steps through BorderType by integer increment from None and stops once the
		/// value passes 4, so any member above 4 is never offered.
		/// </summary>
		public BorderView() : base()
		{
			InitializeComponent();

			System.IO.Stream s = ResourceLoader.GetFileStream("Border.png");
			if (s != null) m_Images.Add(System.Drawing.Image.FromStream(s));
			this.cbBorderType.Items.Clear();
			for (BorderType type = BorderType.None; (int)type <= 4; ++type)
			{
				this.cbBorderType.Items.Add(type);
			}
		}
		protected override void Dispose(bool disposing)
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
			this.cmMain = new System.Windows.Forms.ContextMenu();
			this.miDeleteBorder = new System.Windows.Forms.MenuItem();
			this.cvColor = new Cylarel.Chart.Parameters.ColorView();
			this.label7 = new System.Windows.Forms.Label();
			this.nudBorderWidth = new System.Windows.Forms.NumericUpDown();
			this.label8 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.cbBorderType = new System.Windows.Forms.ComboBox();
			this.nudCornerRadius = new System.Windows.Forms.NumericUpDown();
			this.label2 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.nudBorderWidth)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudCornerRadius)).BeginInit();
			this.SuspendLayout();
			// 
			// cmMain
			// 
			this.cmMain.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																																						 this.miDeleteBorder});
			// 
			// miDeleteBorder
			// 
			this.miDeleteBorder.Index = 0;
			this.miDeleteBorder.Text = "Delete Border";
			this.miDeleteBorder.Click += new System.EventHandler(this.miDeleteBorder_Click);
			// 
			// cvColor
			// 
			this.cvColor.AutoScroll = true;
			this.cvColor.ColorAttribute = "Color";
			this.cvColor.DataChanged = false;
			this.cvColor.DefaultColor = System.Drawing.SystemColors.Control;
			this.cvColor.DefaultOpaque = 0;
			this.cvColor.Location = new System.Drawing.Point(80, 32);
			this.cvColor.Name = "cvColor";
			this.cvColor.Size = new System.Drawing.Size(224, 56);
			this.cvColor.TabIndex = 17;
			this.cvColor.ValueChanged += new Cylarel.Chart.Parameters.ColorView.ColorChangedEventHandler(this.cvColor_ValueChanged);
			// 
			// label7
			// 
			this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label7.Location = new System.Drawing.Point(8, 32);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(56, 56);
			this.label7.TabIndex = 16;
			this.label7.Text = "Color:";
			this.label7.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// nudBorderWidth
			// 
			this.nudBorderWidth.Location = new System.Drawing.Point(304, 8);
			this.nudBorderWidth.Name = "nudBorderWidth";
			this.nudBorderWidth.Size = new System.Drawing.Size(72, 20);
			this.nudBorderWidth.TabIndex = 20;
			this.nudBorderWidth.ValueChanged += new System.EventHandler(this.nudBorderWidth_ValueChanged);
			this.nudBorderWidth.Leave += new System.EventHandler(this.nudBorderWidth_ValueChanged);
			// 
			// label8
			// 
			this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label8.Location = new System.Drawing.Point(216, 8);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(88, 20);
			this.label8.TabIndex = 19;
			this.label8.Text = "Border Width:";
			this.label8.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label1.Location = new System.Drawing.Point(8, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(72, 20);
			this.label1.TabIndex = 22;
			this.label1.Text = "Border Type:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// cbBorderType
			// 
			this.cbBorderType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbBorderType.Location = new System.Drawing.Point(88, 8);
			this.cbBorderType.Name = "cbBorderType";
			this.cbBorderType.Size = new System.Drawing.Size(121, 21);
			this.cbBorderType.TabIndex = 23;
			this.cbBorderType.SelectedIndexChanged += new System.EventHandler(this.cbBorderType_SelectedIndexChanged);
			// 
			// nudCornerRadius
			// 
			this.nudCornerRadius.Location = new System.Drawing.Point(480, 8);
			this.nudCornerRadius.Minimum = new System.Decimal(new int[] {
																																	1,
																																	0,
																																	0,
																																	0});
			this.nudCornerRadius.Name = "nudCornerRadius";
			this.nudCornerRadius.Size = new System.Drawing.Size(72, 20);
			this.nudCornerRadius.TabIndex = 25;
			this.nudCornerRadius.Value = new System.Decimal(new int[] {
																																  1,
																																  0,
																																  0,
																																  0});
			this.nudCornerRadius.ValueChanged += new System.EventHandler(this.nudCornerRadius_ValueChanged);
			this.nudCornerRadius.Leave += new System.EventHandler(this.nudCornerRadius_ValueChanged);
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label2.Location = new System.Drawing.Point(376, 8);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(96, 20);
			this.label2.TabIndex = 24;
			this.label2.Text = "Corner Radius:";
			this.label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// BorderView
			// 
			this.ContextMenu = this.cmMain;
			this.Controls.Add(this.nudCornerRadius);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.cbBorderType);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.nudBorderWidth);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.cvColor);
			this.Controls.Add(this.label7);
			this.Name = "BorderView";
			this.Size = new System.Drawing.Size(552, 88);
			((System.ComponentModel.ISupportInitialize)(this.nudBorderWidth)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudCornerRadius)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		#region Base_Overrides

		/// <summary>
		/// On a refresh only the base call runs, and the controls keep their current values. A
		/// missing Type attribute, or one that is not a BorderType name, leaves None selected
		/// because the parse exception is swallowed. A missing Width falls back to 0 and a missing
		/// CornerRadius to 1.
		/// </summary>
		public override void InitiateView(XmlElement axElement, TreeNode aoTreeNode, bool abFromRefresh)
		{
			base.InitiateView(axElement,aoTreeNode, abFromRefresh);
			this.m_bInitMode = true;
			
			if (!abFromRefresh)
			{
				BorderType type  = BorderType.None;
				try
				{
					type = axElement.HasAttribute("Type") ? (BorderType)Enum.Parse(typeof(BorderType), axElement.GetAttribute("Type")) : BorderType.None;
				}
				catch (Exception) {}
				this.cbBorderType.SelectedItem = type;
				// The colour is the border brush's (its first gradient stop's Color).
				this.cvColor.InitiateView((XmlElement)axElement.SelectSingleNode("BrushDescription/GradientStop"),aoTreeNode, abFromRefresh);
				this.nudBorderWidth.Value = ResourceLoader.GetInteger(axElement.GetAttribute("Width"), 0);
				this.nudCornerRadius.Value = ResourceLoader.GetInteger(axElement.GetAttribute("CornerRadius"), 1);
			}
			this.m_bInitMode = false;
		}
        
		public override void ShowView(XmlElement axElement, bool abFromRefresh)
		{
			base.ShowView(axElement, abFromRefresh);
			this.Enabled = true;
		}

		/// <summary>
		/// The nested ColorView writes the colour into the element it was initiated with. A width
		/// of 0 is handed to SetRemoveAttribute as an empty string rather than "0". When no type is
		/// selected, any existing Type attribute is left as it is.
		/// </summary>
		public override void ApplyChanges()
		{
			base.ApplyChanges();
			this.cvColor.ApplyChanges();
			SetRemoveAttribute(this.mxViewData, "Width", this.nudBorderWidth.Value != 0 ? this.nudBorderWidth.Value.ToString() : "");
			BorderType type;
			if (this.cbBorderType.SelectedItem != null)
			{
				type = (BorderType)this.cbBorderType.SelectedItem;
				this.mxViewData.SetAttribute("Type", Enum.GetName(typeof(BorderType), type));
			}
			SetRemoveAttribute(this.mxViewData, "CornerRadius", this.nudCornerRadius.Value != 0 ? this.nudCornerRadius.Value.ToString() : "");
		}
		#endregion
		private void miDeleteBorder_Click(object sender, System.EventArgs e)
		{
			this.DeleteViewNode();
		}

		private void cbBorderType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// When GetLayoutElement returns null, there is no live Border and the edit reaches
			// only the XML, through ApplyChanges.
			Border border = (Border)this.GetLayoutElement();
			if (border != null)
			{
				border.Type = (BorderType)this.cbBorderType.SelectedItem;
			}
		}
		/// <summary>
		/// This handler is also wired to Leave, and reading Value there picks up text that was
		/// typed but not yet committed.
		/// </summary>
		private void nudBorderWidth_ValueChanged(object sender, System.EventArgs e)
		{
			Border border = (Border)this.GetLayoutElement();
			if (border != null)
			{
				border.Width = (int)this.nudBorderWidth.Value;
			}
		}

		private void nudCornerRadius_ValueChanged(object sender, System.EventArgs e)
		{
			Border border = (Border)this.GetLayoutElement();
			if (border != null)
			{
				border.CornerRadius = (int)this.nudCornerRadius.Value;
			}
		}

		/// <summary>
		/// Alpha, red, green and blue are copied one by one from the System.Drawing colour into a
		/// System.Windows.Media colour, because the Border's brush takes that type.
		/// </summary>
		private void cvColor_ValueChanged(object sender, ColorView.ColorChangedEventArgs e)
		{
			Border border = (Border)this.GetLayoutElement();
			if (border != null)
			{
				border.Brush.Color = System.Windows.Media.Color.FromArgb(e.NewColor.A, e.NewColor.R, e.NewColor.G, e.NewColor.B);
			}
		}
	}
}
