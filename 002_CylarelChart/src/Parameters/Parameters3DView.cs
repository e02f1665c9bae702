/*
 * Edits one 3D-parameters XML element through check boxes, a jitter-level list and three numeric
 * text boxes. InitiateView fills the controls from the element's attributes, and ApplyChanges
 * writes the control values back. In between, each change handler pushes its value straight onto
 * the Parameters3D object that GetLayoutElement returns. The context menu adds CoordinatePlane,
 * Transformation or Lightings child nodes, or deletes this node. The multisampling and jitter
 * controls switch each other's Enabled state.
 */
namespace Cylarel.Chart.Parameters
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Xml;
	using Cylarel.Chart.Layouts;
	using Label = System.Windows.Forms.Label;

	public class Parameters3DView : ParametersBaseView
	{
		private CheckBox chkMultisampling;
		private GroupBox gbAntialiasing;
		private CheckBox chkJitterEnabled;
		private Label label1;
		private ComboBox cbJitterLevel;
		private GroupBox groupBox1;
		private TextBox txtDepth;
		private Label label9;
		private CheckBox chkUseBoxShape;
		private Label label2;
		private TextBox txtDistance;
		private Label label3;
		private TextBox txtTextExtrusion;
		private ContextMenu cmMain;
		private MenuItem miAddCoordinatePlane;
		private MenuItem miAddTransformation;
		private MenuItem menuItem4;
		private MenuItem miDeleteParameters3D;
		private CheckBox chkOffscreenRendering;
		private CheckBox chkClustered;
		private MenuItem miAddLightings;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public Parameters3DView()
		{
			InitializeComponent();

            // The icon is added to m_Images only when the stream is found. If it is missing, the
            // view simply has no image.
            System.IO.Stream oImage = ResourceLoader.GetFileStream("Parameters3D.png");
            if( oImage != null )
			{
				m_Images.Add( System.Drawing.Image.FromStream( oImage ) );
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
			this.chkMultisampling = new System.Windows.Forms.CheckBox();
			this.gbAntialiasing = new System.Windows.Forms.GroupBox();
			this.cbJitterLevel = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.chkJitterEnabled = new System.Windows.Forms.CheckBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.txtTextExtrusion = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.txtDistance = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.chkUseBoxShape = new System.Windows.Forms.CheckBox();
			this.chkClustered = new System.Windows.Forms.CheckBox();
			this.txtDepth = new System.Windows.Forms.TextBox();
			this.label9 = new System.Windows.Forms.Label();
			this.cmMain = new System.Windows.Forms.ContextMenu();
			this.miAddCoordinatePlane = new System.Windows.Forms.MenuItem();
			this.miAddTransformation = new System.Windows.Forms.MenuItem();
			this.miAddLightings = new System.Windows.Forms.MenuItem();
			this.menuItem4 = new System.Windows.Forms.MenuItem();
			this.miDeleteParameters3D = new System.Windows.Forms.MenuItem();
			this.chkOffscreenRendering = new System.Windows.Forms.CheckBox();
			this.gbAntialiasing.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// chkMultisampling
			// 
			this.chkMultisampling.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.chkMultisampling.Location = new System.Drawing.Point(8, 16);
			this.chkMultisampling.Name = "chkMultisampling";
			this.chkMultisampling.Size = new System.Drawing.Size(152, 20);
			this.chkMultisampling.TabIndex = 0;
			this.chkMultisampling.Text = "Multisampling Enabled";
			this.chkMultisampling.CheckedChanged += new System.EventHandler(this.chkMultisampling_CheckedChanged);
			// 
			// gbAntialiasing
			// 
			this.gbAntialiasing.Controls.Add(this.cbJitterLevel);
			this.gbAntialiasing.Controls.Add(this.label1);
			this.gbAntialiasing.Controls.Add(this.chkJitterEnabled);
			this.gbAntialiasing.Controls.Add(this.chkMultisampling);
			this.gbAntialiasing.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.gbAntialiasing.Location = new System.Drawing.Point(8, 40);
			this.gbAntialiasing.Name = "gbAntialiasing";
			this.gbAntialiasing.Size = new System.Drawing.Size(416, 48);
			this.gbAntialiasing.TabIndex = 1;
			this.gbAntialiasing.TabStop = false;
			this.gbAntialiasing.Text = "Anti Aliasing";
			// 
			// cbJitterLevel
			// 
			this.cbJitterLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbJitterLevel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.cbJitterLevel.Items.AddRange(new object[] {
															   "2",
															   "3",
															   "4",
															   "8",
															   "15",
															   "24",
															   "66"});
			this.cbJitterLevel.Location = new System.Drawing.Point(344, 16);
			this.cbJitterLevel.Name = "cbJitterLevel";
			this.cbJitterLevel.Size = new System.Drawing.Size(64, 21);
			this.cbJitterLevel.TabIndex = 3;
			this.cbJitterLevel.SelectedIndexChanged += new System.EventHandler(this.cbJitterLevel_SelectedIndexChanged);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(264, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(80, 20);
			this.label1.TabIndex = 2;
			this.label1.Text = "Jitter Level:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// chkJitterEnabled
			// 
			this.chkJitterEnabled.Location = new System.Drawing.Point(160, 16);
			this.chkJitterEnabled.Name = "chkJitterEnabled";
			this.chkJitterEnabled.Size = new System.Drawing.Size(104, 20);
			this.chkJitterEnabled.TabIndex = 1;
			this.chkJitterEnabled.Text = "Jitter Enabled";
			this.chkJitterEnabled.CheckedChanged += new System.EventHandler(this.chkJitterEnabled_CheckedChanged);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.txtTextExtrusion);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.txtDistance);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.chkUseBoxShape);
			this.groupBox1.Controls.Add(this.chkClustered);
			this.groupBox1.Controls.Add(this.txtDepth);
			this.groupBox1.Controls.Add(this.label9);
			this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.groupBox1.Location = new System.Drawing.Point(8, 88);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(416, 72);
			this.groupBox1.TabIndex = 2;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Appearance";
			// 
			// txtTextExtrusion
			// 
			this.txtTextExtrusion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.txtTextExtrusion.Location = new System.Drawing.Point(344, 16);
			this.txtTextExtrusion.Name = "txtTextExtrusion";
			this.txtTextExtrusion.Size = new System.Drawing.Size(56, 20);
			this.txtTextExtrusion.TabIndex = 6;
			this.txtTextExtrusion.Text = "";
			this.txtTextExtrusion.TextChanged += new System.EventHandler(this.txtTextExtrusion_TextChanged);
			// 
			// label3
			// 
			this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label3.Location = new System.Drawing.Point(240, 16);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(96, 20);
			this.label3.TabIndex = 101;
			this.label3.Text = "Text Extrusion:";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtDistance
			// 
			this.txtDistance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.txtDistance.Location = new System.Drawing.Point(176, 16);
			this.txtDistance.Name = "txtDistance";
			this.txtDistance.Size = new System.Drawing.Size(56, 20);
			this.txtDistance.TabIndex = 5;
			this.txtDistance.Text = "";
			this.txtDistance.TextChanged += new System.EventHandler(this.txtDistance_TextChanged);
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label2.Location = new System.Drawing.Point(112, 16);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(56, 20);
			this.label2.TabIndex = 99;
			this.label2.Text = "Distance:";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// chkUseBoxShape
			// 
			this.chkUseBoxShape.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.chkUseBoxShape.Location = new System.Drawing.Point(112, 40);
			this.chkUseBoxShape.Name = "chkUseBoxShape";
			this.chkUseBoxShape.Size = new System.Drawing.Size(104, 20);
			this.chkUseBoxShape.TabIndex = 8;
			this.chkUseBoxShape.Text = "Use Box Shape";
			this.chkUseBoxShape.CheckedChanged += new System.EventHandler(this.chkUseBoxShape_CheckedChanged);
			// 
			// chkClustered
			// 
			this.chkClustered.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.chkClustered.Location = new System.Drawing.Point(8, 40);
			this.chkClustered.Name = "chkClustered";
			this.chkClustered.Size = new System.Drawing.Size(88, 20);
			this.chkClustered.TabIndex = 7;
			this.chkClustered.Text = "Clustered";
			this.chkClustered.CheckedChanged += new System.EventHandler(this.chkClustered_CheckedChanged);
			// 
			// txtDepth
			// 
			this.txtDepth.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.txtDepth.Location = new System.Drawing.Point(56, 16);
			this.txtDepth.Name = "txtDepth";
			this.txtDepth.Size = new System.Drawing.Size(48, 20);
			this.txtDepth.TabIndex = 4;
			this.txtDepth.Text = "";
			this.txtDepth.TextChanged += new System.EventHandler(this.txtDepth_TextChanged);
			// 
			// label9
			// 
			this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label9.Location = new System.Drawing.Point(8, 16);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(48, 20);
			this.label9.TabIndex = 95;
			this.label9.Text = "Depth:";
			this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cmMain
			// 
			this.cmMain.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																				   this.miAddCoordinatePlane,
																				   this.miAddTransformation,
																				   this.miAddLightings,
																				   this.menuItem4,
																				   this.miDeleteParameters3D});
			// 
			// miAddCoordinatePlane
			// 
			this.miAddCoordinatePlane.Index = 0;
			this.miAddCoordinatePlane.Text = "Add Coordinate Plane";
			this.miAddCoordinatePlane.Click += new System.EventHandler(this.miAddCoordinatePlane_Click);
			// 
			// miAddTransformation
			// 
			this.miAddTransformation.Index = 1;
			this.miAddTransformation.Text = "Add Transformation";
			this.miAddTransformation.Click += new System.EventHandler(this.miAddTransformation_Click);
			// 
			// miAddLightings
			// 
			this.miAddLightings.Index = 2;
			this.miAddLightings.Text = "Add Lightings";
			this.miAddLightings.Click += new System.EventHandler(this.miAddLightings_Click);
			// 
			// menuItem4
			// 
			this.menuItem4.Index = 3;
			this.menuItem4.Text = "-";
			// 
			// miDeleteParameters3D
			// 
			this.miDeleteParameters3D.Index = 4;
			this.miDeleteParameters3D.Text = "Delete Parameters 3D";
			this.miDeleteParameters3D.Click += new System.EventHandler(this.miDeleteParameters3D_Click);
			// 
			// chkOffscreenRendering
			// 
			this.chkOffscreenRendering.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.chkOffscreenRendering.Location = new System.Drawing.Point(16, 8);
			this.chkOffscreenRendering.Name = "chkOffscreenRendering";
			this.chkOffscreenRendering.Size = new System.Drawing.Size(168, 24);
			this.chkOffscreenRendering.TabIndex = 0;
			this.chkOffscreenRendering.Text = "Offscreen Rendering";
			this.chkOffscreenRendering.CheckedChanged += new System.EventHandler(this.chkOffscreenRendering_CheckedChanged);
			// 
			// Parameters3DView
			// 
			this.ContextMenu = this.cmMain;
			this.Controls.Add(this.chkOffscreenRendering);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.gbAntialiasing);
			this.Name = "Parameters3DView";
			this.Size = new System.Drawing.Size(432, 176);
			this.gbAntialiasing.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Methods
		public override void InitiateView( System.Xml.XmlElement axElement, System.Windows.Forms.TreeNode aoTreeNode, bool abFromRefresh )
		{
			base.InitiateView( axElement, aoTreeNode, abFromRefresh );

			// Setting Checked, SelectedItem and Text below raises the change handlers, so the flag
			// brackets that whole population pass.
			m_bInitMode = true;

			// On a refresh the controls keep their current values rather than being reloaded from
			// the XML.
			if( !abFromRefresh )
			{
				// Only the exact bool.TrueString text ("True") reads as checked. A missing or
				// differently cased attribute reads as false.
				this.chkOffscreenRendering.Checked = ( axElement.GetAttribute( "OffscreenRendering" ) == bool.TrueString );
				this.chkMultisampling.Checked = ( axElement.GetAttribute( "Multisampling" ) == bool.TrueString );
				// This runs after Multisampling is set, so a checked multisampling box has already
				// disabled this box. Its handler then keeps the jitter list disabled too.
				this.chkJitterEnabled.Checked = ( axElement.GetAttribute( "JitterEnabled" ) == bool.TrueString );
				// The attribute is matched against the string items. For example, "8" selects the
				// fourth entry.
				this.cbJitterLevel.SelectedItem = axElement.GetAttribute( "JitterLevel" );
				// The same defaults, 0.3, 0.06 and 0.01, also appear in ApplyChanges and in the
				// text handlers, so change them together.
				this.txtDepth.Text = ResourceLoader.GetDouble( axElement.GetAttribute( "Depth" ), 0.3 ).ToString();
				this.txtDistance.Text = ResourceLoader.GetDouble( axElement.GetAttribute( "Distance" ), 0.06 ).ToString();
				this.txtTextExtrusion.Text = ResourceLoader.GetDouble( axElement.GetAttribute( "TextExtrusion" ), 0.01 ).ToString();

				this.chkClustered.Checked = ( axElement.GetAttribute( "Clustered" ) == bool.TrueString );
				this.chkUseBoxShape.Checked = ( axElement.GetAttribute( "UseBoxShape" ) == bool.TrueString );
			}

			m_bInitMode = false;

		}

		public override void EnableContextMenu()
		{
			base.EnableContextMenu ();
			// Each add item stays enabled only while mxViewData has no child element of that name.
			// This way the menu can add at most one of each.
			this.miAddLightings.Enabled = mxViewData.SelectSingleNode(  "Lightings" ) == null;
			this.miAddCoordinatePlane.Enabled = mxViewData.SelectSingleNode(  "CoordinatePlane" ) == null;
			this.miAddTransformation.Enabled = mxViewData.SelectSingleNode(  "Transformation" ) == null;
		}

		public override void ApplyChanges()
		{
			base.ApplyChanges();

			mxViewData.SetAttribute( "OffscreenRendering", this.chkOffscreenRendering.Checked.ToString() );
			mxViewData.SetAttribute( "Multisampling", this.chkMultisampling.Checked.ToString() );
			mxViewData.SetAttribute( "JitterEnabled", this.chkJitterEnabled.Checked.ToString() );

			// With no level selected, "8" is written instead of leaving the attribute as it was.
			if( this.cbJitterLevel.SelectedItem != null )
			{
				mxViewData.SetAttribute( "JitterLevel", this.cbJitterLevel.SelectedItem.ToString() );
			}
			else
			{
				mxViewData.SetAttribute( "JitterLevel", "8" );
			}

			// The text is parsed and re-formatted, so the attribute holds the number's ToString
			// form rather than the raw typed text.
			mxViewData.SetAttribute( "Depth", ResourceLoader.GetDouble(this.txtDepth.Text, 0.3).ToString() );
			mxViewData.SetAttribute( "Distance",ResourceLoader.GetDouble(this.txtDistance.Text, 0.06).ToString() );
			mxViewData.SetAttribute( "TextExtrusion", ResourceLoader.GetDouble(this.txtTextExtrusion.Text, 0.01).ToString() );

			mxViewData.SetAttribute( "Clustered", this.chkClustered.Checked.ToString() );
			mxViewData.SetAttribute( "UseBoxShape", this.chkUseBoxShape.Checked.ToString() );
		}

		public override string ViewName
		{
			get { return "" + "3D Parameters"; }
		}

		#endregion		

		private void miAddCoordinatePlane_Click(object sender, System.EventArgs e)
		{
			AddTreeNode( "CoordinatePlane", null );
		}

		private void miAddTransformation_Click(object sender, System.EventArgs e)
		{
			AddTreeNode( "Transformation", null );
		}

		private void miAddLightings_Click(object sender, System.EventArgs e)
		{
			AddTreeNode( "Lightings", null );
		}

		private void miDeleteParameters3D_Click(object sender, System.EventArgs e)
		{
			DeleteViewNode();
		}

		private void chkOffscreenRendering_CheckedChanged(object sender, System.EventArgs e)
		{
			// The cast throws InvalidCastException if the layout element is not a Parameters3D. A
			// null result skips the live update, and the value then reaches the XML only through
			// ApplyChanges.
			Parameters3D oLayout = (Parameters3D)this.GetLayoutElement();
			if( oLayout != null )
			{
				oLayout.OffscreenRendering = this.chkOffscreenRendering.Checked;
			}		
		}

		private void chkMultisampling_CheckedChanged(object sender, System.EventArgs e)
		{
			// Multisampling disables the jitter controls, and the list is enabled only when
			// multisampling is off and jitter is checked. For example, with jitter checked,
			// turning multisampling on disables both controls but keeps jitter's Checked value.
			this.chkJitterEnabled.Enabled = !chkMultisampling.Checked;
            this.cbJitterLevel.Enabled = !chkMultisampling.Checked && chkJitterEnabled.Checked;

			Parameters3D oLayout = (Parameters3D)this.GetLayoutElement();
			if( oLayout != null )
			{
				oLayout.Multisampling = this.chkMultisampling.Checked;
			}		
		}

		private void chkJitterEnabled_CheckedChanged(object sender, System.EventArgs e)
		{
			// Testing Enabled as well keeps the list disabled while multisampling has already
			// disabled the jitter box.
			this.cbJitterLevel.Enabled = chkJitterEnabled.Checked && this.chkJitterEnabled.Enabled;
			Parameters3D oLayout = (Parameters3D)this.GetLayoutElement();
			if( oLayout != null )
			{
				oLayout.JitterEnabled = this.chkJitterEnabled.Checked;
			}		
		}

		private void cbJitterLevel_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			Parameters3D oLayout = (Parameters3D)this.GetLayoutElement();
			if( oLayout != null )
			{
				// The items are strings, so the cast holds. SelectedItem is null when nothing is
				// selected.
				oLayout.JitterLevel = ResourceLoader.GetInteger( (string)this.cbJitterLevel.SelectedItem, 4);
			}

		}


		private void txtDepth_TextChanged(object sender, System.EventArgs e)
		{
			Parameters3D oLayout = (Parameters3D)this.GetLayoutElement();
			if( oLayout != null )
			{
				// This runs on every text change, so the layout follows the box as it is typed.
				// The parsed double is narrowed to float.
				oLayout.Depth =  (float)ResourceLoader.GetDouble( this.txtDepth.Text, 0.3 );
			}		
		}

		private void txtDistance_TextChanged(object sender, System.EventArgs e)
		{
			Parameters3D oLayout = (Parameters3D)this.GetLayoutElement();
			if( oLayout != null )
			{
				oLayout.Distance =  (float)ResourceLoader.GetDouble( this.txtDistance.Text, 0.06 );
			}		
		}


		private void txtTextExtrusion_TextChanged(object sender, System.EventArgs e)
		{
			Parameters3D oLayout = (Parameters3D)this.GetLayoutElement();
			if( oLayout != null )
			{
				oLayout.TextExtrusion =  (float)ResourceLoader.GetDouble( this.txtTextExtrusion.Text, 0.01 );
			}		
		}


		private void chkClustered_CheckedChanged(object sender, System.EventArgs e)
		{
			Parameters3D oLayout = (Parameters3D)this.GetLayoutElement();
			if( oLayout != null )
			{
				oLayout.Clustered = this.chkClustered.Checked;
			}		
		}

		private void chkUseBoxShape_CheckedChanged(object sender, System.EventArgs e)
		{
			Parameters3D oLayout = (Parameters3D)this.GetLayoutElement();
			if( oLayout != null )
			{
				oLayout.UseBoxShape  = this.chkUseBoxShape.Checked;
			}		
		}
	}
}
