namespace FM.Core.AppServer.ReseptReport
{
    using System;
    using System.Collections.Generic;
    using FM.Common.DataModel;

    /// <summary>
    /// The report of a doctor's unsigned anticoagulant (AK) journal entries that WcfPrintService
    /// hands out; no implementer stands among the parts.
    /// </summary>
    public interface IAkReportGenerator
    {
        UnsignedAkEntryForm GenerateUnsignedReport(Guid doctorUserId, string institutionName, string institutionCity, string sone, string delsone, string distrikt, DateTime? controlDateStart, DateTime? controlDateEnd, List<Guid> patientIds);
    }
}
