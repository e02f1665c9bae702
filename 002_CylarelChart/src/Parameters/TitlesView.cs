/*
 * Edits the docking of a titles group: either docked to the frame band or placed relative to the
 * border at a numeric location. InitiateView loads the radio buttons and the spinner from the
 * Docking and Location attributes, and ApplyChanges writes them back. The control handlers update
 * the Titles layout element immediately. Individual titles are added from the context menu as
 * TextBlock child nodes.
 */
using System;
using System.IO;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;

using Cylarel.Chart.Layouts;

namespace Cylarel.Chart.Parameters
{
	/// <summary>
	/// Summary description for TitlesView.
	/// </summary>
	public class TitlesView : ParametersBaseView
	{
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.RadioButton rbDocked;
		private System.Windows.Forms.RadioButton rbRelative;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.NumericUpDown nudLocation;
		private System.Windows.Forms.ContextMenu cmMain;
		private System.Windows.Forms.MenuItem miAddTitle;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem miDeleteTitles;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public TitlesView()
		{
			InitializeComponent();

			//
			// Icon
			//

			Stream oStream = ResourceLoader.GetFileStream("Titles.png");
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
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.nudLocation = new System.Windows.Forms.NumericUpDown();
			this.label1 = new System.Windows.Forms.Label();
			this.rbRelative = new System.Windows.Forms.RadioButton();
			this.rbDocked = new System.Windows.Forms.RadioButton();
			this.cmMain = new System.Windows.Forms.ContextMenu();
			this.miAddTitle = new System.Windows.Forms.MenuItem();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.miDeleteTitles = new System.Windows.Forms.MenuItem();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudLocation)).BeginInit();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.nudLocation);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.rbRelative);
			this.groupBox1.Controls.Add(this.rbDocked);
			this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.groupBox1.Location = new System.Drawing.Point(8, 8);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(184, 100);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Docking";
			// 
			// nudLocation
			// 
			this.nudLocation.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.nudLocation.Location = new System.Drawing.Point(72, 64);
			this.nudLocation.Maximum = new System.Decimal(new int[] {
																		1000,
																		0,
																		0,
																		0});
			this.nudLocation.Name = "nudLocation";
			this.nudLocation.Size = new System.Drawing.Size(88, 20);
			this.nudLocation.TabIndex = 3;
			this.nudLocation.ValueChanged += new System.EventHandler(this.nudLocation_ValueChanged);
			this.nudLocation.Leave += new System.EventHandler(this.nudLocation_ValueChanged);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 64);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(64, 20);
			this.label1.TabIndex = 2;
			this.label1.Text = "Location:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// rbRelative
			// 
			this.rbRelative.Location = new System.Drawing.Point(8, 40);
			this.rbRelative.Name = "rbRelative";
			this.rbRelative.Size = new System.Drawing.Size(144, 24);
			this.rbRelative.TabIndex = 1;
			this.rbRelative.Text = "Relative to Border";
			this.rbRelative.CheckedChanged += new System.EventHandler(this.rbRelative_CheckedChanged);
			// 
			// rbDocked
			// 
			this.rbDocked.Location = new System.Drawing.Point(8, 16);
			this.rbDocked.Name = "rbDocked";
			this.rbDocked.Size = new System.Drawing.Size(152, 24);
			this.rbDocked.TabIndex = 0;
			this.rbDocked.Text = "Docked To Frame Band";
			// 
			// cmMain
			// 
			this.cmMain.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																				   this.miAddTitle,
																				   this.menuItem1,
																				   this.miDeleteTitles});
			// 
			// miAddTitle
			// 
			this.miAddTitle.Index = 0;
			this.miAddTitle.Text = "Add Title";
			this.miAddTitle.Click += new System.EventHandler(this.miAddTitle_Click);
			// 
			// menuItem1
			// 
			this.menuItem1.Index = 1;
			this.menuItem1.Text = "-";
			// 
			// miDeleteTitles
			// 
			this.miDeleteTitles.Index = 2;
			this.miDeleteTitles.Text = "Delete";
			this.miDeleteTitles.Click += new System.EventHandler(this.miDeleteTitles_Click);
			// 
			// TitlesView
			// 
			this.ContextMenu = this.cmMain;
			this.Controls.Add(this.groupBox1);
			this.Name = "TitlesView";
			this.Size = new System.Drawing.Size(208, 120);
			this.groupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.nudLocation)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		public override void InitiateView(XmlElement axElement, TreeNode aoTreeNode, bool abFromRefresh)
		{
			base.InitiateView (axElement, aoTreeNode, abFromRefresh);

			m_bInitMode = true;

			if (!abFromRefresh)
			{
				//
				// Set control values
				//

				rbRelative.Checked = axElement.GetAttribute("Docking") == "Relative";
				// Any Docking value other than Relative, including a missing attribute, selects
				// Docked.
				rbDocked.Checked	= !rbRelative.Checked;

				// The spinner accepts 0 to 1000. NumericUpDown throws ArgumentOutOfRangeException
				// when Value is set outside that range, so a stored Location above 1000 fails
				// here.
				nudLocation.Value	= ResourceLoader.GetInteger(axElement.GetAttribute("Location"), 0);
			}

			m_bInitMode = false;
		}

        public override void EnableContextMenu()
        {
            base.EnableContextMenu();
        }

        public override void ApplyChanges()
		{
			base.ApplyChanges ();

			mxViewData.SetAttribute("Docking", rbRelative.Checked ? "Relative" : "Docked" );

			// Location only has meaning for relative docking, so in Docked mode the attribute is
			// removed instead of keeping an old value.
			if (rbRelative.Checked)
			{
				mxViewData.SetAttribute("Location", nudLocation.Value.ToString() );
			}
			else
			{
				mxViewData.RemoveAttribute("Location");
			}
		}

		/// <summary>
		/// Only rbRelative has a CheckedChanged handler. Choosing Docked unchecks rbRelative in the
		/// same group box, so that choice still lands here. The spinner is enabled only for
		/// relative docking.
		/// </summary>
		private void rbRelative_CheckedChanged(object sender, System.EventArgs e)
		{
			nudLocation.Enabled = rbRelative.Checked;
				
			Titles r = (Titles) GetLayoutElement();
			if (r != null)
				r.Docking = rbRelative.Checked ? TitlesDocking.Relative : TitlesDocking.Docked;
		}

		private void miAddTitle_Click(object sender, System.EventArgs e)
		{
			AddTreeNode("TextBlock", null);
		}

		private void miDeleteTitles_Click(object sender, System.EventArgs e)
		{
			DeleteViewNode();
		}

		/// <summary>
		/// Also wired to the spinner's Leave event, so a typed value is pushed to the layout
		/// element when focus moves away even if ValueChanged has not fired yet.
		/// </summary>
		private void nudLocation_ValueChanged(object sender, System.EventArgs e)
		{
			Titles  r = (Titles) GetLayoutElement();
			if (r != null)
				r.Location = (int) nudLocation.Value;
		}
	}
}
