/*
 * Edits one light with a color editor and a direction editor. A context menu's Delete item removes
 * the light from its LightingList and then deletes this view's tree node. The list is reached
 * through the parent tree node, whose Tag carries it as TreeNodeData.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Cylarel.Chart.LayoutViews
{
    using Strings = Cylarel.Chart.Resources.Messages;
    using Images = Cylarel.Chart.Resources.Images;
    public class LightingView : LayoutBaseView
    {
        private System.ComponentModel.IContainer components;
        private Label label1;
        private ColorEditor ceColor;
        private Vector3Editor veDirection;
        private ContextMenuStrip cmsMain;
        private ToolStripMenuItem tsmiDelete;

        #region Initiate

        /// <summary>
        /// constructor
        /// </summary>
        public LightingView()
        {
            InitializeComponent();
            m_ImageList.Add(Images.Lighting);
            SetEvents(Controls);
        }
        #endregion 
        #region Properties

        public override string ViewName
        {
            get
            {
                return Strings.LightingView;
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// The light is removed only when the view data and tree node exist, the node has a parent,
        /// and that parent's data is a non-null LightingList. DeleteViewNode runs in every case
        /// that gets past the casts.
        /// </summary>
        private void OnDelete(object sender, EventArgs e)
        {
            Layouts.Lighting objLight = (Layouts.Lighting)m_oViewData;
            if (objLight != null && moTreeNode != null)
            {
                TreeNode objParent = moTreeNode.Parent;
                if (objParent != null)
                {
                    // The parent's Tag must be an ObjectPropertyTreeNodeProperties, or this cast
                    // throws before DeleteViewNode is reached.
                    Cylarel.TreeView.ObjectPropertyTreeNodeProperties objProp =
                        (Cylarel.TreeView.ObjectPropertyTreeNodeProperties)objParent.Tag;
                    Layouts.LightingList objList =
                        (Layouts.LightingList)objProp.TreeNodeData;
                    if (objList != null)
                    {
                        objList.RemoveLighting(objLight);
                    }
                }
            }
            DeleteViewNode();
        }

        #endregion
        #region Members
        /// <summary>
        /// dispose
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The direction editor allows each axis from -10 to 10 in steps of 0.1.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LightingView));
            this.label1 = new System.Windows.Forms.Label();
            this.ceColor = new Cylarel.Chart.LayoutViews.ColorEditor();
            this.veDirection = new Cylarel.Chart.LayoutViews.Vector3Editor();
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
            // ceColor
            // 
            resources.ApplyResources(this.ceColor, "ceColor");
            this.ceColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.ceColor.Name = "ceColor";
            this.ceColor.Tag = "Color";
            // 
            // veDirection
            // 
            resources.ApplyResources(this.veDirection, "veDirection");
            this.veDirection.Name = "veDirection";
            this.veDirection.Tag = "Direction";
            this.veDirection.XIncrement = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.veDirection.XMax = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.veDirection.XMin = new decimal(new int[] {
            10,
            0,
            0,
            -2147483648});
            this.veDirection.YIncrement = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.veDirection.YMax = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.veDirection.YMin = new decimal(new int[] {
            10,
            0,
            0,
            -2147483648});
            this.veDirection.ZIncrement = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.veDirection.ZMax = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.veDirection.ZMin = new decimal(new int[] {
            10,
            0,
            0,
            -2147483648});
            // 
            // cmsMain
            // 
            resources.ApplyResources(this.cmsMain, "cmsMain");
            this.cmsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiDelete});
            this.cmsMain.Name = "cmsMain";
            // 
            // tsmiDelete
            // 
            this.tsmiDelete.Image = Images.Trashcan;
            resources.ApplyResources(this.tsmiDelete, "tsmiDelete");
            this.tsmiDelete.Name = "tsmiDelete";
            this.tsmiDelete.Click += new System.EventHandler(this.OnDelete);
            // 
            // LightingView
            // 
            resources.ApplyResources(this, "$this");
            this.ContextMenuStrip = this.cmsMain;
            this.Controls.Add(this.veDirection);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.ceColor);
            this.Name = "LightingView";
            this.cmsMain.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
