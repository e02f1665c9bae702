/*
 * Edits a tooltip's format string through a text box, with a button that can open an external
 * editor. The external editor is offered only when the view's data has a parent that is an
 * AxisDecoration and the hosting form implements IExternalEditorCaller. After a successful
 * external edit, ValueChanged is raised for the text box.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Cylarel.Chart.Layouts;

namespace Cylarel.Chart.LayoutViews
{
	using Chart = Cylarel.Chart.Resources.Messages;
	using Global = Cylarel.Chart.Resources.Images;
	/// <summary>
	/// Summary description for TooltipView.
	/// </summary>
	public class TooltipView : LayoutBaseView
	{
		/// <summary>
		/// This field is never assigned in InitializeComponent, so the null check in Dispose skips
		/// it.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TextBox txtFormat;
		private System.Windows.Forms.Button cmdExternalFormat;
		private System.Windows.Forms.Label label1;

        #region Component Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TooltipView));
            this.txtFormat = new System.Windows.Forms.TextBox();
            this.cmdExternalFormat = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // txtFormat
            // 
            resources.ApplyResources(this.txtFormat, "txtFormat");
            this.txtFormat.Name = "txtFormat";
            this.txtFormat.Tag = "Format";
            // 
            // cmdExternalFormat
            // 
            resources.ApplyResources(this.cmdExternalFormat, "cmdExternalFormat");
            this.cmdExternalFormat.Name = "cmdExternalFormat";
            this.cmdExternalFormat.UseVisualStyleBackColor = true;
            this.cmdExternalFormat.Click += new System.EventHandler(this.cmdExternalFormat_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // TooltipView
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmdExternalFormat);
            this.Controls.Add(this.txtFormat);
            this.Name = "TooltipView";
            this.ResumeLayout(false);
            this.PerformLayout();
		}
		#endregion


		/// <summary>
		/// InitializeComponent runs first so SetEvents sees the text box, the button and the label.
		/// </summary>
		public TooltipView()
        {
            InitializeComponent();
			m_ImageList.Add(Global.Tooltip);
			SetEvents(this.Controls);
		}

        public override string ViewName
		{
			get
			{
					return Chart.ResourceManager.GetString("TooltipView");
			}
		}

		/// <summary>
		/// m_oViewData is cast to BaseLayoutComponent, and the click does nothing if that component
		/// has no parent or the form does not implement IExternalEditorCaller.
		/// </summary>
		private void cmdExternalFormat_Click(object sender, System.EventArgs e)
		{
            BaseLayoutComponent oParent = ((BaseLayoutComponent)m_oViewData).Parent;
            if (oParent != null)
            {
                Form oform = this.ParentForm;
                if (oform != null && oform is IExternalEditorCaller)
                {
                    // The key stays null for any parent other than AxisDecoration, and the
                    // IsNullOrEmpty test then skips the call.
                    string sKey = null;
                    if (oParent is AxisDecoration)
                        sKey = "Charts.Chart.Layout.AxisDecoration.Label.Format";

                    // ValueChanged runs only when CallExternalEditor returns true; a false result
                    // leaves the change unreported.
                    if (!String.IsNullOrEmpty(sKey) && ((IExternalEditorCaller)oform).CallExternalEditor(sKey, this.txtFormat))
                        ValueChanged(this.txtFormat, null);
                }
            }
		}
	}
}
