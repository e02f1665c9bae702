/*
 * An editor panel for a chart label's three text formats: a value format, a percentages format and
 * a combined format. InitiateView fills the three text boxes from the Format, PercentagesFormat
 * and CombinationFormat attributes of the given XML element. While the user edits, each
 * TextChanged handler copies the box's text to the live ElementLabel returned by GetLayoutElement.
 * ApplyChanges later writes the same three texts back into mxViewData. The inherited LabelView is
 * loaded and applied before this panel's own fields in both directions.
 */
using Cylarel.Chart.Layouts;
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using Cylarel.Drawing3D;

namespace Cylarel.Chart.Parameters
{
    public class ElementLabelView : LabelView
    {
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtValueFormat;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtPercentagesFormat;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtValuePercentagesFormat;
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public ElementLabelView()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
            // The panel's icon is added to m_Images only when the "Label.png" resource stream is
            // found; a missing resource leaves the image list as it was.
            Stream loImageStream = ResourceLoader.GetFileStream("Label.png");
            if(loImageStream != null)
              m_Images.Add(Image.FromStream(loImageStream));
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.txtValueFormat = new System.Windows.Forms.TextBox();
            this.txtPercentagesFormat = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtValuePercentagesFormat = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.label1.Location = new System.Drawing.Point(152, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 20);
            this.label1.TabIndex = 7;
            this.label1.Text = "Value Format:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtValueFormat
            // 
            this.txtValueFormat.Location = new System.Drawing.Point(240, 8);
            this.txtValueFormat.Name = "txtValueFormat";
            this.txtValueFormat.Size = new System.Drawing.Size(32, 20);
            this.txtValueFormat.TabIndex = 8;
            this.txtValueFormat.Text = "";
            this.txtValueFormat.TextChanged += new System.EventHandler(this.txtValueFormat_TextChanged);
            // 
            // txtPercentagesFormat
            // 
            this.txtPercentagesFormat.Location = new System.Drawing.Point(400, 8);
            this.txtPercentagesFormat.Name = "txtPercentagesFormat";
            this.txtPercentagesFormat.Size = new System.Drawing.Size(32, 20);
            this.txtPercentagesFormat.TabIndex = 10;
            this.txtPercentagesFormat.Text = "";
            this.txtPercentagesFormat.TextChanged += new System.EventHandler(this.txtPercentagesFormat_TextChanged);
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.label2.Location = new System.Drawing.Point(280, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(120, 20);
            this.label2.TabIndex = 9;
            this.label2.Text = "Percentages Format:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.label3.Location = new System.Drawing.Point(440, 8);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(160, 20);
            this.label3.TabIndex = 11;
            this.label3.Text = "Value && Percentages Format:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtValuePercentagesFormat
            // 
            this.txtValuePercentagesFormat.Location = new System.Drawing.Point(608, 8);
            this.txtValuePercentagesFormat.Name = "txtValuePercentagesFormat";
            this.txtValuePercentagesFormat.Size = new System.Drawing.Size(80, 20);
            this.txtValuePercentagesFormat.TabIndex = 12;
            this.txtValuePercentagesFormat.Text = "";
            this.txtValuePercentagesFormat.TextChanged += new System.EventHandler(this.txtValuePercentagesFormat_TextChanged);
            // 
            // ElementLabelView
            // 
            this.Controls.Add(this.txtValuePercentagesFormat);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtPercentagesFormat);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtValueFormat);
            this.Controls.Add(this.label1);
            this.Name = "ElementLabelView";
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.txtValueFormat, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.txtPercentagesFormat, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.txtValuePercentagesFormat, 0);
            this.ResumeLayout(false);

        }
        #endregion

        #region public override void InitiateView(XmlElement axElement, TreeNode aoTreeNode, bool abFromRefresh)
        public override void InitiateView(XmlElement axElement, TreeNode aoTreeNode, bool abFromRefresh)
        {
            base.InitiateView(axElement, aoTreeNode, abFromRefresh);
            // The TextChanged handlers in this class don't test this flag, so filling the boxes
            // below also sends the loaded formats to the layout element.
            m_bInitMode = true;
            // On a refresh the boxes keep whatever the user has typed; only a full load replaces
            // them with the stored attributes.
            if(!abFromRefresh)
            {      
                // Defaults apply per attribute; for example, an element with only
                // CombinationFormat set shows "{0}" and "{0}%" in the first two boxes.
                this.txtValueFormat.Text = (axElement.HasAttribute("Format") == true) ? 
                    axElement.GetAttribute("Format") : "{0}";
                this.txtPercentagesFormat.Text = (axElement.HasAttribute("PercentagesFormat") == true) ? 
                    axElement.GetAttribute("PercentagesFormat") : "{0}%";
                this.txtValuePercentagesFormat.Text = (axElement.HasAttribute("CombinationFormat") == true) ? 
                    axElement.GetAttribute("CombinationFormat") : "{0}, {1}%";
            }
            m_bInitMode = false;
        }
        #endregion

        #region public override void ApplyChanges()
        public override void ApplyChanges()
        {
            base.ApplyChanges();
            // The attribute names match those InitiateView reads, so applying and then reloading
            // shows the same three texts.
            this.SetRemoveAttribute(this.mxViewData, "Format", this.txtValueFormat.Text);
            this.SetRemoveAttribute(this.mxViewData, "PercentagesFormat", this.txtPercentagesFormat.Text);                
            this.SetRemoveAttribute(this.mxViewData, "CombinationFormat", this.txtValuePercentagesFormat.Text);                
        }
        #endregion

        #region private void txtValuePercentagesFormat_TextChanged(object sender, EventArgs e)
        private void txtValuePercentagesFormat_TextChanged(object sender, System.EventArgs e)
        {
            // This is a direct cast, so a layout element of another type throws
            // InvalidCastException; only a null result is skipped.
            ElementLabel loElementLabel = (ElementLabel)this.GetLayoutElement();
            if(loElementLabel != null)
                loElementLabel.CombinationFormat = this.txtValuePercentagesFormat.Text;
        }
        #endregion

        #region private void txtValueFormat_TextChanged(object sender, EventArgs e)
        /// <summary>
        /// The text goes to the label on every keystroke, so partial formats reach the layout
        /// element while the user is still typing.
        /// </summary>
        private void txtValueFormat_TextChanged(object sender, System.EventArgs e)
        {
            ElementLabel loElementLabel = (ElementLabel)this.GetLayoutElement();
            if(loElementLabel != null)
                loElementLabel.Format = this.txtValueFormat.Text;
        }
        #endregion

        #region private void txtPercentagesFormat_TextChanged(object sender, EventArgs e)
        private void txtPercentagesFormat_TextChanged(object sender, System.EventArgs e)
        {
            ElementLabel loElementLabel = (ElementLabel)this.GetLayoutElement();
            if(loElementLabel != null)
                loElementLabel.PercentagesFormat = this.txtPercentagesFormat.Text;
        }
        #endregion

    }
}
