namespace FM.Core.AppServer.ReseptReport
{
    using System.Collections.Generic;
    using System.Linq;
    using System;
    using FM.Common.ClientServerApi.Printing;
    using FM.Common.DataModel;

    /// <summary>
    /// The contract VibStatusReportGenerator serves; its members are the ones VibStatusReportGenerator offers.
    /// </summary>
    public interface IVibStatusReportGenerator
    {
        VibStatus Generate(PatientItem patient, Guid? doctorUserId, IEnumerable<VibItem> prescriptions, VibConfirmation confirmation, DateTime? startDate, DateTime endDate, string wardName, bool showDrafts);
    }
}
