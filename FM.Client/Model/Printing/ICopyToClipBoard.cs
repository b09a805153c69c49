/*
 * Copies a patient's VibStatus report for a date range to the clipboard; historyReport defaults to
 * false.
 */
using System;

namespace FM.Client.Model.Printing
{
    public interface ICopyToClipboard
    {
        void CopyVibStatusReportToClipboard(Guid patientId, Guid? doctorUserId, DateTime? startDate, DateTime endDate,
                                   string wardName, bool historyReport = false);
    }
}
