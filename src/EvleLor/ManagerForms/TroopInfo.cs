/*
 * Holds one troop entry as a fixed set of values: unit code, troop, contact first and last name,
 * community, mailing address, a numeric amount, campership and description text, a note and a
 * week. The constructor is the only member that writes the private fields, and every property is
 * get-only, so an instance keeps the values it was built with.
 */
namespace EvleLor.ManagerForms
{
    /// <summary>
    /// No access modifier is given, so the class is internal and visible only inside its own
    /// assembly.
    /// </summary>
    class TroopInfo
    {
        private string unitcode;
        public string Unitcode
        {
            get { return unitcode; }
        }
        private string troop;
        public string Troop
        {
            get { return troop; }
        }
        private string first;
        public string First
        {
            get { return first; }
        }
        private string last;
        public string Last
        {
            get { return last; }
        }
        private string community;
        public string Community
        {
            get { return community; }
        }
        /// <summary>
        /// Stored as a double, so fractional amounts are binary approximations and can show
        /// rounding in arithmetic or comparisons.
        /// </summary>
        private double amount;
        public double Amount
        {
            get { return amount; }
        }
        private string campership;
        public string Campership
        {
            get { return campership; }
        }
        private string description;
        public string Description
        {
            get { return description; }
        }
        private string note;
        public string Note
        {
            get { return note; }
        }
        private string week;
        public string Week
        {
            get { return week; }
        }
        private string address;
        public string Address
        {
            get { return address; }
        }
        private string city;
        public string City
        {
            get { return city; }
        }
        private string state;
        public string State
        {
            get { return state; }
        }
        private string zip;
        public string Zip
        {
            get { return zip; }
        }
        
        /// <summary>
        /// The parameter order differs from the field and property order: community comes before
        /// first and last, and week comes last after zip. Positional callers must follow this
        /// signature, because swapping two string arguments still compiles.
        /// </summary>
        public TroopInfo(string unitcode, string troop, string community, string first, string last, double amount, string campership, string description, string note,
                            string address, string city, string state, string zip, string week)
        {
            this.unitcode = unitcode;
            this.troop = troop;
            this.community = community;
            this.first = first;
            this.last = last;
            this.amount = amount;
            this.campership = campership;
            this.description = description;
            this.note = note;
            this.week = week;
            this.address = address;
            this.city = city;
            this.state = state;
            this.zip = zip;

        }


    }
}
