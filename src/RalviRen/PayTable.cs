/*
 * Holds one payment row as values set once by the constructor. With no setters, a changed row
 * needs a new instance.
 */
using System;

namespace RalviRen
{
    public class PayTable
    {
        #region StringMembers

        /// <summary>
        /// These String.Empty starting values are overwritten by the constructor, so a null
        /// argument leaves its property null.
        /// </summary>
        private string iRef = String.Empty;
        private string dateTime = String.Empty;
        private string detail = String.Empty;
        private string receipt = String.Empty;

        #endregion

        #region BoolMembers

        /// <summary>
        /// Meant to mirror a database flag, the same kind that ConvertToBool reads from "-1" or
        /// "1".
        /// </summary>
        private bool deferred;

        #endregion

        #region IntMembers

        private int id;
        private int paymentID;

        #endregion

        #region DoubleMembers

        /// <summary>
        /// Stored as a double, matching the double amount that PostToCampershipDetail takes.
        /// </summary>
        private double amount;

        #endregion

        #region Accessors

        public string IRef
        {
            get { return iRef; }
        }

        public bool Deferred
        {
            get { return deferred; }
        }

        public int ID
        {
            get { return id; }
        }

        public int PaymentID
        {
            get { return paymentID; }
        }

        /// <summary>
        /// Kept as text exactly as passed in, not parsed into a date.
        /// </summary>
        public string DateTime
        {
            get { return dateTime; }
        }

        public string Detail
        {
            get { return detail; }
        }

        public string Receipt
        {
            get { return receipt; }
        }

        public double Amount
        {
            get { return amount; }
        }

        #endregion

        #region Constructors

        public PayTable(string iRef, bool deferred, int id, int paymentID, string dateTime, string detail, string receipt, double amount)
        {
            this.iRef = iRef;
            this.deferred = deferred;
            this.id = id;
            this.paymentID = paymentID;
            this.dateTime = dateTime;
            this.detail = detail;
            this.receipt = receipt;
            this.amount = amount;
        }

        #endregion
    }
}
