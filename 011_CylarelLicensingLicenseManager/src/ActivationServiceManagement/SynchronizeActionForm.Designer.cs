#pragma warning disable 1591

namespace Cylarel.Licensing.LicenseManager.ActivationServiceManagement
{
    partial class SynchronizeActionForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Code généré par le Concepteur Windows Form

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SynchronizeActionForm));
            this.lblPurchaseInfo = new System.Windows.Forms.Label();
            this.rbCopyActivationKey = new System.Windows.Forms.RadioButton();
            this.rbClearActivationKey = new System.Windows.Forms.RadioButton();
            this.chkUseForAllPurchases = new System.Windows.Forms.CheckBox();
            this.cmdOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblPurchaseInfo
            // 
            resources.ApplyResources(this.lblPurchaseInfo, "lblPurchaseInfo");
            this.lblPurchaseInfo.Name = "lblPurchaseInfo";
            // 
            // rbCopyActivationKey
            // 
            resources.ApplyResources(this.rbCopyActivationKey, "rbCopyActivationKey");
            this.rbCopyActivationKey.Name = "rbCopyActivationKey";
            this.rbCopyActivationKey.TabStop = true;
            this.rbCopyActivationKey.UseVisualStyleBackColor = true;
            // 
            // rbClearActivationKey
            // 
            resources.ApplyResources(this.rbClearActivationKey, "rbClearActivationKey");
            this.rbClearActivationKey.Name = "rbClearActivationKey";
            this.rbClearActivationKey.TabStop = true;
            this.rbClearActivationKey.UseVisualStyleBackColor = true;
            // 
            // chkUseForAllPurchases
            // 
            resources.ApplyResources(this.chkUseForAllPurchases, "chkUseForAllPurchases");
            this.chkUseForAllPurchases.Name = "chkUseForAllPurchases";
            this.chkUseForAllPurchases.UseVisualStyleBackColor = true;
            // 
            // cmdOK
            // 
            this.cmdOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.cmdOK, "cmdOK");
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.UseVisualStyleBackColor = true;
            // 
            // SynchronizeActionForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.chkUseForAllPurchases);
            this.Controls.Add(this.rbClearActivationKey);
            this.Controls.Add(this.rbCopyActivationKey);
            this.Controls.Add(this.lblPurchaseInfo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SynchronizeActionForm";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblPurchaseInfo;
        private System.Windows.Forms.RadioButton rbCopyActivationKey;
        private System.Windows.Forms.RadioButton rbClearActivationKey;
        private System.Windows.Forms.CheckBox chkUseForAllPurchases;
        private System.Windows.Forms.Button cmdOK;
    }
}

#pragma warning restore 1591
