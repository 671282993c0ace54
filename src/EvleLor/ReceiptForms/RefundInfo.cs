/*
 * Carries one refund's details: troop, community, contact name, mailing address, reservation and
 * amount, all exposed through get-only properties. The full constructor sets every field, while
 * the parameterless one keeps the string defaults and an amount of zero.
 */
namespace EvleLor.ReceiptForms
{
    public class RefundInfo
    {
        /// <summary>
        /// Each string field starts as "" rather than null, so an instance made with the
        /// parameterless constructor returns non-null strings.
        /// </summary>
        string troop = "";
        string community = "";
        string first = "";
        string last = "";
        string address = "";
        string city = "";
        string state = "";
        string zip = "";
        string reservation = "";
        /// <summary>
        /// Has no initializer, so it defaults to 0.0 until the full constructor assigns it.
        /// </summary>
        double amount;

        public string Troop
        {
            get { return troop; }
        }

        public string Community
        {
            get { return community; }
        }

        public string First
        {
            get { return first; }
        }

        public string Last
        {
            get { return last; }
        }

        public string Address
        {
            get { return address; }
        }

        public string City
        {
            get { return city; }
        }

        public string State
        {
            get { return state; }
        }

        public string Zip
        {
            get { return zip; }
        }

        /// <summary>
        /// The property name is shortened, but it returns the reservation field.
        /// </summary>
        public string Reserv
        {
            get { return reservation; }
        }

        public double Amount
        {
            get { return amount; }
        }

        /// <summary>
        /// The parameters follow the field order. Passing null for a string replaces its "" default
        /// with null.
        /// </summary>
        public RefundInfo(string troop, string community, string first, string last, string address, 
                        string city, string state, string zip, string reservation, double amount)
        {
            this.troop = troop;
            this.community = community;
            this.first = first;
            this.last = last;
            this.address = address;
            this.city = city;
            this.state = state;
            this.zip = zip;
            this.reservation = reservation;
            this.amount = amount;
        }

        public RefundInfo()
        {

        }
    }
}
