using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using Cylarel.Chart.Layouts;
using Cylarel.Chart;

namespace Cylarel.Chart.LayoutViews
{
    using StringResources = Cylarel.Chart.Resources.Messages;
    using ImageResources = Cylarel.Chart.Resources.Images;
    /// <summary>
    /// Summary description for FillView.
    /// </summary>
    public partial class FillView : LayoutBaseView
    {
        #region Constructor / Destructor

        /// <summary>
        /// Initializes a new instance of the <see cref="FillView"/> class.
        /// </summary>
        public FillView()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            m_ImageList.Add(ImageResources.Fill);
            cbWrapMode.DataSource = ChartUtilities.ConvertEnumForBinding(
                typeof(System.Windows.Media.TileMode), StringResources.ResourceManager);
            cbWrapMode.DisplayMember = "DisplayText";
            cbWrapMode.ValueMember = "Value";
            // Called after InitializeComponent so the controls it receives exist. The edited
            // controls carry names such as "IsHatch" and "Color" in their Tag.
            this.SetEvents(this.Controls);
        }
        #endregion

        #region Methods

        /// <summary>
        /// Shows the view.
        /// </summary>
        /// <param name="view">The view.</param>
        /// <param name="treeNode">The tree node.</param>
        /// <param name="autoApplyChanges">if set to <c>true</c> [auto apply changes].</param>
        public override void ShowView(object view, TreeNode treeNode, Boolean autoApplyChanges)
        {
            base.ShowView(view, treeNode, autoApplyChanges);
            if (m_oViewData != null)
            {
                // Init mode stops CbGradientTypeSelectedIndexChanged from writing to the fill
                // while the combo is refilled. A new DataSource selects its first entry, which
                // would otherwise overwrite the stored style.
                m_bInitMode = true;
                // Rebuilds the combo for hatch or gradient and sets the enabled states for the
                // current fill.
                ChkIsHatchCheckedChanged(chkIsHatch, null);
                CbGradientTypeSelectedIndexChanged(cbGradientType, null);

                Fill fill = (Fill)m_oViewData;
                // The stop list is filled only for interpolation gradients. The rows and the
                // selected row of the fill shown before are always dropped.
                lvInterpolations.Items.Clear();
                m_oSelecteditem = null;
                if (fill.IsGradient && fill.GradientType == GradientType.Interpolation)
                {
                    ListViewItem listViewItem;
                    foreach (Interpolation interpolation in fill.Interpolation)
                    {
                        String[] sItems = new String[]
                            {
                                ResourceLoader.ColorToString(interpolation.Color),
                                interpolation.Offset.ToString()
                            };
                        // The text colour is the RGB complement of the stop colour with full
                        // alpha, so it stays readable. A back colour of (236,233,216) gets text of
                        // (19,22,39).
                        listViewItem = new ListViewItem(sItems, -1,
                            Color.FromArgb(255, 255 - interpolation.Color.R, 255 - interpolation.Color.G, 255 - interpolation.Color.B),
                            Color.FromArgb(interpolation.Color.A, interpolation.Color.R, interpolation.Color.G, interpolation.Color.B), lvInterpolations.Font);
                        listViewItem.Tag = interpolation;
                        lvInterpolations.Items.Add(listViewItem);
                    }
                }
                // Syncs cbWrapMode's enabled state with the texture checkbox.
                ChkIsTextureCheckedChanged(chkIsTexture, null);
                m_bInitMode = false;
            }
        }

