/*
 * A LayoutBaseView panel that edits a label layout object. It offers three format text boxes, a
 * rotation spinner and a nested StyleView. InitiateView registers the StyleView as the child view
 * for the label's Style object. Each of the three buttons passes its own text box to
 * ShowExternalEditor. That method goes ahead only when the data has a parent, the hosting form
 * implements IExternalEditorCaller, and the parent is an AxisDecoration or the data is an
 * ElementLabel. When the external editor reports success, the panel calls ValueChanged with that
 * text box as sender.
 */
using System;
using System.Data;
using System.Windows.Forms;

using Cylarel.Chart.TreeView;
using Cylarel.TreeView;

using Cylarel.Chart.Layouts;

namespace Cylarel.Chart.LayoutViews
{
	using ChartText = Cylarel.Chart.Resources.Messages;
	using IconRes = Cylarel.Chart.Resources.Images;
	/// <summary>
	/// Summary description for ElementLabelView.
	/// </summary>
	public class ElementLabelView : LayoutBaseView
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.TextBox txtFormat;
		private System.Windows.Forms.Label label2;
		/// <summary>
		/// Ranges from -360 to 360 in steps of 5, and is tagged "Rotation".
		/// </summary>
		private System.Windows.Forms.NumericUpDown nudEscapement;
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// Edits the label's Style object and is registered for it in InitiateView.
		/// </summary>
		private StyleView m_StyleView;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox txtPercentagesFormat;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox txtCombinationFormat;
		private System.Windows.Forms.Button cmdCExtEditor;
		private System.Windows.Forms.Button cmdPExtEditor;
		private System.Windows.Forms.Button cmdExternalFormat;

		#region Constructor
		/// <summary>
		/// Constructor
		/// </summary>
		public ElementLabelView()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			m_ImageList.Add(IconRes.Label);

