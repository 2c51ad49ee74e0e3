using System;

namespace vision_csharp_prj
{
    partial class MainWindow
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainWindow));
            this.button_data_users = new System.Windows.Forms.Button();
            this.button_new_seance = new System.Windows.Forms.Button();
            this.button_about = new System.Windows.Forms.Button();
            this.button_foto = new System.Windows.Forms.Button();
            this.button_auth_org = new System.Windows.Forms.Button();
            this.login = new System.Windows.Forms.TextBox();
            this.password = new System.Windows.Forms.TextBox();
            this.label_login = new System.Windows.Forms.Label();
            this.label_version = new System.Windows.Forms.Label();
            this.button_close = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // button_data_users
            // 
            this.button_data_users.BackColor = System.Drawing.Color.Transparent;
            this.button_data_users.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button_data_users.FlatAppearance.BorderSize = 0;
            this.button_data_users.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_data_users.Image = ((System.Drawing.Image)(resources.GetObject("button_data_users.Image")));
            this.button_data_users.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.button_data_users.Location = new System.Drawing.Point(25, 295);
            this.button_data_users.Margin = new System.Windows.Forms.Padding(15);
            this.button_data_users.Name = "button_data_users";
            this.button_data_users.Size = new System.Drawing.Size(120, 146);
            this.button_data_users.TabIndex = 0;
            this.button_data_users.Text = "Данные пациентов";
            this.button_data_users.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.button_data_users.UseVisualStyleBackColor = false;
            this.button_data_users.Visible = false;
            this.button_data_users.Click += new System.EventHandler(this.button_data_users_Click);
            // 
            // button_new_seance
            // 
            this.button_new_seance.BackColor = System.Drawing.Color.Transparent;
            this.button_new_seance.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.button_new_seance.FlatAppearance.BorderSize = 0;
            this.button_new_seance.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_new_seance.Image = ((System.Drawing.Image)(resources.GetObject("button_new_seance.Image")));
            this.button_new_seance.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.button_new_seance.Location = new System.Drawing.Point(174, 295);
            this.button_new_seance.Margin = new System.Windows.Forms.Padding(15);
            this.button_new_seance.Name = "button_new_seance";
            this.button_new_seance.Size = new System.Drawing.Size(120, 146);
            this.button_new_seance.TabIndex = 1;
            this.button_new_seance.Text = "Новый сеанс";
            this.button_new_seance.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.button_new_seance.UseVisualStyleBackColor = false;
            this.button_new_seance.Visible = false;
            this.button_new_seance.Click += new System.EventHandler(this.button_new_seance_Click);
            // 
            // button_about
            // 
            this.button_about.BackColor = System.Drawing.Color.Transparent;
            this.button_about.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.button_about.FlatAppearance.BorderSize = 0;
            this.button_about.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_about.Image = ((System.Drawing.Image)(resources.GetObject("button_about.Image")));
            this.button_about.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.button_about.Location = new System.Drawing.Point(474, 295);
            this.button_about.Margin = new System.Windows.Forms.Padding(15);
            this.button_about.Name = "button_about";
            this.button_about.Size = new System.Drawing.Size(120, 146);
            this.button_about.TabIndex = 2;
            this.button_about.Text = "О компании";
            this.button_about.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.button_about.UseVisualStyleBackColor = false;
            this.button_about.Visible = false;
            this.button_about.Click += new System.EventHandler(this.button_about_Click);
            // 
            // button_foto
            // 
            this.button_foto.BackColor = System.Drawing.Color.Transparent;
            this.button_foto.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.button_foto.FlatAppearance.BorderSize = 0;
            this.button_foto.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_foto.Image = ((System.Drawing.Image)(resources.GetObject("button_foto.Image")));
            this.button_foto.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.button_foto.Location = new System.Drawing.Point(324, 295);
            this.button_foto.Margin = new System.Windows.Forms.Padding(15);
            this.button_foto.Name = "button_foto";
            this.button_foto.Size = new System.Drawing.Size(120, 146);
            this.button_foto.TabIndex = 3;
            this.button_foto.Text = "Папка со снимками";
            this.button_foto.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.button_foto.UseVisualStyleBackColor = false;
            this.button_foto.Visible = false;
            this.button_foto.Click += new System.EventHandler(this.button_foto_Click);
            // 
            // button_auth_org
            // 
            this.button_auth_org.BackColor = System.Drawing.Color.SpringGreen;
            this.button_auth_org.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_auth_org.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.button_auth_org.Location = new System.Drawing.Point(213, 237);
            this.button_auth_org.Margin = new System.Windows.Forms.Padding(15);
            this.button_auth_org.Name = "button_auth_org";
            this.button_auth_org.Size = new System.Drawing.Size(192, 49);
            this.button_auth_org.TabIndex = 4;
            this.button_auth_org.Text = "Войти";
            this.button_auth_org.UseVisualStyleBackColor = false;
            this.button_auth_org.Click += new System.EventHandler(this.button_auth_org_Click);
            // 
            // login
            // 
            this.login.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.login.Location = new System.Drawing.Point(213, 151);
            this.login.Margin = new System.Windows.Forms.Padding(15);
            this.login.Name = "login";
            this.login.Size = new System.Drawing.Size(192, 30);
            this.login.TabIndex = 5;
            this.login.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.login.Enter += new System.EventHandler(this.login_Enter);
            this.login.KeyDown += new System.Windows.Forms.KeyEventHandler(this.login_textBox_KeyDown);
            // 
            // password
            // 
            this.password.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.password.Location = new System.Drawing.Point(213, 194);
            this.password.Margin = new System.Windows.Forms.Padding(15);
            this.password.Name = "password";
            this.password.PasswordChar = '*';
            this.password.Size = new System.Drawing.Size(192, 30);
            this.password.TabIndex = 6;
            this.password.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.password.Enter += new System.EventHandler(this.password_Enter);
            this.password.KeyDown += new System.Windows.Forms.KeyEventHandler(this.password_textBox_KeyDown);
            // 
            // label_login
            // 
            this.label_login.AutoSize = true;
            this.label_login.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label_login.Location = new System.Drawing.Point(21, 61);
            this.label_login.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_login.Name = "label_login";
            this.label_login.Size = new System.Drawing.Size(88, 20);
            this.label_login.TabIndex = 0;
            this.label_login.Text = "label_login";
            this.label_login.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label_login.Visible = false;
            // 
            // label_version
            // 
            this.label_version.AutoSize = true;
            this.label_version.Location = new System.Drawing.Point(21, 26);
            this.label_version.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_version.Name = "label_version";
            this.label_version.Size = new System.Drawing.Size(72, 20);
            this.label_version.TabIndex = 2;
            this.label_version.Text = "Версия: ";
            this.label_version.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // button_close
            // 
            this.button_close.BackColor = System.Drawing.Color.Transparent;
            this.button_close.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.button_close.FlatAppearance.BorderSize = 0;
            this.button_close.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_close.Image = global::vision_csharp_prj.Properties.Resources.btn_img_close;
            this.button_close.Location = new System.Drawing.Point(531, 24);
            this.button_close.Margin = new System.Windows.Forms.Padding(15);
            this.button_close.Name = "button_close";
            this.button_close.Size = new System.Drawing.Size(64, 64);
            this.button_close.TabIndex = 7;
            this.button_close.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.button_close.UseVisualStyleBackColor = false;
            this.button_close.Click += new System.EventHandler(this.button_close_Click);
            // 
            // MainWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.BackgroundImage = global::vision_csharp_prj.Properties.Resources.mini_logo;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ClientSize = new System.Drawing.Size(619, 468);
            this.Controls.Add(this.button_close);
            this.Controls.Add(this.label_login);
            this.Controls.Add(this.button_auth_org);
            this.Controls.Add(this.label_version);
            this.Controls.Add(this.button_foto);
            this.Controls.Add(this.password);
            this.Controls.Add(this.login);
            this.Controls.Add(this.button_about);
            this.Controls.Add(this.button_new_seance);
            this.Controls.Add(this.button_data_users);
            this.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "MainWindow";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MainWindow";
            this.Load += new System.EventHandler(this.MainWindow_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Button button_data_users;
        private System.Windows.Forms.Button button_new_seance;
        private System.Windows.Forms.Button button_about;
        private System.Windows.Forms.Button button_foto;
        private System.Windows.Forms.Button button_auth_org;
        private System.Windows.Forms.TextBox login;
        private System.Windows.Forms.TextBox password;
        private System.Windows.Forms.Label label_login;
        private System.Windows.Forms.Label label_version;
        private System.Windows.Forms.Button button_close;
    }
}