        public override void ApplyChanges()
        {
            base.ApplyChanges();

            if (m_oViewData != null)
            {
                Fill fill = (Fill)m_oViewData;
                // SelectedValue is null when no entry is selected, and the fill is then left
                // unchanged.
                if (cbGradientType.SelectedValue != null)
                {
                    // The combo holds hatch styles or gradient types depending on IsHatch, so the
                    // cast has to follow the same flag.
                    if (fill.IsHatch)
                    {
                        fill.HatchStyle = (HatchStyle)cbGradientType.SelectedValue;
                    }
                    else
                    {
                        fill.GradientType = (GradientType)cbGradientType.SelectedValue;
                        // Commits the selected stop's pending editor values.
                        if (fill.GradientType == GradientType.Interpolation)
                            UpdateInterpolation();
                    }
                }
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the name of the view.
        /// </summary>
        /// <value>The name of the view.</value>
        public override string ViewName
        {
            get
            {
                String strRes = "Fill";
                // The same view serves several fill properties, and the tree node's property name
                // picks the title. The resource key is that name plus "View", so "Fill" gives
                // "FillView".
                if (moTreeNode != null)
                {
                    Cylarel.TreeView.ObjectPropertyTreeNodeProperties prop =
                        (Cylarel.TreeView.ObjectPropertyTreeNodeProperties)moTreeNode.Tag;
                    if (prop != null)
                        strRes = prop.PropertyName;
                }
                strRes = strRes == null ? "Fill" : strRes;
                return StringResources.ResourceManager.GetString(strRes + "View");
            }
        }
        #endregion

        private void UpdateInterpolation()
        {
            // There is nothing to write when no row is selected.
            if (m_oSelecteditem != null)
            {
                Fill fill = (Fill)m_oViewData;
                // Suspend and resume only when the chart was not already suspended, so an outer
                // suspension is left in place.
                Boolean bLayoutSuspended = fill.ChartControl.LayoutSuspended;
                if (!bLayoutSuspended)
                    fill.ChartControl.SuspendChartLayout();
                Interpolation interpolation = (Interpolation)m_oSelecteditem.Tag;
                interpolation.Color = System.Windows.Media.Color.FromArgb(ceInterpolation.Color.A, ceInterpolation.Color.R, ceInterpolation.Color.G, ceInterpolation.Color.B);
                // The editor holds a Decimal with three places, while the stop stores a Single.
                interpolation.Offset = (Single)nudPosition.Value;
                if (!bLayoutSuspended)
                    fill.ChartControl.ResumeChartLayout(false);
                // Refreshes the row from the stop so it shows the values actually stored.
                Color color = Color.FromArgb(interpolation.Color.A, interpolation.Color.R, interpolation.Color.G, interpolation.Color.B);
                m_oSelecteditem.BackColor = color;
                m_oSelecteditem.ForeColor = Color.FromArgb(255, 255 - color.R, 255 - color.G, 255 - color.B);
                m_oSelecteditem.SubItems[0].Text = ResourceLoader.ColorToString(color);
                m_oSelecteditem.SubItems[1].Text = interpolation.Offset.ToString();
            }
        }

        /// <summary>
        /// Handles the CheckedChanged event of the chkIsHatch control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void ChkIsHatchCheckedChanged(Object sender, EventArgs e)
        {
            // The members are set before DataSource so the new binding already uses them.
            cbGradientType.DisplayMember = "DisplayText";
            cbGradientType.ValueMember = "Value";
            if (chkIsHatch.Checked)
                cbGradientType.DataSource = ChartUtilities.ConvertEnumForBinding(
                    typeof(HatchStyle), StringResources.ResourceManager);
            else
                cbGradientType.DataSource = ChartUtilities.ConvertEnumForBinding(
                    typeof(GradientType), StringResources.ResourceManager);
            Fill fill = (Fill)m_oViewData;
            // Selects the fill's current value from the list just bound.
            if (chkIsHatch.Checked)
                cbGradientType.SelectedValue = fill.HatchStyle;
            else
                cbGradientType.SelectedValue = fill.GradientType;
        }

        /// <summary>
        /// Handles the SelectedIndexChanged event of the cbGradientType control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void CbGradientTypeSelectedIndexChanged(Object sender, EventArgs e)
        {
            Fill fill = (Fill)m_oViewData;
            // Branches on the fill's IsHatch, not on the checkbox. Hatch fills and two-colour
            // gradients use the second colour, only Interpolation uses the stop list, and Solid
            // uses neither.
            if (fill.IsHatch)
            {
                // Skipped in init mode, when the selection comes from rebinding rather than from
                // the user.
                if (!m_bInitMode)
                    fill.HatchStyle = (HatchStyle)cbGradientType.SelectedValue;
                ceGradientColor.Enabled = true;
                gbInterpolation.Enabled = false;
            }
            else
            {
                if (!m_bInitMode)
                    fill.GradientType = (GradientType)cbGradientType.SelectedValue;
                if (fill.GradientType != GradientType.Solid &&
                    fill.GradientType != GradientType.Interpolation)
                {
                    ceGradientColor.Enabled = true;
                    gbInterpolation.Enabled = false;
                }
                else if (fill.GradientType == GradientType.Interpolation)
                {
                    ceGradientColor.Enabled = false;
                    gbInterpolation.Enabled = true;
                }
                else
                {
                    ceGradientColor.Enabled = false;
                    gbInterpolation.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Handles the Click event of the tsbAddInterpolation control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void TsbAddInterpolationClick(Object sender, EventArgs e)
        {
            Fill fill = (Fill)m_oViewData;
            fill.AddInterpolation(0, Color.White);
            // The row matches the new stop: white back colour, black text, position 0.
            ListViewItem listViewItem = new ListViewItem(new String[] { "FFFFFFFF", "0" }, -1,
                            Color.FromArgb(255, 0, 0, 0), Color.FromArgb(255, 255, 255, 255), lvInterpolations.Font);
            // Takes the last stop in the fill as the new one, so AddInterpolation has to append.
            listViewItem.Tag = fill.Interpolation[fill.Interpolation.Count - 1];
            lvInterpolations.Items.Add(listViewItem);
            // Each selection change raises SelectedIndexChanged, which commits the old stop before
            // the new one is loaded into the editors.
            if (m_oSelecteditem != null)
                m_oSelecteditem.Selected = false;
            listViewItem.Selected = true;
        }
        
        /// <summary>
        /// Handles the SelectedIndexChanged event of the lvInterpolations control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void LvInterpolationsSelectedIndexChanged(Object sender, EventArgs e)
        {
            // Runs before m_oSelecteditem is reassigned, so pending editor values go to the stop
            // that was selected until now, not to the newly selected one.
            this.UpdateInterpolation();
            if (lvInterpolations.SelectedItems.Count > 0)
            {
                m_oSelecteditem = lvInterpolations.SelectedItems[0];
                Interpolation interpolation = (Interpolation)m_oSelecteditem.Tag;
                ceInterpolation.Color = Color.FromArgb(interpolation.Color.A, interpolation.Color.R, interpolation.Color.G, interpolation.Color.B);
                // nudPosition accepts 0 to 1 only, so a stored position outside that range makes
                // this assignment throw.
                nudPosition.Value = (Decimal)interpolation.Offset;
            }
            else
            {
                m_oSelecteditem = null;
            }
        }
        
        /// <summary>
        /// Handles the Click event of the tsbDeleteInterpolation control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void TsbDeleteInterpolationClick(Object sender, EventArgs e)
        {
            if (m_oSelecteditem != null)
            {
                Fill fill = (Fill)m_oViewData;
                Interpolation interpolation = (Interpolation)m_oSelecteditem.Tag;
                fill.Interpolation.Remove(interpolation);
                Int32 iOldIndex = lvInterpolations.Items.IndexOf(m_oSelecteditem);
                lvInterpolations.Items.Remove(m_oSelecteditem);
                if (lvInterpolations.Items.Count > 0)
                {
                    // Selects the row that moved into the deleted row's place, or the previous row
                    // when the last one was deleted. For example, with three rows, deleting index
                    // 2 selects index 1. Deleting the only row leaves nothing selected.
                    if (iOldIndex >= 0 && iOldIndex < lvInterpolations.Items.Count)
                        lvInterpolations.Items[iOldIndex].Selected = true;
                    else if (iOldIndex > 0 && iOldIndex >= lvInterpolations.Items.Count)
                        lvInterpolations.Items[--iOldIndex].Selected = true;
                }
            }
        }

        /// <summary>
        /// Handles the Click event of the tsbApply control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void TsbApplyClick(Object sender, EventArgs e)
        {
            Fill fill = (Fill)m_oViewData;
            // Commits pending editor values before the chart is redrawn.
            this.UpdateInterpolation();
            fill.UpdateChart();
        }

        /// <summary>
        /// Handles the CheckedChanged event of the chkIsTexture control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void ChkIsTextureCheckedChanged(Object sender, EventArgs e)
        {
            // Wrap mode applies only to a texture fill.
            cbWrapMode.Enabled = chkIsTexture.Checked;
        }
        
        /// <summary>
        /// Handles the Click event of the cmdImageBrowse control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void CmdImageBrowseClick(Object sender, EventArgs e)
        {
            // On cancel the current path is kept.
            if (m_ofdImage.ShowDialog() == DialogResult.OK)
                txtImage.Text = m_ofdImage.FileName;
        }
        
        /// <summary>
        /// Handles the ValueChanged event of the ceInterpolation control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="Cylarel.Chart.LayoutViews.ColorChangedEventArgs"/> instance containing the event data.</param>
        private void CeInterpolationValueChanged(Object sender, ColorChangedEventArgs e)
        {
            this.UpdateInterpolation();
        }
        
        /// <summary>
        /// Handles the ValueChanged event of the nudPosition control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void NudPositionValueChanged(Object sender, EventArgs e)
        {
            // Wired to Leave as well as to ValueChanged.
            this.UpdateInterpolation();
        }
    }
}
