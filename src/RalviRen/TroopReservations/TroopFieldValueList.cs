/*
 * Shows a modal list of candidate values for one field and, when Accept is clicked, turns the
 * user's selections into an SQL IN clause stored in the public inSQL string. The constructor fills
 * the multi-select list box from the given values. The Accept handler builds the clause and sets
 * DialogResult to OK, while Cancel sets DialogResult to Cancel, so a caller using ShowDialog can
 * tell the two apart and then read inSQL.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace RalviRen.TroopReservations
{
    /// <summary>
    /// Class to handle miscellaneous subforms.
    /// </summary>
    public class TroopFieldValueList : Form
    {
        #region Member Variables
        /// <summary>
        /// Constructed SQL In clause with field values
        /// </summary>
        public string inSQL;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button accept_btn;
        private System.Windows.Forms.Button cancel_btn;
        /// <summary>
        /// Uses MultiSimple selection, so each click toggles one item and any number of items can
        /// be chosen at once.
        /// </summary>
        private System.Windows.Forms.ListBox fields_listbx;
        #endregion

        #region Constructor
        /// <summary>
        /// Form for selecting field values of available fields
        /// </summary>
        /// <param name="fieldValues">Values offered for selection</param>
        public TroopFieldValueList(List<string> fieldValues)
        {
            // The designer controls must exist before the loop below adds items to fields_listbx.
            InitializeComponent();

            // populate field values listbox with available filter values
            foreach(string item in fieldValues)
            {
                fields_listbx.Items.Add(item);
            }
        }
        #endregion

        #region Events
        /// <summary>
        /// Builds inSQL from the selected rows in list order. The opening paren is written at the
        /// first selection, and the closing paren only when the loop reaches the last item with at
        /// least one selection made. If nothing is selected, inSQL is left as it was and
        /// DialogResult is still set to OK.
        /// </summary>
        private void accept_btn_Click(object sender, EventArgs e)
        {
            int selectCounter = 0;
            bool IsNumeric = false;

            // determine if selections are numeric values
            try
            {
                foreach (object item in fields_listbx.Items)
                {
                    // Every item, selected or not, must convert, so one non-numeric entry makes
                    // the whole list be treated as strings; the exception is swallowed by the
                    // empty catch and IsNumeric stays false.
                    Convert.ToInt32(item);
                }
                // An empty list counts as non-numeric.
                IsNumeric = fields_listbx.Items.Count > 0;
            }
            catch {}

            // loop through selections and construct an SQL IN clause
            for (int i = 0; i < fields_listbx.Items.Count; i++)
            {
                // selections are integers
                if (IsNumeric)
                {
                    if (fields_listbx.GetSelected(i))
                    {
                        if (selectCounter == 0)
                        {
                            inSQL = "IN (";
                        }
                        if (selectCounter > 0)
                        {
                            inSQL += ", ";
                        }
                        // Example: items 3, 7 and 9 with 3 and 9 selected give "IN (3, 9)".
                        inSQL += fields_listbx.Items[i];
                        selectCounter++;
                    }
                    // add ending paren
                    if (selectCounter > 0 && i == fields_listbx.Items.Count - 1)
                    {
                        inSQL += ")";
                    }
                }
                // selections are strings
                else
                {
                    if (fields_listbx.GetSelected(i))
                    {
                        if (selectCounter == 0)
                        {
                            inSQL = "IN ('";
                        }
                        if (selectCounter > 0)
                        {
                            inSQL += "', '";
                        }
                        // escape quotes and backslashes so values are kept literal
                        inSQL += Convert.ToString(fields_listbx.Items[i]).Replace("\\", "\\\\").Replace("'", "''");
                        selectCounter++;
                    }
                    // add ending paren
                    if (selectCounter > 0 && i == fields_listbx.Items.Count - 1)
                    {
                        // Example: selecting A and O'Neil gives IN ('A', 'O''Neil'), with the
                        // quote doubled by the Replace above.
                        inSQL += "')";
                    }
                }
            }

            // update dialog result to "OK"
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Setting DialogResult on a modal form closes it with that result; inSQL is not touched.
        /// </summary>
        private void cancel_btn_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
        #endregion

        #region Component Designer Generated Code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out Accept and Cancel below the list box in a fixed-size window centered on the
        /// screen.
        /// </summary>
        private void InitializeComponent()
        {
            this.accept_btn = new System.Windows.Forms.Button();
            this.cancel_btn = new System.Windows.Forms.Button();
            this.fields_listbx = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // accept_btn
            // 
            this.accept_btn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(136)))), ((int)(((byte)(223)))));
            this.accept_btn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.accept_btn.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.accept_btn.ForeColor = System.Drawing.Color.White;
            this.accept_btn.Location = new System.Drawing.Point(12, 215);
            this.accept_btn.Name = "accept_btn";
            this.accept_btn.Size = new System.Drawing.Size(98, 34);
            this.accept_btn.TabIndex = 1;
            this.accept_btn.Text = "Accept";
            this.accept_btn.UseVisualStyleBackColor = false;
            this.accept_btn.Click += new System.EventHandler(this.accept_btn_Click);
            // 
            // cancel_btn
            // 
            this.cancel_btn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(136)))), ((int)(((byte)(223)))));
            this.cancel_btn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cancel_btn.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cancel_btn.ForeColor = System.Drawing.Color.White;
            this.cancel_btn.Location = new System.Drawing.Point(116, 215);
            this.cancel_btn.Name = "cancel_btn";
            this.cancel_btn.Size = new System.Drawing.Size(103, 34);
            this.cancel_btn.TabIndex = 2;
            this.cancel_btn.Text = "Cancel";
            this.cancel_btn.UseVisualStyleBackColor = false;
            this.cancel_btn.Click += new System.EventHandler(this.cancel_btn_Click);
            // 
            // fields_listbx
            // 
            this.fields_listbx.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fields_listbx.FormattingEnabled = true;
            this.fields_listbx.ItemHeight = 17;
            this.fields_listbx.Location = new System.Drawing.Point(12, 12);
            this.fields_listbx.Name = "fields_listbx";
            this.fields_listbx.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
            this.fields_listbx.Size = new System.Drawing.Size(207, 191);
            this.fields_listbx.TabIndex = 3;
            // 
            // TroopFieldValueList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(231, 261);
            this.Controls.Add(this.fields_listbx);
            this.Controls.Add(this.cancel_btn);
            this.Controls.Add(this.accept_btn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TroopFieldValueList";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
        }
        #endregion Component Designer Generated Code
    }
}