			// ----- Set Standard Events -----
			this.SetEvents(this.Controls);
		}
		#endregion

		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ElementLabelView));
			this.txtFormat = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.nudEscapement = new System.Windows.Forms.NumericUpDown();
			this.label1 = new System.Windows.Forms.Label();
			this.m_StyleView = new StyleView();
			this.label3 = new System.Windows.Forms.Label();
			this.txtPercentagesFormat = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.txtCombinationFormat = new System.Windows.Forms.TextBox();
			this.cmdCExtEditor = new System.Windows.Forms.Button();
			this.cmdPExtEditor = new System.Windows.Forms.Button();
			this.cmdExternalFormat = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.nudEscapement)).BeginInit();
			this.SuspendLayout();

			resources.ApplyResources(this.txtFormat, "txtFormat");
			this.txtFormat.Name = "txtFormat";
			this.txtFormat.Tag = "Format";

			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";

			this.nudEscapement.Increment = new decimal(new int[] {
																	 5,
																	 0,
																	 0,
																	 0});
			resources.ApplyResources(this.nudEscapement, "nudEscapement");
			this.nudEscapement.Maximum = new decimal(new int[] {
																   360,
																   0,
																   0,
																   0});
			this.nudEscapement.Minimum = new decimal(new int[] {
																   360,
																   0,
																   0,
																   -2147483648});
			this.nudEscapement.Name = "nudEscapement";
			this.nudEscapement.Tag = "Rotation";

			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";

			resources.ApplyResources(this.m_StyleView, "m_StyleView");
			this.m_StyleView.FormMenuStrip = null;
			this.m_StyleView.FormToolStrip = null;
			this.m_StyleView.HelpUrl = null;
			this.m_StyleView.Name = "m_StyleView";
			this.m_StyleView.Tag = "Style";

			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";

			resources.ApplyResources(this.txtPercentagesFormat, "txtPercentagesFormat");
			this.txtPercentagesFormat.Name = "txtPercentagesFormat";
			this.txtPercentagesFormat.Tag = "PercentagesFormat";

			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";

			resources.ApplyResources(this.txtCombinationFormat, "txtCombinationFormat");
			this.txtCombinationFormat.Name = "txtCombinationFormat";
			this.txtCombinationFormat.Tag = "CombinationFormat";

			resources.ApplyResources(this.cmdCExtEditor, "cmdCExtEditor");
			this.cmdCExtEditor.Name = "cmdCExtEditor";
			this.cmdCExtEditor.UseVisualStyleBackColor = true;
			this.cmdCExtEditor.Click += new System.EventHandler(this.cmdCExtEditor_Click);

			resources.ApplyResources(this.cmdPExtEditor, "cmdPExtEditor");
			this.cmdPExtEditor.Name = "cmdPExtEditor";
			this.cmdPExtEditor.UseVisualStyleBackColor = true;
			this.cmdPExtEditor.Click += new System.EventHandler(this.cmdPExtEditor_Click);

			resources.ApplyResources(this.cmdExternalFormat, "cmdExternalFormat");
			this.cmdExternalFormat.Name = "cmdExternalFormat";
			this.cmdExternalFormat.UseVisualStyleBackColor = true;
			this.cmdExternalFormat.Click += new System.EventHandler(this.cmdExternalFormat_Click);

			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.cmdCExtEditor);
			this.Controls.Add(this.cmdPExtEditor);
			this.Controls.Add(this.cmdExternalFormat);
			this.Controls.Add(this.txtCombinationFormat);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.txtPercentagesFormat);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.m_StyleView);
			this.Controls.Add(this.txtFormat);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.nudEscapement);
			this.Controls.Add(this.label1);
			this.Name = "ElementLabelView";
			((System.ComponentModel.ISupportInitialize)(this.nudEscapement)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		#region ShowView
		public override void InitiateView (object oData , System.Windows.Forms.TreeNode tn , bool bDesignMode)
		{
			base.InitiateView (oData , tn , bDesignMode);
			// The cast throws if the view data is not a Cylarel.Chart.Layouts.Label or a subclass
			// of it.
			Cylarel.Chart.Layouts.Label Label = (Cylarel.Chart.Layouts.Label)m_oViewData;

			// The key is the Style object instance itself, and it maps to the embedded StyleView.
			m_dctChildView[Label.Style] = new DataViewDef(m_StyleView);
		}
		#endregion

		#region ViewName
		public override string ViewName
		{
			get
			{
				return ChartText.ResourceManager.GetString("ElementLabelView");
			}
		}
		#endregion

		private void ShowExternalEditor(Control cExt)
		{
			// The cast throws unless the view data is a BaseLayoutComponent; a missing parent ends
			// the method silently.
			BaseLayoutComponent oParent = ((BaseLayoutComponent)m_oViewData).Parent;
			if (oParent == null) return;

			Form frmParent = this.ParentForm;
			if (frmParent == null) return;

			// Without a host form that implements IExternalEditorCaller, the buttons do nothing.
			if (!(frmParent is IExternalEditorCaller)) return;

			// If no case below sets this key, it stays null and the editor call is skipped.
			string sEdit = null;

			// The ElementLabel test does not look at the parent's type. All three text boxes share
			// the same editor key.
			if (oParent is AxisDecoration || m_oViewData is ElementLabel)
			{
				sEdit = "Charts.Chart.Layout.AxisDecoration.Label.Format";
			}

			if (!string.IsNullOrEmpty(sEdit))
			{
				// The edited control is passed in, and the result tells whether the editing
				// succeeded.
				if (((IExternalEditorCaller)frmParent).CallExternalEditor(sEdit , cExt))
				{
					// Only a successful edit is reported, with the text box as sender and null
					// event arguments.
					this.ValueChanged(cExt , null);
				}
			}
		}

		private void cmdExternalFormat_Click(object sender, System.EventArgs e)
		{
			this.ShowExternalEditor(this.txtFormat);
		}

		private void cmdPExtEditor_Click(object sender, System.EventArgs e)
		{
			this.ShowExternalEditor(this.txtPercentagesFormat);
		}

		private void cmdCExtEditor_Click(object sender, System.EventArgs e)
		{
			this.ShowExternalEditor(this.txtCombinationFormat);
		}
	}
}
