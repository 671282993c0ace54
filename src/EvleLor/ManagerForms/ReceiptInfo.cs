/*
 * Carries the eight text fields of one receipt, set once by the constructor and read through
 * getter-only properties. Amount stays a string here, unlike the double in ReceiptRecord, so any
 * parsing or formatting is left to the reader of the value; the ReceievedFrom property returns the
 * receivedFrom field.
 */
using System;

namespace EvleLor.ManagerForms
{
    class ReceiptInfo
    {
        private string receipt;
        public string Receipt { get { return receipt; } }
        private string receivedFrom;
        public string ReceievedFrom { get { return receivedFrom; } }
        private string type;
        public string Type { get { return type; } }
        private string detail1;
        public string Detail1 { get { return detail1; } }
        private string detail2;
        public string Detail2 { get { return detail2; } }
        private string note;
        public string Note { get { return note; } }
        private string note2;
        public string Note2 { get { return note2; } }
        private string amount;
        public string Amount { get { return amount; } }

        /// <summary>
        /// Arguments are assigned by position with no validation, so a call site that swaps note
        /// and note2 goes unnoticed.
        /// </summary>
        public ReceiptInfo(string receipt, string receivedFrom, string type, string detail1, string detail2, string note, string note2, string amount)
        {
            this.receipt = receipt;
            this.receivedFrom = receivedFrom;
            this.type = type;
            this.detail1 = detail1;
            this.detail2 = detail2;
            this.note = note;
            this.note2 = note2;
            this.amount = amount;
        }
    }
}
