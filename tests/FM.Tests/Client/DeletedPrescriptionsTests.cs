/*
 * Drives the S79 view model with a patient service and a VIB service, each answered by a lambda.
 * The patient service records every search's arguments and returns the given hits. The VIB service
 * returns the list stored for the patient id it is asked about. The tests check how the search is
 * sent, how hits are ordered, when a patient is chosen automatically, and that the chosen
 * patient's list is shown as returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FM.Client.Framework;
using FM.Client.Model;
using FM.Client.ViewModel;
using FM.Common.ClientServerApi;
using FM.Common.ClientServerApi.DynamicReports;
using Xunit;

namespace FM.Tests.Client
{
    /// <summary>
    /// The deleted prescriptions (S79): patients are searched, and the chosen patient's deleted
    /// prescriptions are listed.
    /// </summary>
    public class DeletedPrescriptionsTests
    {
        private readonly Guid kari = Guid.NewGuid();
        private readonly Guid ola = Guid.NewGuid();
        /// <summary>
        /// Each entry holds the argument array of one patient search call. The VIB lambda reads
        /// deleted with the indexer, so any patient whose list the screen asks for needs an entry
        /// first, or the lookup throws KeyNotFoundException.
        /// </summary>
        private readonly List<object[]> searches = new List<object[]>();
        private readonly Dictionary<Guid, IList<VibItemInfoBase>> deleted = new Dictionary<Guid, IList<VibItemInfoBase>>();

        private S79ViewDeletedPrescriptionsViewModel Screen(params IPatientFilterInfoRecord[] hits)
        {
            var patients = Service.For<IPatientService>(call =>
            {
                searches.Add(call.Args);
                return hits.ToList();
            });
            var vib = Service.For<IVibService>(call => deleted[(Guid)call.Args[0]]);
            return new S79ViewDeletedPrescriptionsViewModel(Service.For<IViewNavigator>(call => null), patients, vib);
        }

        [Fact]
        public void The_chosen_patients_deleted_prescriptions_are_listed()
        {
            deleted[kari] = new List<VibItemInfoBase>();
            deleted[ola] = new List<VibItemInfoBase>();
            var screen = Screen(new PatientFilterInfoRecord { Id = ola, Name = "Ola" }, new PatientFilterInfoRecord { Id = kari, Name = "Kari" });
            // The spaces around the text check that the search sends the trimmed text "a", with
            // 200 as the second argument.
            screen.SearchText = " a ";

            screen.Search();
            Assert.Equal(new object[] { "a", 200 }, searches.Single());
            // The hits come back as Ola then Kari but are listed as Kari then Ola, so the list is
            // ordered by name. With two hits, no patient is chosen.
            Assert.Equal(new[] { "Kari", "Ola" }, screen.PatientList.Select(x => x.Name));
            Assert.Null(screen.SelectedPatient);

            screen.SelectedPatient = screen.PatientList[0];
            // Assert.Same proves the screen shows the exact list object the VIB service returned
            // for Kari, not a copy.
            Assert.Same(deleted[kari], screen.PrescriptionList);
        }

        /// <summary>
        /// With exactly one hit, the search selects that patient itself, which also loads her
        /// deleted prescriptions.
        /// </summary>
        [Fact]
        public void A_single_hit_is_chosen_at_once()
        {
            deleted[ola] = new List<VibItemInfoBase>();
            var screen = Screen(new PatientFilterInfoRecord { Id = ola, Name = "Ola" });

            screen.Search();

            Assert.Equal(ola, screen.SelectedPatient.Id);
            Assert.Same(deleted[ola], screen.PrescriptionList);
        }
    }
}
