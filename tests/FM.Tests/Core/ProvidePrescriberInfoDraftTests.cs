namespace FM.Tests.Core
{
    using System;

    using FM.Common.DataModel;
    using FM.Core.Repositories;
    using FM.Core.Utilities;

    using Xunit;

    /// <summary>
    /// The prescriber of a draft that names no prescriber of its own: it is the responsible doctor.
    /// </summary>
    public class ProvidePrescriberInfoDraftTests
    {
        [Fact]
        public void ADraftWhoseResponsibleDoctorIsNoLongerAUserHasNoPrescriber()
        {
            var users = new CallRecorder<IUserRepository>();
            var doctorId = Guid.NewGuid();

            var prescriber = new ProvidePrescriberInfo(users.Instance).GetPrescriber(
                null, VibItemStates.Draft, doctorId, CodingSystems.PrescriptionType.ElectronicPrescription.V, null, null, null, Guid.Empty, false);

            Assert.Null(prescriber);
            Assert.Contains(users.Calls, c => c.Item1 == "GetUserByUserId" && (Guid)c.Item2[0] == doctorId);
        }
    }
}
