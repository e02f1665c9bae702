using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using Cylarel.Chart.Layouts;
using Cylarel.Chart.TreeView;
using Cylarel.TreeView;

namespace Cylarel.Chart.LayoutViews
{
    using ObjectPropertyTreeView = Cylarel.Chart.TreeView.ObjectPropertyTreeView;
    /// <summary>
    /// Base Class for Layout Property Views
    /// </summary>
    public class LayoutBaseView : ObjectPropertyTreeDataViewBase
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Bitmaps added to m_ImageList belong to this view and are disposed with it, so a
            // shared bitmap must not be added here.
            foreach (Bitmap bitmap in m_ImageList)
                bitmap.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // LayoutBaseView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "LayoutBaseView";
            this.ResumeLayout(false);

        }

        #region " Private Data Members "

        /// <summary>
        /// Contains the collection of images associated with this view
        /// </summary>
        protected List<Bitmap> m_ImageList = new List<Bitmap>();

        /// <summary>
        /// If set to true, additional events cannot be bound
        /// to this object
        /// </summary>
        protected bool m_bEventsBound = false;

        #endregion

        #region " Construcors "

        /// <summary>
        /// Default constructor
        /// </summary>
        public LayoutBaseView()
        {
            InitializeComponent();
        }

        #endregion

        #region " Public Methods "

        /// <summary>
        /// Applies the given changes to the data object
        /// </summary>
        public override void ApplyChanges()
        {
            if (moTreeNode != null)
            {
                // Every tree node's Tag is expected to be an ObjectPropertyTreeNodeProperties; any
                // other Tag makes this cast throw.
                ObjectPropertyTreeNodeProperties prop = (ObjectPropertyTreeNodeProperties)moTreeNode.Tag;
                // The chart layout is suspended around base.ApplyChanges so the chart is not laid
                // out again for each property written.
                if (prop.TreeNodeData is BaseLayoutComponent)
                    ((BaseLayoutComponent)prop.TreeNodeData).ChartControl.SuspendChartLayout();
                base.ApplyChanges();

                if (prop.TreeNodeData is BaseLayoutComponent)
                    ((BaseLayoutComponent)prop.TreeNodeData).ChartControl.ResumeChartLayout(false);
            }
        }

        #endregion

        #region " Property Accessors "

        /// <summary>
        /// Returns a collection of images for the view
        /// </summary>
        public override List<Bitmap> ViewImages
        {
            get { return m_ImageList; }
        }

        /// <summary>
        /// Index of the unselected image
        /// </summary>
        public override int UnselectedImageIndex
        {
            get { return 0; }
        }

        /// <summary>
        /// Index of the selected image
        /// </summary>
        public override int SelectedImageIndex
        {
            get { return 0; }
        }

        /// <summary>
        /// Index of the expanded, unselected image
        /// </summary>
        public override int ExpandedUnselectedImageIndex
        {
            get { return 0; }
        }

        /// <summary>
        /// Index of the expanded, selected image
        /// </summary>
        public override int ExpandedSelectedImageIndex
        {
            get { return 0; }
        }

        #endregion

        #region " Protected Methods "

        /// <summary>
        /// When implemented in the base class, this method gets called immediately upon construction so
        /// that the derived class may initialize and populate its controls
        /// </summary>
        protected virtual void InitializeControls() { }

        /// <summary>
        /// This method uses recursion to find all descendant controls of the given control collection, and
        /// it binds them to the events defined in the base class
        /// </summary>
        /// <param name="controls">Collection of controls whose children should be bound to UI events</param>
        protected void SetEvents(ControlCollection controls)
        {
            SetEvents(controls, false);
        }

        /// <summary>
        /// This method uses recursion to find all descendant controls of the given control collection, and
        /// it binds them to the events defined in the base class
        /// </summary>
        /// <param name="controls">Collection of controls whose children should be bound to UI events</param>
        /// <param name="recursing">Used internally, marks that the call is actually a recursion</param>
        protected void SetEvents(ControlCollection controls, bool recursing)
        {
            // Binding happens only once per view; a second top-level call does nothing, so no
            // control gets a handler twice and raises ValueChanged twice.
            if (!m_bEventsBound)
            {
                // Runs before any handler is attached, so values set while populating controls do
                // not mark the view as changed.
                if (!recursing)
                    InitializeControls();
                foreach (Control control in controls)
                {
                    if (control is TextBox)
                    {
                        TextBox textBox = (TextBox)control;
                        textBox.TextChanged += new EventHandler(ValueChanged);
                    }
                    else if (control is NumericUpDown)
                    {
                        NumericUpDown numUpDown = (NumericUpDown)control;
                        numUpDown.ValueChanged += new EventHandler(ValueChanged);
                        // Leave also reports the control, so its value is read again when focus
                        // moves away, not only when ValueChanged fires.
                        numUpDown.Leave += new EventHandler(ValueChanged);
                    }
                    else if (control is ComboBox)
                    {
                        ComboBox combo = (ComboBox)control;
                        combo.SelectedValueChanged += new EventHandler(ValueChanged);
                    }
                    else if (control is CheckBox)
                    {
                        CheckBox checkbox = (CheckBox)control;
                        checkbox.CheckedChanged += new EventHandler(ValueChanged);
                    }
                    else if (control is ColorEditor)
                    {
                        ColorEditor colorEditor = (ColorEditor)control;
                        colorEditor.ValueChanged += new ColorChangedEventHandler(ValueChanged);
                    }
                    else if (control is Vector3Editor)
                    {
                        Vector3Editor vectorEditor = (Vector3Editor)control;
                        vectorEditor.ValueChanged += new Vector3ChangedEventHandler(ValueChanged);
                    }
                    else if (control is LayoutBaseView) //Sub Layout View
                    {
                        LayoutBaseView subView = (LayoutBaseView)control;
                        subView.SetEvents(subView.Controls);
                    }
                    else
                        SetEvents(control.Controls, true);
                }
                // Only the outermost call sets the flag; if a nested call set it, the next sibling
                // container's recursion would hit the guard and stay unbound.
                if (!recursing)
                    m_bEventsBound = true;
            }
        }

        /// <summary>
        /// Called when any value changes in the view to indicate that something in the view has changed
        /// </summary>
        /// <param name="sender">Reference to the object that caused the event</param>
        /// <param name="e">Arguments associated with the event</param>
        protected void ValueChanged(object sender, EventArgs e)
        {
            // While m_bInitMode is set, control changes are ignored and DataChanged is left as it
            // was.
            if (!m_bInitMode)
            {
                // Every bound event must pass a Control as sender, including ColorEditor and
                // Vector3Editor, or this cast throws.
                Control control = (Control)sender;
                GetControlValue(control);
                DataChanged = true;
            }
        }

        #endregion

        #region " Support Functions "

        /// <summary>
        /// Called from inherited views to add create a child tree node.  If a tree node does not exist, it simply shows the
        /// new view.  This version will select the new tree node.
        /// </summary>
        /// <param name="obj">Data object associated with the tree node</param>
        /// <param name="label">Label used for the tree node</param>
        /// <param name="view">View to use to view the object</param>
        protected void AddNewProperty(object obj, string label, LayoutBaseView view)
        {
            AddNewProperty(obj, label, view, true);
        }

        /// <summary>
        /// Called from inherited views to add create a child tree node.  If a tree node does not exist, it simply shows the
        /// new view
        /// </summary>
        /// <param name="obj">Data object associated with the tree node</param>
        /// <param name="label">Label used for the tree node</param>
        /// <param name="view">View to use to view the object</param>
        /// <param name="bSelect">If true, the new node will be selected</param>
        protected void AddNewProperty(object obj, string label, LayoutBaseView view, bool bSelect)
        {
            if (view != null)
            {
                view.Visible = true;
                view.Enabled = true;
                // The indexer replaces any view already registered for obj instead of failing on a
                // duplicate.
                m_dctChildView[obj] = new DataViewDef(view);
            }
            if (moTreeNode != null)
            {
                ObjectPropertyTreeView treeView = (ObjectPropertyTreeView)moTreeNode.TreeView;
                treeView.AddTreeNode(moTreeNode, obj, label);
                treeView.FireRefresh(moTreeNode, true, true, true);
                // Selecting the last child relies on AddTreeNode placing the new node at the end
                // of moTreeNode.Nodes.
                if (bSelect)
                    treeView.SelectNode(moTreeNode.Nodes[moTreeNode.Nodes.Count - 1]);
            }
            else if (view != null) //If no moTreeNode, this is a system root
                view.ShowView(obj, null, false);

        }

        /// <summary>
        /// Called from inherited views to delete the current data object from the layout
        /// </summary>
        protected void DeleteViewNode()
        {
            if (m_oViewData is BaseLayoutComponent)
            {
                // The view is disabled first so no further edits reach the object being deleted.
                this.Enabled = false;
                //Remove the existing object from its parent
                BaseLayoutComponent childLayoutComponent = (BaseLayoutComponent)m_oViewData;
                // The component must have a parent; a null Parent makes GetType throw.
                BaseLayoutComponent parentLayoutComponent = childLayoutComponent.Parent;
                string nodeName = childLayoutComponent.XmlElementName;
                Type parentType = parentLayoutComponent.GetType();
                // The parent property named by XmlElementName is cleared; if the parent has no
                // such property, the link is left as it is.
                System.Reflection.PropertyInfo propInfo = parentType.GetProperty(nodeName);
                if (propInfo != null)
                    propInfo.SetValue(parentLayoutComponent, null, null);

                //Find the parent node, its associated data object, and remove
                //the child from it's list
                if (moTreeNode != null)
                {
                    TreeNode parentNode = moTreeNode.Parent;
                    if (parentNode != null)
                    {
                        ObjectPropertyTreeNodeProperties props =
                            (ObjectPropertyTreeNodeProperties)parentNode.Tag;
                        // The child is removed from the parent's data only when the parent node
                        // holds a list; the chart is then updated.
                        if (props.TreeNodeData is System.Collections.IList)
                        {
                            System.Collections.IList parentList = (System.Collections.IList)props.TreeNodeData;
                            parentList.Remove(m_oViewData);
                            childLayoutComponent.UpdateChart();
                        }
                        
                        //The child link no longer exists, so remove its associated node, and 
                        //focus on the next most available node 
                        ObjectPropertyTreeView treeView =
                            (ObjectPropertyTreeView)parentNode.TreeView;
                        // The next selection is chosen before removal, since NextNode and PrevNode
                        // are lost once the node leaves the tree: next sibling, else previous
                        // sibling, else the parent.
                        TreeNode nextNode;
                        if (moTreeNode.NextNode != null)
                            nextNode = moTreeNode.NextNode;
                        else if (moTreeNode.PrevNode != null)
                            nextNode = moTreeNode.PrevNode;
                        else
                            nextNode = parentNode;
                        parentNode.Nodes.Remove(moTreeNode);
                        treeView.FireRefresh(parentNode, true, true, true);
                        treeView.SelectNode(nextNode);
                    }
                }
                //If no moTreeNode, this is a system root, so move the the parent view
                else if (Parent != null && Parent is ObjectPropertyTreeDataViewBase)
                {
                    // A view hosted directly in another data view falls back to showing
                    // its parent's data.
                    ObjectPropertyTreeDataViewBase parentView = (ObjectPropertyTreeDataViewBase)Parent;
                    parentView.ShowView(parentView.ViewData, null, false);
                }
                // The component is disposed last, only after it has been detached from its parent,
                // list and tree.
                childLayoutComponent.Dispose();
            }
        }
        #endregion
    }
}
