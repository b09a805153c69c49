using System;
using FM.Client.Model;
using FM.Client.ViewModel.HelperClasses.Common;
using FM.Common.DataModel;
using Xunit;

namespace FM.Tests.Client
{
    /// <summary>
    /// The prescription lists' RF column: a status older than the system's M9.5 timeout is shown as
    /// unknown (the tooltip keeps the last known status); a zero timeout never makes it stale.
    /// </summary>
    public class RfStatusStaleTests
    {
        private static RfColumnInformation Column(int timeoutMinutes, int ageMinutes)
        {
            var configuration = Service.For<IConfigurationService>(call =>
                call.MethodName == "get_M95Timeout" ? (object)TimeSpan.FromMinutes(timeoutMinutes) : throw new NotSupportedException(call.MethodName));
            return new RfColumnInformationProvider(configuration).GetColumnInformation(
                VibItemStates.InRf, CodingSystems.PrescriptionType.ElectronicPrescription, CodingSystems.ReseptStatus.Ekspederbar,
                new ErrorInfo(), true, false, false, false, null, null, null, TimeSpan.FromMinutes(ageMinutes), true, false);
        }

        [Fact]
        public void A_status_older_than_the_M95_timeout_is_shown_as_unknown()
        {
            var fresh = Column(5, 4);
            var stale = Column(5, 6);
            var neverStale = Column(0, 600);

            Assert.Equal(RfColumnIcon.Ekspederbar, fresh.Icon);
            Assert.Equal(RfColumnIcon.RfUnknown, stale.Icon);
            Assert.Equal(fresh.Tooltip, stale.Tooltip);
            Assert.Equal(RfColumnIcon.Ekspederbar, neverStale.Icon);
        }
    }
}
