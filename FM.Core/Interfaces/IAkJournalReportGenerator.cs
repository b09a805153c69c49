/*
 * Declares a one-method contract that builds AkJournalPrintoutData from a set of filters, so
 * callers can depend on the contract rather than on a concrete generator.
 */
namespace FM.Core.AppServer.ReseptReport
{
    using FM.Common.ClientServerApi;
    using FM.Common.DataModel.MsgHead.V2006_05_24;
    using FM.Common.DataModel;
    using FM.Common.Framework;
    using FM.Core.Repositories;
    using System.Collections.Generic;
    using System.Linq;
    using System;

    /// <summary>
    /// The contract AkJournalReportGenerator serves; its members are the ones AkJournalReportGenerator offers.
    /// </summary>
    public interface IAkJournalReportGenerator
    {
        /// <summary>
        /// The history group, the start and end dates, the doctor and the patient are nullable, so
        /// a caller may leave them unset; currentOnly is the one filter that must always be given.
        /// </summary>
        AkJournalPrintoutData GenerateAkJournal(Guid? historyGroupId, DateTime? startDate, DateTime? endDate, Guid? responsibleDoctorId, bool currentOnly, Guid? patientId, string sone, string delsone, string distrikt);
    }
}
