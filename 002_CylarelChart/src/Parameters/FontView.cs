/*
 * Edits a font stored as attributes of an XML element. The chosen Font lives in lblFontName.Tag:
 * InitiateView or an accepted font dialog sets it, and ApplyChanges reads it back to write Name,
 * Size, Bold, Italic, Strikeout and Underline. The label previews the family and style at its own
 * size, while its text shows the font's real size. Listeners of StyleFontChanged hear of each
 * choice accepted in the dialog.
 */
using System;
using System.IO;
using System.Xml;
using System.Windows.Forms;
using System.Drawing;

namespace Cylarel.Chart.Parameters
{
	/// <summary>
	/// Summary description for FontView.
	/// </summary>
	public class FontView : ParametersBaseView
	{
		private System.Windows.Forms.Label lblFontName;
		private System.Windows.Forms.Button cmdFont;
		private System.Windows.Forms.FontDialog fontDialog;
		private System.Windows.Forms.ContextMenu cmMain;
		private System.Windows.Forms.MenuItem miDeleteFont;
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Raised only from cmdFont_Click after the dialog returns OK, carrying the previous font
		/// and the new one.
		/// </summary>
		public event FontChangedEventHandler StyleFontChanged;
		
		public FontView()
		{
			InitializeComponent();

			Stream loIL = ResourceLoader.GetFileStream("Font.png");
			if (loIL != null)
				m_Images.Add(System.Drawing.Image.FromStream(loIL));
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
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
			this.lblFontName = new System.Windows.Forms.Label();
			this.cmdFont = new System.Windows.Forms.Button();
			this.fontDialog = new System.Windows.Forms.FontDialog();
			this.cmMain = new System.Windows.Forms.ContextMenu();
			this.miDeleteFont = new System.Windows.Forms.MenuItem();
			this.SuspendLayout();
			// 
			// lblFontName
			// 
			this.lblFontName.Location = new System.Drawing.Point(72, 8);
			this.lblFontName.Name = "lblFontName";
			this.lblFontName.Size = new System.Drawing.Size(336, 24);
			this.lblFontName.TabIndex = 6;
			this.lblFontName.Text = "Font";
			this.lblFontName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// cmdFont
			// 
			this.cmdFont.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cmdFont.Location = new System.Drawing.Point(8, 8);
			this.cmdFont.Name = "cmdFont";
			this.cmdFont.Size = new System.Drawing.Size(56, 23);
			this.cmdFont.TabIndex = 5;
			this.cmdFont.Text = "Font";
			this.cmdFont.Click += new System.EventHandler(this.cmdFont_Click);
			// 
			// cmMain
			// 
			this.cmMain.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																				   this.miDeleteFont});
			// 
			// miDeleteFont
			// 
			this.miDeleteFont.Index = 0;
			this.miDeleteFont.Text = "Delete Font";
			this.miDeleteFont.Click += new System.EventHandler(this.miDeleteFont_Click);
			// 
			// FontView
			// 
			this.ContextMenu = this.cmMain;
			this.Controls.Add(this.lblFontName);
			this.Controls.Add(this.cmdFont);
			this.Name = "FontView";
			this.Size = new System.Drawing.Size(416, 40);
			this.ResumeLayout(false);

		}
		#endregion

		public override void InitiateView(System.Xml.XmlElement axElement, System.Windows.Forms.TreeNode aoTreeNode, bool abFromRefresh)
		{
			base.InitiateView (axElement, aoTreeNode, abFromRefresh);

			if (!abFromRefresh)
			{
				// The preview keeps the label's own size. For example, Arial 14 bold on an 8.25
				// label is drawn as Arial bold 8.25, with the text "Arial, 14".
				Font loFont = ResourceLoader.GetFont(axElement);
				float lfFontSize = lblFontName.Font.Size;
				lblFontName.Tag = loFont;
				lblFontName.Font = new Font(loFont.FontFamily, lfFontSize, loFont.Style);
				lblFontName.Text = loFont.Name + ", " +  loFont.Size.ToString();
			}
		}

		public override void ApplyChanges()
		{
			base.ApplyChanges ();

			// Tag must already hold a Font, set either by InitiateView outside a refresh or by an
			// accepted dialog.
			Font loFont = (Font)lblFontName.Tag;

			mxViewData.SetAttribute("Name", loFont.Name);
			mxViewData.SetAttribute("Size", loFont.Size.ToString());
			mxViewData.SetAttribute("Bold", loFont.Bold.ToString());
			mxViewData.SetAttribute("Italic", loFont.Italic.ToString());
			mxViewData.SetAttribute("Strikeout", loFont.Strikeout.ToString());
			mxViewData.SetAttribute("Underline", loFont.Underline.ToString());
		}


		private void cmdFont_Click(object sender, System.EventArgs e)
		{
			// The old font is captured before the dialog opens, so the event can still report it
			// after Tag is replaced.
			Font loOldFont = (Font)lblFontName.Tag;
			fontDialog.Font = (Font)lblFontName.Tag;
			// Cancelling the dialog leaves Tag and the label unchanged and raises no event.
			if (fontDialog.ShowDialog() == DialogResult.OK)
			{
				float lfFontSize = lblFontName.Font.Size;
				lblFontName.Tag = fontDialog.Font;
				lblFontName.Font = new Font(fontDialog.Font.FontFamily, lfFontSize, fontDialog.Font.Style);
				lblFontName.Text = fontDialog.Font.Name + ", " +  fontDialog.Font.Size.ToString();
				if (this.StyleFontChanged != null)
					this.StyleFontChanged(this, new FontChangedEventArgs(loOldFont, fontDialog.Font));
			}
		}

		private void miDeleteFont_Click(object sender, System.EventArgs e)
		{
			DeleteViewNode();
		}


	}

	#region Event argument and delegation classes
	/// <summary>
	/// Event argument class used by the FontChanged event.
	/// </summary>
	public class FontChangedEventArgs : System.EventArgs
	{
		/// <summary>
		/// Both fonts are stored as passed to the constructor and exposed read-only through OldFont
		/// and NewFont.
		/// </summary>
		private System.Drawing.Font m_OldFont;
		private System.Drawing.Font m_NewFont;

		/// <summary>
		/// Default constructor.
		/// </summary>
		/// <param name="aoOldFont">The font before the change.</param>
		/// <param name="aoNewFont">The font after the change.</param>
		public FontChangedEventArgs (System.Drawing.Font aoOldFont, System.Drawing.Font aoNewFont)
		{
			this.m_OldFont = aoOldFont;
			this.m_NewFont = aoNewFont;
		}

		/// <summary>
		/// The font before the change.
		/// </summary>
		public System.Drawing.Font OldFont
		{ get { return m_OldFont; } }

		/// <summary>
		/// The font after the change.
		/// </summary>
		public System.Drawing.Font NewFont
		{ get { return m_NewFont; } }
	}
	#endregion
}
