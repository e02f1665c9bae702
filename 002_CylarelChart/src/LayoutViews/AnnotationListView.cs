/*
 * Shows an annotation list and offers a context menu whose one item creates a new annotation on
 * the AnnotationList held in m_oViewData. The new annotation is then passed to AddNewProperty.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Cylarel.Chart.Layouts;
using System.Drawing;

namespace Cylarel.Chart.LayoutViews
{
    using Strings = Cylarel.Chart.Resources.Messages;
    using Images = Cylarel.Chart.Resources.Images;
    /// <summary>
    /// AnnotationListView class
    /// </summary>
    public class AnnotationListView : LayoutBaseView
    {
        private System.ComponentModel.IContainer components;

        #region Initiate
        private ContextMenuStrip cmsMain;
        private ToolStripMenuItem tsmiAddAnnotation;

        /// <summary>
        /// constructor
        /// </summary>
        public AnnotationListView()
        {
            // SetEvents is handed Controls only after InitializeComponent has created the context
            // menu and set it on this view.
            InitializeComponent();
            m_ImageList.Add(Images.Titles);
            SetEvents(Controls);
        }
        #endregion 
        #region Properties

        public override string ViewName
        {
            get
            {
                return Strings.AnnotationListView;
            }
        }

        #endregion

        #region Events

        private void OnAddAnnotation(object sender, EventArgs e)
        {
            AnnotationList oAList = (AnnotationList)m_oViewData;
            // Nothing happens when no view data is set; a non-null value of another type already
            // fails the cast above.
            if (m_oViewData != null)
            {
                // The annotation starts at point (0, 0) with percentage location, a rectangle
                // shape and both sizes 0. Its title is the current child count plus one, so with
                // two children it is named New Annotation 3.
                Annotation oAnnotation = oAList.AddAnnotation(
                    LocationType.Percentage,
                    new System.Windows.Point(0, 0),
                    ShapeType.Rectangle, 0, 0,
                    @"New Annotation " + (oAList.GetChildList().Count + 1).ToString());
                AddNewProperty(oAnnotation, null, null);
            }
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AnnotationListView));
            this.cmsMain = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiAddAnnotation = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmdMain
            // 
            resources.ApplyResources(this.cmsMain, "cmdMain");
            this.cmsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiAddAnnotation});
            this.cmsMain.Name = "cmdMain";
            // 
            // tsmiAddAnnotation
            // 
            resources.ApplyResources(this.tsmiAddAnnotation, "tsmiAddAnnotation");
            this.tsmiAddAnnotation.Name = "tsmiAddAnnotation";
            this.tsmiAddAnnotation.Click += new System.EventHandler(this.OnAddAnnotation);
            // 
            // AnnotationListView
            // 
            resources.ApplyResources(this, "$this");
            this.ContextMenuStrip = this.cmsMain;
            this.Name = "AnnotationListView";
            this.cmsMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
