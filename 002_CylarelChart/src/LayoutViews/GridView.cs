/*
 * Edits the grid lines of a chart. Two group boxes hold the category and value settings, each with
 * major and minor check boxes, colors and line styles, and a separate editor sets the zero-line
 * color. Every editing control carries a Tag string such as "CategoryMajorColor" or
 * "ValueMinorLineStyle". The whole control tree is passed to the base view's SetEvents. The view's
 * own code supplies only its image and its resource title.
 */
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Cylarel.Chart.Layouts;

namespace Cylarel.Chart.LayoutViews
{
	using Chart = Cylarel.Chart.Resources.Messages;
	using Global = Cylarel.Chart.Resources.Images;
	/// <summary>
	/// Summary description for GridView.
	/// </summary>
	public class GridView : LayoutBaseView
	{
		/// <summary>
		/// InitializeComponent never assigns this, so it stays null and Dispose skips it.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox gbCategory;
		private ColorEditor ceCategoryMinorColor;
		private System.Windows.Forms.CheckBox chkCategoryMinor;
		private ColorEditor ceCategoryMajorColor;
		private System.Windows.Forms.CheckBox chkCategoryMajor;
		private System.Windows.Forms.GroupBox gbValue;
		private ColorEditor ceValueMinorColor;
		private System.Windows.Forms.CheckBox chkValueMinor;
		private ColorEditor ceValueMajorColor;
		private System.Windows.Forms.CheckBox chkValueMajor;
		private System.Windows.Forms.Label label1;
		private ColorEditor ceZeroLineColor;
		private LineStyleView lsvCategoryMinor;
		private LineStyleView lsvCategoryMajor;
		private LineStyleView lsvValueMinor;
		private LineStyleView lsvValueMajor;

		/// <summary>
		/// The designer must build the nested controls before SetEvents receives them.
		/// </summary>
		public GridView()
		{
			InitializeComponent();
			m_ImageList.Add(Global.Grid);
			SetEvents(this.Controls);
		}

        /// <summary>
        /// The title comes from the fixed "GridView" resource key.
        /// </summary>
        public override string ViewName
        {
			get
			{
				return Chart.ResourceManager.GetString("GridView");
			}
		}

