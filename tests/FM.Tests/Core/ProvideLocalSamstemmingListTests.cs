namespace FM.Tests.Core
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using FM.Common.DataModel;
    using FM.Core.Businesslogic.Samstemming;
    using FM.Core.Repositories;

    using Xunit;

    /// <summary>
    /// The local side of samstemming is the patient's list loaded for samstemming (in its discharge view while a
    /// discharge is in progress) with the automatically stopped items, each once, as local (not external) items.
    /// Repositories and the converter are recorders.
    /// </summary>
    public class ProvideLocalSamstemmingListTests
    {
        [Fact]
        public void TheListAndTheAutomaticallyStoppedItemsAreTakenOnceAsLocalItems()
        {
            var patientId = Guid.NewGuid();
            IVibItem a = new VibItem { Id = Guid.NewGuid() }, b = new VibItem { Id = Guid.NewGuid() }, c = new VibItem { Id = Guid.NewGuid() };
            var prescriptions = new CallRecorder<IVibItemRepository>()
                .Answer("LoadPatientLibForSamstemming", args => new List<IVibItem> { a, b })
                .Answer("LoadAutomaticallyStoppedForSamstemming", args => new List<IVibItem> { b, c });
            var discharges = new CallRecorder<IPatientDischargeRepository>()
                .Answer("Get", args => new PatientDischarge { Status = PatientDischargeStatus.Started });
            var converter = new CallRecorder<ISamstemmingConverter>().Answer("FromVibItemList", args => new List<SamstemmingItem>());

            new ProvideLocalSamstemmingList(prescriptions.Instance, discharges.Instance, converter.Instance).GetList(patientId);

            Assert.True((bool)prescriptions.Calls.Single(x => x.Item1 == "LoadPatientLibForSamstemming").Item2[1]);
            var converted = converter.Calls.Single().Item2;
            Assert.Equal(new[] { a.Id, b.Id, c.Id }, ((IList<IVibItem>)converted[0]).Select(x => x.Id));
            Assert.False((bool)converted[1]);
        }
    }
}
