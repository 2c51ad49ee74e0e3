namespace vision_csharp_prj
{
    partial class ListPatients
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
            this.gb_patients = new System.Windows.Forms.GroupBox();
            this.dgv_patients = new System.Windows.Forms.DataGridView();
            this.id_patient = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.surname = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.name_patient = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lastname = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bday = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.address = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.phone = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.button_edit_patient = new System.Windows.Forms.Button();
            this.gb_seances = new System.Windows.Forms.GroupBox();
            this.dgv_seances = new System.Windows.Forms.DataGridView();
            this.id_seance = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.date = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.desc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gb_pics = new System.Windows.Forms.GroupBox();
            this.flp_pics = new System.Windows.Forms.FlowLayoutPanel();
            this.gb_patients.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_patients)).BeginInit();
            this.gb_seances.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_seances)).BeginInit();
            this.gb_pics.SuspendLayout();
            this.SuspendLayout();
            // 
            // gb_patients
            // 
            this.gb_patients.Controls.Add(this.dgv_patients);
            this.gb_patients.Controls.Add(this.button_edit_patient);
            this.gb_patients.Location = new System.Drawing.Point(12, 12);
            this.gb_patients.Name = "gb_patients";
            this.gb_patients.Size = new System.Drawing.Size(876, 260);
            this.gb_patients.TabIndex = 0;
            this.gb_patients.TabStop = false;
            this.gb_patients.Text = "Пациенты";
            // 
            // dgv_patients
            // 
            this.dgv_patients.AllowUserToAddRows = false;
            this.dgv_patients.AllowUserToDeleteRows = false;
            this.dgv_patients.AllowUserToResizeRows = false;
            this.dgv_patients.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_patients.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.id_patient,
            this.surname,
            this.name_patient,
            this.lastname,
            this.bday,
            this.address,
            this.phone});
            this.dgv_patients.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_patients.MultiSelect = false;
            this.dgv_patients.Name = "dgv_patients";
            this.dgv_patients.ReadOnly = true;
            this.dgv_patients.RowHeadersVisible = false;
            this.dgv_patients.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_patients.TabIndex = 0;
            this.dgv_patients.CurrentCellChanged += new System.EventHandler(this.dgv_patients_CurrentCellChanged);
            // 
            // id_patient
            // 
            this.id_patient.HeaderText = "id";
            this.id_patient.Name = "id_patient";
            this.id_patient.ReadOnly = true;
            this.id_patient.Visible = false;
            this.id_patient.Width = 50;
            // 
            // surname
            // 
            this.surname.HeaderText = "Фамилия";
            this.surname.Name = "surname";
            this.surname.ReadOnly = true;
            this.surname.Width = 140;
            // 
            // name_patient
            // 
            this.name_patient.HeaderText = "Имя";
            this.name_patient.Name = "name_patient";
            this.name_patient.ReadOnly = true;
            this.name_patient.Width = 120;
            // 
            // lastname
            // 
            this.lastname.HeaderText = "Отчество";
            this.lastname.Name = "lastname";
            this.lastname.ReadOnly = true;
            this.lastname.Width = 140;
            // 
            // bday
            // 
            this.bday.HeaderText = "Дата рождения";
            this.bday.Name = "bday";
            this.bday.ReadOnly = true;
            this.bday.Width = 110;
            // 
            // address
            // 
            this.address.HeaderText = "Адрес";
            this.address.Name = "address";
            this.address.ReadOnly = true;
            this.address.Width = 200;
            // 
            // phone
            // 
            this.phone.HeaderText = "Телефон";
            this.phone.Name = "phone";
            this.phone.ReadOnly = true;
            this.phone.Width = 120;
            // 
            // button_edit_patient
            // 
            this.button_edit_patient.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.button_edit_patient.Name = "button_edit_patient";
            this.button_edit_patient.Size = new System.Drawing.Size(870, 30);
            this.button_edit_patient.TabIndex = 1;
            this.button_edit_patient.Text = "Редактировать пациента";
            this.button_edit_patient.UseVisualStyleBackColor = true;
            this.button_edit_patient.Click += new System.EventHandler(this.button_edit_patient_Click);
            // 
            // gb_seances
            // 
            this.gb_seances.Controls.Add(this.dgv_seances);
            this.gb_seances.Location = new System.Drawing.Point(12, 278);
            this.gb_seances.Name = "gb_seances";
            this.gb_seances.Size = new System.Drawing.Size(330, 310);
            this.gb_seances.TabIndex = 1;
            this.gb_seances.TabStop = false;
            this.gb_seances.Text = "Сеансы";
            // 
            // dgv_seances
            // 
            this.dgv_seances.AllowUserToAddRows = false;
            this.dgv_seances.AllowUserToDeleteRows = false;
            this.dgv_seances.AllowUserToResizeRows = false;
            this.dgv_seances.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_seances.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.id_seance,
            this.date,
            this.desc});
            this.dgv_seances.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_seances.MultiSelect = false;
            this.dgv_seances.Name = "dgv_seances";
            this.dgv_seances.ReadOnly = true;
            this.dgv_seances.RowHeadersVisible = false;
            this.dgv_seances.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_seances.TabIndex = 0;
            this.dgv_seances.CurrentCellChanged += new System.EventHandler(this.dgv_seances_CurrentCellChanged);
            // 
            // id_seance
            // 
            this.id_seance.HeaderText = "id";
            this.id_seance.Name = "id_seance";
            this.id_seance.ReadOnly = true;
            this.id_seance.Visible = false;
            this.id_seance.Width = 50;
            // 
            // date
            // 
            this.date.HeaderText = "Дата";
            this.date.Name = "date";
            this.date.ReadOnly = true;
            this.date.Width = 130;
            // 
            // desc
            // 
            this.desc.HeaderText = "Описание";
            this.desc.Name = "desc";
            this.desc.ReadOnly = true;
            this.desc.Width = 160;
            // 
            // gb_pics
            // 
            this.gb_pics.Controls.Add(this.flp_pics);
            this.gb_pics.Location = new System.Drawing.Point(348, 278);
            this.gb_pics.Name = "gb_pics";
            this.gb_pics.Size = new System.Drawing.Size(540, 310);
            this.gb_pics.TabIndex = 2;
            this.gb_pics.TabStop = false;
            this.gb_pics.Text = "Снимки";
            // 
            // flp_pics
            // 
            this.flp_pics.AutoScroll = true;
            this.flp_pics.BackColor = System.Drawing.Color.Bisque;
            this.flp_pics.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flp_pics.Name = "flp_pics";
            this.flp_pics.TabIndex = 0;
            // 
            // ListPatients
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 600);
            this.Controls.Add(this.gb_pics);
            this.Controls.Add(this.gb_seances);
            this.Controls.Add(this.gb_patients);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "ListPatients";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ListPatients";
            this.Load += new System.EventHandler(this.ListPatients_Load);
            this.gb_patients.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_patients)).EndInit();
            this.gb_seances.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_seances)).EndInit();
            this.gb_pics.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox gb_patients;
        private System.Windows.Forms.DataGridView dgv_patients;
        private System.Windows.Forms.DataGridViewTextBoxColumn id_patient;
        private System.Windows.Forms.DataGridViewTextBoxColumn surname;
        private System.Windows.Forms.DataGridViewTextBoxColumn name_patient;
        private System.Windows.Forms.DataGridViewTextBoxColumn lastname;
        private System.Windows.Forms.DataGridViewTextBoxColumn bday;
        private System.Windows.Forms.DataGridViewTextBoxColumn address;
        private System.Windows.Forms.DataGridViewTextBoxColumn phone;
        private System.Windows.Forms.Button button_edit_patient;
        private System.Windows.Forms.GroupBox gb_seances;
        private System.Windows.Forms.DataGridView dgv_seances;
        private System.Windows.Forms.DataGridViewTextBoxColumn id_seance;
        private System.Windows.Forms.DataGridViewTextBoxColumn date;
        private System.Windows.Forms.DataGridViewTextBoxColumn desc;
        private System.Windows.Forms.GroupBox gb_pics;
        private System.Windows.Forms.FlowLayoutPanel flp_pics;
    }
}
