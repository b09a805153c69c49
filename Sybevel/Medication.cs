using System;
using System.Xml.Linq;

namespace Sybevel
{
    /// <summary>
    /// A medication as the merge sees it: name, ATC code, dosage value and unit, and frequency.
    /// A medication built without arguments has no name and counts as empty.
    /// </summary>
    internal class Medication
    {
        private string name;
        private string atcCode;
        private string dosageValue;
        private string dosageUnit;
        private string frequency;

        internal Medication(
            string name,
            string atcCode,
            string dosageValue = "",
            string dosageUnit = "",
            string frequency = "")
        {
            this.name = name;
            this.atcCode = atcCode;
            this.dosageValue = dosageValue;
            this.dosageUnit = dosageUnit;
            this.frequency = frequency;
        }

        internal Medication()
        {
        }

        // MedicationLiBMerger reads these by name through reflection.
        internal string Name { get { return name; } }
        internal string ATCCode { get { return atcCode; } }
        internal string DosageValue { get { return dosageValue; } }
        internal string DosageUnit { get { return dosageUnit; } }
        internal string Frequency { get { return frequency; } }

        internal bool IsEmpty()
        {
            return name == null;
        }

        internal virtual XElement ToXML(string elemName)
        {
            if (Name == null)
            {
                return new XElement(elemName);
            }
            return new XElement(elemName,
                new XElement("medication", Name),
                new XElement("atcCode", ATCCode),
                new XElement("dosageValue", DosageValue),
                new XElement("dosageUnit", DosageUnit),
                new XElement("frequency", Frequency));
        }

        /// <summary>
        /// Equal when of the same type with the same fields, so an object of another type is
        /// never equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            Medication item = obj as Medication;
            return item != null &&
                item.GetType() == GetType() &&
                item.Name == Name &&
                item.ATCCode == ATCCode &&
                item.DosageValue == DosageValue &&
                item.DosageUnit == DosageUnit &&
                item.Frequency == Frequency;
        }

        public override int GetHashCode()
        {
            return (Name ?? "").GetHashCode() ^ (ATCCode ?? "").GetHashCode() ^ (DosageValue ?? "").GetHashCode();
        }
    }
}
