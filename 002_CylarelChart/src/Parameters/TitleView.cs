/*
 * Edits one title: an XML element whose Text and TextAlignment attributes are shown in a text box
 * and an alignment combo box, with an optional Style child edited by the embedded styleView.
 * InitiateView loads the controls from the element, and ApplyChanges writes them back as
 * attributes. While the user edits, the change handlers push each edit straight to the title's
 * layout TextBlock. ShowView and EnableContextMenu keep the style panel and the Add Style item in
 * step with whether a Style child exists.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

using Cylarel.Chart.Layouts;

namespace Cylarel.Chart.Parameters
{
	/// <summary>
	/// Summary description for TitleView.
	/// </summary>
	public class TitleView : ParametersBaseView
	{
		private System.Windows.Forms.TextBox txtText;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ComboBox cbAlign;
		private System.Windows.Forms.ContextMenu cmMain;
		private System.Windows.Forms.MenuItem miAddStyle;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem miDeleteTitle;
		private StyleView styleView;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public TitleView()
		{
			InitializeComponent();

			//
			// Icon
			//

			Stream oStream = ResourceLoader.GetFileStream("Title.png");
			if (oStream != null)
			{
				m_Images.Add(Image.FromStream(oStream));
			}

			//
			// TextAlign ComboBox
			//

			cbAlign.Items.Clear();
			// Fills the combo with each TextAlign value from Left through Right in enum order,
			// boxed as TextAlign, so SelectedItem can be cast back and compared with enum values.
			for (TextAlign eTextAlign = TextAlign.Left; eTextAlign <= TextAlign.Right; eTextAlign ++)
			{
				cbAlign.Items.Add(eTextAlign);
			}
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
			this.txtText = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.cbAlign = new System.Windows.Forms.ComboBox();
			this.cmMain = new System.Windows.Forms.ContextMenu();
			this.miAddStyle = new System.Windows.Forms.MenuItem();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.miDeleteTitle = new System.Windows.Forms.MenuItem();
			this.styleView = new Cylarel.Chart.Parameters.StyleView();
			this.SuspendLayout();
			// 
			// txtText
			// 
			this.txtText.Location = new System.Drawing.Point(48, 0);
			this.txtText.Name = "txtText";
			this.txtText.Size = new System.Drawing.Size(488, 20);
			this.txtText.TabIndex = 3;
			this.txtText.Text = "";
			this.txtText.TextChanged += new System.EventHandler(this.txtText_TextChanged);
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label1.Location = new System.Drawing.Point(8, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(40, 20);
			this.label1.TabIndex = 2;
			this.label1.Text = "Text:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label2.Location = new System.Drawing.Point(544, 0);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(40, 20);
			this.label2.TabIndex = 4;
			this.label2.Text = "Align:";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cbAlign
			// 
			this.cbAlign.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbAlign.Location = new System.Drawing.Point(584, 0);
			this.cbAlign.Name = "cbAlign";
			this.cbAlign.Size = new System.Drawing.Size(121, 21);
			this.cbAlign.TabIndex = 5;
			this.cbAlign.SelectedIndexChanged += new System.EventHandler(this.cbAlign_SelectedIndexChanged);
			// 
			// cmMain
			// 
			this.cmMain.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																				   this.miAddStyle,
																				   this.menuItem1,
																				   this.miDeleteTitle});
			// 
			// miAddStyle
			// 
			this.miAddStyle.Index = 0;
			this.miAddStyle.Text = "Add Style";
			this.miAddStyle.Click += new System.EventHandler(this.miAddStyle_Click);
			// 
			// menuItem1
			// 
			this.menuItem1.Index = 1;
			this.menuItem1.Text = "-";
			// 
			// miDeleteTitle
			// 
			this.miDeleteTitle.Index = 2;
			this.miDeleteTitle.Text = "Delete Title";
			this.miDeleteTitle.Click += new System.EventHandler(this.miDeleteTitle_Click);
			// 
			// styleView
			// 
			this.styleView.AutoScroll = true;
			this.styleView.Location = new System.Drawing.Point(0, 24);
			this.styleView.Name = "styleView";
			this.styleView.Size = new System.Drawing.Size(712, 344);
			this.styleView.TabIndex = 6;
			// 
			// TitleView
			// 
			this.ContextMenu = this.cmMain;
			this.Controls.Add(this.styleView);
			this.Controls.Add(this.cbAlign);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.txtText);
			this.Controls.Add(this.label1);
			this.Name = "TitleView";
			this.Size = new System.Drawing.Size(712, 368);
			this.ResumeLayout(false);

		}
		#endregion

		public override void InitiateView(XmlElement axElement, TreeNode aoTreeNode, bool abFromRefresh)
		{
			base.InitiateView (axElement, aoTreeNode, abFromRefresh);

			m_bInitMode = true;

			XmlElement oXmlElementStyle;

			// On a refresh the controls keep what the user typed, and only a first load copies
			// values from the element. Setting the controls here can raise their change handlers,
			// which forward the values to the layout element.
			if (!abFromRefresh)
			{
				//
				// Text
				//

				txtText.Text = axElement.GetAttribute("Text");

				//
				// Align
				//

				TextAlign eTextAlign = TextAlign.Center;
				// A missing TextAlignment attribute gives Center. A value Enum.Parse rejects (such
				// as Justify) also leaves Center.
				try
				{
					eTextAlign = (axElement.HasAttribute("TextAlignment")) ? (TextAlign) Enum.Parse(typeof(TextAlign), axElement.GetAttribute("TextAlignment")) : TextAlign.Center;
				}
				catch (Exception)
				{
					// ignore
				}
				cbAlign.SelectedItem = eTextAlign;

				//
				// Style
				//

				oXmlElementStyle = (XmlElement) axElement.SelectSingleNode("Style");
				// Without a Style child the style panel is disabled and no child view is bound to
				// it.
				if (oXmlElementStyle == null)
				{
					styleView.Enabled = false;
				}
				else
				{
					styleView.Enabled = true;
					AddChildView(styleView, oXmlElementStyle);
				}
			}

			m_bInitMode = false;
		}

		public override void EnableContextMenu()
		{
			base.EnableContextMenu ();

			// Can only create one Style element
			miAddStyle.Enabled		= mxViewData.SelectSingleNode("Style") == null;
		}

		public override void ShowView(XmlElement axElement, bool abFromRefresh)
		{
			base.ShowView (axElement, abFromRefresh);

			// This is recomputed on every show because a Style child can appear through Add Style
			// after the view was first loaded.
			styleView.Enabled		= (axElement.SelectSingleNode("Style") != null);
		}

		public override void ApplyChanges()
		{
			base.ApplyChanges ();

			//
			// Text
			//

			mxViewData.SetAttribute("Text", txtText.Text );

			//
			// Align
			//

			if (cbAlign.SelectedItem != null)
			{
				// TextAlignment is written only when an item is selected. Otherwise the existing attribute
				// is left as it is.
				TextAlign eTextAlign = (TextAlign) cbAlign.SelectedItem;
				mxViewData.SetAttribute("TextAlignment", Enum.GetName(typeof(TextAlign), eTextAlign));
			}
		}

        public override string ViewName
        {
            get
            {
                // With Text set to Q1 Sales, for example, the name ends in ": Q1 Sales". It reads
                // the XML attribute, so the name changes only after ApplyChanges writes Text.
                return base.ViewName + ": " + mxViewData.GetAttribute("Text");
            }
        }

        private void miAddStyle_Click(object sender, System.EventArgs e)
		{
			AddTreeNode("Style", styleView);
		}

		private void miDeleteTitle_Click(object sender, System.EventArgs e)
		{
			DeleteViewNode();
		}

		private void txtText_TextChanged(object sender, System.EventArgs e)
		{
			// The layout element for this node is cast to TextBlock. When there is none, the text
			// reaches the XML only through ApplyChanges.
			TextBlock r = (TextBlock) GetLayoutElement();
			if (r != null)
				r.Text = txtText.Text;
		}

		private void cbAlign_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			TextBlock r = (TextBlock) GetLayoutElement();
			// Converts between the two enums by name, so TextAlign.Right becomes
			// System.Windows.TextAlignment.Right. Enum.Parse throws for a TextAlign name that has
			// no match in System.Windows.TextAlignment.
			if (r != null)
				r.TextAlignment = (System.Windows.TextAlignment) Enum.Parse(typeof(System.Windows.TextAlignment), cbAlign.SelectedItem.ToString());
		}
	}
}
