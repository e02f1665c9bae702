/*
 * Edits a tooltip's format string. On first load InitiateView copies the element's Format
 * attribute into the text box, and ApplyChanges writes the text back to Format. Each edit is also
 * applied at once to the Tooltip layout element when one exists. The context menu offers only
 * deleting the tooltip node.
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
	/// Summary description for TooltipView.
	/// </summary>
	public class TooltipView : ParametersBaseView
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.TextBox txtFormatString;
		private System.Windows.Forms.ContextMenu cmMain;
		private System.Windows.Forms.MenuItem miDeleteTooltip;
		private System.ComponentModel.IContainer components = null;

		public TooltipView()
		{
			InitializeComponent();

			//
			// Icon
			//

			Stream oStream = ResourceLoader.GetFileStream("Tooltip.png");
			if (oStream != null)
			{
				m_Images.Add(Image.FromStream(oStream));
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
			this.label20 = new System.Windows.Forms.Label();
			this.txtFormatString = new System.Windows.Forms.TextBox();
			this.cmMain = new System.Windows.Forms.ContextMenu();
			this.miDeleteTooltip = new System.Windows.Forms.MenuItem();
			this.SuspendLayout();
			// 
			// label20
			// 
			this.label20.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label20.Location = new System.Drawing.Point(8, 8);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(80, 20);
			this.label20.TabIndex = 5;
			this.label20.Text = "Format string:";
			this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtFormatString
			// 
			this.txtFormatString.Location = new System.Drawing.Point(96, 8);
			this.txtFormatString.Name = "txtFormatString";
			this.txtFormatString.Size = new System.Drawing.Size(384, 20);
			this.txtFormatString.TabIndex = 6;
			this.txtFormatString.Text = "";
			this.txtFormatString.TextChanged += new System.EventHandler(this.txtFormatString_TextChanged);
			// 
			// cmMain
			// 
			this.cmMain.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																				   this.miDeleteTooltip});
			// 
			// miDeleteTooltip
			// 
			this.miDeleteTooltip.Index = 0;
			this.miDeleteTooltip.Text = "Delete Tooltip";
			this.miDeleteTooltip.Click += new System.EventHandler(this.miDeleteTooltip_Click);
			// 
			// TooltipView
			// 
			this.ContextMenu = this.cmMain;
			this.Controls.Add(this.txtFormatString);
			this.Controls.Add(this.label20);
			this.Name = "TooltipView";
			this.Size = new System.Drawing.Size(496, 48);
			this.ResumeLayout(false);

		}
		#endregion

		public override void InitiateView(XmlElement axElement, TreeNode aoTreeNode, bool abFromRefresh)
		{
			base.InitiateView (axElement, aoTreeNode, abFromRefresh);

			m_bInitMode = true;
			
			// On refresh the text box keeps its current, possibly unsaved, contents.
			if (!abFromRefresh)
			{
				//
				// Format 
				//

				txtFormatString.Text = axElement.GetAttribute("Format");
			}

			m_bInitMode = false;
		}

		public override void ApplyChanges()
		{
			base.ApplyChanges ();

			// An empty text box stores an empty Format attribute; the attribute is not removed.
			mxViewData.SetAttribute("Format", txtFormatString.Text );
		}

		private void miDeleteTooltip_Click(object sender, System.EventArgs e)
		{
			DeleteViewNode();
		}

		private void txtFormatString_TextChanged(object sender, System.EventArgs e)
		{
			// With no layout element the edit stays only in the text box until ApplyChanges writes
			// it.
			Tooltip r = (Tooltip) GetLayoutElement();
			if (r != null)
				r.Format = txtFormatString.Text;
		}
	}
}
