namespace FM.Core.AppServer.ReseptReport
{
    using FM.Common.ClientServerApi.Printing;
    using FM.Common.DataModel.Warnings;
    using FM.Common.DataModel;
    using FM.Common.Framework;
    using FM.Core.AppServer;
    using FM.Core.Repositories;
    using System.Collections.Generic;
    using System.Linq;
    using System;

    /// <summary>
    /// The contract InteractionReportGenerator serves; its members are the ones InteractionReportGenerator offers.
    /// </summary>
    public interface IInteractionReportGenerator
    {
        InteractionReport Generate(PatientItem patient, IList<InteractionMedication> medications, IList<InteractionInformation> interactions);
    }
}
