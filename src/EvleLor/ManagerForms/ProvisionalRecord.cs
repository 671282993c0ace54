/*
 * Holds one person's details as six strings, all set by the constructor and readable afterward
 * only through getter-only properties; nothing is parsed or checked, so IsAdult and OtherWeeks
 * stay as text and a null argument is stored as null.
 */
using System;

namespace EvleLor.ManagerForms
{
    class ProvisionalRecord
    {
        private string name;
        public string Name { get { return name; } }
        private string gender;
        public string Gender { get { return gender; } }
        private string isAdult;
        public string IsAdult { get { return isAdult; } }
        private string address;
        public string Address { get { return address; } }
        private string unit;
        public String Unit { get { return unit; } }
        private string otherWeeks;
        public string OtherWeeks { get{ return otherWeeks; } }

        public ProvisionalRecord(string name, string gender, string isAdult, string address, string unit, string otherWeeks)
        {
            this.name = name;
            this.gender = gender;
            this.isAdult = isAdult;
            this.address = address;
            this.unit = unit;
            this.otherWeeks = otherWeeks;
        }
    }
}
