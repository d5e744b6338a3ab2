#pragma warning disable 1591

namespace RegScrubXP {
    
    
    /// <summary>
    /// Options
    /// </summary>
    public partial class Options {
        
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if ((disposing && (this.components != null))) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        #region Windows Form Designer generated code
        
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.ScanSectionsLbl = new System.Windows.Forms.Label();
            this.ReviewSectionsLbl = new System.Windows.Forms.Label();
            this.StartLbl = new System.Windows.Forms.Label();
            this.CustomKeysLbl = new System.Windows.Forms.Label();
            this.CLSIDCB = new System.Windows.Forms.CheckBox();
            this.COMCB = new System.Windows.Forms.CheckBox();
            this.AppIDCB = new System.Windows.Forms.CheckBox();
            this.InterfaceCB = new System.Windows.Forms.CheckBox();
            this.FileExtCB = new System.Windows.Forms.CheckBox();
            this.ODBCCB = new System.Windows.Forms.CheckBox();
            this.SharedDLLsCB = new System.Windows.Forms.CheckBox();
            this.FileTypeCB = new System.Windows.Forms.CheckBox();
            this.AppPathsCB = new System.Windows.Forms.CheckBox();
            this.HelpCB = new System.Windows.Forms.CheckBox();
            this.HtmlHelpCB = new System.Windows.Forms.CheckBox();
            this.DeepScanCB = new System.Windows.Forms.CheckBox();
            this.UninstallScanCB = new System.Windows.Forms.CheckBox();
            this.CompaniesCB = new System.Windows.Forms.CheckBox();
            this.FileExtensionsCB = new System.Windows.Forms.CheckBox();
            this.IEHistoryCB = new System.Windows.Forms.CheckBox();
            this.RunOnStartupCB = new System.Windows.Forms.CheckBox();
            this.UninstallCB = new System.Windows.Forms.CheckBox();
            this.UpdateCB = new System.Windows.Forms.CheckBox();
            this.BootScanCB = new System.Windows.Forms.CheckBox();
            this.BootRepairCB = new System.Windows.Forms.CheckBox();
            this.CustomKeysCLB = new System.Windows.Forms.CheckedListBox();
            this.KeyTB = new System.Windows.Forms.TextBox();
            this.AddBtn = new System.Windows.Forms.Button();
            this.RemoveBtn = new System.Windows.Forms.Button();
            this.OKBtn = new System.Windows.Forms.Button();
            this.CancelBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // ScanSectionsLbl
            // 
            this.ScanSectionsLbl.AutoSize = true;
            this.ScanSectionsLbl.Location = new System.Drawing.Point(12, 12);
            this.ScanSectionsLbl.Name = "ScanSectionsLbl";
            this.ScanSectionsLbl.Text = "Scan sections";
            // 
            // ReviewSectionsLbl
            // 
            this.ReviewSectionsLbl.AutoSize = true;
            this.ReviewSectionsLbl.Location = new System.Drawing.Point(200, 12);
            this.ReviewSectionsLbl.Name = "ReviewSectionsLbl";
            this.ReviewSectionsLbl.Text = "Review sections";
            // 
            // StartLbl
            // 
            this.StartLbl.AutoSize = true;
            this.StartLbl.Location = new System.Drawing.Point(200, 160);
            this.StartLbl.Name = "StartLbl";
            this.StartLbl.Text = "At start";
            // 
            // CustomKeysLbl
            // 
            this.CustomKeysLbl.AutoSize = true;
            this.CustomKeysLbl.Location = new System.Drawing.Point(480, 12);
            this.CustomKeysLbl.Name = "CustomKeysLbl";
            this.CustomKeysLbl.Text = "Custom keys (checked ones are reviewed)";
            // 
            // CLSIDCB
            // 
            this.CLSIDCB.AutoSize = true;
            this.CLSIDCB.Location = new System.Drawing.Point(12, 36);
            this.CLSIDCB.Name = "CLSIDCB";
            this.CLSIDCB.TabIndex = 0;
            this.CLSIDCB.Text = "CLSID";
            // 
            // COMCB
            // 
            this.COMCB.AutoSize = true;
            this.COMCB.Location = new System.Drawing.Point(12, 58);
            this.COMCB.Name = "COMCB";
            this.COMCB.TabIndex = 1;
            this.COMCB.Text = "COM";
            // 
            // AppIDCB
            // 
            this.AppIDCB.AutoSize = true;
            this.AppIDCB.Location = new System.Drawing.Point(12, 80);
            this.AppIDCB.Name = "AppIDCB";
            this.AppIDCB.TabIndex = 2;
            this.AppIDCB.Text = "AppID";
            // 
            // InterfaceCB
            // 
            this.InterfaceCB.AutoSize = true;
            this.InterfaceCB.Location = new System.Drawing.Point(12, 102);
            this.InterfaceCB.Name = "InterfaceCB";
            this.InterfaceCB.TabIndex = 3;
            this.InterfaceCB.Text = "Interface";
            // 
            // FileExtCB
            // 
            this.FileExtCB.AutoSize = true;
            this.FileExtCB.Location = new System.Drawing.Point(12, 124);
            this.FileExtCB.Name = "FileExtCB";
            this.FileExtCB.TabIndex = 4;
            this.FileExtCB.Text = "File Ext";
            // 
            // ODBCCB
            // 
            this.ODBCCB.AutoSize = true;
            this.ODBCCB.Location = new System.Drawing.Point(12, 146);
            this.ODBCCB.Name = "ODBCCB";
            this.ODBCCB.TabIndex = 5;
            this.ODBCCB.Text = "ODBC";
            // 
            // SharedDLLsCB
            // 
            this.SharedDLLsCB.AutoSize = true;
            this.SharedDLLsCB.Location = new System.Drawing.Point(12, 168);
            this.SharedDLLsCB.Name = "SharedDLLsCB";
            this.SharedDLLsCB.TabIndex = 6;
            this.SharedDLLsCB.Text = "Shared DLLs";
            // 
            // FileTypeCB
            // 
            this.FileTypeCB.AutoSize = true;
            this.FileTypeCB.Location = new System.Drawing.Point(12, 190);
            this.FileTypeCB.Name = "FileTypeCB";
            this.FileTypeCB.TabIndex = 7;
            this.FileTypeCB.Text = "File Type";
            // 
            // AppPathsCB
            // 
            this.AppPathsCB.AutoSize = true;
            this.AppPathsCB.Location = new System.Drawing.Point(12, 212);
            this.AppPathsCB.Name = "AppPathsCB";
            this.AppPathsCB.TabIndex = 8;
            this.AppPathsCB.Text = "App Paths";
            // 
            // HelpCB
            // 
            this.HelpCB.AutoSize = true;
            this.HelpCB.Location = new System.Drawing.Point(12, 234);
            this.HelpCB.Name = "HelpCB";
            this.HelpCB.TabIndex = 9;
            this.HelpCB.Text = "Help";
            // 
            // HtmlHelpCB
            // 
            this.HtmlHelpCB.AutoSize = true;
            this.HtmlHelpCB.Location = new System.Drawing.Point(12, 256);
            this.HtmlHelpCB.Name = "HtmlHelpCB";
            this.HtmlHelpCB.TabIndex = 10;
            this.HtmlHelpCB.Text = "Html Help";
            // 
            // DeepScanCB
            // 
            this.DeepScanCB.AutoSize = true;
            this.DeepScanCB.Location = new System.Drawing.Point(12, 278);
            this.DeepScanCB.Name = "DeepScanCB";
            this.DeepScanCB.TabIndex = 11;
            this.DeepScanCB.Text = "Deep Scan";
            // 
            // UninstallScanCB
            // 
            this.UninstallScanCB.AutoSize = true;
            this.UninstallScanCB.Location = new System.Drawing.Point(12, 300);
            this.UninstallScanCB.Name = "UninstallScanCB";
            this.UninstallScanCB.TabIndex = 12;
            this.UninstallScanCB.Text = "Uninstall";
            // 
            // CompaniesCB
            // 
            this.CompaniesCB.AutoSize = true;
            this.CompaniesCB.Location = new System.Drawing.Point(200, 36);
            this.CompaniesCB.Name = "CompaniesCB";
            this.CompaniesCB.TabIndex = 13;
            this.CompaniesCB.Text = "Companies";
            // 
            // FileExtensionsCB
            // 
            this.FileExtensionsCB.AutoSize = true;
            this.FileExtensionsCB.Location = new System.Drawing.Point(200, 58);
            this.FileExtensionsCB.Name = "FileExtensionsCB";
            this.FileExtensionsCB.TabIndex = 14;
            this.FileExtensionsCB.Text = "File Extensions";
            // 
            // IEHistoryCB
            // 
            this.IEHistoryCB.AutoSize = true;
            this.IEHistoryCB.Location = new System.Drawing.Point(200, 80);
            this.IEHistoryCB.Name = "IEHistoryCB";
            this.IEHistoryCB.TabIndex = 15;
            this.IEHistoryCB.Text = "IE History";
            // 
            // RunOnStartupCB
            // 
            this.RunOnStartupCB.AutoSize = true;
            this.RunOnStartupCB.Location = new System.Drawing.Point(200, 102);
            this.RunOnStartupCB.Name = "RunOnStartupCB";
            this.RunOnStartupCB.TabIndex = 16;
            this.RunOnStartupCB.Text = "Run on Startup";
            // 
            // UninstallCB
            // 
            this.UninstallCB.AutoSize = true;
            this.UninstallCB.Location = new System.Drawing.Point(200, 124);
            this.UninstallCB.Name = "UninstallCB";
            this.UninstallCB.TabIndex = 17;
            this.UninstallCB.Text = "Uninstall";
            // 
            // UpdateCB
            // 
            this.UpdateCB.AutoSize = true;
            this.UpdateCB.Location = new System.Drawing.Point(200, 184);
            this.UpdateCB.Name = "UpdateCB";
            this.UpdateCB.TabIndex = 18;
            this.UpdateCB.Text = "Check for an update at start";
            // 
            // BootScanCB
            // 
            this.BootScanCB.AutoSize = true;
            this.BootScanCB.Location = new System.Drawing.Point(200, 206);
            this.BootScanCB.Name = "BootScanCB";
            this.BootScanCB.TabIndex = 19;
            this.BootScanCB.Text = "Scan when started with /bootup";
            // 
            // BootRepairCB
            // 
            this.BootRepairCB.AutoSize = true;
            this.BootRepairCB.Location = new System.Drawing.Point(200, 228);
            this.BootRepairCB.Name = "BootRepairCB";
            this.BootRepairCB.TabIndex = 20;
            this.BootRepairCB.Text = "Scan and repair at /bootup, keep Log.txt";
            // 
            // CustomKeysCLB
            // 
            this.CustomKeysCLB.Location = new System.Drawing.Point(480, 36);
            this.CustomKeysCLB.Name = "CustomKeysCLB";
            this.CustomKeysCLB.Size = new System.Drawing.Size(361, 214);
            this.CustomKeysCLB.TabIndex = 21;
            // 
            // KeyTB
            // 
            this.KeyTB.Location = new System.Drawing.Point(480, 262);
            this.KeyTB.Name = "KeyTB";
            this.KeyTB.Size = new System.Drawing.Size(280, 20);
            this.KeyTB.TabIndex = 22;
            // 
            // AddBtn
            // 
            this.AddBtn.Location = new System.Drawing.Point(766, 260);
            this.AddBtn.Name = "AddBtn";
            this.AddBtn.Size = new System.Drawing.Size(75, 23);
            this.AddBtn.TabIndex = 23;
            this.AddBtn.Text = "Add";
            this.AddBtn.Click += new System.EventHandler(this.AddBtn_Click);
            // 
            // RemoveBtn
            // 
            this.RemoveBtn.Location = new System.Drawing.Point(480, 292);
            this.RemoveBtn.Name = "RemoveBtn";
            this.RemoveBtn.Size = new System.Drawing.Size(120, 23);
            this.RemoveBtn.TabIndex = 24;
            this.RemoveBtn.Text = "Remove Selected";
            this.RemoveBtn.Click += new System.EventHandler(this.RemoveBtn_Click);
            // 
            // OKBtn
            // 
            this.OKBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OKBtn.Location = new System.Drawing.Point(685, 330);
            this.OKBtn.Name = "OKBtn";
            this.OKBtn.Size = new System.Drawing.Size(75, 23);
            this.OKBtn.TabIndex = 25;
            this.OKBtn.Text = "OK";
            this.OKBtn.Click += new System.EventHandler(this.OKBtn_Click);
            // 
            // CancelBtn
            // 
            this.CancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelBtn.Location = new System.Drawing.Point(766, 330);
            this.CancelBtn.Name = "CancelBtn";
            this.CancelBtn.Size = new System.Drawing.Size(75, 23);
            this.CancelBtn.TabIndex = 26;
            this.CancelBtn.Text = "Cancel";
            // 
            // Options
            // 
            this.AcceptButton = this.OKBtn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CancelBtn;
            this.ClientSize = new System.Drawing.Size(853, 365);
            this.Controls.Add(this.CancelBtn);
            this.Controls.Add(this.OKBtn);
            this.Controls.Add(this.RemoveBtn);
            this.Controls.Add(this.AddBtn);
            this.Controls.Add(this.KeyTB);
            this.Controls.Add(this.CustomKeysCLB);
            this.Controls.Add(this.BootRepairCB);
            this.Controls.Add(this.BootScanCB);
            this.Controls.Add(this.UpdateCB);
            this.Controls.Add(this.UninstallCB);
            this.Controls.Add(this.RunOnStartupCB);
            this.Controls.Add(this.IEHistoryCB);
            this.Controls.Add(this.FileExtensionsCB);
            this.Controls.Add(this.CompaniesCB);
            this.Controls.Add(this.UninstallScanCB);
            this.Controls.Add(this.DeepScanCB);
            this.Controls.Add(this.HtmlHelpCB);
            this.Controls.Add(this.HelpCB);
            this.Controls.Add(this.AppPathsCB);
            this.Controls.Add(this.FileTypeCB);
            this.Controls.Add(this.SharedDLLsCB);
            this.Controls.Add(this.ODBCCB);
            this.Controls.Add(this.FileExtCB);
            this.Controls.Add(this.InterfaceCB);
            this.Controls.Add(this.AppIDCB);
            this.Controls.Add(this.COMCB);
            this.Controls.Add(this.CLSIDCB);
            this.Controls.Add(this.CustomKeysLbl);
            this.Controls.Add(this.StartLbl);
            this.Controls.Add(this.ReviewSectionsLbl);
            this.Controls.Add(this.ScanSectionsLbl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Options";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "RegScrubXP - Options";
            this.Load += new System.EventHandler(this.Options_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        
        #endregion
    }
}

#pragma warning restore 1591
