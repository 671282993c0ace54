namespace EvleLor.ManagerForms
{
    partial class ManagerTables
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
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ManagerTables));
            this.menu_btn = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.table_dgv = new System.Windows.Forms.DataGridView();
            this.confirm_btn = new System.Windows.Forms.Button();
            this.tables_lstbx = new System.Windows.Forms.ListBox();
            this.label3 = new System.Windows.Forms.Label();
            this.recordFilter_cbobx = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.next_btn = new System.Windows.Forms.Button();
            this.prev_btn = new System.Windows.Forms.Button();
            this.first_btn = new System.Windows.Forms.Button();
            this.last_btn = new System.Windows.Forms.Button();
            this.page_lbl = new System.Windows.Forms.Label();
            this.tRecords_lbl = new System.Windows.Forms.Label();
            this.sort_lstbx1 = new System.Windows.Forms.ListBox();
            this.label2 = new System.Windows.Forms.Label();
            this.filter_lstbx1 = new System.Windows.Forms.ListBox();
            this.label4 = new System.Windows.Forms.Label();
            this.asc_chkbx = new System.Windows.Forms.CheckBox();
            this.sortClear_btn = new System.Windows.Forms.Button();
            this.filterClear_btn = new System.Windows.Forms.Button();
            this.filterAll_btn = new System.Windows.Forms.Button();
            this.update_ny_btn = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.table_dgv)).BeginInit();
            this.SuspendLayout();
            // 
            // menu_btn
            // 
            this.menu_btn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("menu_btn.BackgroundImage")));
            this.menu_btn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.menu_btn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.menu_btn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.menu_btn.Location = new System.Drawing.Point(-1, 6);
            this.menu_btn.Name = "menu_btn";
            this.menu_btn.Size = new System.Drawing.Size(56, 58);
            this.menu_btn.TabIndex = 4;
            this.menu_btn.UseVisualStyleBackColor = true;
            this.menu_btn.Click += new System.EventHandler(this.menu_btn_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(157)))), ((int)(((byte)(157)))));
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(159, -1);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(888, 57);
            this.pictureBox1.TabIndex = 137;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.DoubleClick += new System.EventHandler(this.pictureBox1_DoubleClick);
            // 
            // table_dgv
            // 
            this.table_dgv.AllowUserToAddRows = false;
            this.table_dgv.AllowUserToDeleteRows = false;
            this.table_dgv.AllowUserToOrderColumns = true;
            this.table_dgv.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.table_dgv.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.table_dgv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.table_dgv.Location = new System.Drawing.Point(126, 67);
            this.table_dgv.Name = "table_dgv";
            this.table_dgv.ReadOnly = true;
            this.table_dgv.Size = new System.Drawing.Size(947, 270);
            this.table_dgv.TabIndex = 151;
            this.table_dgv.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.table_dgv_CellMouseClick);
            // 
            // confirm_btn
            // 
            this.confirm_btn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("confirm_btn.BackgroundImage")));
            this.confirm_btn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.confirm_btn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.confirm_btn.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.confirm_btn.Location = new System.Drawing.Point(655, 426);
            this.confirm_btn.Name = "confirm_btn";
            this.confirm_btn.Size = new System.Drawing.Size(155, 49);
            this.confirm_btn.TabIndex = 152;
            this.confirm_btn.Text = "Confirm";
            this.confirm_btn.UseVisualStyleBackColor = true;
            this.confirm_btn.Click += new System.EventHandler(this.confirm_btn_Click);
            // 
            // tables_lstbx
            // 
            this.tables_lstbx.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tables_lstbx.FormattingEnabled = true;
            this.tables_lstbx.ItemHeight = 25;
            this.tables_lstbx.Location = new System.Drawing.Point(128, 371);
            this.tables_lstbx.Name = "tables_lstbx";
            this.tables_lstbx.ScrollAlwaysVisible = true;
            this.tables_lstbx.Size = new System.Drawing.Size(163, 104);
            this.tables_lstbx.TabIndex = 154;
            this.tables_lstbx.SelectedIndexChanged += new System.EventHandler(this.tables_lstbx_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Segoe UI", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(123, 340);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(144, 35);
            this.label3.TabIndex = 153;
            this.label3.Text = "Table Select";
            // 
            // recordFilter_cbobx
            // 
            this.recordFilter_cbobx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.recordFilter_cbobx.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.recordFilter_cbobx.FormattingEnabled = true;
            this.recordFilter_cbobx.Items.AddRange(new object[] {
            "All",
            "10",
            "25",
            "50",
            "100"});
            this.recordFilter_cbobx.Location = new System.Drawing.Point(655, 391);
            this.recordFilter_cbobx.Name = "recordFilter_cbobx";
            this.recordFilter_cbobx.Size = new System.Drawing.Size(155, 36);
            this.recordFilter_cbobx.TabIndex = 155;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Segoe UI", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(650, 360);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(207, 35);
            this.label1.TabIndex = 156;
            this.label1.Text = "Records Per Page";
            // 
            // next_btn
            // 
            this.next_btn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("next_btn.BackgroundImage")));
            this.next_btn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.next_btn.FlatAppearance.BorderSize = 0;
            this.next_btn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.next_btn.Location = new System.Drawing.Point(964, 435);
            this.next_btn.Name = "next_btn";
            this.next_btn.Size = new System.Drawing.Size(50, 40);
            this.next_btn.TabIndex = 159;
            this.next_btn.UseVisualStyleBackColor = true;
            this.next_btn.Click += new System.EventHandler(this.next_btn_Click);
            // 
            // prev_btn
            // 
            this.prev_btn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("prev_btn.BackgroundImage")));
            this.prev_btn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.prev_btn.FlatAppearance.BorderSize = 0;
            this.prev_btn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.prev_btn.Location = new System.Drawing.Point(901, 435);
            this.prev_btn.Name = "prev_btn";
            this.prev_btn.Size = new System.Drawing.Size(50, 40);
            this.prev_btn.TabIndex = 158;
            this.prev_btn.UseVisualStyleBackColor = true;
            this.prev_btn.Click += new System.EventHandler(this.prev_btn_Click);
            // 
            // first_btn
            // 
            this.first_btn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("first_btn.BackgroundImage")));
            this.first_btn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.first_btn.FlatAppearance.BorderSize = 0;
            this.first_btn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.first_btn.Font = new System.Drawing.Font("Microsoft New Tai Lue", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.first_btn.Location = new System.Drawing.Point(841, 435);
            this.first_btn.Name = "first_btn";
            this.first_btn.Size = new System.Drawing.Size(50, 40);
            this.first_btn.TabIndex = 157;
            this.first_btn.UseVisualStyleBackColor = true;
            this.first_btn.Click += new System.EventHandler(this.first_btn_Click);
            // 
            // last_btn
            // 
            this.last_btn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("last_btn.BackgroundImage")));
            this.last_btn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.last_btn.FlatAppearance.BorderSize = 0;
            this.last_btn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.last_btn.Location = new System.Drawing.Point(1025, 435);
            this.last_btn.Name = "last_btn";
            this.last_btn.Size = new System.Drawing.Size(50, 40);
            this.last_btn.TabIndex = 160;
            this.last_btn.UseVisualStyleBackColor = true;
            this.last_btn.Click += new System.EventHandler(this.last_btn_Click);
            // 
            // page_lbl
            // 
            this.page_lbl.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.page_lbl.Font = new System.Drawing.Font("Segoe UI", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.page_lbl.ForeColor = System.Drawing.Color.White;
            this.page_lbl.Location = new System.Drawing.Point(820, 367);
            this.page_lbl.Name = "page_lbl";
            this.page_lbl.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.page_lbl.Size = new System.Drawing.Size(253, 28);
            this.page_lbl.TabIndex = 161;
            this.page_lbl.Text = "Page 1 / 1";
            this.page_lbl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tRecords_lbl
            // 
            this.tRecords_lbl.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.tRecords_lbl.Font = new System.Drawing.Font("Segoe UI", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tRecords_lbl.ForeColor = System.Drawing.Color.White;
            this.tRecords_lbl.Location = new System.Drawing.Point(834, 395);
            this.tRecords_lbl.Name = "tRecords_lbl";
            this.tRecords_lbl.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tRecords_lbl.Size = new System.Drawing.Size(242, 28);
            this.tRecords_lbl.TabIndex = 162;
            this.tRecords_lbl.Text = "Total Records : 0";
            this.tRecords_lbl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // sort_lstbx1
            // 
            this.sort_lstbx1.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sort_lstbx1.FormattingEnabled = true;
            this.sort_lstbx1.ItemHeight = 25;
            this.sort_lstbx1.Location = new System.Drawing.Point(466, 371);
            this.sort_lstbx1.Name = "sort_lstbx1";
            this.sort_lstbx1.ScrollAlwaysVisible = true;
            this.sort_lstbx1.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
            this.sort_lstbx1.Size = new System.Drawing.Size(163, 104);
            this.sort_lstbx1.TabIndex = 164;
            this.sort_lstbx1.SelectedIndexChanged += new System.EventHandler(this.sort_lstbx1_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Segoe UI", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(461, 340);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(93, 35);
            this.label2.TabIndex = 163;
            this.label2.Text = "Sort By";
            // 
            // filter_lstbx1
            // 
            this.filter_lstbx1.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.filter_lstbx1.FormattingEnabled = true;
            this.filter_lstbx1.ItemHeight = 25;
            this.filter_lstbx1.Location = new System.Drawing.Point(297, 371);
            this.filter_lstbx1.Name = "filter_lstbx1";
            this.filter_lstbx1.ScrollAlwaysVisible = true;
            this.filter_lstbx1.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
            this.filter_lstbx1.Size = new System.Drawing.Size(163, 104);
            this.filter_lstbx1.TabIndex = 166;
            this.filter_lstbx1.SelectedIndexChanged += new System.EventHandler(this.filter_lstbx_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Segoe UI", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label4.Location = new System.Drawing.Point(292, 340);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(173, 35);
            this.label4.TabIndex = 165;
            this.label4.Text = "Filter Columns";
            // 
            // asc_chkbx
            // 
            this.asc_chkbx.AutoSize = true;
            this.asc_chkbx.Checked = true;
            this.asc_chkbx.CheckState = System.Windows.Forms.CheckState.Checked;
            this.asc_chkbx.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.asc_chkbx.ForeColor = System.Drawing.Color.White;
            this.asc_chkbx.Location = new System.Drawing.Point(556, 348);
            this.asc_chkbx.Name = "asc_chkbx";
            this.asc_chkbx.Size = new System.Drawing.Size(94, 23);
            this.asc_chkbx.TabIndex = 167;
            this.asc_chkbx.Text = "Ascending";
            this.asc_chkbx.UseVisualStyleBackColor = true;
            // 
            // sortClear_btn
            // 
            this.sortClear_btn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("sortClear_btn.BackgroundImage")));
            this.sortClear_btn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.sortClear_btn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.sortClear_btn.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sortClear_btn.Location = new System.Drawing.Point(575, 478);
            this.sortClear_btn.Name = "sortClear_btn";
            this.sortClear_btn.Size = new System.Drawing.Size(54, 32);
            this.sortClear_btn.TabIndex = 169;
            this.sortClear_btn.Text = "Clear";
            this.sortClear_btn.UseVisualStyleBackColor = true;
            this.sortClear_btn.Click += new System.EventHandler(this.sortClear_btn_Click);
            // 
            // filterClear_btn
            // 
            this.filterClear_btn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("filterClear_btn.BackgroundImage")));
            this.filterClear_btn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.filterClear_btn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.filterClear_btn.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.filterClear_btn.Location = new System.Drawing.Point(406, 478);
            this.filterClear_btn.Name = "filterClear_btn";
            this.filterClear_btn.Size = new System.Drawing.Size(54, 32);
            this.filterClear_btn.TabIndex = 171;
            this.filterClear_btn.Text = "Clear";
            this.filterClear_btn.UseVisualStyleBackColor = true;
            this.filterClear_btn.Click += new System.EventHandler(this.filterClear_btn_Click);
            // 
            // filterAll_btn
            // 
            this.filterAll_btn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("filterAll_btn.BackgroundImage")));
            this.filterAll_btn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.filterAll_btn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.filterAll_btn.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.filterAll_btn.Location = new System.Drawing.Point(346, 478);
            this.filterAll_btn.Name = "filterAll_btn";
            this.filterAll_btn.Size = new System.Drawing.Size(54, 32);
            this.filterAll_btn.TabIndex = 172;
            this.filterAll_btn.Text = "All";
            this.filterAll_btn.UseVisualStyleBackColor = true;
            this.filterAll_btn.Click += new System.EventHandler(this.filterAll_btn_Click);
            // 
            // update_ny_btn
            // 
            this.update_ny_btn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("update_ny_btn.BackgroundImage")));
            this.update_ny_btn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.update_ny_btn.FlatAppearance.BorderSize = 0;
            this.update_ny_btn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.update_ny_btn.Font = new System.Drawing.Font("Segoe UI", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.update_ny_btn.ForeColor = System.Drawing.Color.Black;
            this.update_ny_btn.Location = new System.Drawing.Point(13, 266);
            this.update_ny_btn.Margin = new System.Windows.Forms.Padding(4);
            this.update_ny_btn.Name = "update_ny_btn";
            this.update_ny_btn.Size = new System.Drawing.Size(100, 71);
            this.update_ny_btn.TabIndex = 187;
            this.update_ny_btn.Text = "Update Database To Next Year";
            this.update_ny_btn.UseVisualStyleBackColor = true;
            this.update_ny_btn.Visible = false;
            this.update_ny_btn.Click += new System.EventHandler(this.update_ny_btn_Click);
            // 
            // ManagerTables
            // 
            this.AcceptButton = this.confirm_btn;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(154)))), ((int)(((byte)(154)))));
            this.CancelButton = this.menu_btn;
            this.ClientSize = new System.Drawing.Size(1136, 522);
            this.Controls.Add(this.update_ny_btn);
            this.Controls.Add(this.filterAll_btn);
            this.Controls.Add(this.filterClear_btn);
            this.Controls.Add(this.sortClear_btn);
            this.Controls.Add(this.asc_chkbx);
            this.Controls.Add(this.filter_lstbx1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.recordFilter_cbobx);
            this.Controls.Add(this.confirm_btn);
            this.Controls.Add(this.sort_lstbx1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tRecords_lbl);
            this.Controls.Add(this.page_lbl);
            this.Controls.Add(this.next_btn);
            this.Controls.Add(this.prev_btn);
            this.Controls.Add(this.first_btn);
            this.Controls.Add(this.last_btn);
            this.Controls.Add(this.tables_lstbx);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.table_dgv);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.menu_btn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ManagerTables";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.table_dgv)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Button menu_btn;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.DataGridView table_dgv;
        private System.Windows.Forms.Button confirm_btn;
        private System.Windows.Forms.ListBox tables_lstbx;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox recordFilter_cbobx;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button next_btn;
        private System.Windows.Forms.Button prev_btn;
        private System.Windows.Forms.Button first_btn;
        private System.Windows.Forms.Button last_btn;
        private System.Windows.Forms.Label page_lbl;
        private System.Windows.Forms.Label tRecords_lbl;
        private System.Windows.Forms.ListBox sort_lstbx1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ListBox filter_lstbx1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckBox asc_chkbx;
        private System.Windows.Forms.Button sortClear_btn;
        private System.Windows.Forms.Button filterClear_btn;
        private System.Windows.Forms.Button filterAll_btn;
        private System.Windows.Forms.Button update_ny_btn;
    }
}
