using System.Xml.Linq;

namespace Sybevel
{
    /// <summary>
    /// One entry of the patient's medication list (LiB), as read from a libItem element, with the
    /// list's own id (epjId) and the optional dssn and bruk fields.
    /// </summary>
    internal class LiBMedication : Medication
    {
        private string epjId;
        private string dssn;
        private string bruk;

        internal LiBMedication(
            string name,
            string atcCode,
            string dosageValue,
            string dosageUnit,
            string frequency,
            string epjId,
            string dssn = "",
            string bruk = "") :
                base(name, atcCode, dosageValue, dosageUnit, frequency)
        {
            this.epjId = epjId;
            this.dssn = dssn;
            this.bruk = bruk;
        }

        internal LiBMedication()
        {
        }

        internal string EpjId { get { return epjId; } }
        internal string Dssn { get { return dssn; } }
        internal string Bruk { get { return bruk; } }

        /// <summary>
        /// Writes the medication fields and epjId; dssn and bruk only when they hold a value.
        /// </summary>
        internal override XElement ToXML(string elemName = "medicationLiB")
        {
            XElement elem = base.ToXML(elemName);
            if (Name != null)
            {
                elem.Add(new XElement("epjId", EpjId));
                if (!string.IsNullOrEmpty(Dssn))
                {
                    elem.Add(new XElement("dssn", Dssn));
                }
                if (!string.IsNullOrEmpty(Bruk))
                {
                    elem.Add(new XElement("bruk", Bruk));
                }
            }
            return elem;
        }
    }
}
