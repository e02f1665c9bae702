/*
 * An editor panel for one chart element: border colour and width, shadow, showing values and
 * percentages, and the rounding steps for percentages and values. InitiateView reads these from
 * the element's XML on a full load. The nested ColorView handles the colour of the border brush's
 * first gradient stop, and the Border child holds the width. Each control's change handler writes
 * straight to the live Layouts.Element from GetLayoutElement. ApplyChanges stores the controls
 * back into mxViewData after the base class and the colour view have applied their own data. The
 * panel's context menu offers deletion of the element's node.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using System.IO;

namespace Cylarel.Chart.Parameters
{
    public class ElementView : ParametersBaseView
    {
        private System.Windows.Forms.CheckBox cbShowElementPercentages;
        private System.Windows.Forms.CheckBox cbShowElementValue;
        private System.Windows.Forms.CheckBox cbElementShadow;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.NumericUpDown nudElementBorderWidth;
        private System.Windows.Forms.Label label10;
        private Cylarel.Chart.Parameters.ColorView cvBorderColor;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtRoundPercentTo;
        /// <summary>
        /// The context menu is attached to the whole panel and holds a single item, which deletes
        /// the element.
        /// </summary>
        private ContextMenu cmMain;
        private MenuItem miDeleteElement;
        private System.Windows.Forms.TextBox txtRoundValueTo;
        private System.Windows.Forms.Label label2;
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public ElementView()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
            // The icon is added only when the "Element.png" resource stream is found.
            Stream loImageStream = ResourceLoader.GetFileStream("Element.png");
            if(loImageStream != null)
              m_Images.Add(Image.FromStream(loImageStream));
            // The colour view is told which attribute it owns before InitiateView or ApplyChanges
            // use it: the border brush's colour (Border/BrushDescription/GradientStop).
            this.cvBorderColor.ColorAttribute = "Color";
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
            this.cbShowElementPercentages = new System.Windows.Forms.CheckBox();
            this.cbShowElementValue = new System.Windows.Forms.CheckBox();
            this.cbElementShadow = new System.Windows.Forms.CheckBox();
            this.label11 = new System.Windows.Forms.Label();
            this.nudElementBorderWidth = new System.Windows.Forms.NumericUpDown();
            this.label10 = new System.Windows.Forms.Label();
            this.cvBorderColor = new Cylarel.Chart.Parameters.ColorView();
            this.label1 = new System.Windows.Forms.Label();
            this.txtRoundPercentTo = new System.Windows.Forms.TextBox();
            this.cmMain = new System.Windows.Forms.ContextMenu();
            this.miDeleteElement = new System.Windows.Forms.MenuItem();
            this.txtRoundValueTo = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.nudElementBorderWidth)).BeginInit();
            this.SuspendLayout();
            // 
            // cbShowElementPercentages
            // 
            this.cbShowElementPercentages.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbShowElementPercentages.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.cbShowElementPercentages.Location = new System.Drawing.Point(312, 56);
            this.cbShowElementPercentages.Name = "cbShowElementPercentages";
            this.cbShowElementPercentages.Size = new System.Drawing.Size(144, 24);
            this.cbShowElementPercentages.TabIndex = 5;
            this.cbShowElementPercentages.Text = "Show Percentages:";
            this.cbShowElementPercentages.CheckedChanged += new System.EventHandler(this.cbShowElementPercentages_CheckedChanged);
            // 
            // cbShowElementValue
            // 
            this.cbShowElementValue.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbShowElementValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.cbShowElementValue.Location = new System.Drawing.Point(152, 56);
            this.cbShowElementValue.Name = "cbShowElementValue";
            this.cbShowElementValue.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cbShowElementValue.TabIndex = 4;
            this.cbShowElementValue.Text = "Show Value:";
            this.cbShowElementValue.CheckedChanged += new System.EventHandler(this.cbShowElementValue_CheckedChanged);
            // 
            // cbElementShadow
            // 
            this.cbElementShadow.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbElementShadow.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.cbElementShadow.Location = new System.Drawing.Point(8, 56);
            this.cbElementShadow.Name = "cbElementShadow";
            this.cbElementShadow.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cbElementShadow.Size = new System.Drawing.Size(112, 24);
            this.cbElementShadow.TabIndex = 3;
            this.cbElementShadow.Text = "Show Shadow:";
            this.cbElementShadow.CheckedChanged += new System.EventHandler(this.cbElementShadow_CheckedChanged);
            // 
            // label11
            // 
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.label11.Location = new System.Drawing.Point(8, 8);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(80, 48);
            this.label11.TabIndex = 25;
            this.label11.Text = "Border Color:";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // nudElementBorderWidth
            // 
            this.nudElementBorderWidth.Location = new System.Drawing.Point(392, 24);
            this.nudElementBorderWidth.Maximum = new decimal(new int[] {
                                                                           10,
                                                                           0,
                                                                           0,
                                                                           0});
            this.nudElementBorderWidth.Name = "nudElementBorderWidth";
            this.nudElementBorderWidth.Size = new System.Drawing.Size(80, 20);
            this.nudElementBorderWidth.TabIndex = 2;
            this.nudElementBorderWidth.Value = new decimal(new int[] {
                                                                         1,
                                                                         0,
                                                                         0,
                                                                         0});
            this.nudElementBorderWidth.ValueChanged += new System.EventHandler(this.nudElementBorderWidth_ValueChanged);
            this.nudElementBorderWidth.Leave += new System.EventHandler(this.nudElementBorderWidth_ValueChanged);
            // 
            // label10
            // 
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.label10.Location = new System.Drawing.Point(312, 24);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(80, 20);
            this.label10.TabIndex = 23;
            this.label10.Text = "Border Width:";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cvBorderColor
            // 
            this.cvBorderColor.AutoScroll = true;
            this.cvBorderColor.ColorAttribute = null;
            this.cvBorderColor.DataChanged = false;
            this.cvBorderColor.DefaultColor = System.Drawing.SystemColors.Control;
            this.cvBorderColor.DefaultOpaque = 0;
            this.cvBorderColor.Location = new System.Drawing.Point(88, 0);
            this.cvBorderColor.Name = "cvBorderColor";
            this.cvBorderColor.Size = new System.Drawing.Size(224, 56);
            this.cvBorderColor.TabIndex = 1;
            this.cvBorderColor.ValueChanged += new Cylarel.Chart.Parameters.ColorView.ColorChangedEventHandler(this.cvBorderColor_ValueChanged);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.label1.Location = new System.Drawing.Point(8, 88);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(112, 20);
            this.label1.TabIndex = 26;
            this.label1.Text = "Round Percent To:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtRoundPercentTo
            // 
            this.txtRoundPercentTo.Location = new System.Drawing.Point(120, 88);
            this.txtRoundPercentTo.Name = "txtRoundPercentTo";
            this.txtRoundPercentTo.Size = new System.Drawing.Size(104, 20);
            this.txtRoundPercentTo.TabIndex = 27;
            this.txtRoundPercentTo.Text = "";
            this.txtRoundPercentTo.TextChanged += new System.EventHandler(this.txtRoundPercentTo_TextChanged);
            // 
            // cmMain
            // 
            this.cmMain.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                    this.miDeleteElement});
            // 
            // miDeleteElement
            // 
            this.miDeleteElement.Index = 0;
            this.miDeleteElement.Text = "Delete Element";
            this.miDeleteElement.Click += new System.EventHandler(this.miDeleteElement_Click);
            // 
            // txtRoundValueTo
            // 
            this.txtRoundValueTo.Location = new System.Drawing.Point(336, 88);
            this.txtRoundValueTo.Name = "txtRoundValueTo";
            this.txtRoundValueTo.Size = new System.Drawing.Size(104, 20);
            this.txtRoundValueTo.TabIndex = 29;
            this.txtRoundValueTo.Text = "";
            this.txtRoundValueTo.TextChanged += new System.EventHandler(this.txtRoundValueTo_TextChanged);
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.label2.Location = new System.Drawing.Point(232, 88);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(96, 20);
            this.label2.TabIndex = 28;
            this.label2.Text = "Round Value To:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ElementView
            // 
            this.ContextMenu = this.cmMain;
            this.Controls.Add(this.txtRoundValueTo);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtRoundPercentTo);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cvBorderColor);
            this.Controls.Add(this.cbShowElementPercentages);
            this.Controls.Add(this.cbShowElementValue);
            this.Controls.Add(this.cbElementShadow);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.nudElementBorderWidth);
            this.Controls.Add(this.label10);
            this.Name = "ElementView";
            this.Size = new System.Drawing.Size(480, 120);
            ((System.ComponentModel.ISupportInitialize)(this.nudElementBorderWidth)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #region public override void InitiateView(XmlElement axElement, TreeNode aoTreeNode, bool abFromRefresh)
        public override void InitiateView(XmlElement axElement, TreeNode aoTreeNode, bool abFromRefresh)
        {
            base.InitiateView(axElement, aoTreeNode, abFromRefresh);
            m_bInitMode = true;
            // A refresh keeps the current control values; only a full load reads the XML again.
            if(!abFromRefresh)
            {      
                // The colour control reads its own attribute, "Color", which the constructor
                // sets before any load happens, from the border brush's first gradient stop.
                this.cvBorderColor.InitiateView((XmlElement)axElement.SelectSingleNode("Border/BrushDescription/GradientStop"), aoTreeNode, abFromRefresh);
                // A missing or unreadable Border Width shows as 0. The spin box accepts only 0 to
                // 10, and a stored value outside that range makes the Value setter throw.
                this.nudElementBorderWidth.Value = ResourceLoader.GetInteger(((XmlElement)axElement.SelectSingleNode("Border")).GetAttribute("Width"), 0);
                // The check uses an exact, case-sensitive comparison with "True", so a missing
                // attribute or "true" in lower case leaves the box unchecked. ApplyChanges writes
                // bool.ToString(), which produces "True" or "False", so saved values read back
                // correctly.
                this.cbElementShadow.Checked = axElement.GetAttribute("ShowShadow") == Boolean.TrueString;
                this.cbShowElementValue.Checked = axElement.GetAttribute("ShowValues") == Boolean.TrueString;
                this.cbShowElementPercentages.Checked = axElement.GetAttribute("ShowPercentages") == Boolean.TrueString;
                // The rounding steps are parsed with 0.1 passed as the fallback and then shown in
                // the current culture's number format.
                this.txtRoundPercentTo.Text = ResourceLoader.GetDouble(axElement.GetAttribute("RoundPercentTo"), 0.1).ToString();
                this.txtRoundValueTo.Text = ResourceLoader.GetDouble(axElement.GetAttribute("RoundValueTo"), 0.1).ToString();
            }
            // Setting the controls above raises their change handlers, and none of those handlers
            // in this class reads m_bInitMode.
            m_bInitMode = false;
        }
        #endregion

        #region public override void ApplyChanges()
        public override void ApplyChanges()
        {
            base.ApplyChanges();
            // The colour view writes its own "Color" attribute into the gradient stop it was
            // loaded from, before the remaining fields are stored.
            this.cvBorderColor.ApplyChanges();
            // A width of 0 is passed as an empty string rather than "0", and a width of 3 is
            // passed as "3". On reload, an empty Width falls back to 0, so a width of 0 still
            // round-trips.
            this.SetRemoveAttribute((XmlElement)this.mxViewData.SelectSingleNode("Border"), "Width", (this.nudElementBorderWidth.Value != new decimal(0)) ? this.nudElementBorderWidth.Value.ToString() : "");
            // The checkboxes are stored as "True" or "False", which matches the comparison
            // InitiateView uses.
            this.mxViewData.SetAttribute("ShowShadow", this.cbElementShadow.Checked.ToString());
            this.mxViewData.SetAttribute("ShowValues", this.cbShowElementValue.Checked.ToString());
            this.mxViewData.SetAttribute("ShowPercentages", this.cbShowElementPercentages.Checked.ToString());
            // The stored value is the re-parsed number, not the raw text, with 0.1 as the parse
            // fallback, so the attribute always holds a formatted number.
            this.mxViewData.SetAttribute("RoundPercentTo", ResourceLoader.GetDouble(this.txtRoundPercentTo.Text, 0.1).ToString());
            this.mxViewData.SetAttribute("RoundValueTo", ResourceLoader.GetDouble(this.txtRoundValueTo.Text, 0.1).ToString());
        }
        #endregion

        #region private void miDeleteElement_Click(object sender, System.EventArgs e)
        /// <summary>
        /// The node removal itself is done by the base class's DeleteViewNode.
        /// </summary>
        private void miDeleteElement_Click(object sender, System.EventArgs e)
        {
            this.DeleteViewNode();
        }
        #endregion

        #region private void cvBorderColor_ValueChanged(object sender, Cylarel.Chart.Parameters.ColorView.ColorChangedEventArgs e)
        /// <summary>
        /// The System.Drawing colour is copied channel by channel into a System.Windows.Media
        /// colour, keeping alpha. For example, A=255, R=0, G=128, B=255 becomes the same opaque
        /// colour on the border brush.
        /// </summary>
        private void cvBorderColor_ValueChanged(object sender, Cylarel.Chart.Parameters.ColorView.ColorChangedEventArgs e)
        {
            Layouts.Element loElement = (Layouts.Element)this.GetLayoutElement();
            if(loElement != null)
                loElement.Border.Brush.Color = System.Windows.Media.Color.FromArgb(e.NewColor.A, e.NewColor.R, e.NewColor.G, e.NewColor.B);        
        }
        #endregion

        #region private void nudElementBorderWidth_ValueChanged(object sender, System.EventArgs e)
        /// <summary>
        /// Both ValueChanged and Leave are routed here, so leaving the spin box applies the width
        /// again. The spin box is limited to 0 to 10 with no decimals, so the int cast holds whole
        /// numbers only.
        /// </summary>
        private void nudElementBorderWidth_ValueChanged(object sender, System.EventArgs e)
        {
            Layouts.Element loElement = (Layouts.Element)this.GetLayoutElement();
            if(loElement != null)
                loElement.Border.Width = (int)this.nudElementBorderWidth.Value;
        }
        #endregion

        #region private void cbElementShadow_CheckedChanged(object sender, System.EventArgs e)
        /// <summary>
        /// This handler, and the two checkbox handlers after it, skip the update when no layout
        /// element is returned. A layout element that is not a Layouts.Element makes the cast
        /// throw.
        /// </summary>
        private void cbElementShadow_CheckedChanged(object sender, System.EventArgs e)
        {
            Layouts.Element loElement = (Layouts.Element)this.GetLayoutElement();
            if(loElement != null)
                loElement.ShowShadow = this.cbElementShadow.Checked;
        }
        #endregion

        #region private void cbShowElementValue_CheckedChanged(object sender, System.EventArgs e)
        private void cbShowElementValue_CheckedChanged(object sender, System.EventArgs e)
        {
            Layouts.Element loElement = (Layouts.Element)this.GetLayoutElement();
            if(loElement != null)
                loElement.ShowValues = this.cbShowElementValue.Checked;
        }
        #endregion

        #region private void cbShowElementPercentages_CheckedChanged(object sender, System.EventArgs e)
        private void cbShowElementPercentages_CheckedChanged(object sender, System.EventArgs e)
        {
            Layouts.Element loElement = (Layouts.Element)this.GetLayoutElement();
            if(loElement != null)
                loElement.ShowPercentages = this.cbShowElementPercentages.Checked;
        }
        #endregion

        #region private void txtRoundPercentTo_TextChanged(object sender, System.EventArgs e)
        /// <summary>
        /// The text is parsed on every keystroke with 0.1 passed as the fallback, and the result is
        /// narrowed to float before it reaches the element.
        /// </summary>
        private void txtRoundPercentTo_TextChanged(object sender, System.EventArgs e)
        {
            Layouts.Element loElement = (Layouts.Element)this.GetLayoutElement();
            if(loElement != null)
                loElement.RoundPercentTo = (float)ResourceLoader.GetDouble(this.txtRoundPercentTo.Text, 0.1);        
        }
        #endregion

        #region private void txtRoundValueTo_TextChanged(object sender, System.EventArgs e)
        /// <summary>
        /// This works the same way as the percentage step above but sets RoundValueTo, so each edit
        /// in this box changes how values are rounded on the live element.
        /// </summary>
        private void txtRoundValueTo_TextChanged(object sender, System.EventArgs e)
        {
            Layouts.Element loElement = (Layouts.Element)this.GetLayoutElement();
            if(loElement != null)
                loElement.RoundValueTo = (float)ResourceLoader.GetDouble(this.txtRoundValueTo.Text, 0.1);
        }
        #endregion
    }
}
