/*
 * Adds nothing to ReseptReport; the subtype alone marks this report kind.
 */
using System.Runtime.Serialization;

namespace FM.Common.ClientServerApi.Printing
{
    [DataContract(Namespace = ApiConstants.Namespace)]
    public class HvitReseptPrePrintedReport : ReseptReport
    {
    }
}
