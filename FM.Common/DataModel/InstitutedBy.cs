/*
 * Records who instituted a prescription as a health person, an organisation or free text. ToString
 * picks the first of these that is set, in that order, and builds display text from it. IsEmpty is
 * derived from that text. The two typed parts are serialized as XML through private properties.
 */
using System.Runtime.Serialization;
using System.Xml.Linq;
using FM.Common.DataModel.M1.V2013_10_08;

namespace FM.Common.DataModel
{
    /// <summary>
    /// Iverksatt av def ref til ResepsjonReseptHode.IverksattAv
    /// </summary>
    [DataContract]
    public class InstitutedBy
    {
        /// <summary>
        /// Private serialization bridge for Organisasjon; null maps to null in both directions, as
        /// it does for HelsepersonXml below.
        /// </summary>
        [DataMember]
        private XElement OrganisasjonXml
        {
            get { return (XElement) Organisasjon?.Untyped; }
            set { Organisasjon = value == null ? null : (Organisasjon) value; }
        }

        [DataMember]
        private XElement HelsepersonXml
        {
            get { return (XElement) Helseperson?.Untyped; }
            set { Helseperson = value == null ? null : (Helseperson) value; }
        }

        [DataMember]
        public string FreeText { get; set; }
        /// <summary>
        /// These two are not serialized directly; they travel only through the private XML
        /// properties above.
        /// </summary>
        public Organisasjon Organisasjon { get; set; }
        public Helseperson Helseperson { get; set; }

        /// <summary>
        /// True when the chosen source yields blank text, for example an organisation with no Inst,
        /// no HerId and no Dept.
        /// </summary>
        public bool IsEmpty => string.IsNullOrWhiteSpace(ToString());

        public InstitutedBy()
        {
        }

        public InstitutedBy(string freeText)
        {
            FreeText = freeText;
        }

        public InstitutedBy(Organisasjon organisasjon)
        {
            Organisasjon = organisasjon;
        }

        public InstitutedBy(Helseperson helseperson)
        {
            Helseperson = helseperson;
        }

        /// <summary>
        /// Shallow copy: the clone shares the same Helseperson and Organisasjon objects as the
        /// original.
        /// </summary>
        public InstitutedBy Clone()
        {
            return new InstitutedBy {FreeText = FreeText, Helseperson = Helseperson, Organisasjon = Organisasjon};
        }

        public override string ToString()
        {
            string text;
            // A set Helseperson wins over Organisasjon, which wins over FreeText; lower-priority
            // values are ignored even when set.
            if (Helseperson != null)
            {
                text = $"{Helseperson.Fornavn} {Helseperson.Etternavn}".Trim();
            }
            else if (Organisasjon != null)
            {
                string id = Organisasjon.HerId != null ? Organisasjon.HerId.Id : string.Empty;
                // The name falls back to the HER id when Inst is blank, and the department is
                // appended after a comma, so Inst "Clinic" with Dept "Ward 2" gives "Clinic, Ward
                // 2".
                string name = !string.IsNullOrWhiteSpace(Organisasjon.Inst) ? Organisasjon.Inst.Trim() : id;

                text = string.IsNullOrWhiteSpace(Organisasjon.Dept) ? name : $"{name}, {Organisasjon.Dept}".Trim();
            }
            else
            {
                text = !string.IsNullOrWhiteSpace(FreeText) ? FreeText.Trim() : string.Empty;
            }

            return text;
        }
    }
}
