/*
 * Checks S38PatientSearchViewModel. The patient service fake returns the same three patients for
 * any search, and Per is listed in DisabledIds. Without multiple selection, each pick replaces the
 * last one and a pick of a disabled patient is ignored. With multiple selection, picks add up, and
 * Ok leaves the dialog not cancelled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using FM.Client.Framework;
using FM.Client.Model;
using FM.Client.ViewModel;
using FM.Common.ClientServerApi.DynamicReports;
using Xunit;
using IMessage = System.Runtime.Remoting.Messaging.IMessage;

namespace FM.Tests.Client
{
    /// <summary>
    /// The report filters' patient search (S38): patients already in the filter are shown but
    /// cannot be picked; one patient is picked at a time unless several may be.
    /// </summary>
    public class ReportPatientSearchTests
    {
        private readonly Guid kari = Guid.NewGuid();
        private readonly Guid ola = Guid.NewGuid();
        private readonly Guid per = Guid.NewGuid();

        private S38PatientSearchViewModel Search(bool multiSelect)
        {
            // The fake answers every call with these three patients, whatever the search term.
            var patients = Service.For<IPatientService>(call => new List<IPatientFilterInfoRecord>
            {
                new PatientFilterInfoRecord { Id = kari, Name = "Kari" },
                new PatientFilterInfoRecord { Id = ola, Name = "Ola" },
                new PatientFilterInfoRecord { Id = per, Name = "Per" }
            });
            // Per stands for a patient already in the filter: shown in the list, but not pickable.
            var search = new S38PatientSearchViewModel(Service.For<IViewNavigator>(call => null), patients)
            {
                DisabledIds = new List<Guid> { per },
                IsMultiSelect = multiSelect,
                SearchTerm = "a"
            };
            // Search fills PatientList, which every pick below reads from.
            search.Search();
            return search;
        }

        private IEnumerable<string> Picked(S38PatientSearchViewModel search)
        {
            return search.PatientList.Where(p => p.IsSelected).Select(p => p.Name);
        }

        [Fact]
        public void One_patient_is_picked_at_a_time_and_those_in_the_filter_cannot_be()
        {
            var search = Search(false);

            search.PatientSelection(search.PatientList.Where(p => p.Name == "Kari").ToList());
            search.PatientSelection(search.PatientList.Where(p => p.Name == "Ola").ToList());
            // Picking the disabled Per leaves Ola as the only pick.
            search.PatientSelection(search.PatientList.Where(p => p.Name == "Per").ToList());

            Assert.Equal(new[] { "Ola" }, Picked(search));
            Assert.True(search.PatientList.Single(p => p.Name == "Per").IsDisabled);
        }

        [Fact]
        public void With_multiple_selection_the_picks_add_up()
        {
            var search = Search(true);

            search.PatientSelection(search.PatientList.Where(p => p.Name == "Kari").ToList());
            search.PatientSelection(search.PatientList.Where(p => p.Name == "Ola").ToList());
            // Ok keeps both picks and sets Cancelled to false.
            search.Ok();

            Assert.Equal(new[] { "Kari", "Ola" }, Picked(search));
            Assert.False(search.Cancelled);
        }
    }
}
