/*
 * Edits the settings of a Japanese candlestick series: four series fields, a shadow color and a
 * shadow width. InitiateView copies attributes of the view's XML element into the controls. Each
 * control's change handler pushes its value straight into the JapaneseCandlestick layout element,
 * so the chart follows edits live. ApplyChanges writes the control values back to the XML. The
 * context menu offers adding a WhiteFill or BlackFill child node only while none of that name
 * exists, and Delete removes this node.
 */
using System;
using System.Xml;
using System.Windows.Forms;
using System.Drawing;

namespace Cylarel.Chart.Parameters
{
	/// <summary>
	/// Summary description for JapaneseCandlestickView.
	/// </summary>
	public class JapaneseCandlestickView : ParametersBaseView
	{
		private ContextMenu cmMain;
		private Label label2;
		private Label label3;
		private Label label4;
		private Label label5;
		private TextBox txtCategoryLow;
		private TextBox txtCategoryHigh;
		private TextBox txtCategoryOpen;
		private TextBox txtCategoryClose;
		private MenuItem menuItem1;
		private MenuItem miDelete;
		private MenuItem miAddWhiteFill;
		private MenuItem miAddBlackFill;
		private Label label15;
		private Label label1;
		private NumericUpDown nudShadowWidth;
		private ColorView cvShadowColor;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public JapaneseCandlestickView()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// Get the image for visual representation
			System.IO.Stream oFileStream = ResourceLoader.GetFileStream("JapaneseCandlestick.png");
			// A missing resource only leaves the image list empty; the view is still built.
			if (oFileStream != null)
				m_Images.Add(Image.FromStream(oFileStream));
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
				if (components != null) 
					components.Dispose();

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
			this.miAddWhiteFill = new System.Windows.Forms.MenuItem();
			this.miAddBlackFill = new System.Windows.Forms.MenuItem();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.miDelete = new System.Windows.Forms.MenuItem();
			this.txtCategoryLow = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.txtCategoryHigh = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.txtCategoryOpen = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.txtCategoryClose = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.nudShadowWidth = new System.Windows.Forms.NumericUpDown();
			this.label15 = new System.Windows.Forms.Label();
			this.cvShadowColor = new ColorView();
			this.label1 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.nudShadowWidth)).BeginInit();
			this.SuspendLayout();
			// 
			// cmMain
			// 
			this.cmMain.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																				   this.miAddWhiteFill,
																				   this.miAddBlackFill,
																				   this.menuItem1,
																				   this.miDelete});
			// 
			// miAddWhiteFill
			// 
			this.miAddWhiteFill.Index = 0;
			this.miAddWhiteFill.Text = "Add White Fill";
			this.miAddWhiteFill.Click += new System.EventHandler(this.miAddWhiteFill_Click);
			// 
			// miAddBlackFill
			// 
			this.miAddBlackFill.Index = 1;
			this.miAddBlackFill.Text = "Add Black Fill";
			this.miAddBlackFill.Click += new System.EventHandler(this.miAddBlackFill_Click);
			// 
			// menuItem1
			// 
			this.menuItem1.Index = 2;
			this.menuItem1.Text = "-";
			// 
			// miDelete
			// 
			this.miDelete.Index = 3;
			this.miDelete.Text = "Delete";
			this.miDelete.Click += new System.EventHandler(this.miDelete_Click);
			// 
			// txtCategoryLow
			// 
			this.txtCategoryLow.Location = new System.Drawing.Point(104, 8);
			this.txtCategoryLow.Name = "txtCategoryLow";
			this.txtCategoryLow.Size = new System.Drawing.Size(184, 20);
			this.txtCategoryLow.TabIndex = 7;
			this.txtCategoryLow.Text = "";
			this.txtCategoryLow.TextChanged += new System.EventHandler(this.txtCategoryLow_TextChanged);
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label2.Location = new System.Drawing.Point(8, 8);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(80, 20);
			this.label2.TabIndex = 4;
			this.label2.Text = "Category Low:";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtCategoryHigh
			// 
			this.txtCategoryHigh.Location = new System.Drawing.Point(104, 32);
			this.txtCategoryHigh.Name = "txtCategoryHigh";
			this.txtCategoryHigh.Size = new System.Drawing.Size(184, 20);
			this.txtCategoryHigh.TabIndex = 9;
			this.txtCategoryHigh.Text = "";
			this.txtCategoryHigh.TextChanged += new System.EventHandler(this.txtCategoryHigh_TextChanged);
			// 
			// label3
			// 
			this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label3.Location = new System.Drawing.Point(8, 32);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(88, 20);
			this.label3.TabIndex = 6;
			this.label3.Text = "Category High:";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtCategoryOpen
			// 
			this.txtCategoryOpen.Location = new System.Drawing.Point(104, 56);
			this.txtCategoryOpen.Name = "txtCategoryOpen";
			this.txtCategoryOpen.Size = new System.Drawing.Size(184, 20);
			this.txtCategoryOpen.TabIndex = 11;
			this.txtCategoryOpen.Text = "";
			this.txtCategoryOpen.TextChanged += new System.EventHandler(this.txtCategoryOpen_TextChanged);
			// 
			// label4
			// 
			this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label4.Location = new System.Drawing.Point(8, 56);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(88, 20);
			this.label4.TabIndex = 8;
			this.label4.Text = "Category Open:";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtCategoryClose
			// 
			this.txtCategoryClose.Location = new System.Drawing.Point(104, 80);
			this.txtCategoryClose.Name = "txtCategoryClose";
			this.txtCategoryClose.Size = new System.Drawing.Size(184, 20);
			this.txtCategoryClose.TabIndex = 12;
			this.txtCategoryClose.Text = "";
			this.txtCategoryClose.TextChanged += new System.EventHandler(this.txtCategoryClose_TextChanged);
			// 
			// label5
			// 
			this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label5.Location = new System.Drawing.Point(8, 80);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(96, 20);
			this.label5.TabIndex = 10;
			this.label5.Text = "Category Close:";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// nudShadowWidth
			// 
			this.nudShadowWidth.Location = new System.Drawing.Point(104, 176);
			this.nudShadowWidth.Minimum = new System.Decimal(new int[] {
																		   1,
																		   0,
																		   0,
																		   0});
			this.nudShadowWidth.Name = "nudShadowWidth";
			this.nudShadowWidth.Size = new System.Drawing.Size(72, 20);
			this.nudShadowWidth.TabIndex = 73;
			this.nudShadowWidth.Value = new System.Decimal(new int[] {
																		 1,
																		 0,
																		 0,
																		 0});
			this.nudShadowWidth.ValueChanged += new System.EventHandler(this.nudShadowWidth_ValueChanged);
			this.nudShadowWidth.Leave += new System.EventHandler(this.nudShadowWidth_ValueChanged);
			// 
			// label15
			// 
			this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label15.Location = new System.Drawing.Point(8, 176);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(88, 20);
			this.label15.TabIndex = 74;
			this.label15.Text = "Shadow Width:";
			this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cvShadowColor
			// 
			this.cvShadowColor.AutoScroll = true;
			this.cvShadowColor.ColorAttribute = "ShadowColor";
			this.cvShadowColor.DataChanged = false;
			this.cvShadowColor.Location = new System.Drawing.Point(72, 112);
			this.cvShadowColor.Name = "cvShadowColor";
			this.cvShadowColor.Size = new System.Drawing.Size(224, 56);
			this.cvShadowColor.TabIndex = 72;
			this.cvShadowColor.ValueChanged += new ColorView.ColorChangedEventHandler(this.cvShadowColor_ValueChanged);
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label1.Location = new System.Drawing.Point(8, 112);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(48, 64);
			this.label1.TabIndex = 71;
			this.label1.Text = "Shadow Color:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// JapaneseCandlestickView
			// 
			this.ContextMenu = this.cmMain;
			this.Controls.Add(this.nudShadowWidth);
			this.Controls.Add(this.label15);
			this.Controls.Add(this.cvShadowColor);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.txtCategoryClose);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.txtCategoryOpen);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.txtCategoryHigh);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.txtCategoryLow);
			this.Controls.Add(this.label2);
			this.Name = "JapaneseCandlestickView";
			this.Size = new System.Drawing.Size(304, 232);
			((System.ComponentModel.ISupportInitialize)(this.nudShadowWidth)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion


		public override void InitiateView(XmlElement axElement, TreeNode aoTreeNode, bool abFromRefresh)
		{
			// Call base object
			base.InitiateView (axElement, aoTreeNode, abFromRefresh);

			// Init mode
			m_bInitMode = true;
			// A refresh only re-runs the base setup and leaves the controls as the user has them,
			// so edits not yet applied survive.
			if (!abFromRefresh)
			{
                // Bind GUI data
                this.txtCategoryLow.Text = axElement.GetAttribute("SeriesLow");
                // Assigning Text raises the TextChanged handlers below, so each loaded value is
                // also pushed into the layout element.
                this.txtCategoryHigh.Text = axElement.GetAttribute("SeriesHigh");
                this.txtCategoryOpen.Text = axElement.GetAttribute("SeriesOpen");
                this.txtCategoryClose.Text = axElement.GetAttribute("SeriesClose");
                this.cvShadowColor.InitiateView(axElement, aoTreeNode, abFromRefresh);
				// 2 is passed as the default width. The control accepts 1 up to its default
				// maximum of 100, and a stored value outside that range makes this assignment
				// throw.
				this.nudShadowWidth.Value = ResourceLoader.GetInteger(axElement.GetAttribute("ShadowWidth"), 2);
			}
			// Finish init mode
			m_bInitMode = false;
		}

		public override void EnableContextMenu()
		{
			// Call base method
			base.EnableContextMenu ();

			// Enable\disable special menu items
			this.miAddWhiteFill.Enabled = mxViewData.SelectSingleNode("WhiteFill") == null;
			// Each add item is enabled only while mxViewData has no child element of that name, so
			// this menu cannot add a second WhiteFill or BlackFill.
			this.miAddBlackFill.Enabled = mxViewData.SelectSingleNode("BlackFill") == null;
		}

		/// <summary>
		/// All four series attributes are always written, even when the text is empty. An empty
		/// field is stored as an empty attribute rather than removed.
		/// </summary>
		public override void ApplyChanges()
		{
            // Call base method
            base.ApplyChanges();

            // Set member data
            this.mxViewData.SetAttribute("SeriesLow", this.txtCategoryLow.Text);
            this.mxViewData.SetAttribute("SeriesHigh", this.txtCategoryHigh.Text);
            this.mxViewData.SetAttribute("SeriesOpen", this.txtCategoryOpen.Text);
            this.mxViewData.SetAttribute("SeriesClose", this.txtCategoryClose.Text);
			// The color view writes its own attribute, named ShadowColor by its ColorAttribute
			// setting.
			this.cvShadowColor.ApplyChanges();
			// With no decimal places shown, a width of 3 is stored as "3".
			this.mxViewData.SetAttribute("ShadowWidth", this.nudShadowWidth.Value.ToString());
		}

		private void miDelete_Click(object sender, EventArgs e)
		{
			DeleteViewNode();
		}

		private void miAddWhiteFill_Click(object sender, System.EventArgs e)
		{
			// Add node
			AddTreeNode("WhiteFill", null);
		}

        private void miAddBlackFill_Click(object sender, System.EventArgs e)
        {
            // Add node
            AddTreeNode("BlackFill", null);
        }

        private void txtCategoryLow_TextChanged(object sender, System.EventArgs e)
        {
            // Set object member
            Cylarel.Chart.Layouts.JapaneseCandlestick layElement =
                (Cylarel.Chart.Layouts.JapaneseCandlestick)GetLayoutElement();
            if (layElement != null)
            {
                // This runs on each keystroke and during InitiateView, so the layout element
                // changes at once while the XML changes only in ApplyChanges.
                layElement.SeriesLow = ResourceLoader.GetInteger(this.txtCategoryLow.Text, layElement.SeriesLow);
            }
        }

        private void txtCategoryHigh_TextChanged(object sender, System.EventArgs e)
        {
            // Set object member
            Cylarel.Chart.Layouts.JapaneseCandlestick layElement =
                (Cylarel.Chart.Layouts.JapaneseCandlestick)GetLayoutElement();
            if (layElement != null)
            {
                layElement.SeriesHigh = ResourceLoader.GetInteger(this.txtCategoryHigh.Text, layElement.SeriesHigh);
            }
        }

        private void txtCategoryOpen_TextChanged(object sender, System.EventArgs e)
        {
            // Set object member
            Cylarel.Chart.Layouts.JapaneseCandlestick layElement =
                (Cylarel.Chart.Layouts.JapaneseCandlestick)GetLayoutElement();
            if (layElement != null)
            {
                layElement.SeriesOpen = ResourceLoader.GetInteger(this.txtCategoryOpen.Text, layElement.SeriesOpen);
            }
		}

		private void txtCategoryClose_TextChanged(object sender, System.EventArgs e)
		{
			// Set object member
			Cylarel.Chart.Layouts.JapaneseCandlestick layElement =
				(Cylarel.Chart.Layouts.JapaneseCandlestick)GetLayoutElement();
			if (layElement != null)
			{
				layElement.SeriesClose = ResourceLoader.GetInteger(this.txtCategoryClose.Text, layElement.SeriesClose);
			}
		}

		private void cvShadowColor_ValueChanged(object sender, ColorView.ColorChangedEventArgs e)
		{
			// Set object member
			Cylarel.Chart.Layouts.JapaneseCandlestick layElement =
				(Cylarel.Chart.Layouts.JapaneseCandlestick)GetLayoutElement();
			if (layElement != null)
			{
				// Rebuilds the WinForms color as a WPF media color channel by channel, keeping
				// alpha.
				layElement.ShadowColor = System.Windows.Media.Color.FromArgb(e.NewColor.A, e.NewColor.R, e.NewColor.G, e.NewColor.B);
			}
		}

		private void nudShadowWidth_ValueChanged(object sender, System.EventArgs e)
		{
			// Set object member
			Cylarel.Chart.Layouts.JapaneseCandlestick layElement =
				(Cylarel.Chart.Layouts.JapaneseCandlestick)GetLayoutElement();
			if (layElement != null)
			{
				// This handler is also wired to Leave, so leaving the box sends the shown value
				// again.
				layElement.ShadowWidth = (int)this.nudShadowWidth.Value;
			}
		}
	}
}
