namespace Last_Posts
{
    partial class Settings_and_Config
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.labelSite = new System.Windows.Forms.Label();
            this.textBoxSite = new System.Windows.Forms.TextBox();
            this.labelLoginUrl = new System.Windows.Forms.Label();
            this.textBoxLoginUrl = new System.Windows.Forms.TextBox();
            this.buttonSave = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelSite
            // 
            this.labelSite.AutoSize = true;
            this.labelSite.Location = new System.Drawing.Point(12, 15);
            this.labelSite.Name = "labelSite";
            this.labelSite.Text = "Forum address (ending in /):";
            // 
            // textBoxSite
            // 
            this.textBoxSite.Location = new System.Drawing.Point(12, 33);
            this.textBoxSite.Name = "textBoxSite";
            this.textBoxSite.Size = new System.Drawing.Size(300, 20);
            this.textBoxSite.TabIndex = 0;
            // 
            // labelLoginUrl
            // 
            this.labelLoginUrl.AutoSize = true;
            this.labelLoginUrl.Location = new System.Drawing.Point(12, 63);
            this.labelLoginUrl.Name = "labelLoginUrl";
            this.labelLoginUrl.Text = "Login page:";
            // 
            // textBoxLoginUrl
            // 
            this.textBoxLoginUrl.Location = new System.Drawing.Point(12, 81);
            this.textBoxLoginUrl.Name = "textBoxLoginUrl";
            this.textBoxLoginUrl.Size = new System.Drawing.Size(300, 20);
            this.textBoxLoginUrl.TabIndex = 1;
            // 
            // buttonSave
            // 
            this.buttonSave.Location = new System.Drawing.Point(156, 115);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(75, 23);
            this.buttonSave.TabIndex = 2;
            this.buttonSave.Text = "Save";
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(237, 115);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 3;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // Settings_and_Config
            // 
            this.AcceptButton = this.buttonSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(324, 150);
            this.Controls.Add(this.labelSite);
            this.Controls.Add(this.textBoxSite);
            this.Controls.Add(this.labelLoginUrl);
            this.Controls.Add(this.textBoxLoginUrl);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "Settings_and_Config";
            this.Text = "Configure";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelSite;
        private System.Windows.Forms.TextBox textBoxSite;
        private System.Windows.Forms.Label labelLoginUrl;
        private System.Windows.Forms.TextBox textBoxLoginUrl;
        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.Button buttonCancel;
    }
}
