using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System;
using System.Drawing.Drawing2D;

namespace Cylarel.Chart.LayoutViews
{
    public partial class FillView
    {
        //Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;

        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        protected override void Dispose(bool disposing)
        {
			if (disposing && components != null) {
				components.Dispose();
			}
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FillView));
            this.label1 = new System.Windows.Forms.Label();
            this.chkIsHatch = new System.Windows.Forms.CheckBox();
            this.cbGradientType = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.ceMainColor = new Cylarel.Chart.LayoutViews.ColorEditor();
            this.label3 = new System.Windows.Forms.Label();
            this.ceGradientColor = new Cylarel.Chart.LayoutViews.ColorEditor();
            this.label4 = new System.Windows.Forms.Label();
            this.txtImage = new System.Windows.Forms.TextBox();
            this.cmdImageBrowse = new System.Windows.Forms.Button();
            this.chkIsTexture = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cbWrapMode = new System.Windows.Forms.ComboBox();
            this.chkShowShadow = new System.Windows.Forms.CheckBox();
            this.m_BorderView = new Cylarel.Chart.LayoutViews.BorderView();
            this.label6 = new System.Windows.Forms.Label();
            this.gbInterpolation = new System.Windows.Forms.GroupBox();
            this.tsInterpolation = new System.Windows.Forms.ToolStrip();
            this.tsbAddInterpolation = new System.Windows.Forms.ToolStripButton();
            this.tsbDeleteInterpolation = new System.Windows.Forms.ToolStripButton();
            this.tsbApply = new System.Windows.Forms.ToolStripButton();
            this.nudPosition = new System.Windows.Forms.NumericUpDown();
            this.label7 = new System.Windows.Forms.Label();
            this.ceInterpolation = new Cylarel.Chart.LayoutViews.ColorEditor();
            this.lvInterpolations = new System.Windows.Forms.ListView();
            this.chColor = new System.Windows.Forms.ColumnHeader();
            this.chPosition = new System.Windows.Forms.ColumnHeader();
            this.m_ofdImage = new System.Windows.Forms.OpenFileDialog();
            this.gbInterpolation.SuspendLayout();
            this.tsInterpolation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.nudPosition).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // chkIsHatch
            // 
            resources.ApplyResources(this.chkIsHatch, "chkIsHatch");
            this.chkIsHatch.Name = "chkIsHatch";
            this.chkIsHatch.Tag = "IsHatch";
            this.chkIsHatch.UseVisualStyleBackColor = true;
            this.chkIsHatch.CheckedChanged += new System.EventHandler(this.ChkIsHatchCheckedChanged);
            // 
            // cbGradientType
            // 
            this.cbGradientType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbGradientType.FormattingEnabled = true;
            resources.ApplyResources(this.cbGradientType, "cbGradientType");
            this.cbGradientType.Name = "cbGradientType";
            this.cbGradientType.SelectedIndexChanged += new System.EventHandler(this.CbGradientTypeSelectedIndexChanged);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // ceMainColor
            // 
            this.ceMainColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            resources.ApplyResources(this.ceMainColor, "ceMainColor");
            this.ceMainColor.Name = "ceMainColor";
            this.ceMainColor.Tag = "Color";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // ceGradientColor
            // 
            this.ceGradientColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            resources.ApplyResources(this.ceGradientColor, "ceGradientColor");
            this.ceGradientColor.Name = "ceGradientColor";
            this.ceGradientColor.Tag = "GradientColor";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // txtImage
            // 
            resources.ApplyResources(this.txtImage, "txtImage");
            this.txtImage.Name = "txtImage";
            this.txtImage.Tag = "ImageFile";
            // 
            // cmdImageBrowse
            // 
            resources.ApplyResources(this.cmdImageBrowse, "cmdImageBrowse");
            this.cmdImageBrowse.Name = "cmdImageBrowse";
            this.cmdImageBrowse.UseVisualStyleBackColor = true;
            this.cmdImageBrowse.Click += new System.EventHandler(this.CmdImageBrowseClick);
            // 
            // chkIsTexture
            // 
            resources.ApplyResources(this.chkIsTexture, "chkIsTexture");
            this.chkIsTexture.Name = "chkIsTexture";
            this.chkIsTexture.Tag = "IsTexture";
            this.chkIsTexture.UseVisualStyleBackColor = true;
            this.chkIsTexture.CheckedChanged += new System.EventHandler(this.ChkIsTextureCheckedChanged);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // cbWrapMode
            // 
            this.cbWrapMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbWrapMode.FormattingEnabled = true;
            resources.ApplyResources(this.cbWrapMode, "cbWrapMode");
            this.cbWrapMode.Name = "cbWrapMode";
            this.cbWrapMode.Tag = "TileMode";
            // 
            // chkShowShadow
            // 
            resources.ApplyResources(this.chkShowShadow, "chkShowShadow");
            this.chkShowShadow.Name = "chkShowShadow";
            this.chkShowShadow.Tag = "ShowShadow";
            this.chkShowShadow.UseVisualStyleBackColor = true;
            // 
            // m_BorderView
            // 
            this.m_BorderView.FormMenuStrip = null;
            this.m_BorderView.FormToolStrip = null;
            this.m_BorderView.HelpUrl = null;
            resources.ApplyResources(this.m_BorderView, "m_BorderView");
            this.m_BorderView.Name = "m_BorderView";
            this.m_BorderView.Tag = "Border";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // gbInterpolation
            // 
            this.gbInterpolation.Controls.Add(this.tsInterpolation);
            this.gbInterpolation.Controls.Add(this.nudPosition);
            this.gbInterpolation.Controls.Add(this.label7);
            this.gbInterpolation.Controls.Add(this.ceInterpolation);
            this.gbInterpolation.Controls.Add(this.lvInterpolations);
            resources.ApplyResources(this.gbInterpolation, "gbInterpolation");
            this.gbInterpolation.Name = "gbInterpolation";
            this.gbInterpolation.TabStop = false;
            // 
            // tsInterpolation
            // 
            resources.ApplyResources(this.tsInterpolation, "tsInterpolation");
            this.tsInterpolation.BackColor = System.Drawing.SystemColors.Control;
            this.tsInterpolation.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbAddInterpolation,
            this.tsbDeleteInterpolation,
            this.tsbApply});
            this.tsInterpolation.Name = "tsInterpolation";
            // 
            // tsbAddInterpolation
            // 
            this.tsbAddInterpolation.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.tsbAddInterpolation, "tsbAddInterpolation");
            this.tsbAddInterpolation.Name = "tsbAddInterpolation";
            this.tsbAddInterpolation.Click += new System.EventHandler(this.TsbAddInterpolationClick);
            // 
            // tsbDeleteInterpolation
            // 
            this.tsbDeleteInterpolation.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.tsbDeleteInterpolation, "tsbDeleteInterpolation");
            this.tsbDeleteInterpolation.Name = "tsbDeleteInterpolation";
            this.tsbDeleteInterpolation.Click += new System.EventHandler(this.TsbDeleteInterpolationClick);
            // 
            // tsbApply
            // 
            this.tsbApply.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.tsbApply, "tsbApply");
            this.tsbApply.Name = "tsbApply";
            this.tsbApply.Click += new System.EventHandler(this.TsbApplyClick);
            // 
            // nudPosition
            // 
            this.nudPosition.DecimalPlaces = 3;
            this.nudPosition.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            resources.ApplyResources(this.nudPosition, "nudPosition");
            this.nudPosition.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudPosition.Name = "nudPosition";
            this.nudPosition.ValueChanged += new System.EventHandler(this.NudPositionValueChanged);
            this.nudPosition.Leave += new System.EventHandler(this.NudPositionValueChanged);
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // ceInterpolation
            // 
            this.ceInterpolation.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            resources.ApplyResources(this.ceInterpolation, "ceInterpolation");
            this.ceInterpolation.Name = "ceInterpolation";
            this.ceInterpolation.ValueChanged += new Cylarel.Chart.LayoutViews.ColorChangedEventHandler(this.CeInterpolationValueChanged);
            // 
            // lvInterpolations
            // 
            this.lvInterpolations.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chColor,
            this.chPosition});
            this.lvInterpolations.HideSelection = false;
            resources.ApplyResources(this.lvInterpolations, "lvInterpolations");
            this.lvInterpolations.Name = "lvInterpolations";
            this.lvInterpolations.UseCompatibleStateImageBehavior = false;
            this.lvInterpolations.View = System.Windows.Forms.View.Details;
            this.lvInterpolations.SelectedIndexChanged += new System.EventHandler(this.LvInterpolationsSelectedIndexChanged);
            // 
            // chColor
            // 
            resources.ApplyResources(this.chColor, "chColor");
            // 
            // chPosition
            // 
            resources.ApplyResources(this.chPosition, "chPosition");
            // 
            // m_ofdImage
            // 
            resources.ApplyResources(this.m_ofdImage, "m_ofdImage");
            // 
            // FillView
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.gbInterpolation);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.m_BorderView);
            this.Controls.Add(this.chkShowShadow);
            this.Controls.Add(this.cbWrapMode);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.chkIsTexture);
            this.Controls.Add(this.cmdImageBrowse);
            this.Controls.Add(this.txtImage);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.ceGradientColor);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.ceMainColor);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cbGradientType);
            this.Controls.Add(this.chkIsHatch);
            this.Controls.Add(this.label1);
            this.Name = "FillView";
            this.gbInterpolation.ResumeLayout(false);
            this.gbInterpolation.PerformLayout();
            this.tsInterpolation.ResumeLayout(false);
            this.tsInterpolation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudPosition)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox chkIsHatch;
        private System.Windows.Forms.ComboBox cbGradientType;
        private System.Windows.Forms.Label label2;
        private ColorEditor ceMainColor;
        private System.Windows.Forms.Label label3;
        private ColorEditor ceGradientColor;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtImage;
        private System.Windows.Forms.Button cmdImageBrowse;
        private System.Windows.Forms.CheckBox chkIsTexture;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cbWrapMode;
        private System.Windows.Forms.CheckBox chkShowShadow;
        private BorderView m_BorderView;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.GroupBox gbInterpolation;
        private System.Windows.Forms.ListView lvInterpolations;
        private System.Windows.Forms.ColumnHeader chColor;
        private System.Windows.Forms.ColumnHeader chPosition;
        private ColorEditor ceInterpolation;
        private System.Windows.Forms.NumericUpDown nudPosition;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ToolStrip tsInterpolation;
        private System.Windows.Forms.ToolStripButton tsbAddInterpolation;
        private System.Windows.Forms.ToolStripButton tsbDeleteInterpolation;
        private System.Windows.Forms.ToolStripButton tsbApply;
        private System.Windows.Forms.OpenFileDialog m_ofdImage;
        private System.Windows.Forms.ListViewItem m_oSelecteditem;
    }
}
