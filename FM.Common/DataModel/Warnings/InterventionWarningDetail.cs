using System.Runtime.Serialization;

namespace FM.Common.DataModel.Warnings
{
    /// <summary>One intervention the pharmacy made: what kind of change, why, and whether the user may handle it.</summary>
    [DataContract]
    public class InterventionWarningDetail
    {
        public InterventionWarningDetail(string type, string reason, bool canHandle)
        {
            Type = type;
            Reason = reason;
            CanHandle = canHandle;
        }

        [DataMember]
        public string Type { get; private set; }

        [DataMember]
        public string Reason { get; private set; }

        [DataMember]
        public bool CanHandle { get; private set; }
    }
}
