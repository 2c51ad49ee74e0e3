namespace vision_csharp_prj
{
    partial class AboutUs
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
        private void InitializeComponent()
        {
            this.label_app_name = new System.Windows.Forms.Label();
            this.label_version = new System.Windows.Forms.Label();
            this.label_company = new System.Windows.Forms.Label();
            this.button_close = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label_app_name
            // 
            this.label_app_name.AutoSize = true;
            this.label_app_name.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label_app_name.Location = new System.Drawing.Point(20, 20);
            this.label_app_name.Name = "label_app_name";
            this.label_app_name.Size = new System.Drawing.Size(150, 29);
            this.label_app_name.TabIndex = 0;
            this.label_app_name.Text = "label_app_name";
            // 
            // label_version
            // 
            this.label_version.AutoSize = true;
            this.label_version.Location = new System.Drawing.Point(21, 60);
            this.label_version.Name = "label_version";
            this.label_version.Size = new System.Drawing.Size(72, 20);
            this.label_version.TabIndex = 1;
            this.label_version.Text = "Версия: ";
            // 
            // label_company
            // 
            this.label_company.Location = new System.Drawing.Point(21, 95);
            this.label_company.Name = "label_company";
            this.label_company.Size = new System.Drawing.Size(380, 80);
            this.label_company.TabIndex = 2;
            this.label_company.Text = "Программа для ведения пациентов клиники и проведения сеансов тепловизионного обследования.";
            // 
            // button_close
            // 
            this.button_close.Location = new System.Drawing.Point(291, 185);
            this.button_close.Name = "button_close";
            this.button_close.Size = new System.Drawing.Size(110, 32);
            this.button_close.TabIndex = 3;
            this.button_close.Text = "Закрыть";
            this.button_close.UseVisualStyleBackColor = true;
            this.button_close.Click += new System.EventHandler(this.button_close_Click);
            // 
            // AboutUs
            // 
            this.AcceptButton = this.button_close;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(421, 232);
            this.Controls.Add(this.button_close);
            this.Controls.Add(this.label_company);
            this.Controls.Add(this.label_version);
            this.Controls.Add(this.label_app_name);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutUs";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "AboutUs";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label_app_name;
        private System.Windows.Forms.Label label_version;
        private System.Windows.Forms.Label label_company;
        private System.Windows.Forms.Button button_close;
    }
}
