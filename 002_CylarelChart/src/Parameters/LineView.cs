/*
 * Edits a line chart element through a WinForms panel. It loads the LineWidth, ShowDataPoints and
 * SplineTension attributes of an XML element into its controls, and passes each control change
 * straight to the live Line layout object. ApplyChanges writes the control values back to that XML
 * element.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Drawing;
using System.Drawing.Design;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Text;

using Cylarel.Chart;
using Cylarel.Chart.Layouts;

namespace Cylarel.Chart.Parameters
{
	public class LineView : ParametersBaseView
	{
		private System.Windows.Forms.NumericUpDown nudLineWidth;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.CheckBox cbShowDataPoints;
		private System.Windows.Forms.ContextMenu cmMain;
		private System.Windows.Forms.MenuItem miDelete;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox txtSplineTension;

		private System.ComponentModel.IContainer components = null;

		public LineView()
		{
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			if (disposing && components != null) 
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
            this.nudLineWidth = new System.Windows.Forms.NumericUpDown();
            this.label12 = new System.Windows.Forms.Label();
            this.cbShowDataPoints = new System.Windows.Forms.CheckBox();
            this.cmMain = new System.Windows.Forms.ContextMenu();
            this.miDelete = new System.Windows.Forms.MenuItem();
            this.label1 = new System.Windows.Forms.Label();
            this.txtSplineTension = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.nudLineWidth)).BeginInit();
            this.SuspendLayout();
            // nudLineWidth
            this.nudLineWidth.Location = new System.Drawing.Point(80, 8);
            this.nudLineWidth.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nudLineWidth.Name = "nudLineWidth";
            this.nudLineWidth.Size = new System.Drawing.Size(56, 20);
            this.nudLineWidth.TabIndex = 1;
            this.nudLineWidth.ValueChanged += new System.EventHandler(this.nudLineWidth_ValueChanged);
            this.nudLineWidth.Leave += new System.EventHandler(this.nudLineWidth_ValueChanged);
            // label12
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label12.Location = new System.Drawing.Point(8, 8);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(72, 20);
            this.label12.TabIndex = 56;
            this.label12.Text = "Line Width:";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // cbShowDataPoints
            this.cbShowDataPoints.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbShowDataPoints.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cbShowDataPoints.Location = new System.Drawing.Point(152, 8);
            this.cbShowDataPoints.Name = "cbShowDataPoints";
            this.cbShowDataPoints.Size = new System.Drawing.Size(128, 24);
            this.cbShowDataPoints.TabIndex = 2;
            this.cbShowDataPoints.Text = "Show Data Points:";
            this.cbShowDataPoints.CheckedChanged += new System.EventHandler(this.cbShowDataPoints_CheckedChanged);
            // cmMain
            this.cmMain.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.miDelete});
            // miDelete
            this.miDelete.Index = 0;
            this.miDelete.Text = "Delete";
            this.miDelete.Click += new System.EventHandler(this.miDelete_Click);
            // label1
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label1.Location = new System.Drawing.Point(8, 32);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(128, 20);
            this.label1.TabIndex = 57;
            this.label1.Text = "Spline Tension (0..1):";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // txtSplineTension
            this.txtSplineTension.Location = new System.Drawing.Point(152, 32);
            this.txtSplineTension.Name = "txtSplineTension";
            this.txtSplineTension.Size = new System.Drawing.Size(32, 20);
            this.txtSplineTension.TabIndex = 58;
            this.txtSplineTension.Text = "";
            this.txtSplineTension.TextChanged += new System.EventHandler(this.txtSplineTension_TextChanged);
            // LineView
            this.ContextMenu = this.cmMain;
            this.Controls.Add(this.txtSplineTension);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.nudLineWidth);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.cbShowDataPoints);
            this.Name = "LineView";
            this.Size = new System.Drawing.Size(296, 64);
            ((System.ComponentModel.ISupportInitialize)(this.nudLineWidth)).EndInit();
            this.ResumeLayout(false);

        }

		public override void InitiateView( XmlElement axElement, TreeNode aoTreeNode, bool abFromRefresh )
		{
			base.InitiateView( axElement, aoTreeNode, abFromRefresh );

			m_bInitMode = true;

			// On a refresh the controls keep their current values, and only a fresh load reads the
			// XML and the preview image.
			if( !abFromRefresh )
			{
				// A missing or unreadable LineWidth falls back to 0, and the control's maximum is
				// 10.
				nudLineWidth.Value = ResourceLoader.GetInteger( axElement.GetAttribute( "LineWidth" ), 0 );

				// Only the exact text "True" (from true.ToString()) checks the box.
				cbShowDataPoints.Checked = ( axElement.GetAttribute( "ShowDataPoints" ) == true.ToString() );

                txtSplineTension.Text = ResourceLoader.GetDouble(axElement.GetAttribute("SplineTension"), 0).ToString();

				// The preview image is named after the element, so an element named Line loads
				// "Line.png"; with no stream, m_Images stays empty.
				Stream oImageStream = ResourceLoader.GetFileStream( axElement.LocalName + ".png" );

				m_Images.Clear();
				if( oImageStream != null )
					m_Images.Add( Image.FromStream( oImageStream ) );
			}

			m_bInitMode = false;
		}

		public override void ApplyChanges()
		{
			base.ApplyChanges();

			mxViewData.SetAttribute( "ShowDataPoints", cbShowDataPoints.Checked.ToString() );
			// A width of 0 is passed as an empty string, matching the 0 default used when loading.
			SetRemoveAttribute( mxViewData, "LineWidth", nudLineWidth.Value != 0 ? nudLineWidth.Value.ToString() : "" );
            // The tension is saved as typed, while the layout gets the parsed value.
            SetRemoveAttribute(mxViewData, "SplineTension", txtSplineTension.Text);
		}

		private void miDelete_Click(object sender, System.EventArgs e)
		{
			DeleteViewNode();
		}

		private void nudLineWidth_ValueChanged(object sender, System.EventArgs e)
		{
			// GetLayoutElement must return a Line or null, because any other type makes this cast
			// throw.
			Cylarel.Chart.Layouts.Line oLayout = (Cylarel.Chart.Layouts.Line)GetLayoutElement();
			if( oLayout != null )
				oLayout.LineWidth = (int)nudLineWidth.Value;
		}

		private void cbShowDataPoints_CheckedChanged(object sender, System.EventArgs e)
		{
			Cylarel.Chart.Layouts.Line oLayout = (Cylarel.Chart.Layouts.Line)GetLayoutElement();
			if( oLayout != null )
				oLayout.ShowDataPoints = cbShowDataPoints.Checked;
		}

		private void txtSplineTension_TextChanged(object sender, System.EventArgs e)
		{
			Cylarel.Chart.Layouts.Line oLayout = (Cylarel.Chart.Layouts.Line)GetLayoutElement();
			// The text is parsed on every change, and text that does not parse gives a tension of
			// 0.
			if( oLayout != null )
                oLayout.SplineTension = (float)ResourceLoader.GetDouble(txtSplineTension.Text, 0);
		}
	}
}
