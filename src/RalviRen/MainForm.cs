/*
 * Shows the signed-in user's greeting and the weather text and glyph that the constructor
 * receives, with the glyph drawn in a font loaded from a file in the program's folder. Manager
 * Tables and Reprint open their screens as modal dialogs that are disposed when closed. The three
 * transmittal buttons hand their work to Transmittals, and the reprint passes along whatever is
 * typed in the number box.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RalviRen {
    /// <summary>
    /// The main window after sign-in: greets the user, shows the weather handed over by the sign-in
    /// window, and opens the screens and actions. Closing it signs the user out.
    /// </summary>
    public class MainForm : Form {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label greeting_lbl;
        private System.Windows.Forms.Label weather_icon;
        private System.Windows.Forms.Label weather_lbl;
        private System.Windows.Forms.Button managerTables_btn;
        private System.Windows.Forms.Button reprint_btn;
        private System.Windows.Forms.Button transmittal_btn;
        private System.Windows.Forms.Button tpTransmittal_btn;
        private System.Windows.Forms.Label transmittalNum_lbl;
        private System.Windows.Forms.TextBox transmittalNum_txtbx;
        private System.Windows.Forms.Button reprintTransmittal_btn;
        private System.Windows.Forms.Button signOut_btn;

        /// <summary>
        /// This collection owns the font family that weather_icon's font uses, so it has to stay
        /// alive as long as the form and is only released in Dispose.
        /// </summary>
        private System.Drawing.Text.PrivateFontCollection faSolid = new System.Drawing.Text.PrivateFontCollection();

        public MainForm(string fullName, string weatherIcon, string weather)
        {
            InitializeComponent();

            // AddFontFile throws if the file is not in the startup folder, so the form cannot be
            // built without it.
            faSolid.AddFontFile(Application.StartupPath + "\\Font Awesome 5 Free-Solid-900.otf");
            // This must run after InitializeComponent, which is what creates weather_icon.
            weather_icon.Font = new Font(faSolid.Families[0], 38, FontStyle.Regular);

            greeting_lbl.Text = "Welcome, " + fullName;
            // The icon text is shown in the loaded font, so any character passed here appears as
            // that font's glyph.
            weather_icon.Text = weatherIcon;
            weather_lbl.Text = weather;
        }

        private void managerTables_btn_Click(object sender, EventArgs e)
        {
            using (EvleLor.ManagerForms.ManagerTables managerTables = new EvleLor.ManagerForms.ManagerTables())
            {
                managerTables.ShowDialog();
            }
        }

        private void reprint_btn_Click(object sender, EventArgs e)
        {
            using (ReceiptForms.ReceiptsPrintExisting reprint = new ReceiptForms.ReceiptsPrintExisting(false))
            {
                reprint.ShowDialog();
            }
        }

        private void transmittal_btn_Click(object sender, EventArgs e)
        {
            // The plain button passes false and the TP button passes true; the flag is the only
            // difference between the two handlers.
            Transmittals.ProcessTransmittal(false);
        }

        private void tpTransmittal_btn_Click(object sender, EventArgs e)
        {
            Transmittals.ProcessTransmittal(true);
        }

        private void reprintTransmittal_btn_Click(object sender, EventArgs e)
        {
            // The box text is passed exactly as typed, including an empty string, and is not
            // checked here.
            Transmittals.ReprintTransmittal(transmittalNum_txtbx.Text);
        }

        private void signOut_btn_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The font collection is released after the controls and on both dispose paths.
            faSolid.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.greeting_lbl = new System.Windows.Forms.Label();
            this.weather_icon = new System.Windows.Forms.Label();
            this.weather_lbl = new System.Windows.Forms.Label();
            this.managerTables_btn = new System.Windows.Forms.Button();
            this.reprint_btn = new System.Windows.Forms.Button();
            this.transmittal_btn = new System.Windows.Forms.Button();
            this.tpTransmittal_btn = new System.Windows.Forms.Button();
            this.transmittalNum_lbl = new System.Windows.Forms.Label();
            this.transmittalNum_txtbx = new System.Windows.Forms.TextBox();
            this.reprintTransmittal_btn = new System.Windows.Forms.Button();
            this.signOut_btn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // greeting_lbl
            // 
            this.greeting_lbl.AutoSize = true;
            this.greeting_lbl.Font = new System.Drawing.Font("Segoe UI", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.greeting_lbl.ForeColor = System.Drawing.Color.White;
            this.greeting_lbl.Location = new System.Drawing.Point(30, 30);
            this.greeting_lbl.Name = "greeting_lbl";
            this.greeting_lbl.TabIndex = 0;
            this.greeting_lbl.Text = "Welcome";
            // 
            // weather_icon
            // 
            this.weather_icon.ForeColor = System.Drawing.Color.White;
            this.weather_icon.Location = new System.Drawing.Point(520, 20);
            this.weather_icon.Name = "weather_icon";
            this.weather_icon.Size = new System.Drawing.Size(160, 70);
            this.weather_icon.TabIndex = 1;
            this.weather_icon.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // weather_lbl
            // 
            this.weather_lbl.AutoSize = true;
            this.weather_lbl.Font = new System.Drawing.Font("Segoe UI", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.weather_lbl.ForeColor = System.Drawing.Color.White;
            this.weather_lbl.Location = new System.Drawing.Point(580, 90);
            this.weather_lbl.Name = "weather_lbl";
            this.weather_lbl.TabIndex = 2;
            // 
            // managerTables_btn
            // 
            this.managerTables_btn.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.managerTables_btn.Location = new System.Drawing.Point(30, 150);
            this.managerTables_btn.Name = "managerTables_btn";
            this.managerTables_btn.Size = new System.Drawing.Size(300, 45);
            this.managerTables_btn.TabIndex = 3;
            this.managerTables_btn.Text = "Manager Tables";
            this.managerTables_btn.UseVisualStyleBackColor = true;
            this.managerTables_btn.Click += new System.EventHandler(this.managerTables_btn_Click);
            // 
            // reprint_btn
            // 
            this.reprint_btn.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.reprint_btn.Location = new System.Drawing.Point(30, 205);
            this.reprint_btn.Name = "reprint_btn";
            this.reprint_btn.Size = new System.Drawing.Size(300, 45);
            this.reprint_btn.TabIndex = 4;
            this.reprint_btn.Text = "Reprint";
            this.reprint_btn.UseVisualStyleBackColor = true;
            this.reprint_btn.Click += new System.EventHandler(this.reprint_btn_Click);
            // 
            // transmittal_btn
            // 
            this.transmittal_btn.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.transmittal_btn.Location = new System.Drawing.Point(30, 260);
            this.transmittal_btn.Name = "transmittal_btn";
            this.transmittal_btn.Size = new System.Drawing.Size(300, 45);
            this.transmittal_btn.TabIndex = 5;
            this.transmittal_btn.Text = "Process Transmittal";
            this.transmittal_btn.UseVisualStyleBackColor = true;
            this.transmittal_btn.Click += new System.EventHandler(this.transmittal_btn_Click);
            // 
            // tpTransmittal_btn
            // 
            this.tpTransmittal_btn.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tpTransmittal_btn.Location = new System.Drawing.Point(30, 315);
            this.tpTransmittal_btn.Name = "tpTransmittal_btn";
            this.tpTransmittal_btn.Size = new System.Drawing.Size(300, 45);
            this.tpTransmittal_btn.TabIndex = 6;
            this.tpTransmittal_btn.Text = "Process TP Transmittal";
            this.tpTransmittal_btn.UseVisualStyleBackColor = true;
            this.tpTransmittal_btn.Click += new System.EventHandler(this.tpTransmittal_btn_Click);
            // 
            // transmittalNum_lbl
            // 
            this.transmittalNum_lbl.AutoSize = true;
            this.transmittalNum_lbl.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.transmittalNum_lbl.ForeColor = System.Drawing.Color.White;
            this.transmittalNum_lbl.Location = new System.Drawing.Point(360, 160);
            this.transmittalNum_lbl.Name = "transmittalNum_lbl";
            this.transmittalNum_lbl.TabIndex = 7;
            this.transmittalNum_lbl.Text = "Transmittal Number";
            // 
            // transmittalNum_txtbx
            // 
            this.transmittalNum_txtbx.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.transmittalNum_txtbx.Location = new System.Drawing.Point(360, 205);
            this.transmittalNum_txtbx.Name = "transmittalNum_txtbx";
            this.transmittalNum_txtbx.Size = new System.Drawing.Size(300, 45);
            this.transmittalNum_txtbx.TabIndex = 8;
            // 
            // reprintTransmittal_btn
            // 
            this.reprintTransmittal_btn.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.reprintTransmittal_btn.Location = new System.Drawing.Point(360, 260);
            this.reprintTransmittal_btn.Name = "reprintTransmittal_btn";
            this.reprintTransmittal_btn.Size = new System.Drawing.Size(300, 45);
            this.reprintTransmittal_btn.TabIndex = 9;
            this.reprintTransmittal_btn.Text = "Reprint Transmittal";
            this.reprintTransmittal_btn.UseVisualStyleBackColor = true;
            this.reprintTransmittal_btn.Click += new System.EventHandler(this.reprintTransmittal_btn_Click);
            // 
            // signOut_btn
            // 
            this.signOut_btn.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.signOut_btn.Location = new System.Drawing.Point(30, 390);
            this.signOut_btn.Name = "signOut_btn";
            this.signOut_btn.Size = new System.Drawing.Size(300, 45);
            this.signOut_btn.TabIndex = 10;
            this.signOut_btn.Text = "Sign Out";
            this.signOut_btn.UseVisualStyleBackColor = true;
            this.signOut_btn.Click += new System.EventHandler(this.signOut_btn_Click);
            // 
            // MainForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(53, 101, 32);
            this.ClientSize = new System.Drawing.Size(700, 470);
            this.Controls.Add(this.greeting_lbl);
            this.Controls.Add(this.weather_icon);
            this.Controls.Add(this.weather_lbl);
            this.Controls.Add(this.managerTables_btn);
            this.Controls.Add(this.reprint_btn);
            this.Controls.Add(this.transmittal_btn);
            this.Controls.Add(this.tpTransmittal_btn);
            this.Controls.Add(this.transmittalNum_lbl);
            this.Controls.Add(this.transmittalNum_txtbx);
            this.Controls.Add(this.reprintTransmittal_btn);
            this.Controls.Add(this.signOut_btn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Camp Office";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
