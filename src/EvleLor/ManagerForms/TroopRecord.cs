/*
 * Groups one troop's receipts with four integer counters; the troop name is fixed, while the
 * counters start at zero until set through their setters.
 */
using System.Collections.Generic;

namespace EvleLor.ManagerForms
{
    class TroopRecord
    {
        private string troop;
        public string Troop { get { return troop; } }
        private int brothers;
        public int Brothers { get { return brothers; } set { brothers = value; } }
        private int secondweeks;
        public int SecondWeeks { get { return secondweeks; } set { secondweeks = value; } }
        private int occ;
        public int OCC { get { return occ; } set { occ = value; } }
        private int highA;
        public int HighA { get { return highA; } set { highA = value; } }

        private List<ReceiptRecord> receipts = new List<ReceiptRecord>();
        public List<ReceiptRecord> Receipts { get { return receipts; } }

        public TroopRecord(string troop, List<ReceiptRecord> receipts)
        {
            this.troop = troop;
            // Copies the caller's list, replacing the initializer's empty list, so later changes
            // to the caller's list do not reach this record; a null argument makes the List
            // constructor throw.
            this.receipts = new List<ReceiptRecord>(receipts);
        }
    }
}
