#pragma warning disable 1591

namespace RegScrubXP {
    
    
    /// <summary>
    /// Restore
    /// </summary>
    public partial class Restore {
        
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
            this.ArchivesLbl = new System.Windows.Forms.Label();
            this.ArchivesLB = new System.Windows.Forms.ListBox();
            this.RestoreBtn = new System.Windows.Forms.Button();
            this.CloseBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // ArchivesLbl
            // 
            this.ArchivesLbl.AutoSize = true;
            this.ArchivesLbl.Location = new System.Drawing.Point(12, 12);
            this.ArchivesLbl.Name = "ArchivesLbl";
            this.ArchivesLbl.Text = "Repairs archived (date and time):";
            // 
            // ArchivesLB
            // 
            this.ArchivesLB.Location = new System.Drawing.Point(12, 36);
            this.ArchivesLB.Name = "ArchivesLB";
            this.ArchivesLB.Size = new System.Drawing.Size(300, 238);
            this.ArchivesLB.TabIndex = 0;
            // 
            // RestoreBtn
            // 
            this.RestoreBtn.Location = new System.Drawing.Point(156, 284);
            this.RestoreBtn.Name = "RestoreBtn";
            this.RestoreBtn.Size = new System.Drawing.Size(75, 23);
            this.RestoreBtn.TabIndex = 1;
            this.RestoreBtn.Text = "Restore";
            this.RestoreBtn.Click += new System.EventHandler(this.RestoreBtn_Click);
            // 
            // CloseBtn
            // 
            this.CloseBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CloseBtn.Location = new System.Drawing.Point(237, 284);
            this.CloseBtn.Name = "CloseBtn";
            this.CloseBtn.Size = new System.Drawing.Size(75, 23);
            this.CloseBtn.TabIndex = 2;
            this.CloseBtn.Text = "Close";
            // 
            // Restore
            // 
            this.CancelButton = this.CloseBtn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(324, 319);
            this.Controls.Add(this.CloseBtn);
            this.Controls.Add(this.RestoreBtn);
            this.Controls.Add(this.ArchivesLB);
            this.Controls.Add(this.ArchivesLbl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Restore";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "RegScrubXP - Restore";
            this.Load += new System.EventHandler(this.Restore_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        
        #endregion
    }
}

#pragma warning restore 1591
