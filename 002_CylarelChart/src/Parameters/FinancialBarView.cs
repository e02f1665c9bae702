/*
 * Edits the settings of one financial bar series: a color, a bar width and four series indices for
 * low, high, open and close. InitiateView copies attributes of an XML element into the controls.
 * Each control's change handler pushes the new value onto the live FinancialBar returned by
 * GetLayoutElement. ApplyChanges writes the control values back into mxViewData under the same
 * attribute names that InitiateView reads.
 */
using System;
using System.IO;
using System.Xml;
using System.Windows.Forms;
using Cylarel.Chart.Layouts;

namespace Cylarel.Chart.Parameters
{
	/// <summary>
	/// Summary description for FinancialBarView.
	/// </summary>
	public class FinancialBarView : ParametersBaseView
	{
		private System.Windows.Forms.ContextMenu cmMain;
		private System.Windows.Forms.MenuItem miDelete;
		/// <summary>
		/// Color editor, configured in InitializeComponent with ColorAttribute "Color". This view
		/// only forwards InitiateView and ApplyChanges to it.
		/// </summary>
		private ColorView cvColor;

		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		/// <summary>
		/// Bar width; the designer sets both its minimum and its initial value to 1.
		/// </summary>
		private System.Windows.Forms.NumericUpDown nudWidth;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.TextBox txtCategoryLow;
		private System.Windows.Forms.TextBox txtCategoryHigh;
		private System.Windows.Forms.TextBox txtCategoryOpen;
		private System.Windows.Forms.TextBox txtCategoryClose;
		private System.ComponentModel.IContainer components = null;
		
