/*
 * Abstract base for technical error records; KnownType lets the serializer carry an
 * M1TechnicalError or M5TechnicalError where a TechnicalError is declared.
 */
namespace FM.Common.DataModel
{
    using System.Runtime.Serialization;

    [DataContract]
    [KnownType(typeof(M1TechnicalError))]
    [KnownType(typeof(M5TechnicalError))]
    public abstract class TechnicalError
    {
        [DataMember]
        public string Exception { get; set; }

        [DataMember]
        public TechnicalErrorCode? TechnicalErrorCode { get; set; }

        [DataMember]
        public string Message { get; set; }
    }
}
