/*
 * Holds the values of one receipt payment and one receipt charge as plain data objects. Each class
 * takes all its values through its single constructor and exposes them through get-only
 * properties, so after construction only ReceiptCharge.IsAdded can change. Every field initializer
 * is overwritten, because each constructor assigns every field except IsAdded.
 */
using System;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace RalviRen.ReceiptForms
{
    /// <summary>
    /// A payment's amount, type, first detail and note, fixed once constructed; nothing is
    /// validated, so a negative or zero amount is stored as given.
    /// </summary>
    public class ReceiptPayment
    {
        private double amount = 0.0;
        public double Amount
        {
            get
            {
                return amount; }
        }
        private string type = "";
        public string Type
        {
            get {
                return type; }
        }
        private string detail1 = "";
        public string Detail1
        {
            get
            {
                return detail1; }
        }
        private string note = "";
        public string Note
        {
            get
            {
                return note; }
        }

        /// <summary>
        /// A null argument replaces the empty-string default, so readers of Type, Detail1 or Note
        /// may get null.
        /// </summary>
        public ReceiptPayment(double amount, string type, string detail1, string note)
        {
            this.amount = amount;
            this.type = type;
            this.detail1 = detail1;
            this.note = note;
        }
    }


    /// <summary>
    /// Besides amount and type, a charge carries an account number, two details, two notes, a
    /// payment type and a charge string, all read-only after construction.
    /// </summary>
    public class ReceiptCharge
    {
        private double amount = 0;
        public double Amount
        {
            get
            {
                return amount; }
        }
        private string accountNum = "";
        public string AccountNum
        {
            get
            {
                return accountNum; }
        }
        private string type = "";
        public string Type
        {
            get
            {
                return type;
            }
        }
        private string detail1 = "";
        public string Detail1
        {
            get
            {
                return detail1; }
        }
        private string detail2 = "";
        public string Detail2
        {
            get
            {
                return detail2; }
        }
        private string note = "";
        public string Note
        {
            get
            {
                return note;
            }
        }
        private string note2 = "";
        public string Note2
        {
            get
            {
                return note2;
            }
        }
        private string paymentType = "";
        public string PaymentType
        {
            get
            {
                return paymentType;
            }
        }
        private string chargeString = "";
        public string ChargeString
        {
            get
            {
                return chargeString;
            }
        }
        /// <summary>
        /// The only mutable state in either class: it starts false and changes only through the
        /// public setter, since nothing in this class writes it.
        /// </summary>
        private bool isAdded = false;
        public bool IsAdded
        {
            get
            {
                return isAdded;
            }
            set
            {
                isAdded = value;
            }
        }

        /// <summary>
        /// Each argument is stored as received, with no trimming or null check, so null here
        /// surfaces later through the matching property.
        /// </summary>
        public ReceiptCharge(double amount, string accountNum, string type, string detail1, string detail2, string note, string note2, string paymentType, string chargeString)
        {
            this.amount = amount;
            this.accountNum = accountNum;
            this.type = type;
            this.detail1 = detail1;
            this.detail2 = detail2;
            this.note = note;
            this.note2 = note2;
            this.paymentType = paymentType;
            this.chargeString = chargeString;
        }
    }
}
