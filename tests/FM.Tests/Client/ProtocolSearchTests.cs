/*
 * Search builds the S12 screen over a protocol service fake that records each call's arguments and
 * answers with one protocol per given name, each with an empty VibItems list. The tests run
 * Search, read the listed items and CanSelect, and then hand on a protocol with Select, or none
 * with Cancel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using FM.Client.Framework;
using FM.Client.Model;
using FM.Client.ViewModel;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using Xunit;
using IMessage = System.Runtime.Remoting.Messaging.IMessage;

namespace FM.Tests.Client
{
    /// <summary>
    /// The search by indication (S12): the protocols found for the text, for the patient in
    /// context, listed by name; the protocol the user selects is handed on, none when cancelled.
    /// </summary>
    public class ProtocolSearchTests
    {
        /// <summary>
        /// One entry per service call; the first test expects exactly one search.
        /// </summary>
        private readonly List<object[]> searches = new List<object[]>();

        private S12MedicationSearchByIndicationViewModel Search(params string[] protocolNames)
        {
            var protocols = Service.For<IPrescriptionProtocolService>(call =>
            {
                searches.Add(call.Args);
                return protocolNames.Select(n => new PrescriptionProtocol { Name = n, VibItems = new List<VibItemInfoBase>() }).ToList();
            });
            return new S12MedicationSearchByIndicationViewModel(Service.For<IViewNavigator>(call => null), protocols);
        }

        [Fact]
        public void The_protocols_for_the_patient_are_listed_by_name_and_the_chosen_one_handed_on()
        {
            var patientId = Guid.NewGuid();
            var patient = new PatientItem { Id = patientId };
            var search = Search("Pneumoni", "Astma");
            // The context answers get_Patient with the patient and every other member with null.
            search.Context = Service.For<IContext>(call => call.MethodName == "get_Patient" ? patient : null);
            search.SearchString = "lunge";

            search.Search();

            // Argument 0 is the search text and argument 3 is the patient's id; the other
            // arguments are not checked.
            Assert.Equal("lunge", searches.Single()[0]);
            Assert.Equal(patientId, searches.Single()[3]);
            // The service returned "Pneumoni" first, so this order shows that the items are sorted
            // by name.
            Assert.Equal(new[] { "Astma", "Pneumoni" }, search.Items.Select(x => x.Name));
            // With two results nothing can be selected until an item is highlighted.
            Assert.False(search.CanSelect);

            // Items[1] is "Pneumoni" after the sort.
            search.HighlightedItem = search.Items[1];
            search.Select();

            Assert.Equal("Pneumoni", search.SelectedItem.Protocol.Name);
        }

        [Fact]
        public void A_single_protocol_found_is_ready_to_select_and_cancelling_hands_on_none()
        {
            var search = Search("Astma");

            search.Search();
            // A single result can be selected without highlighting it, and with no context set.
            Assert.True(search.CanSelect);

            search.Cancel();
            Assert.Null(search.SelectedItem);
        }
    }
}