		public FinancialBarView()
		{
			InitializeComponent();

			// The icon is optional: if no stream comes back for the resource, nothing is added to
			// m_Images.
			Stream loIL = ResourceLoader.GetFileStream("FinancialBar.png");
			if (loIL != null)
				m_Images.Add(System.Drawing.Image.FromStream(loIL));
		}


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
			this.cmMain = new System.Windows.Forms.ContextMenu();
			this.miDelete = new System.Windows.Forms.MenuItem();
			this.cvColor = new ColorView();
			this.label1 = new System.Windows.Forms.Label();
			this.txtCategoryLow = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.txtCategoryHigh = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.txtCategoryOpen = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.txtCategoryClose = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.nudWidth = new System.Windows.Forms.NumericUpDown();
			this.label15 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.nudWidth)).BeginInit();
			this.SuspendLayout();
			// 
			// cmMain
			// 
			this.cmMain.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																				   this.miDelete});
			// 
			// miDelete
			// 
			this.miDelete.Index = 0;
			this.miDelete.Text = "Delete";
			this.miDelete.Click += new System.EventHandler(this.miDelete_Click);
			// 
			// cvColor
			// 
			this.cvColor.AutoScroll = true;
			this.cvColor.ColorAttribute = "Color";
			this.cvColor.DataChanged = false;
			this.cvColor.Location = new System.Drawing.Point(72, 0);
			this.cvColor.Name = "cvColor";
			this.cvColor.Size = new System.Drawing.Size(224, 56);
			this.cvColor.TabIndex = 3;
			this.cvColor.ValueChanged += new ColorView.ColorChangedEventHandler(this.cvColor_ValueChanged);
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label1.Location = new System.Drawing.Point(8, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(48, 64);
			this.label1.TabIndex = 2;
			this.label1.Text = "Color:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtCategoryLow
			// 
			this.txtCategoryLow.Location = new System.Drawing.Point(104, 88);
			this.txtCategoryLow.Name = "txtCategoryLow";
			this.txtCategoryLow.Size = new System.Drawing.Size(184, 20);
			this.txtCategoryLow.TabIndex = 7;
			this.txtCategoryLow.Text = "";
			this.txtCategoryLow.TextChanged += new System.EventHandler(this.txtCategoryLow_TextChanged);
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label2.Location = new System.Drawing.Point(8, 88);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(80, 20);
			this.label2.TabIndex = 4;
			this.label2.Text = "Category Low:";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtCategoryHigh
			// 
			this.txtCategoryHigh.Location = new System.Drawing.Point(104, 112);
			this.txtCategoryHigh.Name = "txtCategoryHigh";
			this.txtCategoryHigh.Size = new System.Drawing.Size(184, 20);
			this.txtCategoryHigh.TabIndex = 9;
			this.txtCategoryHigh.Text = "";
			this.txtCategoryHigh.TextChanged += new System.EventHandler(this.txtCategoryHigh_TextChanged);
			// 
			// label3
			// 
			this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label3.Location = new System.Drawing.Point(8, 112);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(88, 20);
			this.label3.TabIndex = 6;
			this.label3.Text = "Category High:";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtCategoryOpen
			// 
			this.txtCategoryOpen.Location = new System.Drawing.Point(104, 136);
			this.txtCategoryOpen.Name = "txtCategoryOpen";
			this.txtCategoryOpen.Size = new System.Drawing.Size(184, 20);
			this.txtCategoryOpen.TabIndex = 11;
			this.txtCategoryOpen.Text = "";
			this.txtCategoryOpen.TextChanged += new System.EventHandler(this.txtCategoryOpen_TextChanged);
			// 
			// label4
			// 
			this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label4.Location = new System.Drawing.Point(8, 136);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(88, 20);
			this.label4.TabIndex = 8;
			this.label4.Text = "Category Open:";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtCategoryClose
			// 
			this.txtCategoryClose.Location = new System.Drawing.Point(104, 160);
			this.txtCategoryClose.Name = "txtCategoryClose";
			this.txtCategoryClose.Size = new System.Drawing.Size(184, 20);
			this.txtCategoryClose.TabIndex = 12;
			this.txtCategoryClose.Text = "";
			this.txtCategoryClose.TextChanged += new System.EventHandler(this.txtCategoryClose_TextChanged);
			// 
			// label5
			// 
			this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label5.Location = new System.Drawing.Point(8, 160);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(96, 20);
			this.label5.TabIndex = 10;
			this.label5.Text = "Category Close:";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// nudWidth
			// 
			this.nudWidth.Location = new System.Drawing.Point(104, 64);
			this.nudWidth.Minimum = new System.Decimal(new int[] {
																	 1,
																	 0,
																	 0,
																	 0});
			this.nudWidth.Name = "nudWidth";
			this.nudWidth.Size = new System.Drawing.Size(72, 20);
			this.nudWidth.TabIndex = 5;
			this.nudWidth.Value = new System.Decimal(new int[] {
																   1,
																   0,
																   0,
																   0});
			this.nudWidth.ValueChanged += new System.EventHandler(this.nudWidth_ValueChanged);
			this.nudWidth.Leave += new System.EventHandler(this.nudWidth_ValueChanged);
			// 
			// label15
			// 
			this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label15.Location = new System.Drawing.Point(8, 64);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(72, 20);
			this.label15.TabIndex = 70;
			this.label15.Text = "Bar Width:";
			this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// FinancialBarView
			// 
			this.ContextMenu = this.cmMain;
			this.Controls.Add(this.nudWidth);
			this.Controls.Add(this.label15);
			this.Controls.Add(this.txtCategoryClose);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.txtCategoryOpen);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.txtCategoryHigh);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.txtCategoryLow);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.cvColor);
			this.Controls.Add(this.label1);
			this.Name = "FinancialBarView";
			this.Size = new System.Drawing.Size(304, 192);
			((System.ComponentModel.ISupportInitialize)(this.nudWidth)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion


		public override void InitiateView(System.Xml.XmlElement axElement, System.Windows.Forms.TreeNode aoTreeNode, bool abFromRefresh)
		{
			base.InitiateView (axElement, aoTreeNode, abFromRefresh);

			// m_bInitMode is raised while the controls are filled and lowered afterwards,
			// bracketing the change events that setting them fires.
			m_bInitMode = true;
			// On a refresh only the base view is updated, and the controls keep their current
			// contents.
			if (!abFromRefresh)
			{
				cvColor.InitiateView(axElement, aoTreeNode, abFromRefresh);
				// Width is read with 2 as the default argument. Assigning a number outside the
				// control's range, 1 to the default maximum of 100, makes NumericUpDown throw.
				nudWidth.Value = ResourceLoader.GetInteger(axElement.GetAttribute("Width"), 2);
				txtCategoryLow.Text = axElement.GetAttribute("SeriesLow");
				txtCategoryHigh.Text = axElement.GetAttribute("SeriesHigh");
				txtCategoryOpen.Text = axElement.GetAttribute("SeriesOpen");
				txtCategoryClose.Text = axElement.GetAttribute("SeriesClose");
			}
			m_bInitMode = false;
		}

		public override void ApplyChanges()
		{
			// Base attributes are written first, then the color control's, then this view's own.
			base.ApplyChanges ();

			cvColor.ApplyChanges();

			mxViewData.SetAttribute("Width", nudWidth.Value.ToString());
			mxViewData.SetAttribute("SeriesLow", txtCategoryLow.Text);
			mxViewData.SetAttribute("SeriesHigh", txtCategoryHigh.Text);
			mxViewData.SetAttribute("SeriesOpen", txtCategoryOpen.Text);
			mxViewData.SetAttribute("SeriesClose", txtCategoryClose.Text);
		}

		private void miDelete_Click(object sender, System.EventArgs e)
		{
			DeleteViewNode();
		}

		/// <summary>
		/// Also wired to the Leave event, so the width is pushed again when focus leaves the box.
		/// The cast to int drops any fraction, but the control shows whole numbers, so 3 stays 3.
		/// </summary>
		private void nudWidth_ValueChanged(object sender, System.EventArgs e)
		{
			FinancialBar loHistogram = (FinancialBar)GetLayoutElement();
			if (loHistogram != null)
				loHistogram.Width = (int)nudWidth.Value;
		}

		/// <summary>
		/// Converts the WinForms color to a WPF media color channel by channel, keeping alpha.
		/// </summary>
		private void cvColor_ValueChanged(object sender, ColorView.ColorChangedEventArgs e)
		{
			FinancialBar loHistogram = (FinancialBar)GetLayoutElement();
			if (loHistogram != null)
				loHistogram.Color = System.Windows.Media.Color.FromArgb(e.NewColor.A, e.NewColor.R, e.NewColor.G, e.NewColor.B);
		}

		private void txtCategoryLow_TextChanged(object sender, System.EventArgs e)
		{
			// The element's current SeriesLow is passed as GetInteger's fallback argument. The
			// high, open and close handlers below follow the same pattern with their own property.
			FinancialBar loHistogram = (FinancialBar)GetLayoutElement();
			if (loHistogram != null)
				loHistogram.SeriesLow = ResourceLoader.GetInteger(txtCategoryLow.Text, loHistogram.SeriesLow);
		}

		private void txtCategoryHigh_TextChanged(object sender, System.EventArgs e)
		{
			FinancialBar loHistogram = (FinancialBar)GetLayoutElement();
			if (loHistogram != null)
				loHistogram.SeriesHigh = ResourceLoader.GetInteger(txtCategoryHigh.Text, loHistogram.SeriesHigh);
		}

		private void txtCategoryOpen_TextChanged(object sender, System.EventArgs e)
		{
			FinancialBar loHistogram = (FinancialBar)GetLayoutElement();
			if (loHistogram != null)
				loHistogram.SeriesOpen = ResourceLoader.GetInteger(txtCategoryOpen.Text, loHistogram.SeriesOpen);
		}

		private void txtCategoryClose_TextChanged(object sender, System.EventArgs e)
		{
			FinancialBar loHistogram = (FinancialBar)GetLayoutElement();
			if (loHistogram != null)
				loHistogram.SeriesClose = ResourceLoader.GetInteger(txtCategoryClose.Text, loHistogram.SeriesClose);
		}


	}
}
