/*
 * Holds one campership's amount, account number, ID and name, all set once by the constructor and
 * exposed only through read-only properties, so nothing in this class changes them later.
 */
namespace RalviRen
{
    public class Campership
    {
        public double Amount
        {
            get { return amount; }
        }

        public string AccountNum
        {
            get { return accountNum; }
        }

        public string CampershipID
        {
            get { return campershipID; }
        }

        public string CampershipName
        {
            get { return campershipName; }
        }

        private double amount;
        private string accountNum = string.Empty;
        private string campershipID = string.Empty;
        private string campershipName = string.Empty;

        /// <summary>
        /// The fourth argument fills CampershipName; no argument is checked, so a null string
        /// replaces the empty-string default of its field.
        /// </summary>
        public Campership(double amount, string accountNum, string campershipID, string campership)
        {
            this.amount = amount;
            this.accountNum = accountNum;
            this.campershipID = campershipID;
            this.campershipName = campership;
        }
    }
}
