#pragma warning disable 1591

namespace Cylarel.Licensing.LicenseManager.Forms
{
    partial class ImportPurchaseForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportPurchaseForm));
            this.pnlProviderInfo = new System.Windows.Forms.Panel();
            this.cmdRemove = new System.Windows.Forms.Button();
            this.cmdRegisterNew = new System.Windows.Forms.Button();
            this.cbDataImportProcessor = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.cmdOK = new System.Windows.Forms.Button();
            this.pnlText = new System.Windows.Forms.Panel();
            this.txtSaleInfo = new System.Windows.Forms.TextBox();
            this.pnlProviderInfo.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            this.pnlText.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlProviderInfo
            // 
            this.pnlProviderInfo.Controls.Add(this.cmdRemove);
            this.pnlProviderInfo.Controls.Add(this.cmdRegisterNew);
            this.pnlProviderInfo.Controls.Add(this.cbDataImportProcessor);
            this.pnlProviderInfo.Controls.Add(this.label1);
            resources.ApplyResources(this.pnlProviderInfo, "pnlProviderInfo");
            this.pnlProviderInfo.Name = "pnlProviderInfo";
            // 
            // cmdRemove
            // 
            resources.ApplyResources(this.cmdRemove, "cmdRemove");
            this.cmdRemove.Name = "cmdRemove";
            this.cmdRemove.UseVisualStyleBackColor = true;
            this.cmdRemove.Click += new System.EventHandler(this.cmdRemove_Click);
            // 
            // cmdRegisterNew
            // 
            resources.ApplyResources(this.cmdRegisterNew, "cmdRegisterNew");
            this.cmdRegisterNew.Name = "cmdRegisterNew";
            this.cmdRegisterNew.UseVisualStyleBackColor = true;
            this.cmdRegisterNew.Click += new System.EventHandler(this.cmdRegisterNew_Click);
            // 
            // cbDataImportProcessor
            // 
            resources.ApplyResources(this.cbDataImportProcessor, "cbDataImportProcessor");
            this.cbDataImportProcessor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDataImportProcessor.FormattingEnabled = true;
            this.cbDataImportProcessor.Name = "cbDataImportProcessor";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.cmdCancel);
            this.pnlButtons.Controls.Add(this.cmdOK);
            resources.ApplyResources(this.pnlButtons, "pnlButtons");
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Resize += new System.EventHandler(this.pnlButtons_Resize);
            // 
            // cmdCancel
            // 
            this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.cmdCancel, "cmdCancel");
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.UseVisualStyleBackColor = true;
            // 
            // cmdOK
            // 
            this.cmdOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.cmdOK, "cmdOK");
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.UseVisualStyleBackColor = true;
            this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
            // 
            // pnlText
            // 
            this.pnlText.Controls.Add(this.txtSaleInfo);
            resources.ApplyResources(this.pnlText, "pnlText");
            this.pnlText.Name = "pnlText";
            // 
            // txtSaleInfo
            // 
            resources.ApplyResources(this.txtSaleInfo, "txtSaleInfo");
            this.txtSaleInfo.Name = "txtSaleInfo";
            // 
            // ImportPurchaseForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlText);
            this.Controls.Add(this.pnlButtons);
            this.Controls.Add(this.pnlProviderInfo);
            this.Name = "ImportPurchaseForm";
            this.ShowInTaskbar = false;
            this.pnlProviderInfo.ResumeLayout(false);
            this.pnlProviderInfo.PerformLayout();
            this.pnlButtons.ResumeLayout(false);
            this.pnlText.ResumeLayout(false);
            this.pnlText.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlProviderInfo;
        private System.Windows.Forms.ComboBox cbDataImportProcessor;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel pnlButtons;
        private System.Windows.Forms.Button cmdCancel;
        private System.Windows.Forms.Button cmdOK;
        private System.Windows.Forms.Panel pnlText;
        private System.Windows.Forms.TextBox txtSaleInfo;
        private System.Windows.Forms.Button cmdRegisterNew;
        private System.Windows.Forms.Button cmdRemove;
    }
}

#pragma warning restore 1591
