namespace VALMEBEX.Core.AppServer.ReseptReport
{
    using System.Collections.Generic;
    using System.Linq;
    using System;
    using VALMEBEX.Common.ClientServerApi;
    using VALMEBEX.Common.DataModel.MsgHead.V2006_05_24;
    using VALMEBEX.Common.DataModel.Viewer;
    using VALMEBEX.Common.DataModel;
    using VALMEBEX.Common.Framework;
    using VALMEBEX.Common;

    /// <summary>
    /// The contract VibStatusReportGenerator serves; its members are the ones VibStatusReportGenerator offers.
    /// </summary>
    public interface IVibStatusReportGenerator
    {
        VibStatus Generate(PatientItem patient, Guid? doctorUserId, IEnumerable<VibItem> prescriptions, VibConfirmation confirmation, DateTime? startDate, DateTime endDate, string wardName, bool showDrafts);
    }
}
