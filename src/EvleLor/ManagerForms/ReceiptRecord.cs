/*
 * Stores one dated receipt entry as date, detail and receipt text plus a numeric amount, all fixed
 * at construction; TroopRecord keeps a list of these.
 */
namespace EvleLor.ManagerForms
{
    class ReceiptRecord
    {
        private string date;
        public string Date { get { return date; } }
        private string detail;
        public string Detail { get { return detail; } }
        private string receipt;
        public string Receipt { get { return receipt; } }
        private double amount;
        public double Amount { get { return amount; } }

        public ReceiptRecord(string date, string detail, string receipt, double amount)
        {
            this.date = date;
            this.detail = detail;
            this.receipt = receipt;
            this.amount = amount;
        }
    }
}
