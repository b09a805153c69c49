/*
 * Adds nothing to BlaReseptPrePrintedReport; only the subtype distinguishes it.
 */
using System.Runtime.Serialization;

namespace FM.Common.ClientServerApi.Printing
{
    [DataContract(Namespace=ApiConstants.Namespace)]
    public class BlaReseptPlainReport : BlaReseptPrePrintedReport
    {
        
    }
}
