namespace vision_csharp_prj
{
    partial class AddEditPatient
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
            this.label_surname = new System.Windows.Forms.Label();
            this.surname = new System.Windows.Forms.TextBox();
            this.label_name = new System.Windows.Forms.Label();
            this.name = new System.Windows.Forms.TextBox();
            this.label_lastname = new System.Windows.Forms.Label();
            this.lastname = new System.Windows.Forms.TextBox();
            this.label_bday = new System.Windows.Forms.Label();
            this.bday = new System.Windows.Forms.DateTimePicker();
            this.label_address = new System.Windows.Forms.Label();
            this.address = new System.Windows.Forms.TextBox();
            this.label_phone = new System.Windows.Forms.Label();
            this.phone = new System.Windows.Forms.TextBox();
            this.button_save = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label_surname
            // 
            this.label_surname.AutoSize = true;
            this.label_surname.Location = new System.Drawing.Point(12, 18);
            this.label_surname.Name = "label_surname";
            this.label_surname.Size = new System.Drawing.Size(120, 20);
            this.label_surname.TabIndex = 0;
            this.label_surname.Text = "Фамилия";
            // 
            // surname
            // 
            this.surname.Location = new System.Drawing.Point(150, 15);
            this.surname.Name = "surname";
            this.surname.Size = new System.Drawing.Size(260, 26);
            this.surname.TabIndex = 1;
            // 
            // label_name
            // 
            this.label_name.AutoSize = true;
            this.label_name.Location = new System.Drawing.Point(12, 58);
            this.label_name.Name = "label_name";
            this.label_name.Size = new System.Drawing.Size(120, 20);
            this.label_name.TabIndex = 2;
            this.label_name.Text = "Имя";
            // 
            // name
            // 
            this.name.Location = new System.Drawing.Point(150, 55);
            this.name.Name = "name";
            this.name.Size = new System.Drawing.Size(260, 26);
            this.name.TabIndex = 3;
            // 
            // label_lastname
            // 
            this.label_lastname.AutoSize = true;
            this.label_lastname.Location = new System.Drawing.Point(12, 98);
            this.label_lastname.Name = "label_lastname";
            this.label_lastname.Size = new System.Drawing.Size(120, 20);
            this.label_lastname.TabIndex = 4;
            this.label_lastname.Text = "Отчество";
            // 
            // lastname
            // 
            this.lastname.Location = new System.Drawing.Point(150, 95);
            this.lastname.Name = "lastname";
            this.lastname.Size = new System.Drawing.Size(260, 26);
            this.lastname.TabIndex = 5;
            // 
            // label_bday
            // 
            this.label_bday.AutoSize = true;
            this.label_bday.Location = new System.Drawing.Point(12, 138);
            this.label_bday.Name = "label_bday";
            this.label_bday.Size = new System.Drawing.Size(120, 20);
            this.label_bday.TabIndex = 6;
            this.label_bday.Text = "Дата рождения";
            // 
            // bday
            // 
            this.bday.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.bday.Location = new System.Drawing.Point(150, 135);
            this.bday.Name = "bday";
            this.bday.Size = new System.Drawing.Size(260, 26);
            this.bday.TabIndex = 7;
            // 
            // label_address
            // 
            this.label_address.AutoSize = true;
            this.label_address.Location = new System.Drawing.Point(12, 178);
            this.label_address.Name = "label_address";
            this.label_address.Size = new System.Drawing.Size(120, 20);
            this.label_address.TabIndex = 8;
            this.label_address.Text = "Адрес";
            // 
            // address
            // 
            this.address.Location = new System.Drawing.Point(150, 175);
            this.address.Name = "address";
            this.address.Size = new System.Drawing.Size(260, 26);
            this.address.TabIndex = 9;
            // 
            // label_phone
            // 
            this.label_phone.AutoSize = true;
            this.label_phone.Location = new System.Drawing.Point(12, 218);
            this.label_phone.Name = "label_phone";
            this.label_phone.Size = new System.Drawing.Size(120, 20);
            this.label_phone.TabIndex = 10;
            this.label_phone.Text = "Телефон";
            // 
            // phone
            // 
            this.phone.Location = new System.Drawing.Point(150, 215);
            this.phone.Name = "phone";
            this.phone.Size = new System.Drawing.Size(260, 26);
            this.phone.TabIndex = 11;
            // 
            // button_save
            // 
            this.button_save.Location = new System.Drawing.Point(270, 255);
            this.button_save.Name = "button_save";
            this.button_save.Size = new System.Drawing.Size(140, 32);
            this.button_save.TabIndex = 12;
            this.button_save.Text = "Сохранить";
            this.button_save.UseVisualStyleBackColor = true;
            this.button_save.Click += new System.EventHandler(this.button_save_Click);
            // 
            // AddEditPatient
            // 
            this.AcceptButton = this.button_save;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(428, 302);
            this.Controls.Add(this.button_save);
            this.Controls.Add(this.surname);
            this.Controls.Add(this.label_surname);
            this.Controls.Add(this.name);
            this.Controls.Add(this.label_name);
            this.Controls.Add(this.lastname);
            this.Controls.Add(this.label_lastname);
            this.Controls.Add(this.bday);
            this.Controls.Add(this.label_bday);
            this.Controls.Add(this.address);
            this.Controls.Add(this.label_address);
            this.Controls.Add(this.phone);
            this.Controls.Add(this.label_phone);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddEditPatient";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "AddEditPatient";
            this.Load += new System.EventHandler(this.AddEditPatient_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label_surname;
        private System.Windows.Forms.TextBox surname;
        private System.Windows.Forms.Label label_name;
        private System.Windows.Forms.TextBox name;
        private System.Windows.Forms.Label label_lastname;
        private System.Windows.Forms.TextBox lastname;
        private System.Windows.Forms.Label label_bday;
        private System.Windows.Forms.DateTimePicker bday;
        private System.Windows.Forms.Label label_address;
        private System.Windows.Forms.TextBox address;
        private System.Windows.Forms.Label label_phone;
        private System.Windows.Forms.TextBox phone;
        private System.Windows.Forms.Button button_save;
    }
}
