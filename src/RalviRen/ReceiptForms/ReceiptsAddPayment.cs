/*
 * A modal payment-entry dialog: the user types an amount, picks Cash, Check or Credit Card, adds
 * detail and a note, and builds up a list of ReceiptPayment objects. Adding appends to payments
 * and to the list box at the same time, and removing deletes at the same index from both, so the
 * two stay aligned. When a charges list is passed in, Auto Fill cycles through it and copies a
 * charge into the entry fields. Save closes with OK, and first adds the current entry if nothing
 * was added yet; Cancel closes with Cancel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace RalviRen.ReceiptForms
{

    public class ReceiptsAddPayment : Form
    {
        public double amount;
        /// <summary>
        /// Kept in step with payments_lstbx.Items: entry i here is the payment shown at row i.
        /// remove_btn_Click depends on this.
        /// </summary>
        public List<ReceiptPayment> payments = new List<ReceiptPayment>();
        public List<ReceiptCharge> charges = new List<ReceiptCharge>();
        /// <summary>
        /// Index in charges of the last auto-filled charge. -1 means none yet, so the next
        /// NextChargeString lands on 0.
        /// </summary>
        public int currNdx = -1;
        private IContainer components;
        private Label label1;
        private Label detail1_lbl;
        private Label label3;
        public TextBox amount_txtbx;
        public ComboBox payment_cbobx;
        public TextBox detail1_txtbx;
        public TextBox note_txtbx;
        private Label note_lbl;
        private ListBox payments_lstbx;
        private Button add_btn;
        private Button remove_btn;
        private Label total_lbl;
        private Button cancel_btn;
        private Button save_btn;
        private PictureBox pictureBox1;
        private PictureBox pictureBox2;
        private PictureBox pictureBox3;
        private PictureBox pictureBox4;
        private PictureBox pictureBox5;
        private PictureBox header_picbx;
        private Button nxt_chrg_btn;
        private Button clear_btn;


        /// <summary>
        /// Opens with the amount box holding amountToAdd and Cash as the payment type. The cycle
        /// buttons show only when charges has entries; currNdx stays -1 until the first auto-fill. charges must not be null, since Count is read
        /// here.
        /// </summary>
        public ReceiptsAddPayment(double amountToAdd, List<ReceiptCharge> charges)
        {
            InitializeComponent();
            // Index 0 is Cash. Setting it raises SelectedIndexChanged, so CheckBoxChanged runs and
            // hides the detail fields.
            payment_cbobx.SelectedIndex = 0;
            amount_txtbx.Text = amountToAdd.ToString();
            amount = amountToAdd;
            // Stores the caller's list object itself rather than a copy.
            this.charges = charges;
            if(charges.Count > 0)
            {
                currNdx = -1;
                nxt_chrg_btn.Visible = true;
                clear_btn.Visible = true;
            }
        }

        /// <summary>
        /// Moves currNdx one step forward and wraps to the start. With 3 charges the steps are
        /// -1→0, 0→1, 1→2, 2→0. An unadded charge fills amount, type and note. An already-added one
        /// resets the fields to 0, Cash and a blank note instead. FindString picks the first type
        /// whose text starts with the charge's PaymentType.
        /// </summary>
        public void NextChargeString()
        {
            if (charges.Count == 0)
                return;
            currNdx++;
            if (currNdx >= charges.Count)
                currNdx = 0;
            if (!charges[currNdx].IsAdded)
            {
                amount_txtbx.Text = charges[currNdx].Amount.ToString();
                payment_cbobx.SelectedIndex = payment_cbobx.FindString(charges[currNdx].PaymentType);
                note_txtbx.Text = charges[currNdx].ChargeString;
            }
            else
            {
                note_txtbx.Text = "";
                payment_cbobx.SelectedIndex = 0;
                amount_txtbx.Text = "0";
            }
        }

        /// <summary>
        /// Shows the detail label and box first, then hides them again only for Cash. Check and
        /// Credit Card keep them visible and retitle the label.
        /// </summary>
        public void CheckBoxChanged()
        {
            detail1_lbl.Visible = true;
            detail1_txtbx.Visible = true;
            switch (payment_cbobx.SelectedItem.ToString())
            {
                case "Cash":
                    detail1_lbl.Visible = false;
                    detail1_txtbx.Visible = false;
                    return;
                case "Check":
                    detail1_lbl.Text = "Check Information";
                    return;
                case "Credit Card":
                    detail1_lbl.Text = "Credit Card Information";
                    return;
                default:
                    return;
            }
        }

        /// <summary>
        /// Sums payments rather than the list box text. The double is joined with default
        /// formatting, so a total of 12.5 shows "Total = $12.5", not "$12.50".
        /// </summary>
        private void UpdateTotal()
        {
            double total = 0.0;
            foreach (ReceiptPayment payment in this.payments)
            {
                total += payment.Amount;
            }
            total_lbl.Text = "Total = $" + total;
        }

        /// <summary>
        /// Runs on Enter and selects all the text, so typing replaces the default "0" instead of
        /// adding to it.
        /// </summary>
        private void Text_Selected(object sender, EventArgs e)
        {
            TextBox textBox = (TextBox)sender;
            textBox.SelectionStart = 0;
            textBox.SelectionLength = textBox.Text.Length;
        }

        private void cancel_btn_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void save_btn_Click(object sender, EventArgs e)
        {
            // The fields are checked and added only when no payment has been added yet. Otherwise
            // whatever is still in the fields is ignored and the dialog closes with the list as it
            // is.
            if (this.payments_lstbx.Items.Count == 0)
            {
                if (this.amount_txtbx.Text == "0" || this.amount_txtbx.Text == string.Empty || !double.TryParse(this.amount_txtbx.Text, out double value))
                {
                    MessageBox.Show("You need to add a payment amount before saving.", "Payment Invalid", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                switch (payment_cbobx.SelectedItem.ToString())
                {
                    case "Check":
                    case "Credit Card":
                        if (detail1_txtbx.Text == string.Empty)
                        {
                            MessageBox.Show("You are missing the " + payment_cbobx.SelectedItem.ToString() + " number", "Invalid Payment");
                            return;
                        }
                        break;
                }
                ReceiptPayment receiptPayment = new ReceiptPayment(value, payment_cbobx.SelectedItem.ToString(), detail1_txtbx.Text, note_txtbx.Text);
                string item = "$" + receiptPayment.Amount + " => " + receiptPayment.Note + "(" + receiptPayment.Type + ")";
                payments.Add(receiptPayment);
                payments_lstbx.Items.Add(item);
            }
            // Setting DialogResult on a modal form closes it, and the caller then reads payments.
            DialogResult = DialogResult.OK;
        }

        private void payment_cbobx_SelectedIndexChanged(object sender, EventArgs e)
        {
            CheckBoxChanged();
        }

        private void add_btn_Click(object sender, EventArgs e)
        {
            // Only "0", empty and non-numeric text are turned away; something like "0.00" passes
            // this check.
            if (this.amount_txtbx.Text == "0" || this.amount_txtbx.Text == string.Empty || !double.TryParse(this.amount_txtbx.Text, out double value))
                return;
            // Unlike Save, a missing amount or a missing Check or Credit Card detail makes Add
            // return without any message.
            switch (this.payment_cbobx.SelectedItem.ToString())
            {
                case "Check":
                case "Credit Card":
                    if (this.detail1_txtbx.Text == string.Empty)
                        return;
                    break;
            }
            ReceiptPayment receiptPayment = new ReceiptPayment(value, this.payment_cbobx.SelectedItem.ToString(), this.detail1_txtbx.Text, this.note_txtbx.Text);
            string item = "$" + receiptPayment.Amount + " => " + receiptPayment.Note + "(" + receiptPayment.Type + ")";
            this.payments.Add(receiptPayment);
            this.payments_lstbx.Items.Add(item);
            this.UpdateTotal();
            // Auto-fills from the next charge, if there are any. The two lines below then reset
            // amount to "0" and the type to Cash, so only the charge's note is left in the fields.
            // detail1_txtbx is not cleared.
            this.NextChargeString();
            this.amount_txtbx.Text = "0";
            this.payment_cbobx.SelectedIndex = 0;
        }

        /// <summary>
        /// Needs a selected row. It removes the same index from the list box and from payments,
        /// then clears the selection and recomputes the total.
        /// </summary>
        private void remove_btn_Click(object sender, EventArgs e)
        {
            if (this.payments_lstbx.SelectedIndex == -1)
                return;
            int selectedIndex = this.payments_lstbx.SelectedIndex;
            this.payments_lstbx.Items.RemoveAt(selectedIndex);
            this.payments.RemoveAt(selectedIndex);
            this.payments_lstbx.SelectedIndex = -1;
            this.UpdateTotal();
        }

        private void nxt_chrg_btn_Click(object sender, EventArgs e)
        {
            this.NextChargeString();
        }

        private void clear_btn_Click(object sender, EventArgs e)
        {
            // Puts the cycle position back before the first charge and blanks the entry fields.
            currNdx = -1;
            this.note_txtbx.Text = "";
            this.payment_cbobx.SelectedIndex = 0;
            this.amount_txtbx.Text = "0";
        }

        /// <summary>
        /// Frees the components container, if one was created, before the base form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and places all controls. The detail fields and the two auto-fill buttons start
        /// hidden. The payment box is a fixed drop-down list in the order Cash, Check, Credit Card,
        /// and the other methods rely on index 0 being Cash.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ReceiptsAddPayment));
            this.label1 = new Label();
            this.amount_txtbx = new TextBox();
            this.detail1_txtbx = new TextBox();
            this.detail1_lbl = new Label();
            this.label3 = new Label();
            this.payment_cbobx = new ComboBox();
            this.note_txtbx = new TextBox();
            this.note_lbl = new Label();
            this.payments_lstbx = new ListBox();
            this.add_btn = new Button();
            this.remove_btn = new Button();
            this.total_lbl = new Label();
            this.cancel_btn = new Button();
            this.save_btn = new Button();
            this.pictureBox1 = new PictureBox();
            this.pictureBox2 = new PictureBox();
            this.pictureBox3 = new PictureBox();
            this.pictureBox4 = new PictureBox();
            this.pictureBox5 = new PictureBox();
            this.header_picbx = new PictureBox();
            this.nxt_chrg_btn = new Button();
            this.clear_btn = new Button();
            ((ISupportInitialize)this.pictureBox1).BeginInit();
            ((ISupportInitialize)this.pictureBox2).BeginInit();
            ((ISupportInitialize)this.pictureBox3).BeginInit();
            ((ISupportInitialize)this.pictureBox4).BeginInit();
            ((ISupportInitialize)this.pictureBox5).BeginInit();
            ((ISupportInitialize)this.header_picbx).BeginInit();
            this.SuspendLayout();
            this.label1.BackColor = Color.White;
            this.label1.Font = new Font("Segoe UI", 9.75f);
            this.label1.ForeColor = Color.DimGray;
            this.label1.Location = new Point(229, 145);
            this.label1.Name = "label1";
            this.label1.Size = new Size(211, 28);
            this.label1.TabIndex = 0;
            this.label1.Text = "Amount";
            this.label1.TextAlign = ContentAlignment.MiddleCenter;
            this.amount_txtbx.BorderStyle = BorderStyle.None;
            this.amount_txtbx.Font = new Font("Segoe UI", 9.75f);
            this.amount_txtbx.Location = new Point(229, 171);
            this.amount_txtbx.Name = "amount_txtbx";
            this.amount_txtbx.Size = new Size(212, 22);
            this.amount_txtbx.TabIndex = 1;
            this.amount_txtbx.Text = "0";
            this.amount_txtbx.TextAlign = HorizontalAlignment.Center;
            this.amount_txtbx.Enter += new EventHandler(this.Text_Selected);
            this.detail1_txtbx.BorderStyle = BorderStyle.None;
            this.detail1_txtbx.Font = new Font("Segoe UI", 9.75f);
            this.detail1_txtbx.Location = new Point(228, 294);
            this.detail1_txtbx.Name = "detail1_txtbx";
            this.detail1_txtbx.Size = new Size(212, 22);
            this.detail1_txtbx.TabIndex = 3;
            this.detail1_txtbx.TextAlign = HorizontalAlignment.Center;
            this.detail1_txtbx.Visible = false;
            this.detail1_lbl.BackColor = Color.White;
            this.detail1_lbl.Font = new Font("Segoe UI", 9.75f);
            this.detail1_lbl.ForeColor = Color.DimGray;
            this.detail1_lbl.Location = new Point(229, 267);
            this.detail1_lbl.Name = "detail1_lbl";
            this.detail1_lbl.Size = new Size(211, 24);
            this.detail1_lbl.TabIndex = 2;
            this.detail1_lbl.Text = "Detail 1";
            this.detail1_lbl.TextAlign = ContentAlignment.MiddleCenter;
            this.detail1_lbl.Visible = false;
            this.label3.BackColor = Color.White;
            this.label3.Font = new Font("Segoe UI", 9.75f);
            this.label3.ForeColor = Color.DimGray;
            this.label3.Location = new Point(228, 209);
            this.label3.Name = "label3";
            this.label3.Size = new Size(212, 20);
            this.label3.TabIndex = 4;
            this.label3.Text = "Payment Type";
            this.label3.TextAlign = ContentAlignment.MiddleCenter;
            this.payment_cbobx.DropDownStyle = ComboBoxStyle.DropDownList;
            this.payment_cbobx.Font = new Font("Segoe UI", 9.75f);
            this.payment_cbobx.FormattingEnabled = true;
            this.payment_cbobx.Items.AddRange(new object[]
            {
        "Cash",
        "Check",
        "Credit Card"
            });
            this.payment_cbobx.Location = new Point(228, 232);
            this.payment_cbobx.Name = "payment_cbobx";
            this.payment_cbobx.Size = new Size(212, 29);
            this.payment_cbobx.TabIndex = 2;
            this.payment_cbobx.SelectedIndexChanged += new EventHandler(this.payment_cbobx_SelectedIndexChanged);
            this.note_txtbx.BorderStyle = BorderStyle.None;
            this.note_txtbx.Font = new Font("Segoe UI", 9.75f);
            this.note_txtbx.Location = new Point(229, 354);
            this.note_txtbx.Name = "note_txtbx";
            this.note_txtbx.Size = new Size(212, 22);
            this.note_txtbx.TabIndex = 4;
            this.note_txtbx.TextAlign = HorizontalAlignment.Center;
            this.note_lbl.BackColor = Color.White;
            this.note_lbl.Font = new Font("Segoe UI", 9.75f);
            this.note_lbl.ForeColor = Color.DimGray;
            this.note_lbl.Location = new Point(228, 328);
            this.note_lbl.Name = "note_lbl";
            this.note_lbl.Size = new Size(212, 23);
            this.note_lbl.TabIndex = 103;
            this.note_lbl.Text = "Note";
            this.note_lbl.TextAlign = ContentAlignment.MiddleCenter;
            this.payments_lstbx.Font = new Font("Segoe UI", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.payments_lstbx.FormattingEnabled = true;
            this.payments_lstbx.ItemHeight = 28;
            this.payments_lstbx.Location = new Point(476, 180);
            this.payments_lstbx.Name = "payments_lstbx";
            this.payments_lstbx.Size = new Size(515, 144);
            this.payments_lstbx.TabIndex = 106;
            this.add_btn.BackColor = Color.Transparent;
            this.add_btn.BackgroundImage = (Image)resources.GetObject("add_btn.BackgroundImage");
            this.add_btn.BackgroundImageLayout = ImageLayout.Stretch;
            this.add_btn.FlatAppearance.BorderSize = 0;
            this.add_btn.FlatStyle = FlatStyle.Flat;
            this.add_btn.Font = new Font("Segoe UI", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.add_btn.ForeColor = Color.FromArgb(239, 161, 65);
            this.add_btn.Location = new Point(477, 130);
            this.add_btn.Name = "add_btn";
            this.add_btn.Size = new Size(148, 50);
            this.add_btn.TabIndex = 5;
            this.add_btn.Text = "Add Payment";
            this.add_btn.TextAlign = ContentAlignment.MiddleRight;
            this.add_btn.UseVisualStyleBackColor = false;
            this.add_btn.Click += new EventHandler(this.add_btn_Click);
            this.remove_btn.BackColor = Color.Transparent;
            this.remove_btn.BackgroundImage = (Image)resources.GetObject("remove_btn.BackgroundImage");
            this.remove_btn.BackgroundImageLayout = ImageLayout.Stretch;
            this.remove_btn.FlatAppearance.BorderSize = 0;
            this.remove_btn.FlatStyle = FlatStyle.Flat;
            this.remove_btn.Font = new Font("Segoe UI", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.remove_btn.ForeColor = Color.FromArgb(239, 161, 65);
            this.remove_btn.Location = new Point(630, 130);
            this.remove_btn.Name = "remove_btn";
            this.remove_btn.Size = new Size(148, 50);
            this.remove_btn.TabIndex = 6;
            this.remove_btn.Text = "Delete Payment";
            this.remove_btn.TextAlign = ContentAlignment.MiddleRight;
            this.remove_btn.UseVisualStyleBackColor = false;
            this.remove_btn.Click += new EventHandler(this.remove_btn_Click);
            this.total_lbl.BackColor = Color.White;
            this.total_lbl.Font = new Font("Segoe UI", 14.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.total_lbl.ForeColor = Color.DimGray;
            this.total_lbl.Location = new Point(488, 350);
            this.total_lbl.Name = "total_lbl";
            this.total_lbl.Size = new Size(206, 29);
            this.total_lbl.TabIndex = 109;
            this.total_lbl.Text = "Total = $0.00";
            this.total_lbl.TextAlign = ContentAlignment.MiddleLeft;
            this.cancel_btn.BackColor = Color.FromArgb(239, 161, 65);
            this.cancel_btn.BackgroundImage = (Image)resources.GetObject("cancel_btn.BackgroundImage");
            this.cancel_btn.BackgroundImageLayout = ImageLayout.Zoom;
            this.cancel_btn.FlatAppearance.BorderSize = 0;
            this.cancel_btn.FlatStyle = FlatStyle.Flat;
            this.cancel_btn.Font = new Font("Segoe UI", 10f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.cancel_btn.ForeColor = Color.White;
            this.cancel_btn.Location = new Point(-1, 6);
            this.cancel_btn.Name = "cancel_btn";
            this.cancel_btn.Size = new Size(53, 54);
            this.cancel_btn.TabIndex = 111;
            this.cancel_btn.UseVisualStyleBackColor = false;
            this.cancel_btn.Click += new EventHandler(this.cancel_btn_Click);
            this.save_btn.BackColor = Color.FromArgb(239, 161, 65);
            this.save_btn.BackgroundImage = (Image)resources.GetObject("save_btn.BackgroundImage");
            this.save_btn.BackgroundImageLayout = ImageLayout.Zoom;
            this.save_btn.FlatAppearance.BorderSize = 0;
            this.save_btn.FlatStyle = FlatStyle.Flat;
            this.save_btn.Font = new Font("Segoe UI", 10f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.save_btn.ForeColor = Color.White;
            this.save_btn.Location = new Point(-1, 479);
            this.save_btn.Name = "save_btn";
            this.save_btn.Size = new Size(53, 54);
            this.save_btn.TabIndex = 110;
            this.save_btn.UseVisualStyleBackColor = false;
            this.save_btn.Click += new EventHandler(this.save_btn_Click);
            this.pictureBox1.BackgroundImage = (Image)resources.GetObject("pictureBox1.BackgroundImage");
            this.pictureBox1.BackgroundImageLayout = ImageLayout.Stretch;
            this.pictureBox1.Location = new Point(220, 143);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(227, 56);
            this.pictureBox1.TabIndex = 142;
            this.pictureBox1.TabStop = false;
            this.pictureBox2.BackgroundImage = (Image)resources.GetObject("pictureBox2.BackgroundImage");
            this.pictureBox2.BackgroundImageLayout = ImageLayout.Stretch;
            this.pictureBox2.Location = new Point(220, 206);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new Size(227, 56);
            this.pictureBox2.TabIndex = 143;
            this.pictureBox2.TabStop = false;
            this.pictureBox3.BackgroundImage = (Image)resources.GetObject("pictureBox3.BackgroundImage");
            this.pictureBox3.BackgroundImageLayout = ImageLayout.Stretch;
            this.pictureBox3.Location = new Point(220, 265);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new Size(227, 56);
            this.pictureBox3.TabIndex = 144;
            this.pictureBox3.TabStop = false;
            this.pictureBox4.BackgroundImage = (Image)resources.GetObject("pictureBox4.BackgroundImage");
            this.pictureBox4.BackgroundImageLayout = ImageLayout.Stretch;
            this.pictureBox4.Location = new Point(220, 326);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new Size(227, 56);
            this.pictureBox4.TabIndex = 145;
            this.pictureBox4.TabStop = false;
            this.pictureBox5.BackgroundImage = (Image)resources.GetObject("pictureBox5.BackgroundImage");
            this.pictureBox5.BackgroundImageLayout = ImageLayout.Stretch;
            this.pictureBox5.Location = new Point(476, 337);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new Size(227, 56);
            this.pictureBox5.TabIndex = 146;
            this.pictureBox5.TabStop = false;
            this.header_picbx.BackColor = Color.FromArgb(239, 161, 65);
            this.header_picbx.BackgroundImageLayout = ImageLayout.None;
            this.header_picbx.Image = (Image)resources.GetObject("header_picbx.Image");
            this.header_picbx.Location = new Point(159, -1);
            this.header_picbx.Name = "header_picbx";
            this.header_picbx.Size = new Size(887, 57);
            this.header_picbx.TabIndex = 148;
            this.header_picbx.TabStop = false;
            this.nxt_chrg_btn.BackgroundImage = (Image)resources.GetObject("nxt_chrg_btn.BackgroundImage");
            this.nxt_chrg_btn.BackgroundImageLayout = ImageLayout.Stretch;
            this.nxt_chrg_btn.Font = new Font("Segoe UI", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.nxt_chrg_btn.ForeColor = Color.DimGray;
            this.nxt_chrg_btn.Location = new Point(220, 388);
            this.nxt_chrg_btn.Name = "nxt_chrg_btn";
            this.nxt_chrg_btn.Size = new Size(93, 42);
            this.nxt_chrg_btn.TabIndex = 149;
            this.nxt_chrg_btn.Text = "Auto Fill Detail";
            this.nxt_chrg_btn.UseVisualStyleBackColor = true;
            this.nxt_chrg_btn.Visible = false;
            this.nxt_chrg_btn.Click += new EventHandler(this.nxt_chrg_btn_Click);
            this.clear_btn.BackgroundImage = (Image)resources.GetObject("clear_btn.BackgroundImage");
            this.clear_btn.BackgroundImageLayout = ImageLayout.Stretch;
            this.clear_btn.Font = new Font("Segoe UI", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.clear_btn.ForeColor = Color.DimGray;
            this.clear_btn.Location = new Point(319, 388);
            this.clear_btn.Name = "clear_btn";
            this.clear_btn.Size = new Size(93, 42);
            this.clear_btn.TabIndex = 150;
            this.clear_btn.Text = "Clear Detail";
            this.clear_btn.UseVisualStyleBackColor = true;
            this.clear_btn.Visible = false;
            this.clear_btn.Click += new EventHandler(this.clear_btn_Click);
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.FromArgb(239, 161, 65);
            this.ClientSize = new Size(1155, 546);
            this.Controls.Add(this.clear_btn);
            this.Controls.Add(this.nxt_chrg_btn);
            this.Controls.Add(this.header_picbx);
            this.Controls.Add(this.cancel_btn);
            this.Controls.Add(this.save_btn);
            this.Controls.Add(this.total_lbl);
            this.Controls.Add(this.payments_lstbx);
            this.Controls.Add(this.note_txtbx);
            this.Controls.Add(this.note_lbl);
            this.Controls.Add(this.payment_cbobx);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.detail1_txtbx);
            this.Controls.Add(this.detail1_lbl);
            this.Controls.Add(this.amount_txtbx);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.pictureBox3);
            this.Controls.Add(this.pictureBox4);
            this.Controls.Add(this.remove_btn);
            this.Controls.Add(this.add_btn);
            this.Controls.Add(this.pictureBox5);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "ReceiptsAddPayment";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "Total = $0.00";
            this.TopMost = true;
            ((ISupportInitialize)this.pictureBox1).EndInit();
            ((ISupportInitialize)this.pictureBox2).EndInit();
            ((ISupportInitialize)this.pictureBox3).EndInit();
            ((ISupportInitialize)this.pictureBox4).EndInit();
            ((ISupportInitialize)this.pictureBox5).EndInit();
            ((ISupportInitialize)this.header_picbx).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
