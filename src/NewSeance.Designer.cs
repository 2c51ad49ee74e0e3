namespace vision_csharp_prj
{
    partial class NewSeance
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewSeance));
            this.comboBox_listPatients = new System.Windows.Forms.ComboBox();
            this.button_new_patient = new System.Windows.Forms.Button();
            this.description = new System.Windows.Forms.TextBox();
            this.button_new_seance = new System.Windows.Forms.Button();
            this.paletteGradient = new System.Windows.Forms.PictureBox();
            this.cadr = new System.Windows.Forms.PictureBox();
            this.groupBoxTablePoints = new System.Windows.Forms.GroupBox();
            this.clearTablePoints = new System.Windows.Forms.Button();
            this.tablePoints = new System.Windows.Forms.DataGridView();
            this.NumberPoint = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.X = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Y = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.T = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.R = new System.Windows.Forms.DataGridViewButtonColumn();
            this.initDevice = new System.Windows.Forms.Button();
            this.crossCheckBox = new System.Windows.Forms.CheckBox();
            this.visibleMaxTempPoint = new System.Windows.Forms.CheckBox();
            this.gp_cadr_manager = new System.Windows.Forms.GroupBox();
            this.select_palette = new System.Windows.Forms.ComboBox();
            this.makeFoto = new System.Windows.Forms.Button();
            this.visibleMinTempPoint = new System.Windows.Forms.CheckBox();
            this.flp_pics = new System.Windows.Forms.FlowLayoutPanel();
            this.groupBoxPics = new System.Windows.Forms.GroupBox();
            this.contextMenuForCadr = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addTemperaturePoint = new System.Windows.Forms.ToolStripMenuItem();
            this.timer_update_cadr = new System.Windows.Forms.Timer(this.components);
            this.gb_select_patient = new System.Windows.Forms.GroupBox();
            this.timer_draw_msg_cadr = new System.Windows.Forms.Timer(this.components);
            this.tpl_main = new System.Windows.Forms.TableLayoutPanel();
            this.tlp_left_side = new System.Windows.Forms.TableLayoutPanel();
            this.gp_detail_seance = new System.Windows.Forms.GroupBox();
            this.tlp_center = new System.Windows.Forms.TableLayoutPanel();
            this.tlp_cadr = new System.Windows.Forms.TableLayoutPanel();
            this.tlp_right_side = new System.Windows.Forms.TableLayoutPanel();
            this.gp_device_manager = new System.Windows.Forms.GroupBox();
            this.calibrationDevice = new System.Windows.Forms.Button();
            this.labelMaxTemp = new System.Windows.Forms.Label();
            this.controlCorrectTemp = new System.Windows.Forms.NumericUpDown();
            this.controlMaxTemp = new System.Windows.Forms.NumericUpDown();
            this.labelMinTemp = new System.Windows.Forms.Label();
            this.labelCorrectTemp = new System.Windows.Forms.Label();
            this.controlMinTemp = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.paletteGradient)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cadr)).BeginInit();
            this.groupBoxTablePoints.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tablePoints)).BeginInit();
            this.gp_cadr_manager.SuspendLayout();
            this.groupBoxPics.SuspendLayout();
            this.contextMenuForCadr.SuspendLayout();
            this.gb_select_patient.SuspendLayout();
            this.tpl_main.SuspendLayout();
            this.tlp_left_side.SuspendLayout();
            this.gp_detail_seance.SuspendLayout();
            this.tlp_center.SuspendLayout();
            this.tlp_cadr.SuspendLayout();
            this.tlp_right_side.SuspendLayout();
            this.gp_device_manager.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.controlCorrectTemp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.controlMaxTemp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.controlMinTemp)).BeginInit();
            this.SuspendLayout();
            // 
            // comboBox_listPatients
            // 
            this.comboBox_listPatients.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboBox_listPatients.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboBox_listPatients.DropDownWidth = 350;
            this.comboBox_listPatients.FormattingEnabled = true;
            this.comboBox_listPatients.Location = new System.Drawing.Point(4, 18);
            this.comboBox_listPatients.Name = "comboBox_listPatients";
            this.comboBox_listPatients.Size = new System.Drawing.Size(224, 21);
            this.comboBox_listPatients.TabIndex = 0;
            this.comboBox_listPatients.SelectedIndexChanged += new System.EventHandler(this.comboBox_listPatients_SelectedIndexChanged);
            this.comboBox_listPatients.TextUpdate += new System.EventHandler(this.comboBox_listPatients_TextUpdate);
            // 
            // button_new_patient
            // 
            this.button_new_patient.Location = new System.Drawing.Point(4, 43);
            this.button_new_patient.Name = "button_new_patient";
            this.button_new_patient.Size = new System.Drawing.Size(223, 23);
            this.button_new_patient.TabIndex = 1;
            this.button_new_patient.Text = "Добавить нового пациента";
            this.button_new_patient.UseVisualStyleBackColor = true;
            this.button_new_patient.Click += new System.EventHandler(this.button_new_patient_Click);
            // 
            // description
            // 
            this.description.Dock = System.Windows.Forms.DockStyle.Fill;
            this.description.Location = new System.Drawing.Point(2, 15);
            this.description.Multiline = true;
            this.description.Name = "description";
            this.description.Size = new System.Drawing.Size(228, 449);
            this.description.TabIndex = 3;
            // 
            // button_new_seance
            // 
            this.button_new_seance.Location = new System.Drawing.Point(3, 551);
            this.button_new_seance.Name = "button_new_seance";
            this.button_new_seance.Size = new System.Drawing.Size(230, 23);
            this.button_new_seance.TabIndex = 8;
            this.button_new_seance.Text = "Добавить сеанс";
            this.button_new_seance.UseVisualStyleBackColor = true;
            this.button_new_seance.Click += new System.EventHandler(this.button_new_seance_Click);
            // 
            // paletteGradient
            // 
            this.paletteGradient.BackColor = System.Drawing.Color.SandyBrown;
            this.paletteGradient.Dock = System.Windows.Forms.DockStyle.Fill;
            this.paletteGradient.Location = new System.Drawing.Point(538, 2);
            this.paletteGradient.Margin = new System.Windows.Forms.Padding(2);
            this.paletteGradient.Name = "paletteGradient";
            this.paletteGradient.Size = new System.Drawing.Size(19, 407);
            this.paletteGradient.TabIndex = 14;
            this.paletteGradient.TabStop = false;
            this.paletteGradient.Paint += new System.Windows.Forms.PaintEventHandler(this.paletteGradient_Paint);
            // 
            // cadr
            // 
            this.cadr.BackColor = System.Drawing.Color.White;
            this.cadr.Cursor = System.Windows.Forms.Cursors.Cross;
            this.cadr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cadr.Image = ((System.Drawing.Image)(resources.GetObject("cadr.Image")));
            this.cadr.Location = new System.Drawing.Point(2, 2);
            this.cadr.Margin = new System.Windows.Forms.Padding(2);
            this.cadr.Name = "cadr";
            this.cadr.Size = new System.Drawing.Size(532, 407);
            this.cadr.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.cadr.TabIndex = 13;
            this.cadr.TabStop = false;
            this.cadr.Paint += new System.Windows.Forms.PaintEventHandler(this.cadr_Paint);
            this.cadr.MouseMove += new System.Windows.Forms.MouseEventHandler(this.cadr_MouseMove);
            // 
            // groupBoxTablePoints
            // 
            this.groupBoxTablePoints.Controls.Add(this.clearTablePoints);
            this.groupBoxTablePoints.Controls.Add(this.tablePoints);
            this.groupBoxTablePoints.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxTablePoints.Location = new System.Drawing.Point(2, 2);
            this.groupBoxTablePoints.Margin = new System.Windows.Forms.Padding(2);
            this.groupBoxTablePoints.Name = "groupBoxTablePoints";
            this.groupBoxTablePoints.Padding = new System.Windows.Forms.Padding(2);
            this.groupBoxTablePoints.Size = new System.Drawing.Size(232, 295);
            this.groupBoxTablePoints.TabIndex = 21;
            this.groupBoxTablePoints.TabStop = false;
            this.groupBoxTablePoints.Text = "Точки в кадре";
            // 
            // clearTablePoints
            // 
            this.clearTablePoints.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.clearTablePoints.Location = new System.Drawing.Point(2, 268);
            this.clearTablePoints.Margin = new System.Windows.Forms.Padding(2);
            this.clearTablePoints.Name = "clearTablePoints";
            this.clearTablePoints.Size = new System.Drawing.Size(228, 25);
            this.clearTablePoints.TabIndex = 21;
            this.clearTablePoints.Text = "Очистить список";
            this.clearTablePoints.UseVisualStyleBackColor = true;
            this.clearTablePoints.Click += new System.EventHandler(this.clearTablePoints_Click);
            // 
            // tablePoints
            // 
            this.tablePoints.AllowUserToAddRows = false;
            this.tablePoints.AllowUserToResizeColumns = false;
            this.tablePoints.AllowUserToResizeRows = false;
            this.tablePoints.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.tablePoints.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.NumberPoint,
            this.X,
            this.Y,
            this.T,
            this.R});
            this.tablePoints.Cursor = System.Windows.Forms.Cursors.Default;
            this.tablePoints.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePoints.Location = new System.Drawing.Point(2, 15);
            this.tablePoints.Margin = new System.Windows.Forms.Padding(2);
            this.tablePoints.MultiSelect = false;
            this.tablePoints.Name = "tablePoints";
            this.tablePoints.ReadOnly = true;
            this.tablePoints.RowHeadersVisible = false;
            this.tablePoints.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.tablePoints.RowTemplate.Height = 24;
            this.tablePoints.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.tablePoints.Size = new System.Drawing.Size(228, 278);
            this.tablePoints.TabIndex = 19;
            this.tablePoints.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.tablePoints_CellClick);
            this.tablePoints.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.tablePoints_RowsRemoved);
            this.tablePoints.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.tablePoints_UserDeletingRow);
            // 
            // NumberPoint
            // 
            this.NumberPoint.HeaderText = "#";
            this.NumberPoint.Name = "NumberPoint";
            this.NumberPoint.ReadOnly = true;
            this.NumberPoint.Width = 50;
            // 
            // X
            // 
            this.X.HeaderText = "X";
            this.X.Name = "X";
            this.X.ReadOnly = true;
            this.X.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.X.Visible = false;
            this.X.Width = 50;
            // 
            // Y
            // 
            this.Y.HeaderText = "Y";
            this.Y.Name = "Y";
            this.Y.ReadOnly = true;
            this.Y.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Y.Visible = false;
            this.Y.Width = 50;
            // 
            // T
            // 
            this.T.HeaderText = "T";
            this.T.Name = "T";
            this.T.ReadOnly = true;
            this.T.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.T.Width = 75;
            // 
            // R
            // 
            this.R.HeaderText = "R";
            this.R.Name = "R";
            this.R.ReadOnly = true;
            this.R.Text = "Удалить";
            this.R.UseColumnTextForButtonValue = true;
            this.R.Width = 75;
            // 
            // initDevice
            // 
            this.initDevice.Dock = System.Windows.Forms.DockStyle.Top;
            this.initDevice.Enabled = false;
            this.initDevice.Location = new System.Drawing.Point(3, 551);
            this.initDevice.Name = "initDevice";
            this.initDevice.Size = new System.Drawing.Size(230, 23);
            this.initDevice.TabIndex = 24;
            this.initDevice.Text = "Инициализация устройства \r\n";
            this.initDevice.UseVisualStyleBackColor = true;
            this.initDevice.Click += new System.EventHandler(this.initDevice_Click);
            // 
            // crossCheckBox
            // 
            this.crossCheckBox.AutoSize = true;
            this.crossCheckBox.Location = new System.Drawing.Point(4, 17);
            this.crossCheckBox.Margin = new System.Windows.Forms.Padding(2);
            this.crossCheckBox.Name = "crossCheckBox";
            this.crossCheckBox.Size = new System.Drawing.Size(151, 17);
            this.crossCheckBox.TabIndex = 25;
            this.crossCheckBox.Text = "Отобразить центр кадра";
            this.crossCheckBox.UseVisualStyleBackColor = true;
            this.crossCheckBox.CheckedChanged += new System.EventHandler(this.crossCheckBox_CheckedChanged);
            // 
            // visibleMaxTempPoint
            // 
            this.visibleMaxTempPoint.AutoSize = true;
            this.visibleMaxTempPoint.Location = new System.Drawing.Point(4, 37);
            this.visibleMaxTempPoint.Margin = new System.Windows.Forms.Padding(2);
            this.visibleMaxTempPoint.Name = "visibleMaxTempPoint";
            this.visibleMaxTempPoint.Size = new System.Drawing.Size(185, 17);
            this.visibleMaxTempPoint.TabIndex = 26;
            this.visibleMaxTempPoint.Text = "Показать самую горячую точку";
            this.visibleMaxTempPoint.UseVisualStyleBackColor = true;
            this.visibleMaxTempPoint.CheckedChanged += new System.EventHandler(this.visibleMaxTempPoint_CheckedChanged);
            // 
            // gp_cadr_manager
            // 
            this.gp_cadr_manager.Controls.Add(this.select_palette);
            this.gp_cadr_manager.Controls.Add(this.makeFoto);
            this.gp_cadr_manager.Controls.Add(this.crossCheckBox);
            this.gp_cadr_manager.Controls.Add(this.visibleMinTempPoint);
            this.gp_cadr_manager.Controls.Add(this.visibleMaxTempPoint);
            this.gp_cadr_manager.Dock = System.Windows.Forms.DockStyle.Top;
            this.gp_cadr_manager.Enabled = false;
            this.gp_cadr_manager.Location = new System.Drawing.Point(2, 415);
            this.gp_cadr_manager.Margin = new System.Windows.Forms.Padding(2);
            this.gp_cadr_manager.Name = "gp_cadr_manager";
            this.gp_cadr_manager.Padding = new System.Windows.Forms.Padding(2);
            this.gp_cadr_manager.Size = new System.Drawing.Size(232, 130);
            this.gp_cadr_manager.TabIndex = 27;
            this.gp_cadr_manager.TabStop = false;
            this.gp_cadr_manager.Text = "Управление кадром";
            // 
            // select_palette
            // 
            this.select_palette.FormattingEnabled = true;
            this.select_palette.Location = new System.Drawing.Point(4, 80);
            this.select_palette.Margin = new System.Windows.Forms.Padding(2);
            this.select_palette.Name = "select_palette";
            this.select_palette.Size = new System.Drawing.Size(222, 21);
            this.select_palette.TabIndex = 28;
            this.select_palette.Text = "Выберите схему";
            this.select_palette.SelectedIndexChanged += new System.EventHandler(this.select_palette_SelectedIndexChanged);
            // 
            // makeFoto
            // 
            this.makeFoto.Location = new System.Drawing.Point(5, 102);
            this.makeFoto.Name = "makeFoto";
            this.makeFoto.Size = new System.Drawing.Size(220, 23);
            this.makeFoto.TabIndex = 27;
            this.makeFoto.Text = "Сделать снимок";
            this.makeFoto.UseVisualStyleBackColor = true;
            this.makeFoto.Click += new System.EventHandler(this.makeFoto_Click);
            // 
            // visibleMinTempPoint
            // 
            this.visibleMinTempPoint.AutoSize = true;
            this.visibleMinTempPoint.Location = new System.Drawing.Point(5, 58);
            this.visibleMinTempPoint.Margin = new System.Windows.Forms.Padding(2);
            this.visibleMinTempPoint.Name = "visibleMinTempPoint";
            this.visibleMinTempPoint.Size = new System.Drawing.Size(192, 17);
            this.visibleMinTempPoint.TabIndex = 29;
            this.visibleMinTempPoint.Text = "Показать самую холодную точку";
            this.visibleMinTempPoint.UseVisualStyleBackColor = true;
            // 
            // flp_pics
            // 
            this.flp_pics.AutoScroll = true;
            this.flp_pics.BackColor = System.Drawing.Color.Bisque;
            this.flp_pics.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flp_pics.Location = new System.Drawing.Point(2, 15);
            this.flp_pics.Margin = new System.Windows.Forms.Padding(2);
            this.flp_pics.Name = "flp_pics";
            this.flp_pics.Size = new System.Drawing.Size(555, 141);
            this.flp_pics.TabIndex = 28;
            // 
            // groupBoxPics
            // 
            this.groupBoxPics.Controls.Add(this.flp_pics);
            this.groupBoxPics.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxPics.Location = new System.Drawing.Point(2, 417);
            this.groupBoxPics.Margin = new System.Windows.Forms.Padding(2);
            this.groupBoxPics.Name = "groupBoxPics";
            this.groupBoxPics.Padding = new System.Windows.Forms.Padding(2);
            this.groupBoxPics.Size = new System.Drawing.Size(559, 158);
            this.groupBoxPics.TabIndex = 29;
            this.groupBoxPics.TabStop = false;
            this.groupBoxPics.Text = "Снимки";
            // 
            // contextMenuForCadr
            // 
            this.contextMenuForCadr.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuForCadr.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addTemperaturePoint});
            this.contextMenuForCadr.Name = "contextMenuStrip1";
            this.contextMenuForCadr.Size = new System.Drawing.Size(237, 26);
            this.contextMenuForCadr.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuForCadr_Opening);
            // 
            // addTemperaturePoint
            // 
            this.addTemperaturePoint.Name = "addTemperaturePoint";
            this.addTemperaturePoint.Size = new System.Drawing.Size(236, 22);
            this.addTemperaturePoint.Text = "Добавить точку температуры";
            this.addTemperaturePoint.Click += new System.EventHandler(this.addTemperaturePoint_Click);
            // 
            // timer_update_cadr
            // 
            this.timer_update_cadr.Interval = 170;
            this.timer_update_cadr.Tick += new System.EventHandler(this.timer_update_cadr_Tick);
            // 
            // gb_select_patient
            // 
            this.gb_select_patient.Controls.Add(this.button_new_patient);
            this.gb_select_patient.Controls.Add(this.comboBox_listPatients);
            this.gb_select_patient.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gb_select_patient.Location = new System.Drawing.Point(2, 2);
            this.gb_select_patient.Margin = new System.Windows.Forms.Padding(2);
            this.gb_select_patient.Name = "gb_select_patient";
            this.gb_select_patient.Padding = new System.Windows.Forms.Padding(2);
            this.gb_select_patient.Size = new System.Drawing.Size(232, 74);
            this.gb_select_patient.TabIndex = 0;
            this.gb_select_patient.TabStop = false;
            this.gb_select_patient.Text = "Выбор пациента";
            // 
            // timer_draw_msg_cadr
            // 
            this.timer_draw_msg_cadr.Interval = 8500;
            this.timer_draw_msg_cadr.Tick += new System.EventHandler(this.timer_draw_msg_cadr_Tick);
            // 
            // tpl_main
            // 
            this.tpl_main.ColumnCount = 3;
            this.tpl_main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 240F));
            this.tpl_main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tpl_main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 240F));
            this.tpl_main.Controls.Add(this.tlp_left_side, 0, 0);
            this.tpl_main.Controls.Add(this.tlp_center, 1, 0);
            this.tpl_main.Controls.Add(this.tlp_right_side, 2, 0);
            this.tpl_main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tpl_main.Location = new System.Drawing.Point(0, 0);
            this.tpl_main.Margin = new System.Windows.Forms.Padding(2);
            this.tpl_main.Name = "tpl_main";
            this.tpl_main.RowCount = 1;
            this.tpl_main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tpl_main.Size = new System.Drawing.Size(1047, 581);
            this.tpl_main.TabIndex = 30;
            // 
            // tlp_left_side
            // 
            this.tlp_left_side.ColumnCount = 1;
            this.tlp_left_side.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_left_side.Controls.Add(this.gb_select_patient, 0, 0);
            this.tlp_left_side.Controls.Add(this.button_new_seance, 0, 2);
            this.tlp_left_side.Controls.Add(this.gp_detail_seance, 0, 1);
            this.tlp_left_side.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_left_side.Location = new System.Drawing.Point(2, 2);
            this.tlp_left_side.Margin = new System.Windows.Forms.Padding(2);
            this.tlp_left_side.Name = "tlp_left_side";
            this.tlp_left_side.RowCount = 3;
            this.tlp_left_side.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 78F));
            this.tlp_left_side.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_left_side.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.tlp_left_side.Size = new System.Drawing.Size(236, 577);
            this.tlp_left_side.TabIndex = 32;
            // 
            // gp_detail_seance
            // 
            this.gp_detail_seance.Controls.Add(this.description);
            this.gp_detail_seance.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gp_detail_seance.Location = new System.Drawing.Point(2, 80);
            this.gp_detail_seance.Margin = new System.Windows.Forms.Padding(2);
            this.gp_detail_seance.Name = "gp_detail_seance";
            this.gp_detail_seance.Padding = new System.Windows.Forms.Padding(2);
            this.gp_detail_seance.Size = new System.Drawing.Size(232, 466);
            this.gp_detail_seance.TabIndex = 31;
            this.gp_detail_seance.TabStop = false;
            this.gp_detail_seance.Text = "Детали сеанса";
            // 
            // tlp_center
            // 
            this.tlp_center.ColumnCount = 1;
            this.tlp_center.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_center.Controls.Add(this.groupBoxPics, 0, 1);
            this.tlp_center.Controls.Add(this.tlp_cadr, 0, 0);
            this.tlp_center.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_center.Location = new System.Drawing.Point(242, 2);
            this.tlp_center.Margin = new System.Windows.Forms.Padding(2);
            this.tlp_center.Name = "tlp_center";
            this.tlp_center.RowCount = 2;
            this.tlp_center.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_center.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 162F));
            this.tlp_center.Size = new System.Drawing.Size(563, 577);
            this.tlp_center.TabIndex = 2;
            // 
            // tlp_cadr
            // 
            this.tlp_cadr.ColumnCount = 2;
            this.tlp_cadr.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_cadr.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tlp_cadr.Controls.Add(this.cadr, 0, 0);
            this.tlp_cadr.Controls.Add(this.paletteGradient, 1, 0);
            this.tlp_cadr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_cadr.Location = new System.Drawing.Point(2, 2);
            this.tlp_cadr.Margin = new System.Windows.Forms.Padding(2);
            this.tlp_cadr.Name = "tlp_cadr";
            this.tlp_cadr.RowCount = 1;
            this.tlp_cadr.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_cadr.Size = new System.Drawing.Size(559, 411);
            this.tlp_cadr.TabIndex = 30;
            // 
            // tlp_right_side
            // 
            this.tlp_right_side.ColumnCount = 1;
            this.tlp_right_side.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_right_side.Controls.Add(this.gp_device_manager, 0, 1);
            this.tlp_right_side.Controls.Add(this.initDevice, 0, 3);
            this.tlp_right_side.Controls.Add(this.groupBoxTablePoints, 0, 0);
            this.tlp_right_side.Controls.Add(this.gp_cadr_manager, 0, 2);
            this.tlp_right_side.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_right_side.Location = new System.Drawing.Point(809, 2);
            this.tlp_right_side.Margin = new System.Windows.Forms.Padding(2);
            this.tlp_right_side.Name = "tlp_right_side";
            this.tlp_right_side.RowCount = 4;
            this.tlp_right_side.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_right_side.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 114F));
            this.tlp_right_side.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 135F));
            this.tlp_right_side.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.tlp_right_side.Size = new System.Drawing.Size(236, 577);
            this.tlp_right_side.TabIndex = 3;
            // 
            // gp_device_manager
            // 
            this.gp_device_manager.Controls.Add(this.calibrationDevice);
            this.gp_device_manager.Controls.Add(this.labelMaxTemp);
            this.gp_device_manager.Controls.Add(this.controlCorrectTemp);
            this.gp_device_manager.Controls.Add(this.controlMaxTemp);
            this.gp_device_manager.Controls.Add(this.labelMinTemp);
            this.gp_device_manager.Controls.Add(this.labelCorrectTemp);
            this.gp_device_manager.Controls.Add(this.controlMinTemp);
            this.gp_device_manager.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gp_device_manager.Enabled = false;
            this.gp_device_manager.Location = new System.Drawing.Point(2, 301);
            this.gp_device_manager.Margin = new System.Windows.Forms.Padding(2);
            this.gp_device_manager.Name = "gp_device_manager";
            this.gp_device_manager.Padding = new System.Windows.Forms.Padding(2);
            this.gp_device_manager.Size = new System.Drawing.Size(232, 110);
            this.gp_device_manager.TabIndex = 31;
            this.gp_device_manager.TabStop = false;
            this.gp_device_manager.Text = "Управление тепловизором";
            // 
            // calibrationDevice
            // 
            this.calibrationDevice.Location = new System.Drawing.Point(4, 80);
            this.calibrationDevice.Margin = new System.Windows.Forms.Padding(2);
            this.calibrationDevice.Name = "calibrationDevice";
            this.calibrationDevice.Size = new System.Drawing.Size(222, 25);
            this.calibrationDevice.TabIndex = 32;
            this.calibrationDevice.Text = "Калибровка";
            this.calibrationDevice.UseVisualStyleBackColor = true;
            this.calibrationDevice.Click += new System.EventHandler(this.calibrationDevice_Click);
            // 
            // labelMaxTemp
            // 
            this.labelMaxTemp.AutoSize = true;
            this.labelMaxTemp.Location = new System.Drawing.Point(54, 60);
            this.labelMaxTemp.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelMaxTemp.Name = "labelMaxTemp";
            this.labelMaxTemp.Size = new System.Drawing.Size(155, 13);
            this.labelMaxTemp.TabIndex = 38;
            this.labelMaxTemp.Text = "Верхняя граница температур";
            // 
            // controlCorrectTemp
            // 
            this.controlCorrectTemp.DecimalPlaces = 1;
            this.controlCorrectTemp.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.controlCorrectTemp.Location = new System.Drawing.Point(4, 16);
            this.controlCorrectTemp.Margin = new System.Windows.Forms.Padding(2);
            this.controlCorrectTemp.Name = "controlCorrectTemp";
            this.controlCorrectTemp.Size = new System.Drawing.Size(45, 20);
            this.controlCorrectTemp.TabIndex = 33;
            this.controlCorrectTemp.ValueChanged += new System.EventHandler(this.controlCorrectTemp_ValueChanged);
            // 
            // controlMaxTemp
            // 
            this.controlMaxTemp.DecimalPlaces = 1;
            this.controlMaxTemp.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.controlMaxTemp.Location = new System.Drawing.Point(4, 58);
            this.controlMaxTemp.Margin = new System.Windows.Forms.Padding(2);
            this.controlMaxTemp.Name = "controlMaxTemp";
            this.controlMaxTemp.Size = new System.Drawing.Size(45, 20);
            this.controlMaxTemp.TabIndex = 36;
            this.controlMaxTemp.ValueChanged += new System.EventHandler(this.controlMaxTemp_ValueChanged);
            // 
            // labelMinTemp
            // 
            this.labelMinTemp.AutoSize = true;
            this.labelMinTemp.Location = new System.Drawing.Point(54, 39);
            this.labelMinTemp.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelMinTemp.Name = "labelMinTemp";
            this.labelMinTemp.Size = new System.Drawing.Size(153, 13);
            this.labelMinTemp.TabIndex = 37;
            this.labelMinTemp.Text = "Нижняя граница температур";
            // 
            // labelCorrectTemp
            // 
            this.labelCorrectTemp.AutoSize = true;
            this.labelCorrectTemp.Location = new System.Drawing.Point(54, 18);
            this.labelCorrectTemp.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelCorrectTemp.Name = "labelCorrectTemp";
            this.labelCorrectTemp.Size = new System.Drawing.Size(149, 13);
            this.labelCorrectTemp.TabIndex = 34;
            this.labelCorrectTemp.Text = "Кооретировка температуры";
            // 
            // controlMinTemp
            // 
            this.controlMinTemp.DecimalPlaces = 1;
            this.controlMinTemp.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.controlMinTemp.Location = new System.Drawing.Point(4, 37);
            this.controlMinTemp.Margin = new System.Windows.Forms.Padding(2);
            this.controlMinTemp.Name = "controlMinTemp";
            this.controlMinTemp.Size = new System.Drawing.Size(45, 20);
            this.controlMinTemp.TabIndex = 35;
            this.controlMinTemp.ValueChanged += new System.EventHandler(this.controlMinTemp_ValueChanged);
            // 
            // NewSeance
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1047, 581);
            this.Controls.Add(this.tpl_main);
            this.MaximumSize = new System.Drawing.Size(1063, 620);
            this.MinimumSize = new System.Drawing.Size(1063, 620);
            this.Name = "NewSeance";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "NewSeance";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.NewSeance_FormClosing);
            this.Load += new System.EventHandler(this.NewSeance_Load);
            this.SizeChanged += new System.EventHandler(this.NewSeance_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.paletteGradient)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cadr)).EndInit();
            this.groupBoxTablePoints.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tablePoints)).EndInit();
            this.gp_cadr_manager.ResumeLayout(false);
            this.gp_cadr_manager.PerformLayout();
            this.groupBoxPics.ResumeLayout(false);
            this.contextMenuForCadr.ResumeLayout(false);
            this.gb_select_patient.ResumeLayout(false);
            this.tpl_main.ResumeLayout(false);
            this.tlp_left_side.ResumeLayout(false);
            this.gp_detail_seance.ResumeLayout(false);
            this.gp_detail_seance.PerformLayout();
            this.tlp_center.ResumeLayout(false);
            this.tlp_cadr.ResumeLayout(false);
            this.tlp_right_side.ResumeLayout(false);
            this.gp_device_manager.ResumeLayout(false);
            this.gp_device_manager.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.controlCorrectTemp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.controlMaxTemp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.controlMinTemp)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.ComboBox comboBox_listPatients;
        private System.Windows.Forms.Button button_new_patient;
        private System.Windows.Forms.TextBox description;
        private System.Windows.Forms.Button button_new_seance;
        private System.Windows.Forms.PictureBox paletteGradient;
        private System.Windows.Forms.PictureBox cadr;
        private System.Windows.Forms.GroupBox groupBoxTablePoints;
        private System.Windows.Forms.Button clearTablePoints;
        private System.Windows.Forms.DataGridView tablePoints;
        private System.Windows.Forms.DataGridViewTextBoxColumn NumberPoint;
        private System.Windows.Forms.DataGridViewTextBoxColumn X;
        private System.Windows.Forms.DataGridViewTextBoxColumn Y;
        private System.Windows.Forms.DataGridViewTextBoxColumn T;
        private System.Windows.Forms.DataGridViewButtonColumn R;
        private System.Windows.Forms.Button initDevice;
        private System.Windows.Forms.CheckBox visibleMaxTempPoint;
        private System.Windows.Forms.CheckBox crossCheckBox;
        private System.Windows.Forms.GroupBox gp_cadr_manager;
        private System.Windows.Forms.Button makeFoto;
        private System.Windows.Forms.FlowLayoutPanel flp_pics;
        private System.Windows.Forms.GroupBox groupBoxPics;
        private System.Windows.Forms.ComboBox select_palette;
        private System.Windows.Forms.ContextMenuStrip contextMenuForCadr;
        private System.Windows.Forms.ToolStripMenuItem addTemperaturePoint;
        private System.Windows.Forms.Timer timer_update_cadr;
        private System.Windows.Forms.GroupBox gb_select_patient;
        private System.Windows.Forms.Timer timer_draw_msg_cadr;
        private System.Windows.Forms.TableLayoutPanel tpl_main;
        private System.Windows.Forms.GroupBox gp_detail_seance;
        private System.Windows.Forms.TableLayoutPanel tlp_center;
        private System.Windows.Forms.TableLayoutPanel tlp_cadr;
        private System.Windows.Forms.CheckBox visibleMinTempPoint;
        private System.Windows.Forms.TableLayoutPanel tlp_right_side;
        private System.Windows.Forms.TableLayoutPanel tlp_left_side;
        private System.Windows.Forms.GroupBox gp_device_manager;
        private System.Windows.Forms.Button calibrationDevice;
        private System.Windows.Forms.Label labelMaxTemp;
        private System.Windows.Forms.NumericUpDown controlCorrectTemp;
        private System.Windows.Forms.NumericUpDown controlMaxTemp;
        private System.Windows.Forms.Label labelMinTemp;
        private System.Windows.Forms.Label labelCorrectTemp;
        private System.Windows.Forms.NumericUpDown controlMinTemp;
    }
}
