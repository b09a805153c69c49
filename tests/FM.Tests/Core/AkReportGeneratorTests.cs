/*
 * Tests of AkReportGenerator.GenerateUnsignedReport, each run through Generate with recorders for
 * its four dependencies. Generate wires a repository that returns the shared Entries list, a user
 * repository that names either the doctor or the calling user, user information that gives the
 * calling user's id, and a clock with a fixed today. It returns the form together with the
 * repository's recorder, so a test can read back the period the generator passed on. The tests
 * check how the header's name is chosen and when the unit header shows.
 */
using System;
using System.Collections.Generic;
using FM.Common.DataModel;
using FM.Common.Framework;
using FM.Core;
using FM.Core.AppServer.ReseptReport;
using FM.Core.Repositories;
using Xunit;

namespace FM.Tests.Core
{
    /// <summary>
    /// The unsigned AK journal form (WcfPrintService.GetUnsignedAkEntries): the repository's unsigned entries for
    /// the period and patients under the form's header.
    /// </summary>
    public class AkReportGeneratorTests
    {
        /// <summary>
        /// Static and shared, so Assert.Same can prove the form holds the repository's own list
        /// rather than a copy of its items.
        /// </summary>
        private static readonly List<UnsignedAkEntry> Entries = new List<UnsignedAkEntry> { new UnsignedAkEntry { PatientName = "Kari Nordmann" } };
        private static readonly Guid Doctor = Guid.NewGuid();
        private static readonly Guid CallingUser = Guid.NewGuid();

        private static Tuple<UnsignedAkEntryForm, CallRecorder<IVibItemRepository>> Generate(Guid doctorUserId, string sone, string delsone, string distrikt)
        {
            var vibItems = new CallRecorder<IVibItemRepository>().Answer("LoadUnsignedAkEntries", args => Entries);
            // The answer depends on the id: the doctor's id and the calling user's id give
            // different names, and any other id gives an empty string, so form.Username shows
            // which id the generator looked up.
            var users = new CallRecorder<IUserRepository>().Answer("GetFullNameByUserId", args => (Guid)args[0] == Doctor ? "Dr. Lege" : (Guid)args[0] == CallingUser ? "Innlogget Bruker" : string.Empty);
            var userInformation = new CallRecorder<IUserInformation>().Answer("get_UserId", args => CallingUser);
            // A fixed today lets CurrentDate be compared with the same date's ToLongDateString().
            var clock = new CallRecorder<IClock>().Answer("get_Today", args => new DateTime(2024, 3, 5));
            var form = new AkReportGenerator(vibItems.Instance, users.Instance, userInformation.Instance, clock.Instance)
                .GenerateUnsignedReport(doctorUserId, "Sykehjemmet", "Bergen", sone, delsone, distrikt, new DateTime(2024, 3, 1), new DateTime(2024, 3, 31), new List<Guid>());
            return Tuple.Create(form, vibItems);
        }

        [Fact]
        public void TheFormCarriesTheEntriesOfThePeriodUnderTheDoctorsAndTheInstitutionsHeader()
        {
            // The sone is one space, the delsone null and only the distrikt holds text, and the
            // header still shows.
            var result = Generate(Doctor, " ", null, "Distrikt Nord");
            var form = result.Item1;

            Assert.Same(Entries, form.Entries);
            // The first call recorded on the repository carries the period's start and end as its
            // first two arguments.
            Assert.Equal(new DateTime(2024, 3, 1), result.Item2.Calls[0].Item2[0]);
            Assert.Equal(new DateTime(2024, 3, 31), result.Item2.Calls[0].Item2[1]);
            Assert.Equal(new DateTime(2024, 3, 5).ToLongDateString(), form.CurrentDate);
            Assert.Equal("Dr. Lege", form.Username);
            Assert.Equal(new[] { "Sykehjemmet", "Bergen", " ", null, "Distrikt Nord" }, new[] { form.InstitutionName, form.InstitutionCity, form.Sone, form.Delsone, form.Distrikt });
            Assert.True(form.ShowUnitHeader);
        }

        [Fact]
        public void WithoutADoctorTheFormNamesTheCallingUserAndWithoutAUnitItShowsNoUnitHeader()
        {
            // With Guid.Empty as the doctor, the name comes from the calling user's id. Null,
            // empty and one-space unit parts together give no unit header.
            var form = Generate(Guid.Empty, null, "", " ").Item1;

            Assert.Equal("Innlogget Bruker", form.Username);
            Assert.False(form.ShowUnitHeader);
        }
    }
}
