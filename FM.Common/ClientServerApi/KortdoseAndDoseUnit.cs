/*
 * Pairs a short-dose coded value with a dose unit, and also acts as an equality comparer that
 * treats two instances as equal when both coded values match.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using FM.Common.DataModel;

namespace FM.Common.ClientServerApi
{
    [DataContract]
    public class KortdoseAndDoseUnit : IEqualityComparer<KortdoseAndDoseUnit>
    {
        /// <summary>
        /// Starts both coded values as Empty so the Kortdose and Dssn getters have an object to
        /// read on a new instance; the data contract serializer does not run this constructor.
        /// </summary>
        public KortdoseAndDoseUnit()
        {
            ShortDose = CodedValue.Empty();
            DoseUnit = CodedValue.Empty();
        }

        [DataMember]
        public CodedValue ShortDose { get; set; }
        [DataMember]
        public CodedValue DoseUnit { get; set; }
        public string Kortdose { get { return ShortDose.DN; } }
        public string Dssn { get { return ShortDose.OT; } }
        [DataMember]
        public Guid Id { get; set; }
        [DataMember]
        public bool IsKortdoseFromFest { get; set; }
        [DataMember]
        public bool IsLinkFromFest { get; set; }
        [DataMember]
        public ShortDoseEncoding ShortDoseEncoding { get; set; }

        /// <summary>
        /// Id, the two FEST flags and the encoding play no part, so entries that differ only there
        /// count as equal.
        /// </summary>
        public bool Equals(KortdoseAndDoseUnit x, KortdoseAndDoseUnit y)
        {
            return x.ShortDose == y.ShortDose && x.DoseUnit == y.DoseUnit;
        }

        public int GetHashCode(KortdoseAndDoseUnit obj)
        {
            return (obj.ShortDose.GetHashCode() + obj.DoseUnit.GetHashCode()).GetHashCode();
        }
    }
}
