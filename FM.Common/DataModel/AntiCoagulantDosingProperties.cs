/*
 * Holds a serializable set of dosing values, dates and a commentary, and can hand out an
 * independent copy of itself through Clone.
 */
namespace FM.Common.DataModel
{
    using System;
    using System.Runtime.Serialization;

    [DataContract]
    public class AntiCoagulantDosingProperties
    {
        [DataMember]
        public decimal AnbInrNivaInitial { get; set; }

        [DataMember]
        public decimal AnbInrNivaFinal { get; set; }

        [DataMember]
        public DateTime DosingDate { get; set; }

        [DataMember]
        public DateTime ControlDate { get; set; }

        [DataMember]
        public string Commentary { get; set; }

        /// <summary>
        /// Inr and the two INR control dates are nullable, so absent values stay null through
        /// serialization and cloning, while DosingDate and ControlDate fall back to
        /// DateTime.MinValue.
        /// </summary>
        [DataMember]
        public decimal? Inr { get; set; }

        [DataMember]
        public DateTime? DateCurrentInrControl { get; set; }

        [DataMember]
        public DateTime? DateNextInrControl { get; set; }

        /// <summary>
        /// Copies all eight properties into a new instance; each is a value type or an immutable
        /// string, so later changes to the copy's properties never reach this object.
        /// </summary>
        public AntiCoagulantDosingProperties Clone()
        {
            return new AntiCoagulantDosingProperties
            {
                AnbInrNivaInitial = this.AnbInrNivaInitial,
                AnbInrNivaFinal = this.AnbInrNivaFinal,
                Inr = this.Inr,
                ControlDate = this.ControlDate,
                Commentary = this.Commentary,
                DosingDate = this.DosingDate,
                DateCurrentInrControl = this.DateCurrentInrControl,
                DateNextInrControl = this.DateNextInrControl,
            };
        }
    }
}