		#region Component Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
            if (disposing && components != null)
			{
                components.Dispose();
			}
			base.Dispose( disposing );
		}

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GridView));
            this.gbCategory = new System.Windows.Forms.GroupBox();
            this.lsvCategoryMinor = new Cylarel.Chart.LayoutViews.LineStyleView();
            this.lsvCategoryMajor = new Cylarel.Chart.LayoutViews.LineStyleView();
            this.ceCategoryMinorColor = new Cylarel.Chart.LayoutViews.ColorEditor();
            this.chkCategoryMinor = new System.Windows.Forms.CheckBox();
            this.ceCategoryMajorColor = new Cylarel.Chart.LayoutViews.ColorEditor();
            this.chkCategoryMajor = new System.Windows.Forms.CheckBox();
            this.gbValue = new System.Windows.Forms.GroupBox();
            this.lsvValueMinor = new Cylarel.Chart.LayoutViews.LineStyleView();
            this.lsvValueMajor = new Cylarel.Chart.LayoutViews.LineStyleView();
            this.ceValueMinorColor = new Cylarel.Chart.LayoutViews.ColorEditor();
            this.chkValueMinor = new System.Windows.Forms.CheckBox();
            this.ceValueMajorColor = new Cylarel.Chart.LayoutViews.ColorEditor();
            this.chkValueMajor = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.ceZeroLineColor = new Cylarel.Chart.LayoutViews.ColorEditor();
            this.gbCategory.SuspendLayout();
            this.gbValue.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbCategory
            // 
            this.gbCategory.AccessibleDescription = null;
            this.gbCategory.AccessibleName = null;
            resources.ApplyResources(this.gbCategory, "gbCategory");
            this.gbCategory.BackgroundImage = null;
            this.gbCategory.Controls.Add(this.lsvCategoryMinor);
            this.gbCategory.Controls.Add(this.lsvCategoryMajor);
            this.gbCategory.Controls.Add(this.ceCategoryMinorColor);
            this.gbCategory.Controls.Add(this.chkCategoryMinor);
            this.gbCategory.Controls.Add(this.ceCategoryMajorColor);
            this.gbCategory.Controls.Add(this.chkCategoryMajor);
            this.gbCategory.Font = null;
            this.gbCategory.Name = "gbCategory";
            this.gbCategory.TabStop = false;
            // 
            // lsvCategoryMinor
            // 
            this.lsvCategoryMinor.AccessibleDescription = null;
            this.lsvCategoryMinor.AccessibleName = null;
            resources.ApplyResources(this.lsvCategoryMinor, "lsvCategoryMinor");
            this.lsvCategoryMinor.BackgroundImage = null;
            this.lsvCategoryMinor.Font = null;
            this.lsvCategoryMinor.FormMenuStrip = null;
            this.lsvCategoryMinor.FormToolStrip = null;
            this.lsvCategoryMinor.HelpUrl = null;
            this.lsvCategoryMinor.Name = "lsvCategoryMinor";
            this.lsvCategoryMinor.Tag = "CategoryMinorLineStyle";
            // 
            // lsvCategoryMajor
            // 
            this.lsvCategoryMajor.AccessibleDescription = null;
            this.lsvCategoryMajor.AccessibleName = null;
            resources.ApplyResources(this.lsvCategoryMajor, "lsvCategoryMajor");
            this.lsvCategoryMajor.BackgroundImage = null;
            this.lsvCategoryMajor.Font = null;
            this.lsvCategoryMajor.FormMenuStrip = null;
            this.lsvCategoryMajor.FormToolStrip = null;
            this.lsvCategoryMajor.HelpUrl = null;
            this.lsvCategoryMajor.Name = "lsvCategoryMajor";
            this.lsvCategoryMajor.Tag = "CategoryMajorLineStyle";
            // 
            // ceCategoryMinorColor
            // 
            this.ceCategoryMinorColor.AccessibleDescription = null;
            this.ceCategoryMinorColor.AccessibleName = null;
            resources.ApplyResources(this.ceCategoryMinorColor, "ceCategoryMinorColor");
            this.ceCategoryMinorColor.BackgroundImage = null;
            this.ceCategoryMinorColor.Color = System.Drawing.Color.FromArgb(((byte)(0)), ((byte)(236)), ((byte)(233)), ((byte)(216)));
            this.ceCategoryMinorColor.Font = null;
            this.ceCategoryMinorColor.Name = "ceCategoryMinorColor";
            this.ceCategoryMinorColor.Tag = "CategoryMinorColor";
            // 
            // chkCategoryMinor
            // 
            this.chkCategoryMinor.AccessibleDescription = null;
            this.chkCategoryMinor.AccessibleName = null;
            resources.ApplyResources(this.chkCategoryMinor, "chkCategoryMinor");
            this.chkCategoryMinor.BackgroundImage = null;
            this.chkCategoryMinor.Font = null;
            this.chkCategoryMinor.Name = "chkCategoryMinor";
            this.chkCategoryMinor.Tag = "CategoryMinor";
            this.chkCategoryMinor.UseVisualStyleBackColor = true;
            // 
            // ceCategoryMajorColor
            // 
            this.ceCategoryMajorColor.AccessibleDescription = null;
            this.ceCategoryMajorColor.AccessibleName = null;
            resources.ApplyResources(this.ceCategoryMajorColor, "ceCategoryMajorColor");
            this.ceCategoryMajorColor.BackgroundImage = null;
            this.ceCategoryMajorColor.Color = System.Drawing.Color.FromArgb(((byte)(0)), ((byte)(236)), ((byte)(233)), ((byte)(216)));
            this.ceCategoryMajorColor.Font = null;
            this.ceCategoryMajorColor.Name = "ceCategoryMajorColor";
            this.ceCategoryMajorColor.Tag = "CategoryMajorColor";
            // 
            // chkCategoryMajor
            // 
            this.chkCategoryMajor.AccessibleDescription = null;
            this.chkCategoryMajor.AccessibleName = null;
            resources.ApplyResources(this.chkCategoryMajor, "chkCategoryMajor");
            this.chkCategoryMajor.BackgroundImage = null;
            this.chkCategoryMajor.Font = null;
            this.chkCategoryMajor.Name = "chkCategoryMajor";
            this.chkCategoryMajor.Tag = "CategoryMajor";
            this.chkCategoryMajor.UseVisualStyleBackColor = true;
            // 
            // gbValue
            // 
            this.gbValue.AccessibleDescription = null;
            this.gbValue.AccessibleName = null;
            resources.ApplyResources(this.gbValue, "gbValue");
            this.gbValue.BackgroundImage = null;
            this.gbValue.Controls.Add(this.lsvValueMinor);
            this.gbValue.Controls.Add(this.lsvValueMajor);
            this.gbValue.Controls.Add(this.ceValueMinorColor);
            this.gbValue.Controls.Add(this.chkValueMinor);
            this.gbValue.Controls.Add(this.ceValueMajorColor);
            this.gbValue.Controls.Add(this.chkValueMajor);
            this.gbValue.Font = null;
            this.gbValue.Name = "gbValue";
            this.gbValue.TabStop = false;
            // 
            // lsvValueMinor
            // 
            this.lsvValueMinor.AccessibleDescription = null;
            this.lsvValueMinor.AccessibleName = null;
            resources.ApplyResources(this.lsvValueMinor, "lsvValueMinor");
            this.lsvValueMinor.BackgroundImage = null;
            this.lsvValueMinor.Font = null;
            this.lsvValueMinor.FormMenuStrip = null;
            this.lsvValueMinor.FormToolStrip = null;
            this.lsvValueMinor.HelpUrl = null;
            this.lsvValueMinor.Name = "lsvValueMinor";
            this.lsvValueMinor.Tag = "ValueMinorLineStyle";
            // 
            // lsvValueMajor
            // 
            this.lsvValueMajor.AccessibleDescription = null;
            this.lsvValueMajor.AccessibleName = null;
            resources.ApplyResources(this.lsvValueMajor, "lsvValueMajor");
            this.lsvValueMajor.BackgroundImage = null;
            this.lsvValueMajor.Font = null;
            this.lsvValueMajor.FormMenuStrip = null;
            this.lsvValueMajor.FormToolStrip = null;
            this.lsvValueMajor.HelpUrl = null;
            this.lsvValueMajor.Name = "lsvValueMajor";
            this.lsvValueMajor.Tag = "ValueMajorLineStyle";
            // 
            // ceValueMinorColor
            // 
            this.ceValueMinorColor.AccessibleDescription = null;
            this.ceValueMinorColor.AccessibleName = null;
            resources.ApplyResources(this.ceValueMinorColor, "ceValueMinorColor");
            this.ceValueMinorColor.BackgroundImage = null;
            this.ceValueMinorColor.Color = System.Drawing.Color.FromArgb(((byte)(0)), ((byte)(236)), ((byte)(233)), ((byte)(216)));
            this.ceValueMinorColor.Font = null;
            this.ceValueMinorColor.Name = "ceValueMinorColor";
            this.ceValueMinorColor.Tag = "ValueMinorColor";
            // 
            // chkValueMinor
            // 
            this.chkValueMinor.AccessibleDescription = null;
            this.chkValueMinor.AccessibleName = null;
            resources.ApplyResources(this.chkValueMinor, "chkValueMinor");
            this.chkValueMinor.BackgroundImage = null;
            this.chkValueMinor.Font = null;
            this.chkValueMinor.Name = "chkValueMinor";
            this.chkValueMinor.Tag = "ValueMinor";
            this.chkValueMinor.UseVisualStyleBackColor = true;
            // 
            // ceValueMajorColor
            // 
            this.ceValueMajorColor.AccessibleDescription = null;
            this.ceValueMajorColor.AccessibleName = null;
            resources.ApplyResources(this.ceValueMajorColor, "ceValueMajorColor");
            this.ceValueMajorColor.BackgroundImage = null;
            this.ceValueMajorColor.Color = System.Drawing.Color.FromArgb(((byte)(0)), ((byte)(236)), ((byte)(233)), ((byte)(216)));
            this.ceValueMajorColor.Font = null;
            this.ceValueMajorColor.Name = "ceValueMajorColor";
            this.ceValueMajorColor.Tag = "ValueMajorColor";
            // 
            // chkValueMajor
            // 
            this.chkValueMajor.AccessibleDescription = null;
            this.chkValueMajor.AccessibleName = null;
            resources.ApplyResources(this.chkValueMajor, "chkValueMajor");
            this.chkValueMajor.BackgroundImage = null;
            this.chkValueMajor.Font = null;
            this.chkValueMajor.Name = "chkValueMajor";
            this.chkValueMajor.Tag = "ValueMajor";
            this.chkValueMajor.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Font = null;
            this.label1.Name = "label1";
            // 
            // ceZeroLineColor
            // 
            this.ceZeroLineColor.AccessibleDescription = null;
            this.ceZeroLineColor.AccessibleName = null;
            resources.ApplyResources(this.ceZeroLineColor, "ceZeroLineColor");
            this.ceZeroLineColor.BackgroundImage = null;
            this.ceZeroLineColor.Color = System.Drawing.Color.FromArgb(((byte)(0)), ((byte)(236)), ((byte)(233)), ((byte)(216)));
            this.ceZeroLineColor.Font = null;
            this.ceZeroLineColor.Name = "ceZeroLineColor";
            this.ceZeroLineColor.Tag = "ZeroLineColor";
            // 
            // GridView
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.ceZeroLineColor);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.gbValue);
            this.Controls.Add(this.gbCategory);
            this.Font = null;
            this.Name = "GridView";
            this.gbCategory.ResumeLayout(false);
            this.gbCategory.PerformLayout();
            this.gbValue.ResumeLayout(false);
            this.gbValue.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion	
	}
}
