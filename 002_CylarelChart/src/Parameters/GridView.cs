/*
 * A WinForms panel for editing a chart grid's settings. It offers four check boxes for category
 * and value major and minor grid lines, plus five ColorView children for the line colors. Every
 * edit is pushed at once into the live Grid layout element from GetLayoutElement. InitiateView
 * loads the states from an XML element, and ApplyChanges writes them back into mxViewData for the
 * next refresh.
 */
namespace Cylarel.Chart.Parameters
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Xml;

	public class GridView : ParametersBaseView
	{
		private System.Windows.Forms.CheckBox cbGridLinesValueMinor;
		private System.Windows.Forms.CheckBox cbGridLinesValueMajor;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.CheckBox cbGridLinesCategoryMinor;
		private System.Windows.Forms.CheckBox cbGridLinesCategoryMajor;
		private System.Windows.Forms.Label label8;
		private Cylarel.Chart.Parameters.ColorView cvCategoryMajor;
		private Cylarel.Chart.Parameters.ColorView cvCategoryMinor;
		private Cylarel.Chart.Parameters.ColorView cvValueMajor;
		private Cylarel.Chart.Parameters.ColorView cvValueMinor;
		private System.Windows.Forms.ContextMenu cmMain;
		private System.Windows.Forms.MenuItem miDeleteGrid;
		private System.Windows.Forms.Label label1;
		private Cylarel.Chart.Parameters.ColorView cvZeroLineColor;

		private System.ComponentModel.IContainer components = null;

		public GridView()
		{
			InitializeComponent();
			// Without a "Grid.png" resource stream, no image is added to m_Images and the
			// constructor still succeeds.
			System.IO.Stream moStrm = ResourceLoader.GetFileStream("Grid.png");
			
			if (moStrm != null)
			{
				m_Images.Add(Image.FromStream(moStrm));
			}
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Child components are released only on an explicit Dispose, not when called with
			// disposing false.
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
			this.cbGridLinesValueMinor = new System.Windows.Forms.CheckBox();
			this.cbGridLinesValueMajor = new System.Windows.Forms.CheckBox();
			this.label9 = new System.Windows.Forms.Label();
			this.cbGridLinesCategoryMinor = new System.Windows.Forms.CheckBox();
			this.cbGridLinesCategoryMajor = new System.Windows.Forms.CheckBox();
			this.label8 = new System.Windows.Forms.Label();
			this.cvCategoryMajor = new Cylarel.Chart.Parameters.ColorView();
			this.cvCategoryMinor = new Cylarel.Chart.Parameters.ColorView();
			this.cvValueMajor = new Cylarel.Chart.Parameters.ColorView();
			this.cvValueMinor = new Cylarel.Chart.Parameters.ColorView();
			this.cmMain = new System.Windows.Forms.ContextMenu();
			this.miDeleteGrid = new System.Windows.Forms.MenuItem();
			this.label1 = new System.Windows.Forms.Label();
			this.cvZeroLineColor = new Cylarel.Chart.Parameters.ColorView();
			this.SuspendLayout();
			// 
			// cbGridLinesValueMinor
			// 
			this.cbGridLinesValueMinor.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.cbGridLinesValueMinor.Location = new System.Drawing.Point(352, 64);
			this.cbGridLinesValueMinor.Name = "cbGridLinesValueMinor";
			this.cbGridLinesValueMinor.Size = new System.Drawing.Size(64, 48);
			this.cbGridLinesValueMinor.TabIndex = 11;
			this.cbGridLinesValueMinor.Text = "Minor";
			this.cbGridLinesValueMinor.CheckedChanged += new System.EventHandler(this.cbGridLinesValueMinor_CheckedChanged);
			// 
			// cbGridLinesValueMajor
			// 
			this.cbGridLinesValueMajor.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.cbGridLinesValueMajor.Location = new System.Drawing.Point(72, 64);
			this.cbGridLinesValueMajor.Name = "cbGridLinesValueMajor";
			this.cbGridLinesValueMajor.Size = new System.Drawing.Size(72, 48);
			this.cbGridLinesValueMajor.TabIndex = 10;
			this.cbGridLinesValueMajor.Text = "Major";
			this.cbGridLinesValueMajor.CheckedChanged += new System.EventHandler(this.cbGridLinesValueMajor_CheckedChanged);
			// 
			// label9
			// 
			this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label9.Location = new System.Drawing.Point(8, 64);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(48, 48);
			this.label9.TabIndex = 9;
			this.label9.Text = "Value:";
			this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cbGridLinesCategoryMinor
			// 
			this.cbGridLinesCategoryMinor.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.cbGridLinesCategoryMinor.Location = new System.Drawing.Point(352, 0);
			this.cbGridLinesCategoryMinor.Name = "cbGridLinesCategoryMinor";
			this.cbGridLinesCategoryMinor.Size = new System.Drawing.Size(64, 64);
			this.cbGridLinesCategoryMinor.TabIndex = 8;
			this.cbGridLinesCategoryMinor.Text = "Minor";
			this.cbGridLinesCategoryMinor.CheckedChanged += new System.EventHandler(this.cbGridLinesCategoryMinor_CheckedChanged);
			// 
			// cbGridLinesCategoryMajor
			// 
			this.cbGridLinesCategoryMajor.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.cbGridLinesCategoryMajor.Location = new System.Drawing.Point(72, 0);
			this.cbGridLinesCategoryMajor.Name = "cbGridLinesCategoryMajor";
			this.cbGridLinesCategoryMajor.Size = new System.Drawing.Size(64, 64);
			this.cbGridLinesCategoryMajor.TabIndex = 7;
			this.cbGridLinesCategoryMajor.Text = "Major";
			this.cbGridLinesCategoryMajor.CheckedChanged += new System.EventHandler(this.cbGridLinesCategoryMajor_CheckedChanged);
			// 
			// label8
			// 
			this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label8.Location = new System.Drawing.Point(8, 0);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(64, 64);
			this.label8.TabIndex = 6;
			this.label8.Text = "Category:";
			this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cvCategoryMajor
			// 
			this.cvCategoryMajor.AutoScroll = true;
			this.cvCategoryMajor.ColorAttribute = "CategoryMajorColor";
			this.cvCategoryMajor.DataChanged = false;
			this.cvCategoryMajor.DefaultColor = System.Drawing.SystemColors.Control;
			this.cvCategoryMajor.DefaultOpaque = 0;
			this.cvCategoryMajor.Location = new System.Drawing.Point(128, 0);
			this.cvCategoryMajor.Name = "cvCategoryMajor";
			this.cvCategoryMajor.Size = new System.Drawing.Size(224, 56);
			this.cvCategoryMajor.TabIndex = 12;
			this.cvCategoryMajor.ValueChanged += new ColorView.ColorChangedEventHandler(this.cvCategoryMajor_ValueChanged);
			// 
			// cvCategoryMinor
			// 
			this.cvCategoryMinor.AutoScroll = true;
			this.cvCategoryMinor.ColorAttribute = "CategoryMinorColor";
			this.cvCategoryMinor.DataChanged = false;
			this.cvCategoryMinor.DefaultColor = System.Drawing.SystemColors.Control;
			this.cvCategoryMinor.DefaultOpaque = 0;
			this.cvCategoryMinor.Location = new System.Drawing.Point(408, 0);
			this.cvCategoryMinor.Name = "cvCategoryMinor";
			this.cvCategoryMinor.Size = new System.Drawing.Size(224, 56);
			this.cvCategoryMinor.TabIndex = 13;
			this.cvCategoryMinor.ValueChanged += new ColorView.ColorChangedEventHandler(this.cvCategoryMinor_ValueChanged);
			// 
			// cvValueMajor
			// 
			this.cvValueMajor.AutoScroll = true;
			this.cvValueMajor.ColorAttribute = "ValueMajorColor";
			this.cvValueMajor.DataChanged = false;
			this.cvValueMajor.DefaultColor = System.Drawing.SystemColors.Control;
			this.cvValueMajor.DefaultOpaque = 0;
			this.cvValueMajor.Location = new System.Drawing.Point(128, 56);
			this.cvValueMajor.Name = "cvValueMajor";
			this.cvValueMajor.Size = new System.Drawing.Size(224, 56);
			this.cvValueMajor.TabIndex = 14;
			this.cvValueMajor.ValueChanged += new ColorView.ColorChangedEventHandler(this.cvValueMajor_ValueChanged);
			// 
			// cvValueMinor
			// 
			this.cvValueMinor.AutoScroll = true;
			this.cvValueMinor.ColorAttribute = "ValueMinorColor";
			this.cvValueMinor.DataChanged = false;
			this.cvValueMinor.DefaultColor = System.Drawing.SystemColors.Control;
			this.cvValueMinor.DefaultOpaque = 0;
			this.cvValueMinor.Location = new System.Drawing.Point(408, 56);
			this.cvValueMinor.Name = "cvValueMinor";
			this.cvValueMinor.Size = new System.Drawing.Size(224, 56);
			this.cvValueMinor.TabIndex = 15;
			this.cvValueMinor.ValueChanged += new ColorView.ColorChangedEventHandler(this.cvValueMinor_ValueChanged);
			// 
			// cmMain
			// 
			this.cmMain.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																				   this.miDeleteGrid});
			// 
			// miDeleteGrid
			// 
			this.miDeleteGrid.Index = 0;
			this.miDeleteGrid.Text = "Delete Grid";
			this.miDeleteGrid.Click += new System.EventHandler(this.miDeleteGrid_Click);
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label1.Location = new System.Drawing.Point(8, 120);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(112, 48);
			this.label1.TabIndex = 16;
			this.label1.Text = "Zero Line Color:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cvZeroLineColor
			// 
			this.cvZeroLineColor.AutoScroll = true;
			this.cvZeroLineColor.ColorAttribute = "ZeroLineColor";
			this.cvZeroLineColor.DataChanged = false;
			this.cvZeroLineColor.DefaultColor = System.Drawing.SystemColors.Control;
			this.cvZeroLineColor.DefaultOpaque = 0;
			this.cvZeroLineColor.Location = new System.Drawing.Point(128, 112);
			this.cvZeroLineColor.Name = "cvZeroLineColor";
			this.cvZeroLineColor.Size = new System.Drawing.Size(224, 56);
			this.cvZeroLineColor.TabIndex = 17;
			this.cvZeroLineColor.ValueChanged += new ColorView.ColorChangedEventHandler(this.cvZeroLineColor_ValueChanged);
			// 
			// GridView
			// 
			this.ContextMenu = this.cmMain;
			this.Controls.Add(this.cvZeroLineColor);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.cvValueMinor);
			this.Controls.Add(this.cvValueMajor);
			this.Controls.Add(this.cvCategoryMinor);
			this.Controls.Add(this.cvCategoryMajor);
			this.Controls.Add(this.cbGridLinesValueMinor);
			this.Controls.Add(this.cbGridLinesValueMajor);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.cbGridLinesCategoryMinor);
			this.Controls.Add(this.cbGridLinesCategoryMajor);
			this.Controls.Add(this.label8);
			this.Name = "GridView";
			this.Size = new System.Drawing.Size(632, 168);
			this.ResumeLayout(false);

		}

		public override void InitiateView(System.Xml.XmlElement axElement, TreeNode aoTreeNode, bool abFromRefresh)
		{
			base.InitiateView (axElement, aoTreeNode, abFromRefresh);
			// m_bInitMode is true only while values are loaded below; the handlers in this class
			// do not read it.
			m_bInitMode = true;
			
			// A refresh leaves every check box and color editor as the user last set it.
			if (!abFromRefresh)
			{
				// A missing attribute reads as an empty string, and "true" in lower case does not
				// match "True", so both leave the box unchecked. Setting Checked can raise the
				// CheckedChanged handlers, which then push the loaded value into the Grid.
				cbGridLinesCategoryMajor.Checked = (axElement.GetAttribute("CategoryMajor") == bool.TrueString);
				cbGridLinesCategoryMinor.Checked = (axElement.GetAttribute("CategoryMinor") == bool.TrueString);
				cbGridLinesValueMajor.Checked = (axElement.GetAttribute("ValueMajor") == bool.TrueString);
				cbGridLinesValueMinor.Checked = (axElement.GetAttribute("ValueMinor") == bool.TrueString);

				// Each ColorView reads the attribute named by its ColorAttribute, such as
				// "CategoryMajorColor", from the same element.
				cvCategoryMajor.InitiateView(axElement, aoTreeNode, abFromRefresh);
				cvCategoryMinor.InitiateView(axElement, aoTreeNode, abFromRefresh);
				cvValueMajor.InitiateView(axElement, aoTreeNode, abFromRefresh);
				cvValueMinor.InitiateView(axElement, aoTreeNode, abFromRefresh);
				cvZeroLineColor.InitiateView(axElement, aoTreeNode, abFromRefresh);
			}
			m_bInitMode = false;
		}

		/// <summary>
		/// Apply the view state to a view settings object (which will be used during refresh)
		/// </summary>
		public override void ApplyChanges()
		{
			// The base runs first; the check box and color attributes are then added to the same
			// mxViewData.
			base.ApplyChanges ();
			// bool.ToString yields "True" or "False", which is exactly what InitiateView tests
			// against bool.TrueString, so saved states round-trip.
			mxViewData.SetAttribute("CategoryMajor", cbGridLinesCategoryMajor.Checked.ToString());
			mxViewData.SetAttribute("CategoryMinor", cbGridLinesCategoryMinor.Checked.ToString());
			mxViewData.SetAttribute("ValueMajor", cbGridLinesValueMajor.Checked.ToString());
			mxViewData.SetAttribute("ValueMinor", cbGridLinesValueMinor.Checked.ToString());

			// Each ColorView stores its own color attribute.
			cvCategoryMajor.ApplyChanges();
			cvCategoryMinor.ApplyChanges();
			cvValueMajor.ApplyChanges();
			cvValueMinor.ApplyChanges();
			cvZeroLineColor.ApplyChanges();
		}

		private void miDeleteGrid_Click(object sender, System.EventArgs e)
		{
			// Reached from the "Delete Grid" item of this control's context menu.
			DeleteViewNode();			
		}

		private void cbGridLinesCategoryMajor_CheckedChanged(object sender, System.EventArgs e)
		{
			// The direct cast throws if the layout element is not a Grid; a null element passes
			// the cast, and then no change is made.
			Cylarel.Chart.Layouts.Grid loGrid = (Cylarel.Chart.Layouts.Grid)this.GetLayoutElement();

			if (loGrid != null)
			{
				loGrid.CategoryMajor = cbGridLinesCategoryMajor.Checked;
			}
		}

		private void cbGridLinesCategoryMinor_CheckedChanged(object sender, System.EventArgs e)
		{
			Cylarel.Chart.Layouts.Grid loGrid = (Cylarel.Chart.Layouts.Grid)this.GetLayoutElement();

			if (loGrid != null)
			{
				loGrid.CategoryMinor = cbGridLinesCategoryMinor.Checked;
			}
		}

		private void cbGridLinesValueMajor_CheckedChanged(object sender, System.EventArgs e)
		{
			Cylarel.Chart.Layouts.Grid loGrid = (Cylarel.Chart.Layouts.Grid)this.GetLayoutElement();

			if (loGrid != null)
			{
				loGrid.ValueMajor = cbGridLinesValueMajor.Checked;
			}
		}

		private void cbGridLinesValueMinor_CheckedChanged(object sender, System.EventArgs e)
		{
			Cylarel.Chart.Layouts.Grid loGrid = (Cylarel.Chart.Layouts.Grid)this.GetLayoutElement();

			if (loGrid != null)
			{
				loGrid.ValueMinor = cbGridLinesValueMinor.Checked;
			}
		}

		private void cvCategoryMajor_ValueChanged(object sender, ColorView.ColorChangedEventArgs e)
		{
			Cylarel.Chart.Layouts.Grid loGrid = (Cylarel.Chart.Layouts.Grid)this.GetLayoutElement();

			if (loGrid != null)
			{
				// The System.Drawing color is copied channel by channel into a WPF Media color,
				// keeping alpha. For example, A=128, R=255, G=0, B=0 gives the same
				// half-transparent red.
				loGrid.CategoryMajorColor = System.Windows.Media.Color.FromArgb(e.NewColor.A, e.NewColor.R, e.NewColor.G, e.NewColor.B);
			}
		}

		private void cvCategoryMinor_ValueChanged(object sender, ColorView.ColorChangedEventArgs e)
		{
			Cylarel.Chart.Layouts.Grid loGrid = (Cylarel.Chart.Layouts.Grid)this.GetLayoutElement();

			if (loGrid != null)
			{
				loGrid.CategoryMinorColor = System.Windows.Media.Color.FromArgb(e.NewColor.A, e.NewColor.R, e.NewColor.G, e.NewColor.B);
			}		
		}

		private void cvValueMajor_ValueChanged(object sender, ColorView.ColorChangedEventArgs e)
		{
			Cylarel.Chart.Layouts.Grid loGrid = (Cylarel.Chart.Layouts.Grid)this.GetLayoutElement();

			if (loGrid != null)
			{
				loGrid.ValueMajorColor = System.Windows.Media.Color.FromArgb(e.NewColor.A, e.NewColor.R, e.NewColor.G, e.NewColor.B);
			}	
		}

		private void cvValueMinor_ValueChanged(object sender, ColorView.ColorChangedEventArgs e)
		{
			Cylarel.Chart.Layouts.Grid loGrid = (Cylarel.Chart.Layouts.Grid)this.GetLayoutElement();

			if (loGrid != null)
			{
				loGrid.ValueMinorColor = System.Windows.Media.Color.FromArgb(e.NewColor.A, e.NewColor.R, e.NewColor.G, e.NewColor.B);
			}
		}

		private void cvZeroLineColor_ValueChanged(object sender, ColorView.ColorChangedEventArgs e)
		{
			Cylarel.Chart.Layouts.Grid loGrid = (Cylarel.Chart.Layouts.Grid)this.GetLayoutElement();

			if (loGrid != null)
			{
				// The zero line color is sent to the Grid the same way as the four grid line
				// colors.
				loGrid.ZeroLineColor = System.Windows.Media.Color.FromArgb(e.NewColor.A, e.NewColor.R, e.NewColor.G, e.NewColor.B);
			}		
		}
	}
}
