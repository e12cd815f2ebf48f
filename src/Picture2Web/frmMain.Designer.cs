namespace Picture2Web
{
    partial class frmMain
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.destinationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.forceCopyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.Main = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.helpAndSupportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.tmrClipboard = new System.Windows.Forms.Timer(this.components);
            this.Main.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolTip1
            // 
            this.toolTip1.IsBalloon = true;
            // 
            // destinationToolStripMenuItem
            // 
            this.destinationToolStripMenuItem.Name = "destinationToolStripMenuItem";
            this.destinationToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.destinationToolStripMenuItem.Text = "Settings";
            this.destinationToolStripMenuItem.Click += new System.EventHandler(this.destinationToolStripMenuItem_Click_1);
            // 
            // forceCopyToolStripMenuItem
            // 
            this.forceCopyToolStripMenuItem.Name = "forceCopyToolStripMenuItem";
            this.forceCopyToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.forceCopyToolStripMenuItem.Text = "Force Copy";
            this.forceCopyToolStripMenuItem.Click += new System.EventHandler(this.forceCopyToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(163, 22);
            this.toolStripMenuItem1.Text = "Close";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // Main
            // 
            this.Main.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpAndSupportToolStripMenuItem,
            this.destinationToolStripMenuItem,
            this.forceCopyToolStripMenuItem,
            this.toolStripMenuItem1});
            this.Main.Name = "Main";
            this.Main.ShowImageMargin = false;
            this.Main.Size = new System.Drawing.Size(164, 114);
            this.Main.Opening += new System.ComponentModel.CancelEventHandler(this.Main_Opening);
            // 
            // helpAndSupportToolStripMenuItem
            // 
            this.helpAndSupportToolStripMenuItem.Name = "helpAndSupportToolStripMenuItem";
            this.helpAndSupportToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.helpAndSupportToolStripMenuItem.Text = "Help and Support";
            this.helpAndSupportToolStripMenuItem.Click += new System.EventHandler(this.helpAndSupportToolStripMenuItem_Click);
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.ContextMenuStrip = this.Main;
            this.notifyIcon1.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon1.Icon")));
            this.notifyIcon1.Text = "Word to WordPress Double Click to Disable";
            this.notifyIcon1.Visible = true;
            this.notifyIcon1.BalloonTipClicked += new System.EventHandler(this.notifyIcon1_BalloonTipClicked);
            this.notifyIcon1.DoubleClick += new System.EventHandler(this.notifyIcon1_DoubleClick);
            this.notifyIcon1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon1_MouseDoubleClick);
            // 
            // tmrClipboard
            // 
            this.tmrClipboard.Enabled = true;
            this.tmrClipboard.Interval = 5000;
            this.tmrClipboard.Tick += new System.EventHandler(this.tmrClipboard_Tick);
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(311, 208);
            this.ControlBox = false;
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "frmMain";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Word to WordPress Settings";
            this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
            this.Activated += new System.EventHandler(this.Form1_Activated);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.Resize += new System.EventHandler(this.Form1_Resize);
            this.Main.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ToolStripMenuItem destinationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem forceCopyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ContextMenuStrip Main;
        private System.Windows.Forms.NotifyIcon notifyIcon1;
        private System.Windows.Forms.Timer tmrClipboard;
        private System.Windows.Forms.ToolStripMenuItem helpAndSupportToolStripMenuItem;
    }
}
