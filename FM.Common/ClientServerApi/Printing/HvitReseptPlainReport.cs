/*
 * Adds doctor speciality and local organization text to ReseptReport; BlaReseptPrePrintedReport
 * and SlvReseptReport derive from it.
 */
using System.Runtime.Serialization;

namespace FM.Common.ClientServerApi.Printing
{
    [DataContract(Namespace = ApiConstants.Namespace)]
    public class HvitReseptPlainReport : ReseptReport
    {
        [DataMember]
        public string DoctorSpeciality { get; set; }

        [DataMember]
        public string LocalOrganizationInfo { get; set; }
    }
}
