#pragma warning disable 1591

namespace RegScrubXP {
    
    
    /// <summary>
    /// Form1
    /// </summary>
    public partial class Form1 {
        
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.listView1 = new System.Windows.Forms.ListView();
            this.Section = new System.Windows.Forms.ColumnHeader();
            this.Key = new System.Windows.Forms.ColumnHeader();
            this.Problem = new System.Windows.Forms.ColumnHeader();
            this.DisplyTimeThread = new System.ComponentModel.BackgroundWorker();
            this.ProblemsLbl = new System.Windows.Forms.Label();
            this.ScanThd = new System.ComponentModel.BackgroundWorker();
            this.ReviewThd = new System.ComponentModel.BackgroundWorker();
            this.HelpLbl = new System.Windows.Forms.Label();
            this.ExclusionsLbl = new System.Windows.Forms.Label();
            this.OptionsLbl = new System.Windows.Forms.Label();
            this.DeleteLbl = new System.Windows.Forms.Label();
            this.RegEditLbl = new System.Windows.Forms.Label();
            this.AddLbl = new System.Windows.Forms.Label();
            this.ExitLbl = new System.Windows.Forms.Label();
            this.ScanLbl = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.ReviewLbl = new System.Windows.Forms.Label();
            this.ScanRepairLbl = new System.Windows.Forms.Label();
            this.RestoreLbl = new System.Windows.Forms.Label();
            this.SelectAllLbl = new System.Windows.Forms.Label();
            this.SelectNoneLbl = new System.Windows.Forms.Label();
            this.ScanningLbl = new System.Windows.Forms.Label();
            this.UpdateLbl = new System.Windows.Forms.Label();
            this.DeleteThd = new System.ComponentModel.BackgroundWorker();
            this.MinimizeLbl = new System.Windows.Forms.Label();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.label1 = new System.Windows.Forms.Label();
            this.FLbl = new System.Windows.Forms.Label();
            this.KLbl = new System.Windows.Forms.Label();
            this.TimeLbl = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // listView1
            // 
            this.listView1.BackColor = System.Drawing.Color.White;
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.Section,
            this.Key,
            this.Problem});
            this.listView1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listView1.FullRowSelect = true;
            this.listView1.GridLines = true;
            this.listView1.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listView1.Location = new System.Drawing.Point(24, 115);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(1153, 640);
            this.listView1.TabIndex = 3;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            // 
            // Section
            // 
            this.Section.Text = "Section";
            this.Section.Width = 85;
            // 
            // Key
            // 
            this.Key.Text = "Key";
            this.Key.Width = 641;
            // 
            // Problem
            // 
            this.Problem.Text = "Problem";
            this.Problem.Width = 406;
            // 
            // DisplyTimeThread
            // 
            this.DisplyTimeThread.WorkerReportsProgress = true;
            this.DisplyTimeThread.DoWork += new System.ComponentModel.DoWorkEventHandler(this.DisplyTimeThread_DoWork);
            this.DisplyTimeThread.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.DisplyTimeThread_ProgressChanged);
            // 
            // ProblemsLbl
            // 
            this.ProblemsLbl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(102)))), ((int)(((byte)(123)))));
            this.ProblemsLbl.Font = new System.Drawing.Font("Times New Roman", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ProblemsLbl.ForeColor = System.Drawing.Color.White;
            this.ProblemsLbl.Location = new System.Drawing.Point(1078, 39);
            this.ProblemsLbl.Name = "ProblemsLbl";
            this.ProblemsLbl.Size = new System.Drawing.Size(107, 23);
            this.ProblemsLbl.TabIndex = 21;
            this.ProblemsLbl.Text = "0";
            // 
            // ScanThd
            // 
            this.ScanThd.WorkerReportsProgress = true;
            this.ScanThd.DoWork += new System.ComponentModel.DoWorkEventHandler(this.ScanThd_DoWork);
            this.ScanThd.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.ScanThd_RunWorkerCompleted);
            this.ScanThd.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.ScanThd_ProgressChanged);
            // 
            // ReviewThd
            // 
            this.ReviewThd.WorkerReportsProgress = true;
            this.ReviewThd.DoWork += new System.ComponentModel.DoWorkEventHandler(this.ReviewThd_DoWork);
            this.ReviewThd.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.ReviewThd_RunWorkerCompleted);
            this.ReviewThd.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.ReviewThd_ProgressChanged);
            // 
            // HelpLbl
            // 
            this.HelpLbl.AutoSize = true;
            this.HelpLbl.BackColor = System.Drawing.Color.Transparent;
            this.HelpLbl.Cursor = System.Windows.Forms.Cursors.Hand;
            this.HelpLbl.Font = new System.Drawing.Font("Times New Roman", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.HelpLbl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(193)))), ((int)(((byte)(178)))), ((int)(((byte)(153)))));
            this.HelpLbl.Location = new System.Drawing.Point(426, 87);
            this.HelpLbl.Name = "HelpLbl";
            this.HelpLbl.Size = new System.Drawing.Size(52, 24);
            this.HelpLbl.TabIndex = 23;
            this.HelpLbl.Text = "Help";
            this.HelpLbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.HelpLbl.MouseDown += new System.Windows.Forms.MouseEventHandler(this.HelpLbl_MouseDown);
            // 
            // ExclusionsLbl
            // 
            this.ExclusionsLbl.AutoSize = true;
            this.ExclusionsLbl.BackColor = System.Drawing.Color.Transparent;
            this.ExclusionsLbl.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ExclusionsLbl.Font = new System.Drawing.Font("Times New Roman", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ExclusionsLbl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(193)))), ((int)(((byte)(178)))), ((int)(((byte)(153)))));
            this.ExclusionsLbl.Location = new System.Drawing.Point(114, 87);
            this.ExclusionsLbl.Name = "ExclusionsLbl";
            this.ExclusionsLbl.Size = new System.Drawing.Size(103, 24);
            this.ExclusionsLbl.TabIndex = 26;
            this.ExclusionsLbl.Text = "Exclusions";
            this.ExclusionsLbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ExclusionsLbl.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ExclusionsLbl_MouseDown);
            // 
            // OptionsLbl
            // 
            this.OptionsLbl.AutoSize = true;
            this.OptionsLbl.BackColor = System.Drawing.Color.Transparent;
            this.OptionsLbl.Cursor = System.Windows.Forms.Cursors.Hand;
            this.OptionsLbl.Font = new System.Drawing.Font("Times New Roman", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.OptionsLbl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(193)))), ((int)(((byte)(178)))), ((int)(((byte)(153)))));
            this.OptionsLbl.Location = new System.Drawing.Point(232, 87);
            this.OptionsLbl.Name = "OptionsLbl";
            this.OptionsLbl.Size = new System.Drawing.Size(79, 24);
            this.OptionsLbl.TabIndex = 27;
            this.OptionsLbl.Text = "Options";
            this.OptionsLbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.OptionsLbl.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OptionsLbl_MouseDown);
            // 
            // DeleteLbl
            // 
            this.DeleteLbl.AutoSize = true;
            this.DeleteLbl.BackColor = System.Drawing.Color.Transparent;
            this.DeleteLbl.Cursor = System.Windows.Forms.Cursors.Hand;
            this.DeleteLbl.Font = new System.Drawing.Font("Times New Roman", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DeleteLbl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(193)))), ((int)(((byte)(178)))), ((int)(((byte)(153)))));
            this.DeleteLbl.Location = new System.Drawing.Point(303, 767);
            this.DeleteLbl.Name = "DeleteLbl";
            this.DeleteLbl.Size = new System.Drawing.Size(266, 24);
            this.DeleteLbl.TabIndex = 28;
            this.DeleteLbl.Text = "Repair Selected Keys\\Values";
            this.DeleteLbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.DeleteLbl.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DeleteLbl_MouseDown);
            // 
            // RegEditLbl
            // 
            this.RegEditLbl.AutoSize = true;
            this.RegEditLbl.BackColor = System.Drawing.Color.Transparent;
            this.RegEditLbl.Cursor = System.Windows.Forms.Cursors.Hand;
            this.RegEditLbl.Font = new System.Drawing.Font("Times New Roman", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RegEditLbl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(193)))), ((int)(((byte)(178)))), ((int)(((byte)(153)))));
            this.RegEditLbl.Location = new System.Drawing.Point(327, 87);
            this.RegEditLbl.Name = "RegEditLbl";
            this.RegEditLbl.Size = new System.Drawing.Size(83, 24);
            this.RegEditLbl.TabIndex = 29;
            this.RegEditLbl.Text = "RegEdit";
            this.RegEditLbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.RegEditLbl.MouseDown += new System.Windows.Forms.MouseEventHandler(this.RegEditLbl_MouseDown);
            // 
            // AddLbl
            // 
            this.AddLbl.AutoSize = true;
            this.AddLbl.BackColor = System.Drawing.Color.Transparent;
            this.AddLbl.Cursor = System.Windows.Forms.Cursors.Hand;
            this.AddLbl.Font = new System.Drawing.Font("Times New Roman", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AddLbl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(193)))), ((int)(((byte)(178)))), ((int)(((byte)(153)))));
            this.AddLbl.Location = new System.Drawing.Point(605, 767);
            this.AddLbl.Name = "AddLbl";
            this.AddLbl.Size = new System.Drawing.Size(168, 24);
            this.AddLbl.TabIndex = 30;
            this.AddLbl.Text = "Add to Exclusions";
            this.AddLbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.AddLbl.MouseDown += new System.Windows.Forms.MouseEventHandler(this.AddLbl_MouseDown);
            // 
            // ExitLbl
            // 
            this.ExitLbl.AutoSize = true;
            this.ExitLbl.BackColor = System.Drawing.Color.Transparent;
            this.ExitLbl.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ExitLbl.Font = new System.Drawing.Font("Times New Roman", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ExitLbl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(193)))), ((int)(((byte)(178)))), ((int)(((byte)(153)))));
            this.ExitLbl.Location = new System.Drawing.Point(1138, 767);
            this.ExitLbl.Name = "ExitLbl";
            this.ExitLbl.Size = new System.Drawing.Size(46, 24);
            this.ExitLbl.TabIndex = 31;
            this.ExitLbl.Text = "Exit";
            this.ExitLbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ExitLbl.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ExitLbl_MouseDown);
            // 
            // ScanLbl
            // 
            this.ScanLbl.AutoSize = true;
            this.ScanLbl.BackColor = System.Drawing.Color.Transparent;
            this.ScanLbl.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ScanLbl.Font = new System.Drawing.Font("Times New Roman", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ScanLbl.ForeColor = System.Drawing.Color.White;
            this.ScanLbl.Location = new System.Drawing.Point(633, 39);
            this.ScanLbl.Name = "ScanLbl";
            this.ScanLbl.Size = new System.Drawing.Size(286, 24);
            this.ScanLbl.TabIndex = 32;
            this.ScanLbl.Text = "Scan the Registry for Problems";
            this.ScanLbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ScanLbl.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ScanLbl_MouseDown);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Font = new System.Drawing.Font("Times New Roman", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(193)))), ((int)(((byte)(178)))), ((int)(((byte)(153)))));
            this.label10.Location = new System.Drawing.Point(980, 39);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(101, 24);
            this.label10.TabIndex = 33;
            this.label10.Text = "Problems:";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ReviewLbl
            // 
            this.ReviewLbl.AutoSize = true;
            this.ReviewLbl.BackColor = System.Drawing.Color.Transparent;
            this.ReviewLbl.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ReviewLbl.Font = new System.Drawing.Font("Times New Roman", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ReviewLbl.ForeColor = System.Drawing.Color.White;
            this.ReviewLbl.Location = new System.Drawing.Point(632, 63);
            this.ReviewLbl.Name = "ReviewLbl";
            this.ReviewLbl.Size = new System.Drawing.Size(428, 24);
            this.ReviewLbl.TabIndex = 34;
            this.ReviewLbl.Text = "Review Registry Sections (for Advanced Users)";
            this.ReviewLbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ReviewLbl.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ReviewLbl_MouseDown);
            // 
            // ScanRepairLbl
            // 
            this.ScanRepairLbl.AutoSize = true;
            this.ScanRepairLbl.BackColor = System.Drawing.Color.Transparent;
            this.ScanRepairLbl.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ScanRepairLbl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(193)))), ((int)(((byte)(178)))), ((int)(((byte)(153)))));
            this.ScanRepairLbl.Location = new System.Drawing.Point(632, 93);
            this.ScanRepairLbl.Name = "ScanRepairLbl";
            this.ScanRepairLbl.Size = new System.Drawing.Size(72, 14);
            this.ScanRepairLbl.TabIndex = 35;
            this.ScanRepairLbl.Text = "Scanning:";
            this.ScanRepairLbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // RestoreLbl
            // 
            this.RestoreLbl.AutoSize = true;
            this.RestoreLbl.BackColor = System.Drawing.Color.Transparent;
            this.RestoreLbl.Cursor = System.Windows.Forms.Cursors.Hand;
            this.RestoreLbl.Font = new System.Drawing.Font("Times New Roman", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RestoreLbl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(193)))), ((int)(((byte)(178)))), ((int)(((byte)(153)))));
            this.RestoreLbl.Location = new System.Drawing.Point(19, 87);
            this.RestoreLbl.Name = "RestoreLbl";
            this.RestoreLbl.Size = new System.Drawing.Size(79, 24);
            this.RestoreLbl.TabIndex = 36;
            this.RestoreLbl.Text = "Restore";
            this.RestoreLbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.RestoreLbl.MouseDown += new System.Windows.Forms.MouseEventHandler(this.RestoreLbl_MouseDown);
            // 
            // SelectAllLbl
            // 
            this.SelectAllLbl.AutoSize = true;
            this.SelectAllLbl.BackColor = System.Drawing.Color.Transparent;
            this.SelectAllLbl.Cursor = System.Windows.Forms.Cursors.Hand;
            this.SelectAllLbl.Font = new System.Drawing.Font("Times New Roman", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SelectAllLbl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(193)))), ((int)(((byte)(178)))), ((int)(((byte)(153)))));
            this.SelectAllLbl.Location = new System.Drawing.Point(19, 767);
            this.SelectAllLbl.Name = "SelectAllLbl";
            this.SelectAllLbl.Size = new System.Drawing.Size(94, 24);
            this.SelectAllLbl.TabIndex = 25;
            this.SelectAllLbl.Text = "Select All";
            this.SelectAllLbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.SelectAllLbl.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SelectAllLbl_MouseDown);
            // 
            // SelectNoneLbl
            // 
            this.SelectNoneLbl.AutoSize = true;
            this.SelectNoneLbl.BackColor = System.Drawing.Color.Transparent;
            this.SelectNoneLbl.Cursor = System.Windows.Forms.Cursors.Hand;
            this.SelectNoneLbl.Font = new System.Drawing.Font("Times New Roman", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SelectNoneLbl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(193)))), ((int)(((byte)(178)))), ((int)(((byte)(153)))));
            this.SelectNoneLbl.Location = new System.Drawing.Point(150, 767);
            this.SelectNoneLbl.Name = "SelectNoneLbl";
            this.SelectNoneLbl.Size = new System.Drawing.Size(116, 24);
            this.SelectNoneLbl.TabIndex = 24;
            this.SelectNoneLbl.Text = "Select None";
            this.SelectNoneLbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.SelectNoneLbl.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SelectNoneLbl_MouseDown);
            // 
            // ScanningLbl
            // 
            this.ScanningLbl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(102)))), ((int)(((byte)(123)))));
            this.ScanningLbl.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ScanningLbl.ForeColor = System.Drawing.Color.Gainsboro;
            this.ScanningLbl.Location = new System.Drawing.Point(706, 93);
            this.ScanningLbl.Name = "ScanningLbl";
            this.ScanningLbl.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ScanningLbl.Size = new System.Drawing.Size(471, 14);
            this.ScanningLbl.TabIndex = 22;
            this.ScanningLbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // UpdateLbl
            // 
            this.UpdateLbl.AutoSize = true;
            this.UpdateLbl.BackColor = System.Drawing.Color.Transparent;
            this.UpdateLbl.Cursor = System.Windows.Forms.Cursors.Hand;
            this.UpdateLbl.Font = new System.Drawing.Font("Times New Roman", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.UpdateLbl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(193)))), ((int)(((byte)(178)))), ((int)(((byte)(153)))));
            this.UpdateLbl.Location = new System.Drawing.Point(494, 87);
            this.UpdateLbl.Name = "UpdateLbl";
            this.UpdateLbl.Size = new System.Drawing.Size(75, 24);
            this.UpdateLbl.TabIndex = 38;
            this.UpdateLbl.Text = "Update";
            this.UpdateLbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.UpdateLbl.MouseDown += new System.Windows.Forms.MouseEventHandler(this.UpdateLbl_MouseDown);
            // 
            // DeleteThd
            // 
            this.DeleteThd.WorkerReportsProgress = true;
            this.DeleteThd.WorkerSupportsCancellation = true;
            this.DeleteThd.DoWork += new System.ComponentModel.DoWorkEventHandler(this.DeleteThd_DoWork);
            this.DeleteThd.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.DeleteThd_RunWorkerCompleted);
            this.DeleteThd.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.DeleteThd_ProgressChanged);
            // 
            // MinimizeLbl
            // 
            this.MinimizeLbl.BackColor = System.Drawing.Color.Transparent;
            this.MinimizeLbl.Cursor = System.Windows.Forms.Cursors.Hand;
            this.MinimizeLbl.Image = ((System.Drawing.Image)(resources.GetObject("MinimizeLbl.Image")));
            this.MinimizeLbl.Location = new System.Drawing.Point(1168, 10);
            this.MinimizeLbl.Name = "MinimizeLbl";
            this.MinimizeLbl.Size = new System.Drawing.Size(21, 21);
            this.MinimizeLbl.TabIndex = 40;
            this.MinimizeLbl.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MinimizeLbl_MouseDown);
            // 
            // linkLabel1
            // 
            this.linkLabel1.ActiveLinkColor = System.Drawing.Color.Transparent;
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.BackColor = System.Drawing.Color.Transparent;
            this.linkLabel1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.linkLabel1.Font = new System.Drawing.Font("Times New Roman", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkLabel1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(193)))), ((int)(((byte)(178)))), ((int)(((byte)(153)))));
            this.linkLabel1.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.linkLabel1.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(193)))), ((int)(((byte)(178)))), ((int)(((byte)(153)))));
            this.linkLabel1.Location = new System.Drawing.Point(987, 767);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(101, 24);
            this.linkLabel1.TabIndex = 41;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "E-mail me";
            this.linkLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.linkLabel1.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(193)))), ((int)(((byte)(178)))), ((int)(((byte)(153)))));
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Times New Roman", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(193)))), ((int)(((byte)(178)))), ((int)(((byte)(153)))));
            this.label1.Location = new System.Drawing.Point(809, 767);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(84, 24);
            this.label1.TabIndex = 42;
            this.label1.Text = "Browse:";
            // 
            // FLbl
            // 
            this.FLbl.AutoSize = true;
            this.FLbl.BackColor = System.Drawing.Color.Transparent;
            this.FLbl.Cursor = System.Windows.Forms.Cursors.Hand;
            this.FLbl.Font = new System.Drawing.Font("Times New Roman", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FLbl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(193)))), ((int)(((byte)(178)))), ((int)(((byte)(153)))));
            this.FLbl.Location = new System.Drawing.Point(889, 767);
            this.FLbl.Name = "FLbl";
            this.FLbl.Size = new System.Drawing.Size(24, 24);
            this.FLbl.TabIndex = 42;
            this.FLbl.Text = "F";
            this.FLbl.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FLbl_MouseDown);
            // 
            // KLbl
            // 
            this.KLbl.AutoSize = true;
            this.KLbl.BackColor = System.Drawing.Color.Transparent;
            this.KLbl.Cursor = System.Windows.Forms.Cursors.Hand;
            this.KLbl.Font = new System.Drawing.Font("Times New Roman", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.KLbl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(193)))), ((int)(((byte)(178)))), ((int)(((byte)(153)))));
            this.KLbl.Location = new System.Drawing.Point(920, 767);
            this.KLbl.Name = "KLbl";
            this.KLbl.Size = new System.Drawing.Size(27, 24);
            this.KLbl.TabIndex = 42;
            this.KLbl.Text = "K";
            this.KLbl.MouseDown += new System.Windows.Forms.MouseEventHandler(this.KLbl_MouseDown);
            // 
            // TimeLbl
            // 
            this.TimeLbl.AutoSize = true;
            this.TimeLbl.BackColor = System.Drawing.Color.Transparent;
            this.TimeLbl.Cursor = System.Windows.Forms.Cursors.Default;
            this.TimeLbl.Font = new System.Drawing.Font("Times New Roman", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TimeLbl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(193)))), ((int)(((byte)(178)))), ((int)(((byte)(153)))));
            this.TimeLbl.Location = new System.Drawing.Point(633, 15);
            this.TimeLbl.Name = "TimeLbl";
            this.TimeLbl.Size = new System.Drawing.Size(0, 24);
            this.TimeLbl.TabIndex = 38;
            this.TimeLbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Highlight;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new System.Drawing.Size(1200, 800);
            this.Controls.Add(this.KLbl);
            this.Controls.Add(this.FLbl);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.linkLabel1);
            this.Controls.Add(this.MinimizeLbl);
            this.Controls.Add(this.AddLbl);
            this.Controls.Add(this.HelpLbl);
            this.Controls.Add(this.DeleteLbl);
            this.Controls.Add(this.SelectNoneLbl);
            this.Controls.Add(this.SelectAllLbl);
            this.Controls.Add(this.ScanLbl);
            this.Controls.Add(this.ReviewLbl);
            this.Controls.Add(this.ExitLbl);
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.RegEditLbl);
            this.Controls.Add(this.OptionsLbl);
            this.Controls.Add(this.ExclusionsLbl);
            this.Controls.Add(this.RestoreLbl);
            this.Controls.Add(this.ScanRepairLbl);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.ScanningLbl);
            this.Controls.Add(this.ProblemsLbl);
            this.Controls.Add(this.TimeLbl);
            this.Controls.Add(this.UpdateLbl);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "RegScrubXP - Version 5.1";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        
        #endregion
    }
}

#pragma warning restore 1591
