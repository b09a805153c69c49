/*
 * Groups up to four optional error records, two per message family, and derives from them whether
 * any error is present.
 */
namespace FM.Common.DataModel
{
    using System.Runtime.Serialization;

    [DataContract]
    public class ErrorInfo
    {
        [DataMember]
        public M1RfError M1RfError { get; set; }

        [DataMember]
        public M1TechnicalError M1TechnicalError { get; set; }

        [DataMember]
        public M5RfError M5RfError { get; set; }

        [DataMember]
        public M5TechnicalError M5TechnicalError { get; set; }

        /// <summary>
        /// These flags are not data members, so after deserialization they are recomputed from the
        /// four slots; any single non-null slot makes HasError true.
        /// </summary>
        public bool HasM1Error => this.M1RfError != null || this.M1TechnicalError != null;

        public bool HasM5Error => this.M5RfError != null || this.M5TechnicalError != null;

        public bool HasError => this.HasM1Error || this.HasM5Error;
    }
}
