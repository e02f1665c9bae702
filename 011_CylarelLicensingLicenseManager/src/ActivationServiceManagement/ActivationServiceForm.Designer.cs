namespace Cylarel.Licensing.LicenseManager.ActivationServiceManagement
{
    partial class ActivationServiceForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ActivationServiceForm));
            this.scUserList = new System.Windows.Forms.SplitContainer();
            this.lbUserList = new System.Windows.Forms.ListBox();
            this.cmdChangePassword = new System.Windows.Forms.Button();
            this.cmdDelete = new System.Windows.Forms.Button();
            this.cmdAddUser = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.txtConfirmPassword = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtNewPassword = new System.Windows.Forms.TextBox();
            this.txtUserPassword = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtUserName = new System.Windows.Forms.TextBox();
            this.pnlInfo = new System.Windows.Forms.Panel();
            this.cmdLogout = new System.Windows.Forms.Button();
            this.cmdLogin = new System.Windows.Forms.Button();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtLoginName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.lblActivationServiceURL = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.cmdOK = new System.Windows.Forms.Button();
            this.tcActivation = new System.Windows.Forms.TabControl();
            this.tpSynchronization = new System.Windows.Forms.TabPage();
            this.pnlService = new System.Windows.Forms.Panel();
            this.m_tvActivation = new System.Windows.Forms.TreeView();
            this.m_ilProductTree = new System.Windows.Forms.ImageList(this.components);
            this.label9 = new System.Windows.Forms.Label();
            this.pnlCommands = new System.Windows.Forms.Panel();
            this.pnlLocal = new System.Windows.Forms.Panel();
            this.m_dtvLocal = new Cylarel.TreeView.DbTreeView(this.components);
            this.label8 = new System.Windows.Forms.Label();
            this.tpEMail = new System.Windows.Forms.TabPage();
            this.pnlServiceEMail = new System.Windows.Forms.Panel();
            this.m_tvServiceEMail = new System.Windows.Forms.TreeView();
            this.label11 = new System.Windows.Forms.Label();
            this.pnlEMailCommands = new System.Windows.Forms.Panel();
            this.pnlLocalEMail = new System.Windows.Forms.Panel();
            this.m_dtvLocalEMail = new Cylarel.TreeView.DbTreeView(this.components);
            this.label10 = new System.Windows.Forms.Label();
            this.tpUsers = new System.Windows.Forms.TabPage();
            this.scUserList.Panel1.SuspendLayout();
            this.scUserList.Panel2.SuspendLayout();
            this.scUserList.SuspendLayout();
            this.pnlInfo.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            this.tcActivation.SuspendLayout();
            this.tpSynchronization.SuspendLayout();
            this.pnlService.SuspendLayout();
            this.pnlLocal.SuspendLayout();
            this.tpEMail.SuspendLayout();
            this.pnlServiceEMail.SuspendLayout();
            this.pnlLocalEMail.SuspendLayout();
            this.tpUsers.SuspendLayout();
            this.SuspendLayout();
            // 
            // scUserList
            // 
            resources.ApplyResources(this.scUserList, "scUserList");
            this.scUserList.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.scUserList.Name = "scUserList";
            // 
            // scUserList.Panel1
            // 
            this.scUserList.Panel1.Controls.Add(this.lbUserList);
            // 
            // scUserList.Panel2
            // 
            this.scUserList.Panel2.Controls.Add(this.cmdChangePassword);
            this.scUserList.Panel2.Controls.Add(this.cmdDelete);
            this.scUserList.Panel2.Controls.Add(this.cmdAddUser);
            this.scUserList.Panel2.Controls.Add(this.label7);
            this.scUserList.Panel2.Controls.Add(this.txtConfirmPassword);
            this.scUserList.Panel2.Controls.Add(this.label6);
            this.scUserList.Panel2.Controls.Add(this.txtNewPassword);
            this.scUserList.Panel2.Controls.Add(this.txtUserPassword);
            this.scUserList.Panel2.Controls.Add(this.label5);
            this.scUserList.Panel2.Controls.Add(this.label4);
            this.scUserList.Panel2.Controls.Add(this.txtUserName);
            // 
            // lbUserList
            // 
            resources.ApplyResources(this.lbUserList, "lbUserList");
            this.lbUserList.FormattingEnabled = true;
            this.lbUserList.Name = "lbUserList";
            this.lbUserList.SelectedIndexChanged += new System.EventHandler(this.lbUserList_SelectedIndexChanged);
            // 
            // cmdChangePassword
            // 
            resources.ApplyResources(this.cmdChangePassword, "cmdChangePassword");
            this.cmdChangePassword.Name = "cmdChangePassword";
            this.cmdChangePassword.UseVisualStyleBackColor = true;
            this.cmdChangePassword.Click += new System.EventHandler(this.cmdChangePassword_Click);
            // 
            // cmdDelete
            // 
            resources.ApplyResources(this.cmdDelete, "cmdDelete");
            this.cmdDelete.Name = "cmdDelete";
            this.cmdDelete.UseVisualStyleBackColor = true;
            this.cmdDelete.Click += new System.EventHandler(this.cmdDelete_Click);
            // 
            // cmdAddUser
            // 
            resources.ApplyResources(this.cmdAddUser, "cmdAddUser");
            this.cmdAddUser.Name = "cmdAddUser";
            this.cmdAddUser.UseVisualStyleBackColor = true;
            this.cmdAddUser.Click += new System.EventHandler(this.cmdAddUser_Click);
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // txtConfirmPassword
            // 
            resources.ApplyResources(this.txtConfirmPassword, "txtConfirmPassword");
            this.txtConfirmPassword.Name = "txtConfirmPassword";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // txtNewPassword
            // 
            resources.ApplyResources(this.txtNewPassword, "txtNewPassword");
            this.txtNewPassword.Name = "txtNewPassword";
            // 
            // txtUserPassword
            // 
            resources.ApplyResources(this.txtUserPassword, "txtUserPassword");
            this.txtUserPassword.Name = "txtUserPassword";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // txtUserName
            // 
            resources.ApplyResources(this.txtUserName, "txtUserName");
            this.txtUserName.Name = "txtUserName";
            // 
            // pnlInfo
            // 
            this.pnlInfo.Controls.Add(this.cmdLogout);
            this.pnlInfo.Controls.Add(this.cmdLogin);
            this.pnlInfo.Controls.Add(this.txtPassword);
            this.pnlInfo.Controls.Add(this.label3);
            this.pnlInfo.Controls.Add(this.txtLoginName);
            this.pnlInfo.Controls.Add(this.label2);
            this.pnlInfo.Controls.Add(this.lblActivationServiceURL);
            this.pnlInfo.Controls.Add(this.label1);
            resources.ApplyResources(this.pnlInfo, "pnlInfo");
            this.pnlInfo.Name = "pnlInfo";
            // 
            // cmdLogout
            // 
            resources.ApplyResources(this.cmdLogout, "cmdLogout");
            this.cmdLogout.Name = "cmdLogout";
            this.cmdLogout.UseVisualStyleBackColor = true;
            this.cmdLogout.Click += new System.EventHandler(this.cmdLogout_Click);
            // 
            // cmdLogin
            // 
            resources.ApplyResources(this.cmdLogin, "cmdLogin");
            this.cmdLogin.Name = "cmdLogin";
            this.cmdLogin.UseVisualStyleBackColor = true;
            this.cmdLogin.Click += new System.EventHandler(this.cmdLogin_Click);
            // 
            // txtPassword
            // 
            resources.ApplyResources(this.txtPassword, "txtPassword");
            this.txtPassword.Name = "txtPassword";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // txtLoginName
            // 
            resources.ApplyResources(this.txtLoginName, "txtLoginName");
            this.txtLoginName.Name = "txtLoginName";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // lblActivationServiceURL
            // 
            resources.ApplyResources(this.lblActivationServiceURL, "lblActivationServiceURL");
            this.lblActivationServiceURL.Name = "lblActivationServiceURL";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.cmdOK);
            resources.ApplyResources(this.pnlButtons, "pnlButtons");
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Resize += new System.EventHandler(this.pnlButtons_Resize);
            // 
            // cmdOK
            // 
            this.cmdOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.cmdOK, "cmdOK");
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.UseVisualStyleBackColor = true;
            this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
            // 
            // tcActivation
            // 
            this.tcActivation.Controls.Add(this.tpSynchronization);
            this.tcActivation.Controls.Add(this.tpEMail);
            this.tcActivation.Controls.Add(this.tpUsers);
            resources.ApplyResources(this.tcActivation, "tcActivation");
            this.tcActivation.Name = "tcActivation";
            this.tcActivation.SelectedIndex = 0;
            // 
            // tpSynchronization
            // 
            this.tpSynchronization.Controls.Add(this.pnlService);
            this.tpSynchronization.Controls.Add(this.pnlCommands);
            this.tpSynchronization.Controls.Add(this.pnlLocal);
            resources.ApplyResources(this.tpSynchronization, "tpSynchronization");
            this.tpSynchronization.Name = "tpSynchronization";
            this.tpSynchronization.UseVisualStyleBackColor = true;
            this.tpSynchronization.Resize += new System.EventHandler(this.tpSynchronization_Resize);
            // 
            // pnlService
            // 
            this.pnlService.Controls.Add(this.m_tvActivation);
            this.pnlService.Controls.Add(this.label9);
            resources.ApplyResources(this.pnlService, "pnlService");
            this.pnlService.Name = "pnlService";
            // 
            // m_tvActivation
            // 
            resources.ApplyResources(this.m_tvActivation, "m_tvActivation");
            this.m_tvActivation.HideSelection = false;
            this.m_tvActivation.ImageList = this.m_ilProductTree;
            this.m_tvActivation.Name = "m_tvActivation";
            this.m_tvActivation.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.m_tvActivation_BeforeExpand);
            // 
            // m_ilProductTree
            // 
            this.m_ilProductTree.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_ilProductTree.ImageStream")));
            this.m_ilProductTree.TransparentColor = System.Drawing.Color.Transparent;
            this.m_ilProductTree.Images.SetKeyName(0, "LicenseType.png");
            this.m_ilProductTree.Images.SetKeyName(1, "Product.png");
            this.m_ilProductTree.Images.SetKeyName(2, "Version.png");
            this.m_ilProductTree.Images.SetKeyName(3, "EMail.png");
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // pnlCommands
            // 
            resources.ApplyResources(this.pnlCommands, "pnlCommands");
            this.pnlCommands.Name = "pnlCommands";
            // 
            // pnlLocal
            // 
            this.pnlLocal.Controls.Add(this.m_dtvLocal);
            this.pnlLocal.Controls.Add(this.label8);
            resources.ApplyResources(this.pnlLocal, "pnlLocal");
            this.pnlLocal.Name = "pnlLocal";
            // 
            // m_dtvLocal
            // 
            this.m_dtvLocal.DataSource = null;
            this.m_dtvLocal.DefaultMenuItem = null;
            resources.ApplyResources(this.m_dtvLocal, "m_dtvLocal");
            this.m_dtvLocal.HideSelection = false;
            this.m_dtvLocal.MenuStrip = null;
            this.m_dtvLocal.Name = "m_dtvLocal";
            this.m_dtvLocal.ToolStrip = null;
            this.m_dtvLocal.ViewPanel = this.pnlCommands;
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // tpEMail
            // 
            this.tpEMail.Controls.Add(this.pnlServiceEMail);
            this.tpEMail.Controls.Add(this.pnlEMailCommands);
            this.tpEMail.Controls.Add(this.pnlLocalEMail);
            resources.ApplyResources(this.tpEMail, "tpEMail");
            this.tpEMail.Name = "tpEMail";
            this.tpEMail.UseVisualStyleBackColor = true;
            this.tpEMail.Resize += new System.EventHandler(this.tpEMail_Resize);
            // 
            // pnlServiceEMail
            // 
            this.pnlServiceEMail.Controls.Add(this.m_tvServiceEMail);
            this.pnlServiceEMail.Controls.Add(this.label11);
            resources.ApplyResources(this.pnlServiceEMail, "pnlServiceEMail");
            this.pnlServiceEMail.Name = "pnlServiceEMail";
            // 
            // m_tvServiceEMail
            // 
            resources.ApplyResources(this.m_tvServiceEMail, "m_tvServiceEMail");
            this.m_tvServiceEMail.HideSelection = false;
            this.m_tvServiceEMail.ImageList = this.m_ilProductTree;
            this.m_tvServiceEMail.Name = "m_tvServiceEMail";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // pnlEMailCommands
            // 
            resources.ApplyResources(this.pnlEMailCommands, "pnlEMailCommands");
            this.pnlEMailCommands.Name = "pnlEMailCommands";
            // 
            // pnlLocalEMail
            // 
            this.pnlLocalEMail.Controls.Add(this.m_dtvLocalEMail);
            this.pnlLocalEMail.Controls.Add(this.label10);
            resources.ApplyResources(this.pnlLocalEMail, "pnlLocalEMail");
            this.pnlLocalEMail.Name = "pnlLocalEMail";
            // 
            // m_dtvLocalEMail
            // 
            this.m_dtvLocalEMail.DataSource = null;
            this.m_dtvLocalEMail.DefaultMenuItem = null;
            resources.ApplyResources(this.m_dtvLocalEMail, "m_dtvLocalEMail");
            this.m_dtvLocalEMail.HideSelection = false;
            this.m_dtvLocalEMail.MenuStrip = null;
            this.m_dtvLocalEMail.Name = "m_dtvLocalEMail";
            this.m_dtvLocalEMail.ToolStrip = null;
            this.m_dtvLocalEMail.ViewPanel = this.pnlEMailCommands;
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // tpUsers
            // 
            this.tpUsers.Controls.Add(this.scUserList);
            resources.ApplyResources(this.tpUsers, "tpUsers");
            this.tpUsers.Name = "tpUsers";
            this.tpUsers.UseVisualStyleBackColor = true;
            // 
            // ActivationServiceForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tcActivation);
            this.Controls.Add(this.pnlButtons);
            this.Controls.Add(this.pnlInfo);
            this.Name = "ActivationServiceForm";
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ActivationServiceForm_FormClosing);
            this.Load += new System.EventHandler(this.ActivationServiceForm_Load);
            this.scUserList.Panel1.ResumeLayout(false);
            this.scUserList.Panel2.ResumeLayout(false);
            this.scUserList.Panel2.PerformLayout();
            this.scUserList.ResumeLayout(false);
            this.pnlInfo.ResumeLayout(false);
            this.pnlInfo.PerformLayout();
            this.pnlButtons.ResumeLayout(false);
            this.tcActivation.ResumeLayout(false);
            this.tpSynchronization.ResumeLayout(false);
            this.pnlService.ResumeLayout(false);
            this.pnlLocal.ResumeLayout(false);
            this.tpEMail.ResumeLayout(false);
            this.pnlServiceEMail.ResumeLayout(false);
            this.pnlLocalEMail.ResumeLayout(false);
            this.tpUsers.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel pnlInfo;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblActivationServiceURL;
        private System.Windows.Forms.Panel pnlButtons;
        private System.Windows.Forms.Button cmdOK;
        private System.Windows.Forms.TabControl tcActivation;
        private System.Windows.Forms.TabPage tpSynchronization;
        private System.Windows.Forms.TabPage tpUsers;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtLoginName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button cmdLogout;
        private System.Windows.Forms.Button cmdLogin;
        private System.Windows.Forms.SplitContainer scUserList;
        private System.Windows.Forms.ListBox lbUserList;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtUserName;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtConfirmPassword;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtNewPassword;
        private System.Windows.Forms.TextBox txtUserPassword;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button cmdChangePassword;
        private System.Windows.Forms.Button cmdDelete;
        private System.Windows.Forms.Button cmdAddUser;
        private System.Windows.Forms.Panel pnlService;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Panel pnlCommands;
        private System.Windows.Forms.Panel pnlLocal;
        private System.Windows.Forms.Label label8;
        private Cylarel.TreeView.DbTreeView m_dtvLocal;
        private System.Windows.Forms.TreeView m_tvActivation;
        private System.Windows.Forms.ImageList m_ilProductTree;
        private System.Windows.Forms.TabPage tpEMail;
        private System.Windows.Forms.Panel pnlServiceEMail;
        private System.Windows.Forms.TreeView m_tvServiceEMail;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Panel pnlEMailCommands;
        private System.Windows.Forms.Panel pnlLocalEMail;
        private Cylarel.TreeView.DbTreeView m_dtvLocalEMail;
        private System.Windows.Forms.Label label10;
    }
}
