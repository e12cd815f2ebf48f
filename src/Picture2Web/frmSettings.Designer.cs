namespace Picture2Web
{
    partial class frmSettings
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
            this.lblWordPressURL1 = new System.Windows.Forms.Label();
            this.txtWordPressURL1 = new System.Windows.Forms.TextBox();
            this.lblWordPressActivation1 = new System.Windows.Forms.Label();
            this.txtWordPressActivation1 = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblWordPressURL1
            // 
            this.lblWordPressURL1.AutoSize = true;
            this.lblWordPressURL1.Location = new System.Drawing.Point(12, 15);
            this.lblWordPressURL1.Name = "lblWordPressURL1";
            this.lblWordPressURL1.Size = new System.Drawing.Size(89, 16);
            this.lblWordPressURL1.TabIndex = 0;
            this.lblWordPressURL1.Text = "Blog address";
            // 
            // txtWordPressURL1
            // 
            this.txtWordPressURL1.Location = new System.Drawing.Point(128, 12);
            this.txtWordPressURL1.Name = "txtWordPressURL1";
            this.txtWordPressURL1.Size = new System.Drawing.Size(260, 22);
            this.txtWordPressURL1.TabIndex = 1;
            // 
            // lblWordPressActivation1
            // 
            this.lblWordPressActivation1.AutoSize = true;
            this.lblWordPressActivation1.Location = new System.Drawing.Point(12, 47);
            this.lblWordPressActivation1.Name = "lblWordPressActivation1";
            this.lblWordPressActivation1.Size = new System.Drawing.Size(104, 16);
            this.lblWordPressActivation1.TabIndex = 2;
            this.lblWordPressActivation1.Text = "Activation code";
            // 
            // txtWordPressActivation1
            // 
            this.txtWordPressActivation1.Location = new System.Drawing.Point(128, 44);
            this.txtWordPressActivation1.Name = "txtWordPressActivation1";
            this.txtWordPressActivation1.Size = new System.Drawing.Size(260, 22);
            this.txtWordPressActivation1.TabIndex = 3;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(232, 80);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 26);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(313, 80);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 26);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmSettings
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(400, 118);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtWordPressActivation1);
            this.Controls.Add(this.lblWordPressActivation1);
            this.Controls.Add(this.txtWordPressURL1);
            this.Controls.Add(this.lblWordPressURL1);
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSettings";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Word to WordPress Settings";
            this.Load += new System.EventHandler(this.frmSettings_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblWordPressURL1;
        private System.Windows.Forms.TextBox txtWordPressURL1;
        private System.Windows.Forms.Label lblWordPressActivation1;
        private System.Windows.Forms.TextBox txtWordPressActivation1;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
