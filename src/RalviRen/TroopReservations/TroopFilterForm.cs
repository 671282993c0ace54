/*
 * Gathers per-column filter text for troop records through a dialog of nine text boxes, each
 * paired with a "..." button. A button click reads the distinct values of its column from the
 * Troops table through DBUtils and shows them in a TroopFieldValueList dialog. On OK, that
 * dialog's IN clause is copied into the matching public text box for the caller to read. OK,
 * Cancel and Clear Sort close this form with OK, Cancel or Abort, while Clear Form empties all
 * nine boxes and leaves it open.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace RalviRen.TroopReservations
{
    public class TroopFilterForm : Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button troop_btn;
        private System.Windows.Forms.Button council_btn;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button type_btn;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button camp_btn;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button site_btn;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button week_btn;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button zip_btn;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Button district_btn;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Button community_btn;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Button ok_btn;
        private System.Windows.Forms.Button cancel_btn;
        private System.Windows.Forms.Button clearForm_btn;
        private System.Windows.Forms.Button clearSort_btn;
        /// <summary>
        /// The text boxes are public so the code that shows this form can read the chosen IN
        /// clauses after it closes; each holds the text last set by a value dialog or typed by the
        /// user.
        /// </summary>
        public System.Windows.Forms.TextBox troop_txtbx;
        public System.Windows.Forms.TextBox council_txtbx;
        public System.Windows.Forms.TextBox type_txtbx;
        public System.Windows.Forms.TextBox camp_txtbx;
        public System.Windows.Forms.TextBox site_txtbx;
        public System.Windows.Forms.TextBox week_txtbx;
        public System.Windows.Forms.TextBox zip_txtbx;
        public System.Windows.Forms.TextBox district_txtbx;
        public System.Windows.Forms.TextBox community_txtbx;

        public TroopFilterForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Resets the result each time the form is shown, so a result left from the previous close
        /// of the same instance does not carry into the next one.
        /// </summary>
        private void TroopFilterForm_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                this.DialogResult = DialogResult.None;
            }
        }

        /// <summary>
        /// Returns each distinct value of columnName as a string, or null after showing the error
        /// message if opening the connection or running the query fails; the connection is opened
        /// and closed around each call.
        /// </summary>
        private List<string> SelectValues(string columnName)
        {
            List<string> TroopFields = new List<string>();

            // create command
            MySqlCommand cmdSelect = DBUtils.GetCommand(
                "SELECT DISTINCT " + columnName + " FROM Troops");

            try
            {
                DBUtils.Connection.Open();
                using (MySqlDataReader dr = cmdSelect.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        // Only for COMMUNITY are three named values left out of the list; other
                        // columns keep every row returned.
                        if (string.Compare(columnName, "COMMUNITY") == 0)
                        {
                            string com = dr["COMMUNITY"].ToString();
                            
                            // skip adding Community field values that aren't marked for reservations
                            if (string.Compare(com, "Fun Friends Adventure") == 0 ||
                                string.Compare(com, "Webelos") == 0 ||
                                string.Compare(com, "Calsatro Leadership") == 0) continue;
                        }
                        
                        // The query selects a single column, so index 0 is that column's value.
                        TroopFields.Add(dr.GetValue(0).ToString());
                    }
                }
                DBUtils.Connection.Close();
            }
            catch(Exception e)
            {
                DBUtils.Connection.Close();
                MessageBox.Show(e.Message);
                // Null tells LoadFieldForm not to open the value dialog.
                return null;
            }

            return TroopFields;
        }

        /// <summary>
        /// Shows the value dialog for one column and writes its IN clause into text only when the
        /// user accepts; on Cancel the text box keeps its old content.
        /// </summary>
        private void LoadFieldForm(List<string> troopQuery, TextBox text)
        {
            // values could not be loaded
            if (troopQuery == null)
            {
                // SelectValues has already shown the error, so nothing more is reported here.
                return;
            }

            // load sort subform
            TroopFieldValueList fieldFormDialog = new TroopFieldValueList(troopQuery);
            fieldFormDialog.Focus();
            if(fieldFormDialog.ShowDialog() == DialogResult.OK && string.Empty != fieldFormDialog.inSQL)
            {
                text.Text = fieldFormDialog.inSQL;
            }
            // A form shown with ShowDialog is not disposed when it closes, so the dialog is
            // disposed here after its result has been read.
            fieldFormDialog.Dispose();                    
        }

        private void ClearFieldForm(TextBox text)
        {
            text.Text = "";
        }

        /// <summary>
        /// Each column button follows the same two steps with its own column name and text box; the
        /// column name goes straight into the SELECT text.
        /// </summary>
        private void troop_btn_Click(object sender, EventArgs e)
        {
            List<string> troopQuery = SelectValues("TROOP");
            LoadFieldForm(troopQuery, troop_txtbx);
        }

        private void council_btn_Click(object sender, EventArgs e)
        {
            List<string> troopQuery = SelectValues("COUNCIL");
            LoadFieldForm(troopQuery, council_txtbx);
        }

        private void type_btn_Click(object sender, EventArgs e)
        {
            List<string> troopQuery = SelectValues("TYPE");
            LoadFieldForm(troopQuery, type_txtbx);
        }

        private void camp_btn_Click(object sender, EventArgs e)
        {
            List<string> troopQuery = SelectValues("CAMP");
            LoadFieldForm(troopQuery, camp_txtbx);
        }

        private void site_btn_Click(object sender, EventArgs e)
        {
            List<string> troopQuery = SelectValues("SITE");
            LoadFieldForm(troopQuery, site_txtbx);
        }

        private void week_btn_Click(object sender, EventArgs e)
        {
            List<string> troopQuery = SelectValues("WEEK");
            LoadFieldForm(troopQuery, week_txtbx);
        }

        private void community_btn_Click(object sender, EventArgs e)
        {
            List<string> troopQuery = SelectValues("COMMUNITY");
            LoadFieldForm(troopQuery, community_txtbx);
        }

        private void district_btn_Click(object sender, EventArgs e)
        {
            List<string> troopQuery = SelectValues("DISTRICT");
            LoadFieldForm(troopQuery, district_txtbx);
        }

        private void zip_btn_Click(object sender, EventArgs e)
        {
            List<string> troopQuery = SelectValues("ZIP");
            LoadFieldForm(troopQuery, zip_txtbx);
        }

        /// <summary>
        /// Setting DialogResult on a modal form closes it with that result.
        /// </summary>
        private void cancel_btn_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Leaves an existing Abort result in place so that OK does not replace it.
        /// </summary>
        private void ok_btn_Click(object sender, EventArgs e)
        {
            if(this.DialogResult != DialogResult.Abort)
            {
                this.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Empties every filter box without closing the form, leaving DialogResult unchanged.
        /// </summary>
        private void clearForm_btn_Click(object sender, EventArgs e)
        {
            ClearFieldForm(this.troop_txtbx);
            ClearFieldForm(this.council_txtbx);
            ClearFieldForm(this.type_txtbx);
            ClearFieldForm(this.camp_txtbx);
            ClearFieldForm(this.site_txtbx);
            ClearFieldForm(this.week_txtbx);
            ClearFieldForm(this.community_txtbx);
            ClearFieldForm(this.district_txtbx);
            ClearFieldForm(this.zip_txtbx);
        }

        /// <summary>
        /// Abort closes the dialog with a result distinct from Cancel, which the caller can test
        /// for.
        /// </summary>
        private void clearSort_btn_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Abort;
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposing components releases designer-created components, and base.Dispose then
            // releases the form and its controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the Troop to Week rows in the left column and Community, District and Zip Code
        /// in the right, with the four command buttons along the bottom; the form icon is loaded
        /// from the form's resources.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TroopFilterForm));
            this.label1 = new System.Windows.Forms.Label();
            this.troop_txtbx = new System.Windows.Forms.TextBox();
            this.troop_btn = new System.Windows.Forms.Button();
            this.council_btn = new System.Windows.Forms.Button();
            this.council_txtbx = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.type_btn = new System.Windows.Forms.Button();
            this.type_txtbx = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.camp_btn = new System.Windows.Forms.Button();
            this.camp_txtbx = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.site_btn = new System.Windows.Forms.Button();
            this.site_txtbx = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.week_btn = new System.Windows.Forms.Button();
            this.week_txtbx = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.zip_btn = new System.Windows.Forms.Button();
            this.zip_txtbx = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.district_btn = new System.Windows.Forms.Button();
            this.district_txtbx = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.community_btn = new System.Windows.Forms.Button();
            this.community_txtbx = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.ok_btn = new System.Windows.Forms.Button();
            this.cancel_btn = new System.Windows.Forms.Button();
            this.clearForm_btn = new System.Windows.Forms.Button();
            this.clearSort_btn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(32, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Troop";
            // 
            // troop_txtbx
            // 
            this.troop_txtbx.Location = new System.Drawing.Point(99, 20);
            this.troop_txtbx.Name = "troop_txtbx";
            this.troop_txtbx.Size = new System.Drawing.Size(100, 20);
            this.troop_txtbx.TabIndex = 1;
            // 
            // troop_btn
            // 
            this.troop_btn.Font = new System.Drawing.Font("Microsoft YaHei", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.troop_btn.Location = new System.Drawing.Point(205, 20);
            this.troop_btn.Name = "troop_btn";
            this.troop_btn.Size = new System.Drawing.Size(40, 20);
            this.troop_btn.TabIndex = 2;
            this.troop_btn.Text = "...";
            this.troop_btn.UseVisualStyleBackColor = true;
            this.troop_btn.Click += new System.EventHandler(this.troop_btn_Click);
            // 
            // council_btn
            // 
            this.council_btn.Font = new System.Drawing.Font("Microsoft YaHei", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.council_btn.Location = new System.Drawing.Point(205, 50);
            this.council_btn.Name = "council_btn";
            this.council_btn.Size = new System.Drawing.Size(40, 20);
            this.council_btn.TabIndex = 5;
            this.council_btn.Text = "...";
            this.council_btn.UseVisualStyleBackColor = true;
            this.council_btn.Click += new System.EventHandler(this.council_btn_Click);
            // 
            // council_txtbx
            // 
            this.council_txtbx.Location = new System.Drawing.Point(99, 50);
            this.council_txtbx.Name = "council_txtbx";
            this.council_txtbx.Size = new System.Drawing.Size(100, 20);
            this.council_txtbx.TabIndex = 4;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(32, 54);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(42, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Council";
            // 
            // type_btn
            // 
            this.type_btn.Font = new System.Drawing.Font("Microsoft YaHei", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.type_btn.Location = new System.Drawing.Point(205, 81);
            this.type_btn.Name = "type_btn";
            this.type_btn.Size = new System.Drawing.Size(40, 20);
            this.type_btn.TabIndex = 8;
            this.type_btn.Text = "...";
            this.type_btn.UseVisualStyleBackColor = true;
            this.type_btn.Click += new System.EventHandler(this.type_btn_Click);
            // 
            // type_txtbx
            // 
            this.type_txtbx.Location = new System.Drawing.Point(99, 81);
            this.type_txtbx.Name = "type_txtbx";
            this.type_txtbx.Size = new System.Drawing.Size(100, 20);
            this.type_txtbx.TabIndex = 7;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(32, 85);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(31, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "Type";
            // 
            // camp_btn
            // 
            this.camp_btn.Font = new System.Drawing.Font("Microsoft YaHei", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.camp_btn.Location = new System.Drawing.Point(205, 112);
            this.camp_btn.Name = "camp_btn";
            this.camp_btn.Size = new System.Drawing.Size(40, 20);
            this.camp_btn.TabIndex = 11;
            this.camp_btn.Text = "...";
            this.camp_btn.UseVisualStyleBackColor = true;
            this.camp_btn.Click += new System.EventHandler(this.camp_btn_Click);
            // 
            // camp_txtbx
            // 
            this.camp_txtbx.Location = new System.Drawing.Point(99, 112);
            this.camp_txtbx.Name = "camp_txtbx";
            this.camp_txtbx.Size = new System.Drawing.Size(100, 20);
            this.camp_txtbx.TabIndex = 10;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(32, 116);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(34, 13);
            this.label4.TabIndex = 9;
            this.label4.Text = "Camp";
            // 
            // site_btn
            // 
            this.site_btn.Font = new System.Drawing.Font("Microsoft YaHei", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.site_btn.Location = new System.Drawing.Point(205, 143);
            this.site_btn.Name = "site_btn";
            this.site_btn.Size = new System.Drawing.Size(40, 20);
            this.site_btn.TabIndex = 14;
            this.site_btn.Text = "...";
            this.site_btn.UseVisualStyleBackColor = true;
            this.site_btn.Click += new System.EventHandler(this.site_btn_Click);
            // 
            // site_txtbx
            // 
            this.site_txtbx.Location = new System.Drawing.Point(99, 143);
            this.site_txtbx.Name = "site_txtbx";
            this.site_txtbx.Size = new System.Drawing.Size(100, 20);
            this.site_txtbx.TabIndex = 13;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(32, 147);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(25, 13);
            this.label5.TabIndex = 12;
            this.label5.Text = "Site";
            // 
            // week_btn
            // 
            this.week_btn.Font = new System.Drawing.Font("Microsoft YaHei", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.week_btn.Location = new System.Drawing.Point(205, 174);
            this.week_btn.Name = "week_btn";
            this.week_btn.Size = new System.Drawing.Size(40, 20);
            this.week_btn.TabIndex = 17;
            this.week_btn.Text = "...";
            this.week_btn.UseVisualStyleBackColor = true;
            this.week_btn.Click += new System.EventHandler(this.week_btn_Click);
            // 
            // week_txtbx
            // 
            this.week_txtbx.Location = new System.Drawing.Point(99, 174);
            this.week_txtbx.Name = "week_txtbx";
            this.week_txtbx.Size = new System.Drawing.Size(100, 20);
            this.week_txtbx.TabIndex = 16;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(32, 178);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(36, 13);
            this.label6.TabIndex = 15;
            this.label6.Text = "Week";
            // 
            // zip_btn
            // 
            this.zip_btn.Font = new System.Drawing.Font("Microsoft YaHei", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zip_btn.Location = new System.Drawing.Point(496, 85);
            this.zip_btn.Name = "zip_btn";
            this.zip_btn.Size = new System.Drawing.Size(40, 20);
            this.zip_btn.TabIndex = 26;
            this.zip_btn.Text = "...";
            this.zip_btn.UseVisualStyleBackColor = true;
            this.zip_btn.Click += new System.EventHandler(this.zip_btn_Click);
            // 
            // zip_txtbx
            // 
            this.zip_txtbx.Location = new System.Drawing.Point(390, 85);
            this.zip_txtbx.Name = "zip_txtbx";
            this.zip_txtbx.Size = new System.Drawing.Size(100, 20);
            this.zip_txtbx.TabIndex = 25;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(325, 88);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(50, 13);
            this.label10.TabIndex = 24;
            this.label10.Text = "Zip Code";
            // 
            // district_btn
            // 
            this.district_btn.Font = new System.Drawing.Font("Microsoft YaHei", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.district_btn.Location = new System.Drawing.Point(496, 54);
            this.district_btn.Name = "district_btn";
            this.district_btn.Size = new System.Drawing.Size(40, 20);
            this.district_btn.TabIndex = 23;
            this.district_btn.Text = "...";
            this.district_btn.UseVisualStyleBackColor = true;
            this.district_btn.Click += new System.EventHandler(this.district_btn_Click);
            // 
            // district_txtbx
            // 
            this.district_txtbx.Location = new System.Drawing.Point(390, 54);
            this.district_txtbx.Name = "district_txtbx";
            this.district_txtbx.Size = new System.Drawing.Size(100, 20);
            this.district_txtbx.TabIndex = 22;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(325, 57);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(39, 13);
            this.label11.TabIndex = 21;
            this.label11.Text = "District";
            // 
            // community_btn
            // 
            this.community_btn.Font = new System.Drawing.Font("Microsoft YaHei", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.community_btn.Location = new System.Drawing.Point(496, 24);
            this.community_btn.Name = "community_btn";
            this.community_btn.Size = new System.Drawing.Size(40, 20);
            this.community_btn.TabIndex = 20;
            this.community_btn.Text = "...";
            this.community_btn.UseVisualStyleBackColor = true;
            this.community_btn.Click += new System.EventHandler(this.community_btn_Click);
            // 
            // community_txtbx
            // 
            this.community_txtbx.Location = new System.Drawing.Point(390, 24);
            this.community_txtbx.Name = "community_txtbx";
            this.community_txtbx.Size = new System.Drawing.Size(100, 20);
            this.community_txtbx.TabIndex = 19;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(325, 27);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(58, 13);
            this.label12.TabIndex = 18;
            this.label12.Text = "Community";
            // 
            // ok_btn
            // 
            this.ok_btn.Location = new System.Drawing.Point(124, 219);
            this.ok_btn.Name = "ok_btn";
            this.ok_btn.Size = new System.Drawing.Size(75, 37);
            this.ok_btn.TabIndex = 35;
            this.ok_btn.Text = "OK";
            this.ok_btn.UseVisualStyleBackColor = true;
            this.ok_btn.Click += new System.EventHandler(this.ok_btn_Click);
            // 
            // cancel_btn
            // 
            this.cancel_btn.Location = new System.Drawing.Point(205, 219);
            this.cancel_btn.Name = "cancel_btn";
            this.cancel_btn.Size = new System.Drawing.Size(75, 37);
            this.cancel_btn.TabIndex = 36;
            this.cancel_btn.Text = "Cancel";
            this.cancel_btn.UseVisualStyleBackColor = true;
            this.cancel_btn.Click += new System.EventHandler(this.cancel_btn_Click);
            // 
            // clearForm_btn
            // 
            this.clearForm_btn.Location = new System.Drawing.Point(286, 219);
            this.clearForm_btn.Name = "clearForm_btn";
            this.clearForm_btn.Size = new System.Drawing.Size(75, 37);
            this.clearForm_btn.TabIndex = 37;
            this.clearForm_btn.Text = "Clear &Form";
            this.clearForm_btn.UseVisualStyleBackColor = true;
            this.clearForm_btn.Click += new System.EventHandler(this.clearForm_btn_Click);
            // 
            // clearSort_btn
            // 
            this.clearSort_btn.Location = new System.Drawing.Point(370, 219);
            this.clearSort_btn.Name = "clearSort_btn";
            this.clearSort_btn.Size = new System.Drawing.Size(75, 37);
            this.clearSort_btn.TabIndex = 38;
            this.clearSort_btn.Text = "Clear &Sort";
            this.clearSort_btn.UseVisualStyleBackColor = true;
            this.clearSort_btn.Click += new System.EventHandler(this.clearSort_btn_Click);
            // 
            // TroopFilterForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(590, 266);
            this.Controls.Add(this.clearSort_btn);
            this.Controls.Add(this.clearForm_btn);
            this.Controls.Add(this.cancel_btn);
            this.Controls.Add(this.ok_btn);
            this.Controls.Add(this.zip_btn);
            this.Controls.Add(this.zip_txtbx);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.district_btn);
            this.Controls.Add(this.district_txtbx);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.community_btn);
            this.Controls.Add(this.community_txtbx);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.week_btn);
            this.Controls.Add(this.week_txtbx);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.site_btn);
            this.Controls.Add(this.site_txtbx);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.camp_btn);
            this.Controls.Add(this.camp_txtbx);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.type_btn);
            this.Controls.Add(this.type_txtbx);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.council_btn);
            this.Controls.Add(this.council_txtbx);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.troop_btn);
            this.Controls.Add(this.troop_txtbx);
            this.Controls.Add(this.label1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "TroopFilterForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Troop Selection Options";
            this.VisibleChanged += new System.EventHandler(this.TroopFilterForm_VisibleChanged);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
