/*
 * Binds a view's controls to the properties of a view-data object by reflection: each control
 * whose Tag is a string names a property on that object. ShowView stores the object and node,
 * reattaches any recorded child views and fills the controls from the properties. ApplyChanges
 * writes control values back only when the DataChanged flag is set, and assigning DataChanged also
 * marks enclosing views. When a node loads on demand, BeforeExpand builds its children on first
 * expansion from the object's readable properties and child lists.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Cylarel.TreeView;

namespace Cylarel.Chart.TreeView
{
    public partial class ObjectPropertyTreeDataViewBase : DataViewBase, IObjectPropertyTreeDataView
    {
        /// <summary>
        /// The object whose properties the bound controls show and edit; SetNodeValues sets it, and
        /// every binding and expansion step reads it.
        /// </summary>
        protected object m_oViewData;
        protected TreeNode moTreeNode;
        /// <summary>
        /// True only while ShowView is filling the controls and enabling the context menu.
        /// </summary>
        protected bool m_bInitMode;
        /// <summary>
        /// Starts true so that expansion adds nothing; InitiateView clears it for load-on-demand
        /// nodes, and BeforeExpand sets it back after adding the children once.
        /// </summary>
        protected bool m_bIsChildAppended = true;
        /// <summary>
        /// Child views keyed by the view-data object they show; ShowView reattaches each one from
        /// its recorded DataViewDef, and the indexer looks them up.
        /// </summary>
        protected Dictionary<object, DataViewDef> m_dctChildView;

        public ObjectPropertyTreeDataViewBase()
        {
            InitializeComponent();
            m_dctChildView = new Dictionary<object, DataViewDef>();
        }
        public object ViewData
        {
            get
            {
                return m_oViewData; 
            }
        }
        /// <summary>
        /// Only stores the object and node; the controls are not refreshed until ShowView runs.
        /// </summary>
        public virtual void SetNodeValues(object viewData, TreeNode node)
        {
            m_oViewData = viewData;
            moTreeNode = node;
        }
        /// <summary>
        /// The node's Tag must be an ObjectPropertyTreeNodeProperties, otherwise the cast throws; a
        /// null node only stores the values and leaves the children treated as appended.
        /// </summary>
        public virtual void InitiateView(object viewData, TreeNode node, bool hasBackgroundThread)
        {
            SetNodeValues(viewData, node);
            if (node != null)
            {
                ObjectPropertyTreeNodeProperties props = (ObjectPropertyTreeNodeProperties)node.Tag;
                if (props.LoadOnDemain)
                    m_bIsChildAppended = false;
            }
        }
        public virtual void ShowView(object viewData, TreeNode node, bool initMode)
        {
            SetNodeValues(viewData, node);
            m_bInitMode = true;

            Control control;
            // Child views are put back under their recorded parents with their recorded location,
            // size and dock before the fill, so nested views are in the control tree when
            // SetControlValues walks it.
            foreach (DataViewDef def in m_dctChildView.Values)
            {
                control = (Control)def.View;
                def.Parent.Controls.Add(control);
                control.Location = def.Location;
                control.Size = def.Size;
                control.Dock = def.Dock;
            }
            // Fills from the current m_oViewData, starting at this control's own children.
            SetControlValues(this.Controls);

            EnableContextMenu();

            m_bInitMode = false;
        }

        /// <summary>
        /// Writes back only when the backing flag is set, and this method does not clear the flag
        /// afterward.
        /// </summary>
        public virtual void ApplyChanges()
        {
            if (m_bDataChanged)
            {
                ApplyControlChanges(this.Controls);
            }
        }

        /// <summary>
        /// Returns the child view recorded for viewData, or null when none is recorded; the stored
        /// view must implement IObjectPropertyTreeDataView or the cast throws.
        /// </summary>
        public IObjectPropertyTreeDataView this[object viewData]
        {
            get 
            {
                DataViewDef def = null;
                m_dctChildView.TryGetValue(viewData, out def);
                if (def != null)
                {
                    return (IObjectPropertyTreeDataView)def.View;
                }
                return null;
            }
        }
        /// <summary>
        /// ViewImages returns null and the four image index properties return -1 by default; they
        /// are virtual so a derived view can supply its own images.
        /// </summary>
        public virtual List<Bitmap> ViewImages
        {
            get
            {
                return null;
            }
        }
        public TreeNode ViewNode
        {
            get
            {
                return moTreeNode;
            }
        }
        public virtual int UnselectedImageIndex
        {
            get
            {
                return -1;
            }
        }
        public virtual int SelectedImageIndex
        {
            get
            {
                return -1;
            }
        }
        public virtual int ExpandedUnselectedImageIndex
        {
            get
            {
                return -1;
            }
        }
        public virtual int ExpandedSelectedImageIndex
        {
            get
            {
                return -1;
            }
        }

        public virtual bool IsChildAppended
        {
            get
            {
                return m_bIsChildAppended;
            }
        }

        public virtual void AfterExpand()
        {
        }
        /// <summary>
        /// The body runs only once per load-on-demand view; later expansions see m_bIsChildAppended
        /// true and change nothing.
        /// </summary>
        public virtual void BeforeExpand(TreeViewCancelEventArgs e)
        {
            if (!m_bIsChildAppended)
            {
                // Remove dummy node
                if (e.Node.Nodes.Count > 0)
                    e.Node.Nodes.RemoveAt(0);

                // The expanding node must belong to an ObjectPropertyTreeView, otherwise this cast
                // throws.
                ObjectPropertyTreeView treeView = (ObjectPropertyTreeView)e.Node.TreeView;

                Type type = m_oViewData.GetType();
                // GetProperties() returns public instance and static properties; the checks below
                // keep the readable ones whose getter takes no parameters, which excludes
                // indexers.
                System.Reflection.PropertyInfo[] properties = type.GetProperties();
                System.Reflection.MethodInfo mi;
                foreach(System.Reflection.PropertyInfo p in properties)
                {
                    if (p.CanRead)
                    {
                        mi = p.GetGetMethod();
                        if (mi.GetParameters().Length == 0)
                        {
                            // Each property value becomes a child node labeled with the property's
                            // name; the getter runs now, so an exception from it propagates out of
                            // BeforeExpand.
                            treeView.AddTreeNode(e.Node, p.GetValue(m_oViewData, null), p.Name);
                        }
                    }
                }

                // Child-list items follow the properties with no property name. An object that is
                // both an IChildEnumerator and an IList gets both sets, enumerator children first.
                if (m_oViewData is IChildEnumerator)
                {
                    IList children = ((IChildEnumerator)m_oViewData).GetChildList();
                    foreach (object o in children)
                    {
                        treeView.AddTreeNode(e.Node, o, null);
                    }
                }
                if (m_oViewData is IList)
                {
                    IList children = (IList)m_oViewData;
                    foreach (object o in children)
                    {
                        treeView.AddTreeNode(e.Node, o, null);
                    }
                }

                m_bIsChildAppended = true;
            }
        }
        public virtual void AfterCollapse()
        {
        }
        public virtual void BeforeCollapse(TreeViewCancelEventArgs e)
        {
        }
        /// <summary>
        /// After setting its own flag, the setter walks up the parent chain to the first enclosing
        /// ObjectPropertyTreeDataViewBase whose flag is false, sets it and stops, and that
        /// assignment repeats the walk from there. For example, with view C inside B inside A and
        /// all flags false, setting C true sets B, which sets A. If B were already true, the walk
        /// would skip it and set A directly. Because only ancestors whose flag is false are
        /// assigned, setting false never clears an ancestor that is true.
        /// </summary>
        public override bool DataChanged
        {
            get
            {
                return base.DataChanged;
            }
            set
            {
                base.DataChanged = value;
                for (Control c = Parent; c != null; c = c.Parent) {
                    if ((c is ObjectPropertyTreeDataViewBase) && !((ObjectPropertyTreeDataViewBase)c).DataChanged) {
                        ((ObjectPropertyTreeDataViewBase)c).DataChanged = value;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// A control with a string Tag is bound to the public property of that name, and its own
        /// children are not visited; any other control is searched recursively. A Tag naming no
        /// property on the view data leaves that control untouched. With no view data, nothing is
        /// bound and every control is only searched.
        /// </summary>
        private void SetControlValues(System.Windows.Forms.Control.ControlCollection controls)
        {
            string propName;
            Type type;
            System.Reflection.PropertyInfo pi;
            object value;
            foreach (Control control in controls)
            {
                if(m_oViewData != null && control.Tag !=null && control.Tag is string)
                {
                    propName = (string)control.Tag;
                    type = m_oViewData.GetType();
                    pi = type.GetProperty(propName);
                    if (pi != null)
                    {
                        // The property is read once and converted to what the control type
                        // accepts; controls of other types are left as they are.
                        value = pi.GetValue(m_oViewData, null);
                        if (control is TextBox)
                        {
                            if(value != null)
                                ((TextBox)control).Text = value.ToString();
                            else
                                ((TextBox)control).Text = "";
                        }
                        else if (control is NumericUpDown)
                        {
                            // A value that cannot convert to decimal, or that lies outside the
                            // control's Minimum to Maximum range, is dropped and the control keeps
                            // its old value.
                            try
                            {
                                ((NumericUpDown)control).Value = Convert.ToDecimal(value);
                            }
                            catch { }
                        }
                        else if (control is ComboBox)
                        {
                            try
                            {
                                ComboBox combo = (ComboBox)control;
                                // With a ValueMember the raw value selects the item; otherwise
                                // items are matched against value.ToString(), so a null value
                                // throws inside the try and the selection is left unchanged.
                                if (!string.IsNullOrEmpty(combo.ValueMember))
                                {
                                    combo.SelectedValue = value;
                                }
                                else
                                {
                                    combo.SelectedItem = value.ToString();
                                }

                            }
                            catch { }
                        }
                        else if (control is CheckBox)
                        {
                            ((CheckBox)control).Checked = Convert.ToBoolean(value);
                        }
                        else if (control is LayoutViews.ColorEditor)
                        {
                            // A System.Drawing.Color is used directly, and a string is resolved by
                            // ResourceLoader.GetColor with Layouts.Charts.TransparentColor as the
                            // fallback. A WPF Color is copied channel by channel with alpha kept,
                            // and any other value leaves the editor unchanged.
                            if (value is Color)
                                ((LayoutViews.ColorEditor)control).Color = (Color)value;
                            else if (value is string)
                                ((LayoutViews.ColorEditor)control).Color =
                                    ResourceLoader.GetColor((string)value, Layouts.Charts.TransparentColor);
                            else if (value is System.Windows.Media.Color)
                            {
                                System.Windows.Media.Color oColor = (System.Windows.Media.Color)value;
                                ((LayoutViews.ColorEditor)control).Color = Color.FromArgb(oColor.A, oColor.R, oColor.G, oColor.B);
                            }
                        }
                        else if(control is LayoutViews.Vector3Editor)
                        {
                            // Vector3 and Vector4 values go to the matching editor property, and a
                            // WPF Vector3D is copied into a new Vector3.
                            if(value is Cylarel.Drawing3D.Vector3)
                                ((LayoutViews.Vector3Editor)control).Vector3 = (Cylarel.Drawing3D.Vector3)value;
                            else if (value is Cylarel.Drawing3D.Vector4)
                                ((LayoutViews.Vector3Editor)control).Vector4 = (Cylarel.Drawing3D.Vector4)value;
                            else if (value is System.Windows.Media.Media3D.Vector3D)
                            {
                                System.Windows.Media.Media3D.Vector3D oVector = (System.Windows.Media.Media3D.Vector3D)value;
                                ((LayoutViews.Vector3Editor)control).Vector3 = new Cylarel.Drawing3D.Vector3(oVector.X, oVector.Y, oVector.Z);
                            }
                        }
                        else if (control is ObjectPropertyTreeDataViewBase)
                        {
                            // A nested view shows the property's value under its existing
                            // ViewNode; a null value leaves it showing its previous data.
                            if (value != null)
                            {
                                ObjectPropertyTreeDataViewBase cv = (ObjectPropertyTreeDataViewBase)control;
                                cv.ShowView(value, cv.ViewNode, false);
                            }
                        }
                    }
                }
                else
                {
                    SetControlValues(control.Controls);
                }
            }
        }
        /// <summary>
        /// Writes one bound control's value back to the property named by its Tag, converting to
        /// the property's type, for the same control kinds SetControlValues fills. Untagged
        /// controls, unknown names and unhandled property types are ignored, and children are not
        /// visited here.
        /// </summary>
        public void GetControlValue(Control control)
        {
            if (m_oViewData != null && control.Tag != null && control.Tag is string)
            {
                string propName = (string)control.Tag;
                Type type = m_oViewData.GetType();
                System.Reflection.PropertyInfo pi = type.GetProperty(propName);
                if (pi != null)
                {
                    if (control is TextBox)
                    {
                        try
                        {
                            // Text is converted only for string, int, float and double properties;
                            // Convert parses with the current culture, so a decimal separator that
                            // does not match it fails.
                            if (pi.PropertyType == typeof(string))
                            {
                                pi.SetValue(m_oViewData, ((TextBox)control).Text, null);
                            }
                            else if (pi.PropertyType == typeof(int))
                            {
                                pi.SetValue(m_oViewData, Convert.ToInt32(((TextBox)control).Text), null);
                            }
                            else if (pi.PropertyType == typeof(Single))
                            {
                                pi.SetValue(m_oViewData, Convert.ToSingle(((TextBox)control).Text), null);
                            }
                            else if (pi.PropertyType == typeof(double))
                            {
                                pi.SetValue(m_oViewData, Convert.ToDouble(((TextBox)control).Text), null);
                            }
                        }
                        catch
                        {
                            // A failed conversion stores a fallback instead: 0 for int and NaN for
                            // float or double. For example, an empty box bound to an int stores 0,
                            // because Convert.ToInt32 of "" throws, and "abc" bound to a double
                            // stores NaN.
                            if (pi.PropertyType == typeof(int))
                            {
                                pi.SetValue(m_oViewData, 0, null);
                            }
                            else if (pi.PropertyType == typeof(Single))
                            {
                                pi.SetValue(m_oViewData, Single.NaN, null);
                            }
                            else if (pi.PropertyType == typeof(double))
                            {
                                pi.SetValue(m_oViewData, double.NaN, null);
                            }
                        }
                    }
                    else if (control is NumericUpDown)
                    {
                        // Convert.ToInt32 on a decimal rounds to the nearest integer with ties to
                        // even, so 2.5 stores 2 and 3.5 stores 4 for an int property.
                        if (pi.PropertyType == typeof(int))
                        {
                            pi.SetValue(m_oViewData, Convert.ToInt32(((NumericUpDown)control).Value), null);
                        }
                        else if (pi.PropertyType == typeof(Single))
                        {
                            pi.SetValue(m_oViewData, Convert.ToSingle(((NumericUpDown)control).Value), null);
                        }
                        else if (pi.PropertyType == typeof(double))
                        {
                            pi.SetValue(m_oViewData, Convert.ToDouble(((NumericUpDown)control).Value), null);
                        }
                    }
                    else if (control is ComboBox)
                    {
                        try
                        {
                            ComboBox combo = (ComboBox)control;
                            // With a ValueMember, SelectedValue is stored as is; otherwise
                            // SelectedItem is converted by property type. With nothing selected, a
                            // string property throws inside the try and keeps its value, while
                            // Convert maps the null item to 0 for numeric properties.
                            if (!string.IsNullOrEmpty(combo.ValueMember))
                            {
                                pi.SetValue(m_oViewData, ((ComboBox)control).SelectedValue, null);
                            }
                            else if (pi.PropertyType == typeof(string))
                            {
                                pi.SetValue(m_oViewData, combo.SelectedItem.ToString(), null);
                            }
                            else if (pi.PropertyType == typeof(int))
                            {
                                pi.SetValue(m_oViewData, Convert.ToInt32(combo.SelectedItem), null);
                            }
                            else if (pi.PropertyType == typeof(Single))
                            {
                                pi.SetValue(m_oViewData, Convert.ToSingle(combo.SelectedItem), null);
                            }
                            else if (pi.PropertyType == typeof(double))
                            {
                                pi.SetValue(m_oViewData, Convert.ToDouble(combo.SelectedItem), null);
                            }

                        }
                        catch { }
                    }
                    else if (control is CheckBox)
                    {
                        // The property must accept a bool; this assignment is outside any try, so
                        // SetValue throws for other property types.
                        pi.SetValue(m_oViewData, ((CheckBox)control).Checked, null);
                    }
                    else if (control is LayoutViews.ColorEditor)
                    {
                        // A string property receives ResourceLoader.ColorToString of the color,
                        // and a WPF Color property gets the same alpha and channels.
                        if (pi.PropertyType == typeof(Color))
                        {
                            pi.SetValue(m_oViewData, ((LayoutViews.ColorEditor)control).Color, null);
                        }
                        else if (pi.PropertyType == typeof(string))
                        {
                            pi.SetValue(m_oViewData, ResourceLoader.ColorToString(((LayoutViews.ColorEditor)control).Color), null);
                        }
                        else if (pi.PropertyType == typeof(System.Windows.Media.Color))
                        {
                            Color oColor = ((LayoutViews.ColorEditor)control).Color;
                            pi.SetValue(m_oViewData, System.Windows.Media.Color.FromArgb(oColor.A, oColor.R, oColor.G, oColor.B), null);
                        }
                    }
                    else if (control is LayoutViews.Vector3Editor)
                    {
                        if (pi.PropertyType == typeof(Cylarel.Drawing3D.Vector3))
                        {
                            pi.SetValue(m_oViewData, ((LayoutViews.Vector3Editor)control).Vector3, null);
                        }
                        else if (pi.PropertyType == typeof(Cylarel.Drawing3D.Vector4))
                        {
                            pi.SetValue(m_oViewData, ((LayoutViews.Vector3Editor)control).Vector4, null);
                        }
                        else if (pi.PropertyType == typeof(System.Windows.Media.Media3D.Vector3D))
                        {
                            Cylarel.Drawing3D.Vector3 oVector = ((LayoutViews.Vector3Editor)control).Vector3;
                            pi.SetValue(m_oViewData, new System.Windows.Media.Media3D.Vector3D(oVector.X, oVector.Y, oVector.Z), null);
                        }
                    }
                    else if (control is ObjectPropertyTreeDataViewBase)
                    {
                        // The nested view writes its own bound controls, and only when its own
                        // DataChanged flag is set.
                        ObjectPropertyTreeDataViewBase cv = (ObjectPropertyTreeDataViewBase)control;
                        cv.ApplyChanges();
                    }
                }
            }
        }

        /// <summary>
        /// Every control is offered to GetControlValue and then searched recursively. The one
        /// exception is nested views bound to a property, whose ApplyChanges already covers their own
        /// controls; an unbound one is searched like SetControlValues fills it.
        /// </summary>
        private void ApplyControlChanges(System.Windows.Forms.Control.ControlCollection controls)
        {
            foreach (Control control in controls)
            {
                GetControlValue(control);
                if (!(control is ObjectPropertyTreeDataViewBase) || !(control.Tag is string))
                {
                    ApplyControlChanges(control.Controls);
                }
            }
        }

    }
}
