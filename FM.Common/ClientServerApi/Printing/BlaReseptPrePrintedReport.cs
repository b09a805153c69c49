/*
 * Extends HvitReseptPlainReport with reimbursement basis, points and codes, an ICD-code flag,
 * Helfo application status and a discharge date; BlaReseptPlainReport derives from it. Dates
 * travel as preformatted strings.
 */
using System.Runtime.Serialization;
using FM.Common.DataModel;

namespace FM.Common.ClientServerApi.Printing
{
    [DataContract(Namespace = ApiConstants.Namespace)]
    public class BlaReseptPrePrintedReport : HvitReseptPlainReport
    {

        [DataMember]
        public CodedValue ReimbursementBasis { get; set; }

        [DataMember]
        public string ReimbursementPoints { get;  set; }

        [DataMember]
        public string ReimbursementCodes { get; set; }

        [DataMember]
        public bool IsReimbursementAnIcdCode { get; set; }


        [DataMember]
        public bool IsHelfoApplicationSent { get; set; }

        [DataMember]
        public string DateHelfoApplicationSent { get; set; }


        [DataMember]
        public string DischargeDate { get; set; }
    }
}
