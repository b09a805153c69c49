/*
 * Holds the serializable state of one application as a data contract: expiry, sent, draft and
 * manual-entry flags, status text and code, coded reference values, and a maximum daily dose.
 * ReasonShort and MaximumDailyDoseDescription lack DataMember, so they are not serialized and are
 * rebuilt from the stored fields on each read.
 */
using System;
using System.Linq;
using System.Runtime.Serialization;

namespace FM.Common.DataModel.Viewer
{
    [DataContract]
    public class HelfoApplicationProxy
    {
        [DataMember]
        public bool Expired { get; set; }

        [DataMember]
        public bool IsSent { get; set; }

        [DataMember]
        public bool IsManualApplication { get; set; }

        [DataMember]
        public string Status { get; set; }

        [DataMember]
        public HelfoApplicationStatus StatusCode { get; set; }

        [DataMember]
        public CodedValue RefKode { get; set; }

        [DataMember]
        public CodedValue RefHjemmel { get; set; }

        [DataMember]
        public bool IncludeRefKodeInM1 { get; set; }

        [DataMember]
        public Guid? ApplicationId { get; set; }

        [DataMember]
        public bool IsDraft { get; set; }

        [DataMember]
        public bool HasMultipleItems { get; set; }

        [DataMember]
        public string MedicationName { get; set; }

        [DataMember]
        public string Reason { get; set; }

        /// <summary>
        /// Splits on CRLF, CR or LF and keeps the first non-empty line, so "\r\nFirst\nSecond"
        /// gives "First"; a null Reason, or one made only of line breaks, gives null.
        /// </summary>
        public string ReasonShort => Reason?.Split(new[] { "\r\n", "\r", "\n" }, StringSplitOptions.None).FirstOrDefault(s => !string.IsNullOrEmpty(s));

        /// <summary>
        /// Null parts format as empty text, so a missing value with unit "mg" gives " mg" and both
        /// missing give a single space.
        /// </summary>
        public string MaximumDailyDoseDescription => string.Format("{0} {1}", MaximumDailyDoseValue, MaximumDailyDoseUnit);

        [DataMember]
        public string MaximumDailyDoseUnit { get; set; }

        [DataMember]
        public double? MaximumDailyDoseValue { get; set; }
    }
}
