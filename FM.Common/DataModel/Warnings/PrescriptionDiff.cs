/*
 * Pairs the Old and New versions of a prescription so a warning can show what changed.
 */
using System.Runtime.Serialization;

namespace FM.Common.DataModel.Warnings
{
    [DataContract]
    public class PrescriptionDiff
    {
        [DataMember]
        public PrescriptionDiffVersion Old { get; set; }

        [DataMember]
        public PrescriptionDiffVersion New { get; set; }
    }
}
