/*
 * Runs one matching round on the matching screen using a fake service that records each call's
 * arguments and never answers on its own. The test invokes the captured callback by hand. This
 * split lets it check the state between request and answer: a second refresh is ignored while the
 * first is pending, and the answer fills the highlighted text and both lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FM.Client.Framework;
using FM.Client.Model;
using FM.Client.ViewModel;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using Xunit;

namespace FM.Tests.Client
{
    /// <summary>
    /// Matching the patient's medication text against the LIB again (S68): one matching at a time,
    /// its pairs shown side by side in ATC order.
    /// </summary>
    public class MedicationTextMatchingTests
    {
        [Fact]
        public void The_text_is_matched_again_and_the_pairs_are_shown_in_atc_order()
        {
            var patient = new PatientItem { Id = Guid.NewGuid() };
            var calls = new List<object[]>();
            // The fake returns null and keeps the arguments, including the callback at index 2, so
            // the answer arrives only when the test calls that callback.
            var sybevel = Service.For<ISybevelService>(call =>
            {
                calls.Add(call.Args);
                return null;
            });
            // The other constructor dependencies are null; this path reaches only the matching
            // service and the context.
            var screen = new S68SybevelViewModel(sybevel, null, null, null, null, null, null)
            {
                Context = Service.For<IContext>(call => call.MethodName == "get_Patient" ? (object)patient
                    : call.MethodName == "get_MedicationInfoText" ? "Albyl-E 75 mg x 1, Paracet" : null)
            };

            screen.RefreshSamstilling();
            // This second refresh is dropped because the first is still unanswered; Assert.Single
            // on the calls confirms it.
            screen.RefreshSamstilling();
            Assert.False(screen.CanRefreshSamstilling);
            var call1 = Assert.Single(calls);
            Assert.Equal(patient.Id, call1[0]);
            Assert.Equal("Albyl-E 75 mg x 1, Paracet", call1[1]);

            // Sorted by ATC, B01AC06 comes before N02BE01, so the Albyl-E pair comes first
            // although it is listed second here. Lib takes each pair's first item and
            // ProposedChanges its second.
            var output = new SybevelOutput
            {
                HighlightedMedicationText = "[Albyl-E 75 mg x 1], Paracet",
                Lib = new List<LibItemInfo>(),
                Matches = new List<Tuple<SybevelMedicationItem, SybevelMedicationItem>>
                {
                    Tuple.Create(new SybevelMedicationItem { Name = "Paracet" }, new SybevelMedicationItem { Atc = "N02BE01", Name = "Paracet" }),
                    Tuple.Create(new SybevelMedicationItem { Atc = "B01AC06", Name = "Albyl-E" }, new SybevelMedicationItem { Atc = "B01AC06", Name = "Albyl-E 75 mg" })
                }
            };
            ((Action<IResult<SybevelOutput>>)call1[2])(new Result<SybevelOutput> { Successful = true, Value = output });

            // The answer re-enables refresh.
            Assert.True(screen.CanRefreshSamstilling);
            Assert.Equal("[Albyl-E 75 mg x 1], Paracet", screen.HighlightedText);
            Assert.Equal(new[] { "Albyl-E", "Paracet" }, screen.Lib.Select(x => x.Name));
            Assert.Equal(new[] { "Albyl-E 75 mg", "Paracet" }, screen.ProposedChanges.Select(x => x.Name));
        }
    }
}
