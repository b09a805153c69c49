/*
 * Prints a prescription copy report for one patient, with an optional doctor id and the
 * responsible ward Organisation.
 */
using System;
using FM.Client.Framework;
using FM.Common.DataModel.MsgHead.V2006_05_24;

namespace FM.Client.Model.Printing
{
    public interface IPrintPrescriptionCopies
	{
        void PrintPrescriptionCopyReportForPrescriptionsSentToday(Guid patientId, Guid? doctorUserId, Organisation responsibleWard);

    }
}
