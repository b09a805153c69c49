/*
 * Batch of prescription reports to print. Entries may be any ReseptReport subclass listed in its
 * [KnownType] attributes.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace FM.Common.ClientServerApi.Printing
{
    [DataContract(Namespace=ApiConstants.Namespace)]
    public class ReseptPrintQueue
    {
        [DataMember]
        public IList<ReseptReport> ReseptReports { get; set; }
    }
}
