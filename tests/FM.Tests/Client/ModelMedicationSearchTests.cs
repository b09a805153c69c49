/*
 * The server contract is replaced by a ContractProxy whose handler records the arguments of one
 * contract method and returns fixed data. Each check compares the captured object array position
 * by position, so a swapped parameter fails even where two arguments share a type. The
 * asynchronous searches are read through ModelCalls.Callback, which reports success and the value
 * that reached the callback. The condition lookup returns its result directly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using FM.Client.Framework;
using FM.Client.Model;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.M30.V2013_10_08;
using FM.Common.DataModel.Warnings;
using Xunit;

namespace FM.Tests.Client
{
    /// <summary>
    /// The client's medication search over the server's search contract: what the prescriber typed and the
    /// patient's context reach the server in the server's own argument order, the hits come back to the
    /// callback as the server ordered them, and the FEST details come back typed.
    /// </summary>
    public class ModelMedicationSearchTests
    {
        /// <summary>
        /// The M30 FEST namespace the condition XML is built in, so the client can read it into a
        /// typed Vilkar.
        /// </summary>
        private static readonly XNamespace M30 = "http://www.kith.no/xmlstds/eresept/m30/2013-10-08";


        /// <summary>
        /// Ids 2 then 1, out of id order, so a result that kept the server's order can be told from
        /// a sorted one.
        /// </summary>
        private static readonly IList<MedicineSearchResultItem> Hits = new List<MedicineSearchResultItem>
        {
            new MedicineSearchResultItem { Id = "2", NameFormStrength = "Paracet tab 500 mg" },
            new MedicineSearchResultItem { Id = "1", NameFormStrength = "Paracetamol mikst 24 mg/ml" },
        };

        [Fact]
        public void A_search_sends_the_patients_context_in_the_servers_order_and_hands_back_the_hits_in_its_order()
        {
            // Stays null unless the proxy's Search handler runs.
            object[] sent = null;
            var server = new ContractProxy<IWcfMedicationSearchService>()
                .On(nameof(IWcfMedicationSearchService.Search), args => { sent = args; return Hits; });
            var patientId = Guid.NewGuid();
            var institutionId = Guid.NewGuid();
            var current = new List<InteractionMedication>();

            // The client call delivers its hits through the callback, and ModelCalls.Callback
            // captures them as result.Value.
            var result = ModelCalls.Callback<IEnumerable<MedicineSearchResultItem>>(callback =>
                new MedicationSearchService(server.Contract).Search("parac", false, patientId, current, true, institutionId, callback));

            Assert.True(result.Successful);
            // 2 before 1 shows the hits were not re-sorted on the way.
            Assert.Equal(new[] { "2", "1" }, result.Value.Select(h => h.Id));
            // Server order: criteria, vaccines, patient, current medications, institution, leave out brands (always), simple search.
            Assert.Equal(new object[] { "parac", false, patientId, current, institutionId, true, true }, sent);
        }

        [Fact]
        public void A_search_for_a_new_template_sends_the_institution_before_the_vaccine_flag()
        {
            object[] sent = null;
            var server = new ContractProxy<IWcfMedicationSearchService>()
                .On(nameof(IWcfMedicationSearchService.SearchForNewTemplateMedication), args => { sent = args; return Hits; });
            var institutionId = Guid.NewGuid();

            var result = ModelCalls.Callback<IEnumerable<MedicineSearchResultItem>>(callback =>
                new MedicationSearchService(server.Contract).SearchForNewTemplateMedication("vaks", true, false, institutionId, callback));

            Assert.Equal(2, result.Value.Count());
            // Here the institution comes second, before the two flags, which is not where Search
            // puts it; the client passes "vaks", true, false, institutionId and the server gets
            // "vaks", institutionId, true, false.
            Assert.Equal(new object[] { "vaks", institutionId, true, false }, sent);
        }

        [Fact]
        public void The_conditions_of_a_hit_come_back_as_typed_FEST_conditions_looked_up_in_FEST_by_default()
        {
            object[] sent = null;
            var server = new ContractProxy<IWcfMedicationSearchService>()
                .On(nameof(IWcfMedicationSearchService.GetVilkarBySearchId), args =>
                {
                    sent = args;
                    return new List<XElement> { new XElement(M30 + "Vilkar", new XElement(M30 + "Id", "ID_V1"), new XElement(M30 + "VilkarNr", "12")) };
                });

            // Called without a FEST flag; the trailing true in the sent arguments is the default
            // the client adds.
            var conditions = new MedicationSearchService(server.Contract).GetVilkarBySearchId(MedicineSearchResultItemType.LegemiddelMerkevare, "hit-7").ToList();

            // Exactly one condition comes back, typed as Vilkar, with VilkarNr read as "12" from
            // the XML.
            Assert.Equal("12", Assert.IsType<Vilkar>(Assert.Single(conditions)).VilkarNr);
            Assert.Equal(new object[] { MedicineSearchResultItemType.LegemiddelMerkevare, "hit-7", true }, sent);
        }
    }
}
