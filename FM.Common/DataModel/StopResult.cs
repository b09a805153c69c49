/*
 * Serializable pair of flags for a stop request: whether stopping was proposed and whether an M5
 * was created, both set only by the constructor.
 */
using System.Runtime.Serialization;

namespace FM.Common.DataModel
{
    [DataContract]
    public class StopResult
    {
        public StopResult(bool isProposedToStop, bool m5Created)
        {
            IsProposedToStop =  isProposedToStop;
            M5Created = m5Created;
        }

        [DataMember]
        public bool IsProposedToStop { get; private set; }
        [DataMember]
        public bool M5Created { get; private set; }
    }
}
