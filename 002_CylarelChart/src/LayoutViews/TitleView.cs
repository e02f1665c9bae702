/*
 * Edits one chart title, held as a TextBlock, through a text box, an alignment list, a nested
 * style view and a context menu with a delete item. InitiateView and ShowView both call the base
 * first, then read m_oViewData as a TextBlock to decide whether the style view is usable.
 * InitiateView also maps the title's Style object to the style view in m_dctChildView.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Cylarel.Chart.Layouts;

namespace Cylarel.Chart.LayoutViews
{
    using Label = System.Windows.Forms.Label;
    using Strings = Cylarel.Chart.Resources.Messages;
    using Images = Cylarel.Chart.Resources.Images;
    public class TitleView : LayoutBaseView
    {
        // Fields
        private IContainer components;
        private Label label1;
        private TextBox txtText;
        private Label label2;
        private ComboBox cbAlign;
        private StyleView m_StyleView;
        private ContextMenuStrip cmsMain;
        private ToolStripMenuItem tsmiDelete;

        // Methods
        public TitleView()
        {
            this.InitializeComponent();
            this.cbAlign.DisplayMember = "DisplayText";
            this.cbAlign.ValueMember = "Value";
            // Binds to the System.Windows.TextAlignment enum rather than a Windows Forms type,
            // with display names taken from the message resources.
            this.cbAlign.DataSource = ChartUtilities.ConvertEnumForBinding(typeof(System.Windows.TextAlignment), Strings.ResourceManager);
            this.m_ImageList.Add(Images.Title);
            this.SetEvents(this.Controls);
        }

        public override void InitiateView(object oData, TreeNode tnRootNode, bool bCloneData)
        {
            base.InitiateView(oData, tnRootNode, bCloneData);

            // A direct cast, not "as": null data reaches the else branch and disables the style
            // view, while data of another type throws.
            TextBlock t = (TextBlock)m_oViewData;
            if (t != null && t.Style != null)
                m_dctChildView[t.Style] = new Cylarel.TreeView.DataViewDef(m_StyleView);
            else
                m_StyleView.Enabled = false;
        }
        public override void ShowView(object oData, TreeNode tnRootNode, bool bCloneData)
        {
            base.ShowView(oData, tnRootNode, bCloneData);
            TextBlock t = (TextBlock)m_oViewData;

            m_StyleView.Enabled = t != null && t.Style != null;
        }

        private void tsmiDelete_Click(object sender, EventArgs e)
        {
            TextBlock t = (TextBlock)m_oViewData;
            if (t != null)
            {
                // The title is removed from its parent Titles collection first. DeleteViewNode
                // then runs even when no TextBlock was attached.
                Titles tsTitles = (Titles)t.Parent;
                if (tsTitles != null)
                    tsTitles.DeleteTitle(t);
            }
            DeleteViewNode();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new ComponentResourceManager(typeof(TitleView));
            this.label1 = new System.Windows.Forms.Label();
            this.txtText = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cbAlign = new System.Windows.Forms.ComboBox();
            this.m_StyleView = new Cylarel.Chart.LayoutViews.StyleView();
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
            // txtText
            // 
            resources.ApplyResources(this.txtText, "txtText");
            this.txtText.Name = "txtText";
            this.txtText.Tag = "Text";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // cbAlign
            // 
            resources.ApplyResources(this.cbAlign, "cbAlign");
            this.cbAlign.FormattingEnabled = true;
            this.cbAlign.Name = "cbAlign";
            this.cbAlign.Tag = "TextAlignment";
            // 
            // m_StyleView
            // 
            resources.ApplyResources(this.m_StyleView, "m_StyleView");
            this.m_StyleView.FormMenuStrip = null;
            this.m_StyleView.FormToolStrip = null;
            this.m_StyleView.HelpUrl = null;
            this.m_StyleView.Name = "m_StyleView";
            this.m_StyleView.Tag = "Style";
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
            resources.ApplyResources(this.tsmiDelete, "tsmiDelete");
            this.tsmiDelete.Image = Images.Trashcan;
            this.tsmiDelete.Name = "tsmiDelete";
            this.tsmiDelete.Click += new System.EventHandler(this.tsmiDelete_Click);
            // 
            // TitleView
            // 
            resources.ApplyResources(this, "$this");
            this.ContextMenuStrip = this.cmsMain;
            this.Controls.Add(this.m_StyleView);
            this.Controls.Add(this.txtText);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cbAlign);
            this.Name = "TitleView";
            this.cmsMain.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        // Properties
        public override string ViewName
        {
            get
            {
                TextBlock t = (TextBlock)m_oViewData;
                // With Text "Sales" the name is the TitleView resource string followed by ":
                // Sales". Null or empty text gives the bare resource string.
                if (t != null && !string.IsNullOrEmpty(t.Text))
                    return Strings.ResourceManager.GetString("TitleView") + ": " + t.Text;
                return Strings.ResourceManager.GetString("TitleView");
            }
        }
    }
}
