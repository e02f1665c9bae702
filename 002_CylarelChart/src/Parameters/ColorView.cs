/*
 * Edits one colour attribute of an XML parameter node, with separate controls for RGB and alpha.
 * The button's BackColor always holds the opaque RGB, and nudOpaque and tbOpaque hold the alpha
 * from 0 to 255, kept in step with each other. InitiateView splits the stored colour into these
 * controls. ApplyChanges joins them again and writes the result back. Every user edit raises
 * ValueChanged, carrying both the colour currently stored in the attribute and the colour the
 * controls now show. ColorAttribute must be set before the view is initiated, because it names the
 * attribute that is read and written.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;


namespace Cylarel.Chart.Parameters
{
	public class ColorView : ParametersBaseView
	{	
		private System.Windows.Forms.Button cmdColor;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TrackBar tbOpaque;
		private System.Windows.Forms.NumericUpDown nudOpaque;
		private System.Windows.Forms.ColorDialog colorDialog;
		/// <summary>
		/// OldColor is the value still saved in the XML, and NewColor is the colour built from the
		/// controls. A listener can therefore preview a change before ApplyChanges stores it.
		/// </summary>
		public class ColorChangedEventArgs : EventArgs
		{
			private Color m_OldColor;
			private Color m_NewColor;
			public ColorChangedEventArgs(Color aoOldColor, Color aoNewColor)
			{
				m_OldColor = aoOldColor;
				m_NewColor = aoNewColor;
			}
			public Color OldColor
			{
				get
				{
				return m_OldColor;
				}
			}
			public Color NewColor
			{
				get
				{
				return m_NewColor;
				}
			}
		}
		public delegate void ColorChangedEventHandler(object sender, ColorChangedEventArgs e );
		public event ColorChangedEventHandler ValueChanged;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Name of the XML attribute on mxViewData that this view loads in InitiateView and saves
		/// in ApplyChanges.
		/// </summary>
		private string m_sColorAttribute;

		public ColorView()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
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
			this.cmdColor = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.tbOpaque = new System.Windows.Forms.TrackBar();
			this.nudOpaque = new System.Windows.Forms.NumericUpDown();
			this.colorDialog = new System.Windows.Forms.ColorDialog();
			((System.ComponentModel.ISupportInitialize)(this.tbOpaque)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudOpaque)).BeginInit();
			this.SuspendLayout();
			// 
			// cmdColor
			// 
			this.cmdColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cmdColor.Location = new System.Drawing.Point(8, 8);
			this.cmdColor.Name = "cmdColor";
			this.cmdColor.Size = new System.Drawing.Size(48, 48);
			this.cmdColor.TabIndex = 0;
			this.cmdColor.Click += new System.EventHandler(this.cmdColor_Click);
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label1.Location = new System.Drawing.Point(64, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(56, 32);
			this.label1.TabIndex = 1;
			this.label1.Text = "Opaque:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tbOpaque
			// 
			this.tbOpaque.AutoSize = false;
			this.tbOpaque.Location = new System.Drawing.Point(120, 32);
			this.tbOpaque.Maximum = 255;
			this.tbOpaque.Name = "tbOpaque";
			this.tbOpaque.Size = new System.Drawing.Size(96, 24);
			this.tbOpaque.TabIndex = 2;
			this.tbOpaque.TickFrequency = 20;
			this.tbOpaque.Scroll += new System.EventHandler(this.tbOpaque_Scroll);
			// 
			// nudOpaque
			// 
			this.nudOpaque.Location = new System.Drawing.Point(128, 8);
			this.nudOpaque.Maximum = new System.Decimal(new int[] {
																	  255,
																	  0,
																	  0,
																	  0});
			this.nudOpaque.Name = "nudOpaque";
			this.nudOpaque.Size = new System.Drawing.Size(88, 20);
			this.nudOpaque.TabIndex = 3;
			this.nudOpaque.ValueChanged += new System.EventHandler(this.nudOpaque_ValueChanged);
			this.nudOpaque.Leave += new System.EventHandler(this.nudOpaque_Leave);
			// 
			// ColorView
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.nudOpaque,
																		  this.tbOpaque,
																		  this.label1,
																		  this.cmdColor});
			this.Name = "ColorView";
			this.Size = new System.Drawing.Size(224, 56);
			((System.ComponentModel.ISupportInitialize)(this.tbOpaque)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudOpaque)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		public override void InitiateView(XmlElement axElement, System.Windows.Forms.TreeNode aoTreeNode, bool abFromRefresh)
		{
			base.InitiateView (axElement, aoTreeNode, abFromRefresh);
			m_bInitMode = true;
			if (!abFromRefresh)
			{
				// If the attribute cannot be turned into a colour, the current controls
				// (DefaultColor and DefaultOpaque) supply the fallback. The alpha is then split
				// off: a stored colour with A = 128 gives the button the same RGB at alpha 255,
				// and sets both opacity controls to 128.
				Color loColor = ResourceLoader.GetColor(axElement.GetAttribute(m_sColorAttribute), Color.FromArgb((int)nudOpaque.Value,cmdColor.BackColor));
				cmdColor.BackColor = Color.FromArgb(255, loColor);
				nudOpaque.Value = loColor.A;
				tbOpaque.Value  = loColor.A;
			}
			m_bInitMode = false;
		}		

		public override void ApplyChanges()
		{
			base.ApplyChanges();
			// At full opacity (255) the button colour is written as is. Any other value is merged
			// into the colour as its alpha before it is converted to a string.
			if (nudOpaque.Value != 255)
			{
				Color foColor = Color.FromArgb((int)nudOpaque.Value,cmdColor.BackColor);
				mxViewData.SetAttribute(m_sColorAttribute, ResourceLoader.ColorToString(foColor));
			}
			else
				mxViewData.SetAttribute(m_sColorAttribute, ResourceLoader.ColorToString(cmdColor.BackColor));
		}
		
		public string ColorAttribute
		{
			get
			{
				return m_sColorAttribute;
			}
			set
			{
				m_sColorAttribute = value;
			}
		}

		public Color DefaultColor
		{
			get
			{
				return cmdColor.BackColor;
			}
			set
			{
				// m_bInitMode is held true only while the button colour is set from code, then
				// cleared.
				m_bInitMode = true;
				cmdColor.BackColor = value;
				m_bInitMode = false;
			}
		}

		public int DefaultOpaque
		{
			get
			{
				return (int)nudOpaque.Value;
			}
			set
			{
				m_bInitMode = true;
				nudOpaque.Value = value;
				tbOpaque.Value = value;
				m_bInitMode = false;
			}
		}

		private void tbOpaque_Scroll(object sender, System.EventArgs e)
		{
			nudOpaque.Value  = tbOpaque.Value;
			if (ValueChanged != null)
			{
				// The old colour is read from the saved attribute, falling back to fully
				// transparent white. The new colour follows the same 255 rule as ApplyChanges.
				ValueChanged(this, new ColorChangedEventArgs(ResourceLoader.GetColor(mxViewData.GetAttribute(m_sColorAttribute), Color.FromArgb(0,Color.White)),
					nudOpaque.Value != 255 ?
					Color.FromArgb((int)nudOpaque.Value,cmdColor.BackColor) :
					cmdColor.BackColor));
			}
		}

		private void nudOpaque_ValueChanged(object sender, System.EventArgs e)
		{
			// Copies the numeric value into the track bar so both controls show the same alpha.
			// Both share the 0–255 range set in InitializeComponent.
			tbOpaque.Value = (int)nudOpaque.Value;
			if (ValueChanged != null)
			{
				ValueChanged(this, new ColorChangedEventArgs(ResourceLoader.GetColor(mxViewData.GetAttribute(m_sColorAttribute), Color.FromArgb(0,Color.White)),
					nudOpaque.Value != 255 ?
					Color.FromArgb((int)nudOpaque.Value,cmdColor.BackColor) :
					cmdColor.BackColor));
			}
		}

		private void nudOpaque_Leave(object sender, System.EventArgs e)
		{
			tbOpaque.Value = (int)nudOpaque.Value;
			if (ValueChanged != null)
			{
				ValueChanged(this, new ColorChangedEventArgs(ResourceLoader.GetColor(mxViewData.GetAttribute(m_sColorAttribute), Color.FromArgb(0,Color.White)),
					nudOpaque.Value != 255 ?
					Color.FromArgb((int)nudOpaque.Value,cmdColor.BackColor) :
					cmdColor.BackColor));
			}
		}

		private void cmdColor_Click(object sender, System.EventArgs e)
		{
			Button loButton = (Button)sender;
			colorDialog.Color = loButton.BackColor;
			// If the dialog is cancelled, the button colour stays as it was and no event is
			// raised.
			if (colorDialog.ShowDialog() == DialogResult.OK)
			{
				loButton.BackColor = colorDialog.Color;
				if (ValueChanged != null)
				{
					ValueChanged(this, new ColorChangedEventArgs(ResourceLoader.GetColor(mxViewData.GetAttribute(m_sColorAttribute), Color.FromArgb(0,Color.White)),
						nudOpaque.Value != 255 ?
						Color.FromArgb((int)nudOpaque.Value,cmdColor.BackColor) :
						cmdColor.BackColor));
				}
			}
		}
	}
}
