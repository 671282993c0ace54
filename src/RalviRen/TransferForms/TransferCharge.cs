namespace RalviRen.TransferForms
{
    /// <summary>
    /// One debit ("D") or credit ("C") line of a transfer, as it is printed: the amount, the account
    /// and the detail text. All fields are fixed by the constructor.
    /// </summary>
    public class TransferCharge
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
        private string details = "";
        public string Details
        {
            get
            {
                return details;
            }
        }

        /// <summary>
        /// Takes the whole detail row as the reprint reads it; the column, type, details and notes
        /// that went into the detail text are not kept apart.
        /// </summary>
        public TransferCharge(double amount, string accountNum, string column, string type, string details, string detail1, string detail2, string note, string note2)
        {
            this.amount = amount;
            this.accountNum = accountNum;
            this.details = details;
        }
    }
}
