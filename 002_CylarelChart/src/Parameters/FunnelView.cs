/*
 * Edits a funnel's type, trunk width and trunk height. On the first load, InitiateView copies the
 * Type, TrunkWidth and TrunkHeight attributes into the controls. Each control's change handler
 * pushes its value straight onto the Funnel layout element, and ApplyChanges writes the control
 * values back into the view data.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using System.IO;

using Cylarel.Chart;
using Cylarel.Chart.Layouts;
using Cylarel.TreeView;


namespace Cylarel.Chart.Parameters
{
	/// <summary>
	/// Summary description for Funnel.
	/// </summary>
	public class FunnelView : ParametersBaseView
	{
		private System.Windows.Forms.ComboBox cbFunnelType;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.NumericUpDown nudTrunkWidth;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.NumericUpDown nudTrunkHeight;
		private System.Windows.Forms.Label label2;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public FunnelView()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			Stream oStream = ResourceLoader.GetFileStream("Funnel.png");
			if (oStream != null)
				m_Images.Add(Image.FromStream(oStream));

			// The combo is filled by stepping the enum value from Width up to Height, so every
			// value numbered between those two is listed in numeric order.
			cbFunnelType.Items.Clear();
			for (FunnelType eValue = FunnelType.Width ; eValue <= FunnelType.Height ; eValue++)
				cbFunnelType.Items.Add(eValue);

		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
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
			this.cbFunnelType = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.nudTrunkWidth = new System.Windows.Forms.NumericUpDown();
			this.label8 = new System.Windows.Forms.Label();
			this.nudTrunkHeight = new System.Windows.Forms.NumericUpDown();
			this.label2 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.nudTrunkWidth)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudTrunkHeight)).BeginInit();
			this.SuspendLayout();
			// 
			// cbFunnelType
			// 
			this.cbFunnelType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbFunnelType.Location = new System.Drawing.Point(104, 8);
			this.cbFunnelType.Name = "cbFunnelType";
			this.cbFunnelType.Size = new System.Drawing.Size(121, 21);
			this.cbFunnelType.TabIndex = 25;
			this.cbFunnelType.SelectedIndexChanged += new System.EventHandler(this.cbFunnelType_SelectedIndexChanged);
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label1.Location = new System.Drawing.Point(8, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(80, 20);
			this.label1.TabIndex = 24;
			this.label1.Text = "Funnel Type:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// nudTrunkWidth
			// 
			this.nudTrunkWidth.Location = new System.Drawing.Point(104, 32);
			this.nudTrunkWidth.Name = "nudTrunkWidth";
			this.nudTrunkWidth.Size = new System.Drawing.Size(72, 20);
			this.nudTrunkWidth.TabIndex = 27;
			this.nudTrunkWidth.ValueChanged += new System.EventHandler(this.nudTrunkWidth_ValueChanged);
			this.nudTrunkWidth.Leave += new System.EventHandler(this.nudTrunkWidth_ValueChanged);
			// 
			// label8
			// 
			this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label8.Location = new System.Drawing.Point(8, 32);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(88, 20);
			this.label8.TabIndex = 26;
			this.label8.Text = "Trunk Width:";
			this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// nudTrunkHeight
			// 
			this.nudTrunkHeight.Location = new System.Drawing.Point(104, 56);
			this.nudTrunkHeight.Name = "nudTrunkHeight";
			this.nudTrunkHeight.Size = new System.Drawing.Size(72, 20);
			this.nudTrunkHeight.TabIndex = 29;
			this.nudTrunkHeight.ValueChanged += new System.EventHandler(this.nudTrunkHeight_ValueChanged);
			this.nudTrunkHeight.Leave += new System.EventHandler(this.nudTrunkHeight_ValueChanged);
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label2.Location = new System.Drawing.Point(8, 56);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(88, 20);
			this.label2.TabIndex = 28;
			this.label2.Text = "Trunk Height:";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// FunnelView
			// 
			this.Controls.Add(this.nudTrunkHeight);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.nudTrunkWidth);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.cbFunnelType);
			this.Controls.Add(this.label1);
			this.Name = "FunnelView";
			this.Size = new System.Drawing.Size(232, 80);
			((System.ComponentModel.ISupportInitialize)(this.nudTrunkWidth)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudTrunkHeight)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		#region Methods Required By Cylarel.Chart.VersionControl

		public override void InitiateView(XmlElement axElement, TreeNode aoTreeNode, bool abFromRefresh)
		{
			base.InitiateView (axElement, aoTreeNode, abFromRefresh);

			m_bInitMode = true;

			if (!abFromRefresh)
			{
				// Height is used when Type is missing or fails to parse. For example, Type="Bogus"
				// makes Enum.Parse throw, the empty catch swallows it, and Height is kept.
				FunnelType eFunnelType = FunnelType.Height;
				try
				{
					eFunnelType = axElement.HasAttribute("Type") ? (FunnelType)Enum.Parse (typeof(FunnelType), axElement.GetAttribute("Type")) : FunnelType.Height;
				}
				catch
				{
				}
				cbFunnelType.SelectedItem = eFunnelType;
				// 20 is passed as the fallback. Both up-downs keep the default NumericUpDown range
				// of 0 to 100.
				nudTrunkWidth.Value = ResourceLoader.GetInteger (axElement.GetAttribute ("TrunkWidth"), 20);
				nudTrunkHeight.Value = ResourceLoader.GetInteger (axElement.GetAttribute ("TrunkHeight"), 20);
			}

			m_bInitMode = false;
		}

		public override void ApplyChanges ()
		{
			base.ApplyChanges ();

			// Type is written only while an item is selected.
			if (cbFunnelType.SelectedItem != null)
			{
				FunnelType eFunnelType = (FunnelType)cbFunnelType.SelectedItem;
				mxViewData.SetAttribute ("Type", Enum.GetName (typeof(FunnelType), eFunnelType));
			}

			// A value of zero is passed as an empty string instead of "0".
			SetRemoveAttribute (mxViewData, "TrunkWidth", nudTrunkWidth.Value != 0 ? nudTrunkWidth.Value.ToString() : "");
			SetRemoveAttribute (mxViewData, "TrunkHeight", nudTrunkHeight.Value != 0 ? nudTrunkHeight.Value.ToString() : "");
		}
		
		#endregion

		private void cbFunnelType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Setting the controls in code also raises these handlers, including during
			// InitiateView. When GetLayoutElement returns null, the change is ignored.
			Funnel oFunnel = (Funnel)GetLayoutElement();
			if (oFunnel != null)
				oFunnel.Type = (FunnelType)cbFunnelType.SelectedItem;
		}

		/// <summary>
		/// Wired to both ValueChanged and Leave. The decimal value is truncated to int, so 12.9
		/// becomes 12.
		/// </summary>
		private void nudTrunkWidth_ValueChanged(object sender, System.EventArgs e)
		{
			Funnel oFunnel = (Funnel)GetLayoutElement();
			if (oFunnel != null)
				oFunnel.TrunkWidth = (int)nudTrunkWidth.Value;
		}

		private void nudTrunkHeight_ValueChanged(object sender, System.EventArgs e)
		{
			Funnel oFunnel = (Funnel)GetLayoutElement();
			if (oFunnel != null)
				oFunnel.TrunkHeight = (int)nudTrunkHeight.Value;
		}
	}
}
