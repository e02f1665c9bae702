using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Cylarel.LicenseGenerator.Wizards.ProductWizard.Views
{
	public partial class VersionView :  Cylarel.TreeView.WizardDataViewBase
	{
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.TextBox txtDefaultFileName;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.NumericUpDown nudRevision;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.NumericUpDown nudBuild;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.NumericUpDown nudMinor;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.NumericUpDown nudMajor;
		private System.Windows.Forms.TextBox txtDescription;
		private System.Windows.Forms.Label lblMajor;
		private System.Windows.Forms.CheckBox chkGenerateCrypto;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		
		public VersionView()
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
			this.label6 = new System.Windows.Forms.Label();
			this.txtDefaultFileName = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.nudRevision = new System.Windows.Forms.NumericUpDown();
			this.label3 = new System.Windows.Forms.Label();
			this.nudBuild = new System.Windows.Forms.NumericUpDown();
			this.label2 = new System.Windows.Forms.Label();
			this.nudMinor = new System.Windows.Forms.NumericUpDown();
			this.label1 = new System.Windows.Forms.Label();
			this.nudMajor = new System.Windows.Forms.NumericUpDown();
			this.txtDescription = new System.Windows.Forms.TextBox();
			this.lblMajor = new System.Windows.Forms.Label();
			this.chkGenerateCrypto = new System.Windows.Forms.CheckBox();
			((System.ComponentModel.ISupportInitialize)(this.nudRevision)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudBuild)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudMinor)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudMajor)).BeginInit();
			this.SuspendLayout();
			// 
			// label6
			// 
			this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label6.Location = new System.Drawing.Point(8, 64);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(72, 20);
			this.label6.TabIndex = 35;
			this.label6.Text = "Description:";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtDefaultFileName
			// 
			this.txtDefaultFileName.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.txtDefaultFileName.Location = new System.Drawing.Point(144, 40);
			this.txtDefaultFileName.Name = "txtDefaultFileName";
			this.txtDefaultFileName.Size = new System.Drawing.Size(264, 20);
			this.txtDefaultFileName.TabIndex = 5;
			this.txtDefaultFileName.Text = "";
			this.txtDefaultFileName.TextChanged += new System.EventHandler(this.SettingChanged);
			// 
			// label5
			// 
			this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label5.Location = new System.Drawing.Point(8, 40);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(104, 20);
			this.label5.TabIndex = 33;
			this.label5.Text = "Default File Name:";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// nudRevision
			// 
			this.nudRevision.Location = new System.Drawing.Point(360, 8);
			this.nudRevision.Maximum = new System.Decimal(new int[] {
																		10000,
																		0,
																		0,
																		0});
			this.nudRevision.Name = "nudRevision";
			this.nudRevision.Size = new System.Drawing.Size(48, 20);
			this.nudRevision.TabIndex = 4;
			this.nudRevision.ValueChanged += new System.EventHandler(this.SettingChanged);
			this.nudRevision.Leave += new System.EventHandler(this.SettingChanged);
			// 
			// label3
			// 
			this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label3.Location = new System.Drawing.Point(296, 8);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(56, 20);
			this.label3.TabIndex = 31;
			this.label3.Text = "Revision:";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// nudBuild
			// 
			this.nudBuild.Location = new System.Drawing.Point(240, 8);
			this.nudBuild.Maximum = new System.Decimal(new int[] {
																	 10000,
																	 0,
																	 0,
																	 0});
			this.nudBuild.Name = "nudBuild";
			this.nudBuild.Size = new System.Drawing.Size(48, 20);
			this.nudBuild.TabIndex = 3;
			this.nudBuild.ValueChanged += new System.EventHandler(this.SettingChanged);
			this.nudBuild.Leave += new System.EventHandler(this.SettingChanged);
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label2.Location = new System.Drawing.Point(200, 8);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(40, 20);
			this.label2.TabIndex = 29;
			this.label2.Text = "Build:";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// nudMinor
			// 
			this.nudMinor.Location = new System.Drawing.Point(144, 8);
			this.nudMinor.Maximum = new System.Decimal(new int[] {
																	 10000,
																	 0,
																	 0,
																	 0});
			this.nudMinor.Name = "nudMinor";
			this.nudMinor.Size = new System.Drawing.Size(48, 20);
			this.nudMinor.TabIndex = 2;
			this.nudMinor.ValueChanged += new System.EventHandler(this.SettingChanged);
			this.nudMinor.Leave += new System.EventHandler(this.SettingChanged);
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label1.Location = new System.Drawing.Point(104, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(40, 20);
			this.label1.TabIndex = 27;
			this.label1.Text = "Minor:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// nudMajor
			// 
			this.nudMajor.Location = new System.Drawing.Point(48, 8);
			this.nudMajor.Maximum = new System.Decimal(new int[] {
																	 10000,
																	 0,
																	 0,
																	 0});
			this.nudMajor.Name = "nudMajor";
			this.nudMajor.Size = new System.Drawing.Size(48, 20);
			this.nudMajor.TabIndex = 1;
			this.nudMajor.ValueChanged += new System.EventHandler(this.SettingChanged);
			this.nudMajor.Leave += new System.EventHandler(this.SettingChanged);
			// 
			// txtDescription
			// 
			this.txtDescription.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.txtDescription.Location = new System.Drawing.Point(8, 88);
			this.txtDescription.Multiline = true;
			this.txtDescription.Name = "txtDescription";
			this.txtDescription.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.txtDescription.Size = new System.Drawing.Size(400, 48);
			this.txtDescription.TabIndex = 6;
			this.txtDescription.Text = "";
			this.txtDescription.TextChanged += new System.EventHandler(this.SettingChanged);
			// 
			// lblMajor
			// 
			this.lblMajor.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.lblMajor.Location = new System.Drawing.Point(8, 8);
			this.lblMajor.Name = "lblMajor";
			this.lblMajor.Size = new System.Drawing.Size(40, 20);
			this.lblMajor.TabIndex = 24;
			this.lblMajor.Text = "Major:";
			this.lblMajor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// chkGenerateCrypto
			// 
			this.chkGenerateCrypto.Checked = true;
			this.chkGenerateCrypto.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkGenerateCrypto.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.chkGenerateCrypto.Location = new System.Drawing.Point(8, 144);
			this.chkGenerateCrypto.Name = "chkGenerateCrypto";
			this.chkGenerateCrypto.Size = new System.Drawing.Size(400, 24);
			this.chkGenerateCrypto.TabIndex = 7;
			this.chkGenerateCrypto.Text = "Generate Crypto Parameters and Version Key";
			// 
			// VersionView
			// 
			this.Controls.Add(this.chkGenerateCrypto);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.txtDefaultFileName);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.nudRevision);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.nudBuild);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.nudMinor);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.nudMajor);
			this.Controls.Add(this.txtDescription);
			this.Controls.Add(this.lblMajor);
			this.Name = "VersionView";
			this.Size = new System.Drawing.Size(416, 176);
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.VersionView_HelpRequested);
			((System.ComponentModel.ISupportInitialize)(this.nudRevision)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudBuild)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudMinor)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudMajor)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
