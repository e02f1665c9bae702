/*
 * Shows every light of a LightingList as a draggable icon on two grids: one plots direction X
 * against Y, the other Z against Y. UpdateLightingDisplay rebuilds both grids from scratch on
 * ShowView, on resize and after each drop. It redraws the background bitmaps and recreates one
 * label per light. Dropping a label inside its own grid calls SetLightDirection, which inverts the
 * GetLightLocation mapping and writes two direction components back to the light. A context menu
 * adds a white light pointing along Z.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Cylarel.Chart.Layouts;
using Cylarel.Drawing3D;
using System.Drawing;

namespace Cylarel.Chart.LayoutViews
{
    using Label = System.Windows.Forms.Label;
    using Strings = Cylarel.Chart.Resources.Messages;
    using Images = Cylarel.Chart.Resources.Images;
    /// <summary>
    /// LightingsView class
    /// </summary>
    public class LightingsView : LayoutBaseView
    {

        /// <summary>
        /// Number of grid cells from the centre to the nearer edge, so the gap between grid lines
        /// is a quarter of half the shorter bitmap side.
        /// </summary>
        private const int OFFSET = 4;
        /// <summary>
        /// Value span across the shorter bitmap side. When half that side divides by four there are
        /// eight cells across it, each worth 0.5, so the short half-axis reads ±2.0.
        /// </summary>
        private const float MAX_VALUE = 4F;

        private System.ComponentModel.IContainer components;
        private Panel pnlHorizontal;
        private Panel pnlVertical;
        private Label label1;
        private Label label2;
        private Panel pnlHPic;
        private PictureBox pbHorizontal;
        private Panel pnlVPic;
        private PictureBox pbVertical;
        private ContextMenuStrip cmsMain;
        private ToolStripMenuItem tsmiAddLighting;
        /// <summary>
        /// Cached grid bitmaps for the two picture boxes. Each redraw disposes and replaces them,
        /// and DisposeView releases the last pair.
        /// </summary>
        private Bitmap m_bmpH;
        private Bitmap m_bmpV;
        private Bitmap m_bmpPointer;

        #region Class Members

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
        /// initialize view
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LightingsView));
            this.pnlHorizontal = new System.Windows.Forms.Panel();
            this.pnlHPic = new System.Windows.Forms.Panel();
            this.pbHorizontal = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlVertical = new System.Windows.Forms.Panel();
            this.pnlVPic = new System.Windows.Forms.Panel();
            this.pbVertical = new System.Windows.Forms.PictureBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmsMain = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiAddLighting = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlHorizontal.SuspendLayout();
            this.pnlHPic.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbHorizontal)).BeginInit();
            this.pnlVertical.SuspendLayout();
            this.pnlVPic.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbVertical)).BeginInit();
            this.cmsMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlHorizontal
            // 
            resources.ApplyResources(this.pnlHorizontal, "pnlHorizontal");
            this.pnlHorizontal.Controls.Add(this.pnlHPic);
            this.pnlHorizontal.Controls.Add(this.label1);
            this.pnlHorizontal.Name = "pnlHorizontal";
            // 
            // pnlHPic
            // 
            resources.ApplyResources(this.pnlHPic, "pnlHPic");
            this.pnlHPic.Controls.Add(this.pbHorizontal);
            this.pnlHPic.Name = "pnlHPic";
            // 
            // pbHorizontal
            // 
            resources.ApplyResources(this.pbHorizontal, "pbHorizontal");
            this.pbHorizontal.Name = "pbHorizontal";
            this.pbHorizontal.TabStop = false;
            this.pbHorizontal.DragOver += new System.Windows.Forms.DragEventHandler(this.OnDragOver_Horizontal);
            this.pbHorizontal.DragDrop += new System.Windows.Forms.DragEventHandler(this.OnDragDrop_Horizontal);
            this.pbHorizontal.DragEnter += new System.Windows.Forms.DragEventHandler(this.OnDragEnter_Horizontal);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // pnlVertical
            // 
            resources.ApplyResources(this.pnlVertical, "pnlVertical");
            this.pnlVertical.Controls.Add(this.pnlVPic);
            this.pnlVertical.Controls.Add(this.label2);
            this.pnlVertical.Name = "pnlVertical";
            // 
            // pnlVPic
            // 
            resources.ApplyResources(this.pnlVPic, "pnlVPic");
            this.pnlVPic.Controls.Add(this.pbVertical);
            this.pnlVPic.Name = "pnlVPic";
            // 
            // pbVertical
            // 
            resources.ApplyResources(this.pbVertical, "pbVertical");
            this.pbVertical.Name = "pbVertical";
            this.pbVertical.TabStop = false;
            this.pbVertical.DragOver += new System.Windows.Forms.DragEventHandler(this.OnDragOver_Vertical);
            this.pbVertical.DragDrop += new System.Windows.Forms.DragEventHandler(this.OnDragDrop_Vertical);
            this.pbVertical.DragEnter += new System.Windows.Forms.DragEventHandler(this.OnDragEnter_Vertical);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // cmsMain
            // 
            resources.ApplyResources(this.cmsMain, "cmsMain");
            this.cmsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiAddLighting});
            this.cmsMain.Name = "cmsMain";
            // 
            // tsmiAddLighting
            // 
            resources.ApplyResources(this.tsmiAddLighting, "tsmiAddLighting");
            this.tsmiAddLighting.Image = Images.Lighting;
            this.tsmiAddLighting.Name = "tsmiAddLighting";
            this.tsmiAddLighting.Click += new System.EventHandler(this.OnAddLighting);
            // 
            // LightingsView
            // 
            resources.ApplyResources(this, "$this");
            this.ContextMenuStrip = this.cmsMain;
            this.Controls.Add(this.pnlVertical);
            this.Controls.Add(this.pnlHorizontal);
            this.Name = "LightingsView";
            this.Resize += new System.EventHandler(this.OnResize);
            this.pnlHorizontal.ResumeLayout(false);
            this.pnlHPic.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbHorizontal)).EndInit();
            this.pnlVertical.ResumeLayout(false);
            this.pnlVPic.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbVertical)).EndInit();
            this.cmsMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// constructor
        /// </summary>
        public LightingsView()
        {
            InitializeComponent();

            // Only the picture boxes accept drops; the labels dragged onto them are their own
            // child controls.
            pbHorizontal.AllowDrop = true;
            pbVertical.AllowDrop = true;

            m_bmpPointer = Images.Lighting;
            m_ImageList.Add(Images.Lightings);
            SetEvents(Controls);
        }

        /// <summary>
        /// show view
        /// </summary>
        /// <param name="oViewData"></param>
        /// <param name="oTreeNode"></param>
        /// <param name="blnDeleteView"></param>
        public override void ShowView(
            object oViewData, System.Windows.Forms.TreeNode oTreeNode,
            bool blnDeleteView)
        {
            // UpdateLightingDisplay reads m_oViewData, so it runs after the base call.
            base.ShowView(oViewData, oTreeNode, blnDeleteView);
            UpdateLightingDisplay();
        }

        /// <summary>
        /// disposeview
        /// </summary>
        public override void DisposeView()
        {
            base.DisposeView();
            if (m_bmpH != null)
            {
                m_bmpH.Dispose();
            }
            if (m_bmpV != null)
            {
                m_bmpV.Dispose();
            }
        }

        #endregion

        #region Properties

        public override string ViewName
        {
            get
            {
                return Strings.LightingsView;
            }
        }
        #endregion

        #region Members


        /// <summary>
        /// Rebuilds both grids by removing the old light labels, replacing the bitmap with one the
        /// size of the picture box, drawing the background and adding one label per light. The size
        /// checks below also keep the gap between grid lines at least one pixel, which
        /// DrawBackground and the location methods divide by and step with.
        /// </summary>
        private void UpdateLightingDisplay()
        {
            // Nothing is drawn while the horizontal panel has no area or a grid is too small for
            // one cell.
            if (pnlHorizontal.Width > 0 && pnlHorizontal.Height > 0
                && Math.Min(pbHorizontal.Width, pbHorizontal.Height) >= 2 * OFFSET
                && Math.Min(pbVertical.Width, pbVertical.Height) >= 2 * OFFSET)
            {
                LightingList oBList = (LightingList)m_oViewData;

                if (oBList != null)
                {
                    #region Horizontal

                    // Walks backwards because removing a control shifts the later indices. Only
                    // Label children are removed and disposed.
                    for (int i = pbHorizontal.Controls.Count - 1; i >= 0; i--)
                    {
                        if (pbHorizontal.Controls[i] is Label)
                        {
                            Control objOld = pbHorizontal.Controls[i];
                            pbHorizontal.Controls.Remove(objOld);
                            objOld.Dispose();
                        }
                    }

                    if (m_bmpH != null)
                    {
                        m_bmpH.Dispose();
                    }
                    // Sized to the picture box, so GetLightLocation and SetLightDirection, which
                    // take their geometry from this bitmap, match what is drawn.
                    m_bmpH = new Bitmap(pbHorizontal.Width, pbHorizontal.Height);

                    DrawBackground(m_bmpH);
                    foreach (Lighting oBorder in oBList)
                    {
                        CreateLightLabel(oBorder, pbHorizontal, m_bmpH, false);
                    }

                    pbHorizontal.Image = m_bmpH;

                    #endregion

                    #region Vertical

                    // The vertical grid is rebuilt the same way, with its labels placed by
                    // direction Z and Y.
                    for (int i = pbVertical.Controls.Count - 1; i >= 0; i--)
                    {
                        if (pbVertical.Controls[i] is Label)
                        {
                            Control objOld = pbVertical.Controls[i];
                            pbVertical.Controls.Remove(objOld);
                            objOld.Dispose();
                        }
                    }

                    if (m_bmpV != null)
                    {
                        m_bmpV.Dispose();
                    }
                    m_bmpV = new Bitmap(pbVertical.Width, pbVertical.Height);

                    DrawBackground(m_bmpV);
                    foreach (Lighting oBorder in oBList)
                    {
                        CreateLightLabel(oBorder, pbVertical, m_bmpV, true);
                    }

                    pbVertical.Image = m_bmpV;

                    #endregion
                }
            }
        }

        /// <summary>
        /// Draws the shared grid background: a white fill, dotted lines every gap pixels out from
        /// the centre, solid axes, red value labels and a red centre dot. For a 200×120 bitmap the
        /// centre is (100, 60), half the shorter side is 60 and the gap is 15. Dotted vertical
        /// lines fall 15 to 90 pixels either side of the centre, and horizontal ones 15 to 60
        /// pixels.
        /// </summary>
        private void DrawBackground(Bitmap bitmap)
        {
            Graphics objGraphic = Graphics.FromImage(bitmap);
            objGraphic.SmoothingMode = SmoothingMode.HighQuality;
            objGraphic.PixelOffsetMode = PixelOffsetMode.HighQuality;

            SolidBrush objWhiteBrush = new SolidBrush(Color.White);
            objGraphic.FillRectangle(objWhiteBrush, 0, 0, bitmap.Width, bitmap.Height);
            objWhiteBrush.Dispose();

            Point objCenter = new Point(bitmap.Width / 2, bitmap.Height / 2);
            int iMaxDimension = (int)Math.Floor(Math.Min(bitmap.Width, bitmap.Height) / 2.0);
            int iGapSize = iMaxDimension / OFFSET;
            Rectangle objRect = new Rectangle(0, 0, 0, 0);

            Pen objPen = new Pen(Color.Blue, 1.0F);
            objPen.DashStyle = DashStyle.Dot;

            int iHMax = (int)Math.Floor(bitmap.Width / 2.0);
            for (int i = iGapSize; i <= iHMax; i += iGapSize)
            {
                objGraphic.DrawLine(objPen, new Point(objCenter.X - i, 0), new Point(objCenter.X - i, bitmap.Height));
                objGraphic.DrawLine(objPen, new Point(objCenter.X + i, 0), new Point(objCenter.X + i, bitmap.Height));
            }

            int iVMax = (int)Math.Floor(bitmap.Height / 2.0);
            for (int i = iGapSize; i <= iVMax; i += iGapSize)
            {
                objGraphic.DrawLine(objPen, new Point(0, objCenter.Y - i), new Point(bitmap.Width, objCenter.Y - i));
                objGraphic.DrawLine(objPen, new Point(0, objCenter.Y + i), new Point(bitmap.Width, objCenter.Y + i));
            }

            objPen.DashStyle = DashStyle.Solid;
            objGraphic.DrawLine(objPen, objCenter, new Point(0, objCenter.Y));
            objGraphic.DrawLine(objPen, objCenter, new Point(bitmap.Width, objCenter.Y));

            objGraphic.DrawLine(objPen, objCenter, new Point(objCenter.X, 0));
            objGraphic.DrawLine(objPen, objCenter, new Point(objCenter.X, bitmap.Height));

            objPen.Dispose();

            // Value per cell is MAX_VALUE divided by the cells across the shorter side, using
            // integer division; for 200×120 it is 4 / (2 × 60 / 15) = 0.5.
            float fGapDelta = MAX_VALUE / (2 * iMaxDimension / iGapSize);

            FontStyle fsDimensionFont = FontStyle.Bold;
            Font objDimensionFont = new Font("Arial", 10.0F, fsDimensionFont);
            SolidBrush objDimensionBrush = new SolidBrush(Color.Red);

            // Only whole cells get labels: f cells fit in half the width, and iHMax is trimmed to
            // them. For a width of 200, f = 100 / 15 = 6 and iHMax = 90.
            int f = iHMax / iGapSize;

            iHMax = f * iGapSize;

            // X labels run from -f to +f cells in value order, here -3.0 to 3.0 in 13 steps, drawn
            // just below the horizontal axis.
            float fDimensionValue = -fGapDelta * f;
            for (int k = -iHMax; k <= iHMax; k += iGapSize)
            {
                string strDimensionString = fDimensionValue.ToString("0.0");
                SizeF objDimensionSize = objGraphic.MeasureString(strDimensionString, objDimensionFont);
                PointF objDimensionLocation;
                // The zero label is centred on the origin. Positive positions shift left by their
                // text width so they end at their line, while negative ones start at it.
                if (fDimensionValue == 0)
                {
                    objDimensionLocation = new PointF(objCenter.X - objDimensionSize.Width / 2, objCenter.Y);
                }
                else
                {
                    objDimensionLocation = new PointF(objCenter.X + k + ((k > 0) ? -objDimensionSize.Width : 0), objCenter.Y);
                }

                objGraphic.DrawString(strDimensionString, objDimensionFont, objDimensionBrush, objDimensionLocation);
                fDimensionValue += fGapDelta;
            }
            f = iVMax / iGapSize;

            iVMax = f * iGapSize;

            // Screen y grows downwards, so k starts at the bottom while the value starts negative.
            // For a height of 120, -2.0 sits 60 pixels below the centre and 2.0 at the top.
            fDimensionValue = -fGapDelta * f;
            for (int k = iVMax; k >= -iVMax; k -= iGapSize)
            {
                string strDimensionString = fDimensionValue.ToString("0.0");
                SizeF objDimensionSize = objGraphic.MeasureString(strDimensionString, objDimensionFont);

                // Zero is skipped because the X loop already drew it at the origin. Other labels
                // end at the vertical axis, and those at or below the centre are raised by their
                // height so they sit above their line.
                if (fDimensionValue != 0)
                {
                    PointF objDimensionLocation = new PointF(
                        objCenter.X - objDimensionSize.Width,
                        objCenter.Y + k + ((k < 0) ? 0 : -objDimensionSize.Height));
                    objGraphic.DrawString(strDimensionString, objDimensionFont,
                        objDimensionBrush, objDimensionLocation);
                }

                fDimensionValue += fGapDelta;
            }
            objDimensionBrush.Dispose();


            objRect = new Rectangle(objCenter.X - 3, objCenter.Y - 3, 6, 6);
            objDimensionBrush = new SolidBrush(Color.Red);
            objGraphic.FillEllipse(objDimensionBrush, objRect);
            objDimensionBrush.Dispose();

            objGraphic.Dispose();
        }

        /// <summary>
        /// Creates a 24×24 transparent label with the light's icon, centred on the light's position
        /// in the given grid, and adds it to that picture box. The Lighting is stored in Tag, which
        /// is how the drop handlers find the light to update.
        /// </summary>
        private Label CreateLightLabel(
            Lighting oLight, PictureBox objTarget,
            Bitmap objBitmap, bool blnVertical)
        {
            Label objLabel = new Label();
            objLabel.Tag = oLight;
            objLabel.BackColor = Color.Transparent;
            objLabel.Size = new Size(24, 24);
            objLabel.ImageAlign = ContentAlignment.MiddleCenter;

            objLabel.Location = GetLightLocation(new Vector4(oLight.Direction.X, oLight.Direction.Y, oLight.Direction.Z, 0), blnVertical, objBitmap);

            objLabel.Image = m_bmpPointer;

            objLabel.MouseDown += new MouseEventHandler(OnMouseDown);
            objLabel.GiveFeedback += new GiveFeedbackEventHandler(OnGiveFeedback);

            objTarget.Controls.Add(objLabel);
            return objLabel;
        }

        /// <summary>
        /// Maps a direction to the top-left corner of its 24×24 label. Width and Height cancel out,
        /// so each unit moves gap / fGapDelta pixels, with Y going up. On a 200×120 bitmap (gap 15,
        /// 0.5 per cell), X = 1 and Y = 1 put the label centre at (130, 30) and its corner at (118,
        /// 18).
        /// </summary>
        private Point GetLightLocation(Vector4 v4Direction, bool blnVertical, Bitmap objBitmap)
        {
            Point objCenter = new Point(objBitmap.Width / 2, objBitmap.Height / 2);
            int iMaxDimension = (int)Math.Floor(Math.Min(objBitmap.Width, objBitmap.Height) / 2.0);
            int iGapSize = iMaxDimension / OFFSET;

            float fGapDelta = MAX_VALUE / (2 * iMaxDimension / iGapSize);
            float fWidthDelta = fGapDelta * objBitmap.Width / iGapSize;
            float fHeightDelta = fGapDelta * objBitmap.Height / iGapSize;

            Point objPoint;
            // The vertical grid puts Z on its horizontal axis; the horizontal grid puts X there.
            if (blnVertical)
            {
                objPoint = new Point(
                    objCenter.X + (int)(objBitmap.Width * v4Direction.Z / fWidthDelta) - 12,
                    objCenter.Y - (int)(objBitmap.Height * v4Direction.Y / fHeightDelta) - 12);
            }
            else
            {
                objPoint = new Point(
                    objCenter.X + (int)(objBitmap.Width * v4Direction.X / fWidthDelta) - 12,
                    objCenter.Y - (int)(objBitmap.Height * v4Direction.Y / fHeightDelta) - 12);
            }

            return objPoint;
        }

        /// <summary>
        /// Inverts GetLightLocation for the drop point, which becomes the new label centre: pixel
        /// offsets from the centre, with y flipped, are multiplied by fGapDelta / gap. Dropping at
        /// (130, 30) on the 200×120 grid gives 1 and 1. The horizontal grid writes X and Y and
        /// keeps Z, while the vertical grid writes Z and Y and keeps X, so Y is shared by both
        /// grids.
        /// </summary>
        private void SetLightDirection(Lighting objLighting, Point objLocation, bool blnVertical, Bitmap objBitmap)
        {
            Point objCenter = new Point(objBitmap.Width / 2, objBitmap.Height / 2);
            int iMaxDimension = (int)Math.Floor(Math.Min(objBitmap.Width, objBitmap.Height) / 2.0);
            int iGapSize = iMaxDimension / OFFSET;

            float fGapDelta = MAX_VALUE / (2 * iMaxDimension / iGapSize);
            float fWidthDelta = fGapDelta * objBitmap.Width / iGapSize;
            float fHeightDelta = fGapDelta * objBitmap.Height / iGapSize;

            Size objDelta = new Size(objLocation.X - objCenter.X, objCenter.Y - objLocation.Y);

            if (blnVertical)
            {
                objLighting.Direction = new System.Windows.Media.Media3D.Vector3D(objLighting.Direction.X, objDelta.Height * fHeightDelta / objBitmap.Height, objDelta.Width * fWidthDelta / objBitmap.Width);
            }
            else
            {
                objLighting.Direction = new System.Windows.Media.Media3D.Vector3D(objDelta.Width * fWidthDelta / objBitmap.Width, objDelta.Height * fHeightDelta / objBitmap.Height, objLighting.Direction.Z);
            }

        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// The horizontal panel takes half the view width. The grids are then rebuilt because their
        /// bitmaps follow the picture box sizes.
        /// </summary>
        private void OnResize(object sender, EventArgs e)
        {
            pnlHorizontal.Width = Width / 2;
            UpdateLightingDisplay();
        }

        /// <summary>
        /// DoDragDrop passes the label itself as the data that the drag handlers test for.
        /// </summary>
        private void OnMouseDown(object sender, MouseEventArgs e)
        {
            Label objLabel = (Label)sender;
            objLabel.DoDragDrop(objLabel, DragDropEffects.Move);
        }

        private void OnGiveFeedback(object sender, GiveFeedbackEventArgs e)
        {
            e.UseDefaultCursors = true;
        }

        /// <summary>
        /// A Move is allowed only for a label that belongs to this grid, so a light from one grid
        /// cannot be dropped on the other.
        /// </summary>
        private void OnDragEnter_Horizontal(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.None;
            if (e.Data.GetDataPresent(typeof(Label)))
            {
                Label objLabel = (Label)e.Data.GetData(typeof(Label));
                if (objLabel.Parent == pbHorizontal)
                {
                    e.Effect = DragDropEffects.Move;
                }
            }
        }

        private void OnDragOver_Horizontal(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.None;
            if (e.Data.GetDataPresent(typeof(Label)))
            {
                Label objLabel = (Label)e.Data.GetData(typeof(Label));
                if (objLabel.Parent == pbHorizontal)
                {
                    e.Effect = DragDropEffects.Move;
                }
            }
        }

        private void OnDragDrop_Horizontal(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(typeof(Label)))
            {
                Label objLabel = (Label)e.Data.GetData(typeof(Label));

                if (objLabel.Parent == pbHorizontal)
                {
                    Lighting oLighting = (Lighting)objLabel.Tag;

                    // Drag coordinates are screen-based, so they are converted to picture box
                    // coordinates before mapping.
                    Point objLocation = pbHorizontal.PointToClient(new Point(e.X, e.Y));

                    // m_bmpH is the bitmap the labels were placed with, so the inverse mapping
                    // uses the same geometry. The whole display is then rebuilt to move the label.
                    SetLightDirection(oLighting, objLocation, false, m_bmpH);
                    UpdateLightingDisplay();
                }
            }
        }

        /// <summary>
        /// Same rule as the horizontal grid: only this grid's own labels may be moved here.
        /// </summary>
        private void OnDragEnter_Vertical(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.None;
            if (e.Data.GetDataPresent(typeof(Label)))
            {
                Label objLabel = (Label)e.Data.GetData(typeof(Label));
                if (objLabel.Parent == pbVertical)
                {
                    e.Effect = DragDropEffects.Move;
                }
            }
        }

        private void OnDragOver_Vertical(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.None;
            if (e.Data.GetDataPresent(typeof(Label)))
            {
                Label objLabel = (Label)e.Data.GetData(typeof(Label));
                if (objLabel.Parent == pbVertical)
                {
                    e.Effect = DragDropEffects.Move;
                }
            }
        }

        private void OnDragDrop_Vertical(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(typeof(Label)))
            {
                Label objLabel = (Label)e.Data.GetData(typeof(Label));

                if (objLabel.Parent == pbVertical)
                {
                    Lighting oLighting = (Lighting)objLabel.Tag;

                    Point objLocation = pbVertical.PointToClient(new Point(e.X, e.Y));

                    SetLightDirection(oLighting, objLocation, true, m_bmpV);
                    UpdateLightingDisplay();
                }
            }
        }

        private void OnAddLighting(object sender, EventArgs e)
        {
            LightingList oLights = (LightingList)m_oViewData;
            if (oLights != null)
            {
                // A new light is white and points along +Z. It sits at the origin of the X–Y grid
                // and one unit right of centre on the Z–Y grid.
                Lighting oLighting = oLights.AddLighting(System.Windows.Media.Colors.White, new System.Windows.Media.Media3D.Vector3D(0, 0, 1));
                AddNewProperty(oLighting, null, null);
            }
        }
        #endregion
    }
}
